using System;
using System.Collections;
using System.Data;

namespace Dorvetec.DB.Remoting
{
	/// <summary>
	/// An ADO.NET connection whose work runs on the remote database server (IRemoteDB handles).
	/// Commands run only inside a transaction of this connection.
	/// </summary>
	class RemoteConnection : IDbConnection
	{
		internal readonly IRemoteDB db;
		readonly int client;
		internal int handle;
		string connectionString;
		ConnectionState state = ConnectionState.Closed;

		public RemoteConnection(int client, IRemoteDB db)
		{
			this.client = client;
			this.db = db;
		}

		public string ConnectionString
		{
			get { return connectionString; }
			set { connectionString = value; }
		}

		public int ConnectionTimeout { get { return 15; } }
		public string Database { get { return new System.Data.SqlClient.SqlConnectionStringBuilder(connectionString).InitialCatalog; } }
		public ConnectionState State { get { return state; } }

		public void Open()
		{
			handle = db.CreateConnection(client, connectionString);
			state = ConnectionState.Open;
		}

		public void Close()
		{
			if (state != ConnectionState.Open)
				return;
			state = ConnectionState.Closed;
			db.DisposeConnection(handle);
		}

		public void Dispose()
		{
			Close();
		}

		public IDbTransaction BeginTransaction()
		{
			return BeginTransaction(IsolationLevel.ReadCommitted);
		}

		public IDbTransaction BeginTransaction(IsolationLevel il)
		{
			return new RemoteTransaction(this, db.BeginTransaction(handle, il), il);
		}

		public void ChangeDatabase(string databaseName)
		{
			throw new NotSupportedException("A remote connection keeps the database of its connection string.");
		}

		public IDbCommand CreateCommand()
		{
			return new RemoteCommand(this);
		}
	}

	class RemoteTransaction : IDbTransaction
	{
		readonly RemoteConnection connection;
		internal readonly int handle;
		readonly IsolationLevel level;
		bool disposed;

		public RemoteTransaction(RemoteConnection connection, int handle, IsolationLevel level)
		{
			this.connection = connection;
			this.handle = handle;
			this.level = level;
		}

		public IDbConnection Connection { get { return disposed ? null : connection; } }
		public IsolationLevel IsolationLevel { get { return level; } }
		public void Commit() { connection.db.Commit(handle); }
		public void Rollback() { connection.db.Rollback(handle); }

		public void Dispose()
		{
			if (disposed)
				return;
			disposed = true;
			connection.db.DisposeTransaction(handle);
		}
	}

	/// <summary>
	/// The text and parameters are sent to the server when the command executes.
	/// </summary>
	class RemoteCommand : IDbCommand
	{
		RemoteConnection connection;
		RemoteTransaction transaction;
		readonly RemoteParameterCollection parameters = new RemoteParameterCollection();
		string text;
		int timeout = 30;
		int handle;

		public RemoteCommand(RemoteConnection connection)
		{
			this.connection = connection;
		}

		public string CommandText { get { return text; } set { text = value; } }
		public int CommandTimeout { get { return timeout; } set { timeout = value; } }
		public CommandType CommandType { get { return CommandType.Text; } set { if (value != CommandType.Text) throw new NotSupportedException(); } }
		public IDbConnection Connection { get { return connection; } set { connection = (RemoteConnection)value; } }
		public IDbTransaction Transaction { get { return transaction; } set { transaction = (RemoteTransaction)value; } }
		public IDataParameterCollection Parameters { get { return parameters; } }
		public UpdateRowSource UpdatedRowSource { get { return UpdateRowSource.None; } set { } }

		public IDbDataParameter CreateParameter() { return new RemoteParameter(); }
		public void Prepare() { }

		public void Cancel()
		{
			if (handle != 0)
				connection.db.Cancel(handle);
		}

		int Send()
		{
			if (transaction == null)
				throw new InvalidOperationException("A remote command needs a transaction.");
			Dispose();
			handle = connection.db.CreateCommand(connection.handle, transaction.handle, text, timeout);
			foreach (IDbDataParameter p in parameters)
				connection.db.CreateParameter(handle, p.ParameterName, p.Value == null ? DBNull.Value : p.Value);
			return handle;
		}

		public int ExecuteNonQuery() { return connection.db.ExecuteNonQuery(Send()); }
		public object ExecuteScalar() { return connection.db.ExecuteScalar(Send()); }
		public IDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }

		/// <summary>
		/// The server sends the whole result at once; it is read through a DataTable.
		/// </summary>
		public IDataReader ExecuteReader(CommandBehavior behavior)
		{
			ReaderResult result = connection.db.ExecuteReader(Send(), behavior);
			DataTable table = new DataTable();
			int rows = result.values.GetLength(0);
			for (int i = 0; i < result.names.Length; i++)
			{
				Type type = typeof(object);
				for (int r = 0; r < rows; r++)
					if (!(result.values[r, i] is DBNull) && result.values[r, i] != null)
					{
						type = result.values[r, i].GetType();
						break;
					}
				string name = result.names[i];
				while (table.Columns.Contains(name))
					name += "_";
				table.Columns.Add(name, type);
			}
			for (int r = 0; r < rows; r++)
			{
				object[] values = new object[result.names.Length];
				for (int i = 0; i < values.Length; i++)
					values[i] = result.values[r, i];
				table.Rows.Add(values);
			}
			return table.CreateDataReader();
		}

		public void Dispose()
		{
			if (handle == 0)
				return;
			connection.db.DisposeCommand(handle);
			handle = 0;
		}
	}

	class RemoteParameter : IDbDataParameter
	{
		DbType dbType = DbType.Object;
		ParameterDirection direction = ParameterDirection.Input;
		string name, sourceColumn;
		DataRowVersion sourceVersion = DataRowVersion.Current;
		object value;
		byte precision, scale;
		int size;

		public DbType DbType { get { return dbType; } set { dbType = value; } }
		public ParameterDirection Direction { get { return direction; } set { direction = value; } }
		public bool IsNullable { get { return true; } }
		public string ParameterName { get { return name; } set { name = value; } }
		public string SourceColumn { get { return sourceColumn; } set { sourceColumn = value; } }
		public DataRowVersion SourceVersion { get { return sourceVersion; } set { sourceVersion = value; } }
		public object Value { get { return value; } set { this.value = value; } }
		public byte Precision { get { return precision; } set { precision = value; } }
		public byte Scale { get { return scale; } set { scale = value; } }
		public int Size { get { return size; } set { size = value; } }
	}

	class RemoteParameterCollection : ArrayList, IDataParameterCollection
	{
		public object this[string parameterName]
		{
			get { return this[IndexOf(parameterName)]; }
			set { this[IndexOf(parameterName)] = value; }
		}

		public bool Contains(string parameterName)
		{
			return IndexOf(parameterName) >= 0;
		}

		public int IndexOf(string parameterName)
		{
			for (int i = 0; i < Count; i++)
				if (((IDataParameter)this[i]).ParameterName == parameterName)
					return i;
			return -1;
		}

		public void RemoveAt(string parameterName)
		{
			RemoveAt(IndexOf(parameterName));
		}
	}
}
