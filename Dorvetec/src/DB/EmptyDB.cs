using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Dorvetec.ServiceProvider;

namespace Dorvetec.DB
{
	/// <summary>
	/// No database: every statement is accepted and does nothing, queries return no rows.
	/// </summary>
	public class EmptyDB : AbstractDB
	{
		bool instantLocks;

		/// <summary>
		/// Any dialect does; with PostgreSQL's the key of an insert is read through ExecuteScalar,
		/// which gives 0 here.
		/// </summary>
		public override DBSyntax Syntax
		{
			get { return DBSyntax.PGSQL; }
		}

		public override bool InstantLocks
		{
			get { return instantLocks; }
			set { instantLocks = value; }
		}

		/// <summary>
		/// There is nothing to open or create.
		/// </summary>
		protected override void Create()
		{
		}

		protected override IDbConnection CreateConnection()
		{
			return new EmptyConnection();
		}

		class EmptyConnection : DbConnection
		{
			string connectionString = "";
			ConnectionState state = ConnectionState.Open;

			public override string ConnectionString { get { return connectionString; } set { connectionString = value; } }
			public override string Database { get { return ""; } }
			public override string DataSource { get { return ""; } }
			public override string ServerVersion { get { return ""; } }
			public override ConnectionState State { get { return state; } }
			public override void ChangeDatabase(string databaseName) { }
			public override void Open() { state = ConnectionState.Open; }
			public override void Close() { state = ConnectionState.Closed; }
			protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return new EmptyTransaction(this, isolationLevel); }
			protected override DbCommand CreateDbCommand() { return new EmptyCommand(this); }
		}

		class EmptyTransaction : DbTransaction
		{
			readonly DbConnection connection;
			readonly IsolationLevel level;

			public EmptyTransaction(DbConnection connection, IsolationLevel level)
			{
				this.connection = connection;
				this.level = level;
			}

			protected override DbConnection DbConnection { get { return connection; } }
			public override IsolationLevel IsolationLevel { get { return level; } }
			public override void Commit() { }
			public override void Rollback() { }
		}

		/// <summary>
		/// Keeps its parameters in a SqlClient collection (never executed); returns 0 rows
		/// affected, an empty reader and 0 as scalar (the ID of an insert).
		/// </summary>
		class EmptyCommand : DbCommand
		{
			readonly SqlCommand parameters = new SqlCommand();
			DbConnection connection;
			DbTransaction transaction;
			string text;
			int timeout;
			CommandType type = CommandType.Text;
			UpdateRowSource source;
			bool visible;

			public EmptyCommand(DbConnection connection)
			{
				this.connection = connection;
			}

			public override string CommandText { get { return text; } set { text = value; } }
			public override int CommandTimeout { get { return timeout; } set { timeout = value; } }
			public override CommandType CommandType { get { return type; } set { type = value; } }
			public override bool DesignTimeVisible { get { return visible; } set { visible = value; } }
			public override UpdateRowSource UpdatedRowSource { get { return source; } set { source = value; } }
			protected override DbConnection DbConnection { get { return connection; } set { connection = value; } }
			protected override DbTransaction DbTransaction { get { return transaction; } set { transaction = value; } }
			protected override DbParameterCollection DbParameterCollection { get { return parameters.Parameters; } }
			public override void Cancel() { }
			public override void Prepare() { }
			public override int ExecuteNonQuery() { return 0; }
			public override object ExecuteScalar() { return 0L; }
			protected override DbParameter CreateDbParameter() { return new SqlParameter(); }
			protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return new DataTable().CreateDataReader(); }
		}
	}
}
