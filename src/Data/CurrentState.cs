using System.Data.Common;
using System.IO;
using Gartetix.GartetixX.Tools;

namespace Gartetix.GartetixX.Data
{
	/// <summary>The state of the running program: where its database is and how data is stored.</summary>
	public static class CurrentState
	{
		public const string SdfFileName = "GartetixX.sdf";

		public static DataStoreType DataStoreType { get; set; } = DataStoreType.Database;

		public static bool Debug_AlwaysHyphenateXlsx { get; set; }

		/// <summary>
		/// A context on the database the main ini names. With aWithProxies false the entities are
		/// plain objects without proxies or lazy loading.
		/// </summary>
		public static Entities GetDefaultEntities(bool aWithProxies = true)
		{
			var lEntities = new Entities(CreateConnection(), true);
			lEntities.Configuration.ProxyCreationEnabled = aWithProxies;
			lEntities.Configuration.LazyLoadingEnabled = aWithProxies;
			return lEntities;
		}

		public static DataStore GetDefaultDataStore()
		{
			return new DataStore { Data = GetDefaultEntities() };
		}

		private static DbConnection CreateConnection()
		{
			switch (DataStore.GetDatabaseTypeFromIniFile())
			{
				case ServerType.MicrosoftSqlServer:
					Coop.Coop.Instance.GartetixXDatabaseType = Coop.Coop.GartetixDatabases.MsSqlServer;
					return new System.Data.SqlClient.SqlConnection(DataStore.ReadMsSqlConnectionString());
				case ServerType.SqlCompactEdition:
				default:
					// No type yet (first-time setup): the SQL CE file where the ini points, opened only when used.
					Coop.Coop.Instance.GartetixXDatabaseType = Coop.Coop.GartetixDatabases.SqlCE4;
					var lFolder = IniTools.INIRead("Pfad", "ProjektspfadDefault", "", IniTools.IniFilePath);
					return new System.Data.SqlServerCe.SqlCeConnection($"Data Source={Path.Combine(lFolder, SdfFileName)};Password={DataStore.GartetixXDatabasePasswordForSdf}");
			}
		}
	}
}
