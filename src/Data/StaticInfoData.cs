using System.IO;
using Gartetix.GartetixX.Tools;

namespace Gartetix.GartetixX.Data
{
	/// <summary>Where a database file lies, as the capacity chart shows it.</summary>
	public class DatabaseCapacity
	{
		public string FilePath { get; set; }
	}

	/// <summary>Figures about the database in use.</summary>
	public static class StaticInfoData
	{
		/// <summary>The largest database file SQL Server Compact 4 opens (4 GB).</summary>
		public const long SqlCE_MaxSizeInBytes = 4L * 1024 * 1024 * 1024;

		/// <summary>How full the SQL CE file that the main ini names is, in percent of SqlCE_MaxSizeInBytes; 0 without a file.</summary>
		public static double GetSqlCE_SizePercentage()
		{
			var lFile = new FileInfo(Path.Combine(IniTools.INIRead("Pfad", "ProjektspfadDefault", "", IniTools.IniFilePath), CurrentState.SdfFileName));
			return lFile.Exists ? lFile.Length * 100.0 / SqlCE_MaxSizeInBytes : 0;
		}
	}
}
