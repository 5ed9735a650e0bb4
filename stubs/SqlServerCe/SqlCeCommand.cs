// Stand-in for SQL Server Compact 4's SqlCeCommand, SqlCeParameter and SqlCeParameterCollection, handing on to SQLite.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe
{
	/// <summary>A command in SQL CE's dialect; its text is translated to SQLite's when set.</summary>
	public sealed class SqlCeCommand : DbCommand
	{
		private static readonly Regex _top = new Regex(@"^(\s*SELECT\s+)TOP\s*\(?\s*(\d+)\s*\)?\s+(.*?)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		private static readonly Regex _dbo = new Regex(@"\[dbo\]\.", RegexOptions.IgnoreCase);

		internal readonly SQLiteCommand Inner;
		private readonly SqlCeParameterCollection _parameters;
		private SqlCeConnection _connection;
		private SqlCeTransaction _transaction;

		public SqlCeCommand() : this(new SQLiteCommand())
		{
		}

		public SqlCeCommand(string aCommandText, SqlCeConnection aConnection = null) : this()
		{
			CommandText = aCommandText;
			Connection = aConnection;
		}

		internal SqlCeCommand(SQLiteCommand aInner)
		{
			Inner = aInner;
			_parameters = new SqlCeParameterCollection(aInner.Parameters);
		}

		/// <summary>SQL CE's "SELECT TOP n ..." / "SELECT TOP (n) ..." becomes "SELECT ... LIMIT n"; "[dbo]." is dropped.</summary>
		internal static string Translate(string aSql)
		{
			if (aSql == null)
			{
				return null;
			}
			var lSql = _dbo.Replace(aSql, string.Empty);
			var lMatch = _top.Match(lSql);
			// Only a TOP right after the text's leading SELECT is rewritten. A TOP in a subquery
			// is passed to SQLite as written.
			return lMatch.Success ? $"{lMatch.Groups[1].Value}{lMatch.Groups[3].Value} LIMIT {lMatch.Groups[2].Value};" : lSql;
		}

		/// <summary>
		/// The getter gives back the translated text, so setting "SELECT TOP 5 * FROM [dbo].T" and
		/// reading it back yields "SELECT * FROM T LIMIT 5;". SQL Server Compact's command instead
		/// keeps the text as it was set and runs it unchanged.
		/// </summary>
		public override string CommandText { get => Inner.CommandText; set => Inner.CommandText = Translate(value); }
		public override int CommandTimeout { get => Inner.CommandTimeout; set => Inner.CommandTimeout = value; }
		public override CommandType CommandType { get => Inner.CommandType; set => Inner.CommandType = value; }
		public override bool DesignTimeVisible { get => Inner.DesignTimeVisible; set => Inner.DesignTimeVisible = value; }
		public override UpdateRowSource UpdatedRowSource { get => Inner.UpdatedRowSource; set => Inner.UpdatedRowSource = value; }
		public new SqlCeParameterCollection Parameters => _parameters;
		protected override DbParameterCollection DbParameterCollection => _parameters;

		protected override DbConnection DbConnection
		{
			get => _connection;
			set
			{
				_connection = (SqlCeConnection)value;
				Inner.Connection = _connection?.Inner;
			}
		}

		protected override DbTransaction DbTransaction
		{
			get => _transaction;
			set
			{
				_transaction = (SqlCeTransaction)value;
				Inner.Transaction = _transaction?.Inner;
			}
		}

		public override void Cancel() => Inner.Cancel();
		public override void Prepare() => Inner.Prepare();
		public override int ExecuteNonQuery() => Inner.ExecuteNonQuery();
		public override object ExecuteScalar() => Inner.ExecuteScalar();
		/// <summary>
		/// The reader comes from SQLite and is typed only as DbDataReader. SQL Server Compact's
		/// command instead returns a SqlCeDataReader from ExecuteReader.
		/// </summary>
		protected override DbDataReader ExecuteDbDataReader(CommandBehavior aBehavior) => Inner.ExecuteReader(aBehavior);
		protected override DbParameter CreateDbParameter() => new SqlCeParameter(Inner.CreateParameter());

		protected override void Dispose(bool aDisposing)
		{
			if (aDisposing)
			{
				Inner.Dispose();
			}
			base.Dispose(aDisposing);
		}
	}

	public sealed class SqlCeParameter : DbParameter
	{
		internal readonly SQLiteParameter Inner;

		public SqlCeParameter() : this(new SQLiteParameter())
		{
		}

		public SqlCeParameter(string aParameterName, object aValue) : this(new SQLiteParameter(aParameterName) { Value = aValue })
		{
		}

		internal SqlCeParameter(SQLiteParameter aInner)
		{
			Inner = aInner;
		}

		public override DbType DbType { get => Inner.DbType; set => Inner.DbType = value; }
		public override ParameterDirection Direction { get => Inner.Direction; set => Inner.Direction = value; }
		public override bool IsNullable { get => Inner.IsNullable; set => Inner.IsNullable = value; }
		public override string ParameterName { get => Inner.ParameterName; set => Inner.ParameterName = value; }
		public override int Size { get => Inner.Size; set => Inner.Size = value; }
		public override string SourceColumn { get => Inner.SourceColumn; set => Inner.SourceColumn = value; }
		public override bool SourceColumnNullMapping { get => Inner.SourceColumnNullMapping; set => Inner.SourceColumnNullMapping = value; }
		public override DataRowVersion SourceVersion { get => Inner.SourceVersion; set => Inner.SourceVersion = value; }
		public override object Value { get => Inner.Value; set => Inner.Value = value; }
		public override void ResetDbType() => Inner.ResetDbType();
	}

	/// <summary>The command's SqlCeParameters; every change is mirrored on the SQLite command's parameters.</summary>
	public sealed class SqlCeParameterCollection : DbParameterCollection
	{
		private readonly SQLiteParameterCollection _inner;
		private readonly List<SqlCeParameter> _list;

		internal SqlCeParameterCollection(SQLiteParameterCollection aInner)
		{
			_inner = aInner;
			_list = aInner.Cast<SQLiteParameter>().Select(aParameter => new SqlCeParameter(aParameter)).ToList();
		}

		public override int Count => _list.Count;
		public override object SyncRoot => _list;
		public override int Add(object aValue)
		{
			Insert(_list.Count, aValue);
			return _list.Count - 1;
		}
		public override void AddRange(Array aValues)
		{
			foreach (var lValue in aValues)
			{
				Add(lValue);
			}
		}
		public override void Insert(int aIndex, object aValue)
		{
			var lParameter = (SqlCeParameter)aValue;
			_list.Insert(aIndex, lParameter);
			_inner.Insert(aIndex, lParameter.Inner);
		}
		public override void Clear()
		{
			_list.Clear();
			_inner.Clear();
		}
		public override bool Contains(object aValue) => IndexOf(aValue) >= 0;
		public override bool Contains(string aName) => IndexOf(aName) >= 0;
		public override int IndexOf(object aValue) => _list.IndexOf(aValue as SqlCeParameter);
		public override int IndexOf(string aName) => _list.FindIndex(aParameter => string.Equals(aParameter.ParameterName, aName, StringComparison.OrdinalIgnoreCase));
		public override void Remove(object aValue) => RemoveAt(IndexOf(aValue));
		public override void RemoveAt(string aName) => RemoveAt(IndexOf(aName));
		public override void RemoveAt(int aIndex)
		{
			_list.RemoveAt(aIndex);
			_inner.RemoveAt(aIndex);
		}
		public override void CopyTo(Array aArray, int aIndex) => ((ICollection)_list).CopyTo(aArray, aIndex);
		public override IEnumerator GetEnumerator() => _list.GetEnumerator();
		protected override DbParameter GetParameter(int aIndex) => _list[aIndex];
		protected override DbParameter GetParameter(string aName) => _list[IndexOf(aName)];
		protected override void SetParameter(string aName, DbParameter aValue) => SetParameter(IndexOf(aName), aValue);
		protected override void SetParameter(int aIndex, DbParameter aValue)
		{
			_list[aIndex] = (SqlCeParameter)aValue;
			_inner[aIndex] = _list[aIndex].Inner;
		}
	}
}
