using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Gartetix.GartetixX.Tools
{
	/// <summary>The options the program is started with.</summary>
	public class CommandLineOptions
	{
		/// <summary>The main ini file (-ini).</summary>
		public string IniFile { get; set; }
		/// <summary>The folder of pmxdb.ini (-dbini); the main ini's folder when not given.</summary>
		public string DbIniFolder { get; set; }
		/// <summary>The user to work as (-user); the seeded admin when not given.</summary>
		public string UserName { get; set; }
		/// <summary>The active project (-project).</summary>
		public int? ProjectId { get; set; }
	}

	/// <summary>The command line and Windows style ini files (sections and keys case-insensitive).</summary>
	public static class IniTools
	{
		/// <summary>The arguments the program was started with (Program.Main hands them on).</summary>
		public static string[] Arguments { get; set; } = new string[0];

		public static string IniFilePath { get; private set; }
		public static string IniPath { get; private set; }
		public static string DbIniPath { get; private set; }

		/// <summary>Reads Arguments ("-ini FILE -dbini FOLDER -user NAME -project ID"); false when no ini file is named.</summary>
		public static bool ParseArgumentsToCommandLineOptions(out CommandLineOptions aOptions)
		{
			aOptions = new CommandLineOptions();
			for (int i = 0; i + 1 < Arguments.Length; i += 2)
			{
				var lValue = Arguments[i + 1];
				switch (Arguments[i].TrimStart('-', '/').ToLowerInvariant())
				{
					case "ini": aOptions.IniFile = Path.GetFullPath(lValue); break;
					case "dbini": aOptions.DbIniFolder = Path.GetFullPath(lValue); break;
					case "user": aOptions.UserName = lValue; break;
					case "project": aOptions.ProjectId = int.TryParse(lValue, out var lId) ? lId : (int?)null; break;
				}
			}
			if (string.IsNullOrEmpty(aOptions.IniFile))
				return false;
			IniFilePath = aOptions.IniFile;
			IniPath = Path.GetDirectoryName(aOptions.IniFile);
			DbIniPath = aOptions.DbIniFolder ?? IniPath;
			return true;
		}

		public static string INIRead(string aSection, string aKey, string aDefault, string aFile)
		{
			if (!File.Exists(aFile))
				return aDefault;
			string lSection = null;
			foreach (var lRaw in File.ReadAllLines(aFile))
			{
				var lLine = lRaw.Trim();
				if (lLine.StartsWith("[") && lLine.EndsWith("]"))
					lSection = lLine.Substring(1, lLine.Length - 2).Trim();
				else if (IsKeyLine(lLine, aKey) && string.Equals(lSection, aSection, StringComparison.OrdinalIgnoreCase))
					return lLine.Substring(lLine.IndexOf('=') + 1).Trim();
			}
			return aDefault;
		}

		public static void INIWrite(string aSection, string aKey, string aValue, string aFile)
		{
			var lLines = File.Exists(aFile) ? File.ReadAllLines(aFile).ToList() : new List<string>();
			var lSectionStart = lLines.FindIndex(s => string.Equals(s.Trim(), $"[{aSection}]", StringComparison.OrdinalIgnoreCase));
			if (lSectionStart < 0)
			{
				lLines.Add($"[{aSection}]");
				lLines.Add($"{aKey}={aValue}");
			}
			else
			{
				var lEnd = lLines.FindIndex(lSectionStart + 1, s => s.Trim().StartsWith("["));
				if (lEnd < 0)
					lEnd = lLines.Count;
				var lKeyLine = lLines.FindIndex(lSectionStart + 1, lEnd - lSectionStart - 1, s => IsKeyLine(s.Trim(), aKey));
				if (lKeyLine < 0)
					lLines.Insert(lEnd, $"{aKey}={aValue}");
				else
					lLines[lKeyLine] = $"{aKey}={aValue}";
			}
			File.WriteAllLines(aFile, lLines);
		}

		private static bool IsKeyLine(string aLine, string aKey)
		{
			var lEquals = aLine.IndexOf('=');
			return lEquals > 0 && string.Equals(aLine.Substring(0, lEquals).Trim(), aKey, StringComparison.OrdinalIgnoreCase);
		}
	}
}
