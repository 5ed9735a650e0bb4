// Stand-in for SQL Server Compact 4's SqlCeConnection, SqlCeTransaction, SqlCeException and SqlCeProviderFactory, handing on to SQLite.
using System.Data.Common;
using System.Data.SQLite;
using System.IO;

namespace System.Data.SqlServerCe
{
	/// <summary>A connection to an .sdf file given in SQL CE's connection string ("Data Source=...;Password=...").
	/// Only Data Source is used; the file is opened by SQLite. A missing file fails as in SQL CE.</summary>
	public sealed class SqlCeConnection : DbConnection
	{
		internal readonly SQLiteConnection Inner = new SQLiteConnection();
		private string _connectionString = string.Empty;
		private bool _disposed;

		public SqlCeConnection()
		{
			Inner.StateChange += (aSender, aArgs) => OnStateChange(aArgs);
		}

		public SqlCeConnection(string aConnectionString) : this()
		{
			ConnectionString = aConnectionString;
		}

		/// <summary>The .sdf file's path (Data Source).</summary>
		internal string FilePath { get; private set; }

		public override string ConnectionString
		{
			get => _connectionString;
			set
			{
				_connectionString = value ?? string.Empty;
				var lBuilder = new DbConnectionStringBuilder { ConnectionString = _connectionString };
				FilePath = (lBuilder.TryGetValue("Data Source", out var lPath) || lBuilder.TryGetValue("DataSource", out lPath)) ? lPath.ToString() : null;
				// SQLite leaves foreign keys unenforced unless this option is set, so it is
				// switched on to match SQL CE, which enforces the constraints it holds.
				Inner.ConnectionString = new SQLiteConnectionStringBuilder { DataSource = FilePath, BinaryGUID = false, ForeignKeys = true }.ToString();
			}
		}

		public override int ConnectionTimeout => Inner.ConnectionTimeout;
		public override string Database => Inner.Database;
		public override string DataSource => FilePath;
		public override string ServerVersion => Inner.ServerVersion;
		/// <summary>Closed once disposed, as in SQL CE (SQLite's connection throws then).</summary>
		public override ConnectionState State => _disposed ? ConnectionState.Closed : Inner.State;
		protected override DbProviderFactory DbProviderFactory => SqlCeProviderFactory.Instance;

		public override void Open()
		{
			if (!File.Exists(FilePath))
			{
				throw new SqlCeException($"The database file cannot be found. Check the path to the database. [ Data Source = {FilePath} ]");
			}
			Inner.Open();
		}

		public override void Close() => Inner.Close();
		public override void ChangeDatabase(string aDatabaseName) => Inner.ChangeDatabase(aDatabaseName);
		public override void EnlistTransaction(Transactions.Transaction aTransaction) => Inner.EnlistTransaction(aTransaction);
		protected override DbTransaction BeginDbTransaction(IsolationLevel aIsolationLevel) => new SqlCeTransaction(this, Inner.BeginTransaction(aIsolationLevel));
		protected override DbCommand CreateDbCommand() => new SqlCeCommand { Connection = this };

		protected override void Dispose(bool aDisposing)
		{
			if (aDisposing)
			{
				Inner.Dispose();
				_disposed = true;
			}
			base.Dispose(aDisposing);
		}
	}

	public sealed class SqlCeTransaction : DbTransaction
	{
		internal readonly SQLiteTransaction Inner;
		private readonly SqlCeConnection _connection;

		internal SqlCeTransaction(SqlCeConnection aConnection, SQLiteTransaction aInner)
		{
			_connection = aConnection;
			Inner = aInner;
		}

		protected override DbConnection DbConnection => _connection;
		public override IsolationLevel IsolationLevel => Inner.IsolationLevel;
		public override void Commit() => Inner.Commit();
		public override void Rollback() => Inner.Rollback();

		protected override void Dispose(bool aDisposing)
		{
			if (aDisposing)
			{
				Inner.Dispose();
			}
			base.Dispose(aDisposing);
		}
	}

	public sealed class SqlCeException : DbException
	{
		public SqlCeException(string aMessage, Exception aInnerException = null) : base(aMessage, aInnerException)
		{
		}
	}

	public sealed class SqlCeProviderFactory : DbProviderFactory
	{
		public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

		public override DbConnection CreateConnection() => new SqlCeConnection();
		public override DbCommand CreateCommand() => new SqlCeCommand();
		public override DbParameter CreateParameter() => new SqlCeParameter();
		public override DbConnectionStringBuilder CreateConnectionStringBuilder() => new DbConnectionStringBuilder();
	}
}
