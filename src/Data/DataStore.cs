using System.IO;
using Gartetix.GartetixX.Crypto;
using Gartetix.GartetixX.Tools;

namespace Gartetix.GartetixX.Data
{
	/// <summary>Where the data lives: the database connection read from the ini files.</summary>
	public partial class DataStore
	{
		public Entities Data { get; set; }

		/// <summary>The password the program's SQL CE database files are opened with.</summary>
		public static string GartetixXDatabasePasswordForSdf => "GartetixX";

		/// <summary>Turns the stored OLE DB style text into a SqlClient connection string.</summary>
		public static string CleanMsSqlConnectionString(string aConnectionString)
		{
			var lBuilder = new System.Data.Common.DbConnectionStringBuilder { ConnectionString = aConnectionString };
			lBuilder.Remove("Provider");
			return lBuilder.ConnectionString;
		}

		/// <summary>The type the main ini names under ODBC/Datenbank: "2" SQL CE, "3" MS SQL.</summary>
		public static ServerType GetDatabaseTypeFromIniFile()
		{
			switch (IniTools.INIRead("ODBC", "Datenbank", "", IniTools.IniFilePath))
			{
				case "2":
					return ServerType.SqlCompactEdition;
				case "3":
					return ServerType.MicrosoftSqlServer;
				default:
					return ServerType.NotSelected;
			}
		}

		/// <summary>The SqlClient connection string from the encrypted pmxdb.ini in DbIniPath.</summary>
		public static string ReadMsSqlConnectionString()
		{
			var lText = string.Concat(File.ReadAllLines(Path.Combine(IniTools.DbIniPath, "pmxdb.ini")));
			return CleanMsSqlConnectionString(StringCipher.Decrypt(lText, CryptoTools.GetConnectionStringPassPhrase()));
		}
	}
}
