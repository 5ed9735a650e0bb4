// Stand-in for SQL Server Compact 4's EF6 provider (invariant name System.Data.SqlServerCe.4.0), handing on to SQLite's EF6 provider.
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;

namespace System.Data.SqlServerCe
{
	/// <summary>EF6 services for SqlCeConnection: queries and updates are SQLite's (run through SqlCeCommands); the
	/// database itself (exists / create / delete / script) is answered here from the .sdf file and the store model.</summary>
	public sealed class SqlCeProviderServices : DbProviderServices
	{
		public const string ProviderInvariantName = "System.Data.SqlServerCe.4.0";

		// SQLite's services are internal: taken from their static Instance, as EF does for a provider named in a config file.
		private static readonly DbProviderServices _inner = (DbProviderServices)Type.GetType("System.Data.SQLite.EF6.SQLiteProviderServices, System.Data.SQLite.EF6", true)
			.GetField("Instance", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null);

		public static readonly SqlCeProviderServices Instance = new SqlCeProviderServices();

		private SqlCeProviderServices()
		{
		}

		protected override string GetDbProviderManifestToken(DbConnection aConnection) => _inner.GetProviderManifestToken(((SqlCeConnection)aConnection).Inner);
		protected override DbProviderManifest GetDbProviderManifest(string aManifestToken) => _inner.GetProviderManifest(aManifestToken);
		protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest aManifest, DbCommandTree aCommandTree) => new CommandDefinition(_inner.CreateCommandDefinition(aManifest, aCommandTree));
		protected override void SetDbParameterValue(DbParameter aParameter, TypeUsage aParameterType, object aValue) => _inner.SetParameterValue((aParameter as SqlCeParameter)?.Inner ?? aParameter, aParameterType, aValue);

		/// <summary>A database exists when its file holds tables (SQLite leaves an empty file behind when it opens a missing one).</summary>
		protected override bool DbDatabaseExists(DbConnection aConnection, int? aCommandTimeout, StoreItemCollection aStoreItemCollection)
		{
			var lConnection = (SqlCeConnection)aConnection;
			if (!File.Exists(lConnection.FilePath))
			{
				return false;
			}
			using (var lSqlite = new SQLiteConnection(lConnection.Inner.ConnectionString))
			using (var lCommand = new SQLiteCommand("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table';", lSqlite))
			{
				lSqlite.Open();
				return Convert.ToInt64(lCommand.ExecuteScalar()) > 0;
			}
		}

		protected override void DbCreateDatabase(DbConnection aConnection, int? aCommandTimeout, StoreItemCollection aStoreItemCollection)
		{
			using (var lSqlite = new SQLiteConnection(((SqlCeConnection)aConnection).Inner.ConnectionString))
			{
				lSqlite.Open();
				using (var lTransaction = lSqlite.BeginTransaction())
				using (var lCommand = new SQLiteCommand(DbCreateDatabaseScript(null, aStoreItemCollection), lSqlite, lTransaction))
				{
					lCommand.ExecuteNonQuery();
					lTransaction.Commit();
				}
			}
		}

		protected override void DbDeleteDatabase(DbConnection aConnection, int? aCommandTimeout, StoreItemCollection aStoreItemCollection)
		{
			SQLiteConnection.ClearAllPools();
			File.Delete(((SqlCeConnection)aConnection).FilePath);
		}

		/// <summary>CREATE TABLE statements for the store model: the store types as column types, primary keys
		/// (a single identity key becomes INTEGER PRIMARY KEY AUTOINCREMENT) and foreign keys.</summary>
		protected override string DbCreateDatabaseScript(string aProviderManifestToken, StoreItemCollection aStoreItemCollection)
		{
			var lScript = new List<string>();
			foreach (var lContainer in aStoreItemCollection.GetItems<EntityContainer>())
			{
				string TableName(EntitySet aSet) => $"[{aSet.Table ?? aSet.Name}]";
				string Columns(IEnumerable<EdmProperty> aProperties) => string.Join(", ", aProperties.Select(aProperty => $"[{aProperty.Name}]"));

				foreach (var lSet in lContainer.BaseEntitySets.OfType<EntitySet>())
				{
					var lKeys = lSet.ElementType.KeyProperties;
					var lIdentity = lKeys.Count == 1 && lKeys[0].IsStoreGeneratedIdentity ? lKeys[0] : null;
					var lLines = lSet.ElementType.Properties
						.Select(aProperty => $"[{aProperty.Name}] " + (aProperty == lIdentity ? "INTEGER PRIMARY KEY AUTOINCREMENT" : aProperty.TypeName + (aProperty.Nullable ? " NULL" : " NOT NULL")))
						.ToList();
					if (lIdentity == null)
					{
						lLines.Add($"PRIMARY KEY ({Columns(lKeys)})");
					}
					foreach (var lAssociation in lContainer.BaseEntitySets.OfType<AssociationSet>())
					{
						var lConstraint = lAssociation.ElementType.Constraint;
						if (lConstraint != null && lAssociation.AssociationSetEnds[lConstraint.ToRole.Name].EntitySet == lSet)
						{
							var lCascade = ((AssociationEndMember)lConstraint.FromRole).DeleteBehavior == OperationAction.Cascade ? " ON DELETE CASCADE" : string.Empty;
							lLines.Add($"FOREIGN KEY ({Columns(lConstraint.ToProperties)}) REFERENCES {TableName(lAssociation.AssociationSetEnds[lConstraint.FromRole.Name].EntitySet)} ({Columns(lConstraint.FromProperties)}){lCascade}");
						}
					}
					lScript.Add($"CREATE TABLE {TableName(lSet)} (\n\t{string.Join(",\n\t", lLines)}\n);");
				}
			}
			return string.Join("\n", lScript);
		}

		/// <summary>SQLite's command definition, whose commands are handed out as SqlCeCommands (EF gives them the SqlCeConnection).</summary>
		private sealed class CommandDefinition : DbCommandDefinition
		{
			private readonly DbCommandDefinition _inner;

			public CommandDefinition(DbCommandDefinition aInner)
			{
				_inner = aInner;
			}

			public override DbCommand CreateCommand() => new SqlCeCommand((SQLiteCommand)_inner.CreateCommand());
		}
	}
}
