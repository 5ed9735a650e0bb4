using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.IO;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Log;

namespace Gartetix.GartetixX.Tools
{
	/// <summary>Opens connections to a database given by its parts, to test them or to run commands on them.</summary>
	public static class DatabaseTools
	{
		/// <summary>
		/// Opens a SQL Server connection. With aTestOnly the connection is closed again and both outs are null; otherwise
		/// the open connection and a command on it are handed to the caller, who disposes them. False when it can't open.
		/// </summary>
		public static bool CreateMsSqlConnectionAndCommand(string aHost, string aDatabase, string aUser, string aPassword, bool aTestOnly, out DbConnection aConnection, out DbCommand aCommand)
		{
			var lConnectionString = new SqlConnectionStringBuilder { DataSource = aHost, InitialCatalog = aDatabase, UserID = aUser, Password = aPassword }.ConnectionString;
			return Open(new SqlConnection(lConnectionString), aTestOnly, out aConnection, out aCommand);
		}

		/// <summary>As CreateMsSqlConnectionAndCommand, for the GartetixX.sdf in the folder aDirectory.</summary>
		public static bool CreateSdfConnectionAndCommand(string aDirectory, bool aTestOnly, string aPassword, out DbConnection aConnection, out DbCommand aCommand)
		{
			var lFile = Path.Combine(CleanSdfPathName(aDirectory), CurrentState.SdfFileName);
			return Open(new SqlCeConnection($"Data Source={lFile};Password={aPassword}"), aTestOnly, out aConnection, out aCommand);
		}

		/// <summary>The folder of the database as the ini keeps it: trimmed, without quotes, file name or trailing separator.</summary>
		public static string CleanSdfPathName(string aPath)
		{
			var lPath = (aPath ?? string.Empty).Trim().Trim('"').Trim();
			if (string.Equals(Path.GetExtension(lPath), ".sdf", StringComparison.OrdinalIgnoreCase))
				lPath = Path.GetDirectoryName(lPath) ?? string.Empty;
			return lPath.Length > 1 ? lPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) : lPath;
		}

		private static bool Open(DbConnection aNewConnection, bool aTestOnly, out DbConnection aConnection, out DbCommand aCommand)
		{
			aConnection = null;
			aCommand = null;
			try
			{
				aNewConnection.Open();
				if (aTestOnly)
				{
					aNewConnection.Dispose();
				}
				else
				{
					aConnection = aNewConnection;
					aCommand = aNewConnection.CreateCommand();
				}
				return true;
			}
			catch (Exception aException)
			{
				ErrorLogger.StaticLogger.Log(ErrorLogLevel.Warning, nameof(DatabaseTools), $"Could not open the database {aNewConnection.DataSource}.", aException);
				aNewConnection.Dispose();
				return false;
			}
		}
	}
}
