using System;
using System.IO;
using Gartetix.GartetixX.AdminTools;
using Gartetix.GartetixX.Data;

namespace Gartetix.Tests.Helpers
{
	/// <summary>A temp folder with a main ini naming a fresh SQL CE database in it, and the program started on it.</summary>
	public sealed class TestDatabase : IDisposable
	{
		public string Folder { get; } = Path.Combine(Path.GetTempPath(), "gartetix-test-" + Guid.NewGuid().ToString("N"));
		public string IniFile => Path.Combine(Folder, "Gartetix.ini");
		public string DatabaseFile => Path.Combine(Folder, CurrentState.SdfFileName);
		public MainForm MainForm { get; private set; }

		public TestDatabase(string aDatabaseType = "2")
		{
			Directory.CreateDirectory(Folder);
			File.WriteAllText(IniFile, $"[ODBC]\r\nDatenbank={aDatabaseType}\r\n[Pfad]\r\nProjektspfadDefault={Folder}\r\n");
		}

		/// <summary>Starts the program as Program.Main does, with the given extra arguments.</summary>
		public MainForm Start(params string[] aExtraArguments)
		{
			var lArguments = new string[aExtraArguments.Length + 2];
			lArguments[0] = "-ini";
			lArguments[1] = IniFile;
			aExtraArguments.CopyTo(lArguments, 2);
			MainForm = Program.Start(lArguments);
			MainForm?.Show();
			return MainForm;
		}

		public Entities Open() => CurrentState.GetDefaultEntities(false);

		public void Dispose()
		{
			MainForm?.Dispose();
			try { Directory.Delete(Folder, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
		}
	}
}
