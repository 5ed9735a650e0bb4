using System;
using System.Data.SqlClient;
using Gartetix.GartetixX.Localization;
using Gartetix.GartetixX.Log;

namespace Gartetix.GartetixX.Data
{
	public partial class DataStore
	{
		/// <summary>The oldest SQL Server the program's database runs on (major version, 11 = SQL Server 2012).</summary>
		public const int MinimumSqlServerMajorVersion = 11;

		public static string GetMsSqlHost(string aConnectionString) => new SqlConnectionStringBuilder(CleanMsSqlConnectionString(aConnectionString)).DataSource;

		public static string GetMsSqlDatabaseName(string aConnectionString) => new SqlConnectionStringBuilder(CleanMsSqlConnectionString(aConnectionString)).InitialCatalog;

		public static string GetMsSqlUser(string aConnectionString) => new SqlConnectionStringBuilder(CleanMsSqlConnectionString(aConnectionString)).UserID;

		public static string GetMsSqlPassword(string aConnectionString) => new SqlConnectionStringBuilder(CleanMsSqlConnectionString(aConnectionString)).Password;

		/// <summary>
		/// Asks the server for its version. aVersion holds the product version and the edition ("NotRecognized" when the
		/// server does not answer). True when the server answers and is not older than MinimumSqlServerMajorVersion;
		/// aShowMessage tells the user why not.
		/// </summary>
		public static bool CheckSqlServerVersion(string aConnectionString, out Tuple<string, string> aVersion, bool aShowMessage)
		{
			aVersion = new Tuple<string, string>(ProLocalization.resMan.GetString("NotRecognized"), string.Empty);
			var lResult = false;
			try
			{
				using (var lConnection = new SqlConnection(aConnectionString))
				using (var lCommand = lConnection.CreateCommand())
				{
					lConnection.Open();
					lCommand.CommandText = "SELECT CAST(SERVERPROPERTY('ProductVersion') AS nvarchar(128)), CAST(SERVERPROPERTY('Edition') AS nvarchar(128));";
					using (var lReader = lCommand.ExecuteReader())
					{
						if (lReader.Read())
							aVersion = new Tuple<string, string>(lReader.GetString(0), lReader.GetString(1));
					}
				}
				lResult = int.TryParse(aVersion.Item1.Split('.')[0], out var lMajor) && lMajor >= MinimumSqlServerMajorVersion;
			}
			catch (Exception aException)
			{
				ErrorLogger.StaticLogger.Log(ErrorLogLevel.Warning, nameof(DataStore), "Could not read the version of the SQL Server.", aException);
			}
			if (!lResult && aShowMessage)
			{
				Message.MessageDialog.Show($"{ProLocalization.resMan.GetString("Notice_DatabaseVersionNotCompatible")} ({aVersion.Item1})",
					ProLocalization.resMan.GetString("DatabaseConnection"), System.Windows.Forms.MessageBoxButtons.OK, Message.MessageDialogIcon.Error);
			}
			return lResult;
		}
	}
}
