// Stand-in for the Jet OLE DB provider (System.Data.OleDb), which Mono does not implement and whose
// engine is Windows-only. Compiled into FS9LibManager, these types take the place of System.Data's.
// Only the members that the program calls; DbDataAdapter's own Fill and Update do the work, and each
// command runs its SQL as it is on SQLite (Mono.Data.Sqlite), in the file that the connection
// string's Data Source names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public enum OleDbType
	{
		Integer = 3,
		Single = 4,
		DBDate = 133,
		VarWChar = 202,
		VarBinary = 204
	}

	public class OleDbException : DbException
	{
		public OleDbException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	public class OleDbConnection : DbConnection
	{
		private string connectionString = "";
		internal SqliteConnection sqlite;

		public OleDbConnection()
		{
		}

		public OleDbConnection(string connectionString)
		{
			this.connectionString = connectionString;
		}

		public override string ConnectionString
		{
			get { return connectionString; }
			set { connectionString = value; }
		}

		public override string DataSource
		{
			get { return Regex.Match(connectionString, "Data Source=\"?([^\";]*)").Groups[1].Value; }
		}

		public override string Database { get { return DataSource; } }
		public override string ServerVersion { get { return "SQLite"; } }
		public override ConnectionState State { get { return sqlite == null ? ConnectionState.Closed : ConnectionState.Open; } }

		public override void Open()
		{
			SqliteConnection connection = new SqliteConnection("Data Source=" + DataSource + ";FailIfMissing=True");
			try
			{
				connection.Open();
			}
			catch (DbException e)
			{
				throw new OleDbException(e.Message, e);
			}
			sqlite = connection;
		}

		public override void Close()
		{
			if (sqlite != null)
				sqlite.Close();
			sqlite = null;
		}

		public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
		/// <summary>
		/// Transactions and ChangeDatabase throw NotSupportedException here, while the real
		/// OleDbConnection supports both.
		/// </summary>
		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { throw new NotSupportedException(); }
		protected override DbCommand CreateDbCommand() { return new OleDbCommand("", this); }
	}

	public class OleDbParameter : DbParameter
	{
		public OleDbParameter(string name, OleDbType dataType, int size, string srcColumn)
		{
			ParameterName = name;
			OleDbType = dataType;
			Size = size;
			SourceColumn = srcColumn;
		}

		public OleDbParameter(string parameterName, OleDbType dbType, int size, ParameterDirection direction, bool isNullable, byte precision, byte scale, string srcColumn, DataRowVersion srcVersion, object value)
			: this(parameterName, dbType, size, srcColumn)
		{
			Direction = direction;
			IsNullable = isNullable;
			SourceVersion = srcVersion;
			Value = value;
		}

		public OleDbType OleDbType { get; set; }
		/// <summary>
		/// DbType and OleDbType are stored separately and ResetDbType does nothing, whereas the
		/// real OleDbParameter keeps the two in step.
		/// </summary>
		public override DbType DbType { get; set; }
		public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
		public override bool IsNullable { get; set; }
		public override string ParameterName { get; set; }
		public override int Size { get; set; }
		public override string SourceColumn { get; set; }
		public override bool SourceColumnNullMapping { get; set; }
		public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
		public override object Value { get; set; }
		public override void ResetDbType() { }
	}

	public class OleDbParameterCollection : DbParameterCollection
	{
		private readonly List<OleDbParameter> items = new List<OleDbParameter>();

		public OleDbParameter Add(OleDbParameter value)
		{
			items.Add(value);
			return value;
		}

		public new OleDbParameter this[string parameterName]
		{
			get { return (OleDbParameter)GetParameter(parameterName); }
		}

		public override int Count { get { return items.Count; } }
		public override object SyncRoot { get { return items; } }
		public override int Add(object value) { items.Add((OleDbParameter)value); return items.Count - 1; }
		public override void AddRange(Array values) { foreach (object value in values) Add(value); }
		public override void Clear() { items.Clear(); }
		public override bool Contains(object value) { return items.Contains((OleDbParameter)value); }
		public override bool Contains(string value) { return IndexOf(value) >= 0; }
		public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
		public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
		public override int IndexOf(object value) { return items.IndexOf((OleDbParameter)value); }
		public override int IndexOf(string parameterName) { return items.FindIndex(p => p.ParameterName == parameterName); }
		public override void Insert(int index, object value) { items.Insert(index, (OleDbParameter)value); }
		public override void Remove(object value) { items.Remove((OleDbParameter)value); }
		public override void RemoveAt(int index) { items.RemoveAt(index); }
		public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }
		protected override DbParameter GetParameter(int index) { return items[index]; }
		/// <summary>
		/// An unknown name gives index -1 here, so List throws ArgumentOutOfRangeException; the
		/// real collection throws IndexOutOfRangeException.
		/// </summary>
		protected override DbParameter GetParameter(string parameterName) { return items[IndexOf(parameterName)]; }
		protected override void SetParameter(int index, DbParameter value) { items[index] = (OleDbParameter)value; }
		protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = (OleDbParameter)value; }
	}

	public class OleDbCommand : DbCommand
	{
		private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

		public OleDbCommand()
		{
		}

		public OleDbCommand(string cmdText, OleDbConnection connection)
		{
			CommandText = cmdText;
			Connection = connection;
		}

		public override string CommandText { get; set; }
		public override int CommandTimeout { get; set; }
		public override CommandType CommandType { get; set; } = CommandType.Text;
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.Both;
		public new OleDbConnection Connection { get; set; }
		public new OleDbParameterCollection Parameters { get { return parameters; } }
		protected override DbConnection DbConnection { get { return Connection; } set { Connection = (OleDbConnection)value; } }
		protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
		protected override DbTransaction DbTransaction { get; set; }

		// The SQL goes to SQLite as it is; the parameters fill its ? marks in order.
		private SqliteCommand ToSqlite()
		{
			SqliteCommand command = new SqliteCommand(CommandText, Connection.sqlite);
			foreach (OleDbParameter parameter in parameters)
				command.Parameters.Add(new SqliteParameter { Value = parameter.Value ?? DBNull.Value });
			return command;
		}

		public override int ExecuteNonQuery()
		{
			using (DbDataReader reader = ExecuteDbDataReader(CommandBehavior.Default))
				return reader.RecordsAffected;
		}

		/// <summary>
		/// CommandType, CommandTimeout and the transaction are never read here, so every command
		/// runs as plain text, unlike in the real OleDbCommand.
		/// </summary>
		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			try
			{
				return ToSqlite().ExecuteReader(behavior);
			}
			catch (DbException e)
			{
				throw new OleDbException(e.Message, e);
			}
		}

		/// <summary>
		/// ExecuteScalar and CreateDbParameter throw NotSupportedException, where the real class
		/// returns the first column of the first row and a new OleDbParameter. Cancel and Prepare
		/// do nothing here.
		/// </summary>
		public override object ExecuteScalar() { throw new NotSupportedException(); }
		public override void Cancel() { }
		public override void Prepare() { }
		protected override DbParameter CreateDbParameter() { throw new NotSupportedException(); }
	}

	public class OleDbDataAdapter : DbDataAdapter
	{
		public OleDbDataAdapter()
		{
		}

		public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
		{
			SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
		}

		public new OleDbCommand SelectCommand
		{
			get { return (OleDbCommand)base.SelectCommand; }
			set { base.SelectCommand = value; }
		}
	}
}
