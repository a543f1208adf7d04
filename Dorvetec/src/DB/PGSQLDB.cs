using System;
using System.Data;
using System.Data.Common;
using Dorvetec.ServiceProvider;

namespace Dorvetec.DB
{
	/// <summary>
	/// PostgreSQL through Npgsql, reached at run time through DbProviderFactories ("Npgsql"),
	/// since no Npgsql version targets .NET 2.0. The "DB" setting is an Npgsql connection string.
	/// </summary>
	public class PGSQLDB : AbstractDB
	{
		const string SAVEPOINT = "dorvetec_stmt";
		bool instantLocks;
		DbProviderFactory factory;

		DbProviderFactory Factory
		{
			get
			{
				if (factory == null)
					factory = ProviderHelper.Factory("Npgsql", "Npgsql.NpgsqlFactory, Npgsql");
				return factory;
			}
		}

		public override DBSyntax Syntax
		{
			get { return DBSyntax.PGSQL; }
		}

		/// <summary>
		/// While set, a statement waiting for a row lock fails at once (lock_timeout of 1 ms)
		/// instead of waiting.
		/// </summary>
		public override bool InstantLocks
		{
			get { return instantLocks; }
			set
			{
				if (value && dbconn == null)
				{
					IDbConnection opened = DBConnection;
				}
				if (dbconn != null && value != instantLocks)
					Run(dbconn, dbtran, value ? "SET lock_timeout = 1" : "SET lock_timeout = 0");
				instantLocks = value;
			}
		}

		protected override bool PrepareCommands
		{
			get { return false; }
		}

		/// <summary>
		/// Opens the database named in the connection string; when the server lacks it
		/// (SQLSTATE 3D000), creates it through the "postgres" database.
		/// </summary>
		protected override void Create()
		{
			try
			{
				ProviderHelper.Open(Factory, ConnectionString).Dispose();
				return;
			}
			catch (DbException exc)
			{
				if ((ProviderHelper.Code(exc, "SqlState") as string) != "3D000")
					throw;
			}
			DbConnectionStringBuilder csb = Factory.CreateConnectionStringBuilder();
			csb.ConnectionString = ConnectionString;
			object name;
			if (!csb.TryGetValue("Database", out name) || string.IsNullOrEmpty(name as string) || "postgres".Equals(name))
				return;
			csb["Database"] = "postgres";
			using (IDbConnection conn = ProviderHelper.Open(Factory, csb.ConnectionString))
			using (IDbCommand cmd = conn.CreateCommand())
			{
				cmd.CommandText = "SELECT 1 FROM pg_database WHERE datname = @P0";
				IDbDataParameter p = cmd.CreateParameter();
				p.ParameterName = "P0";
				p.Value = name;
				cmd.Parameters.Add(p);
				if (cmd.ExecuteScalar() == null)
					Run(conn, null, "CREATE DATABASE \"" + ((string)name).Replace("\"", "\"\"") + "\"");
			}
		}

		protected override IDbConnection CreateConnection()
		{
			instantLocks = false;
			return ProviderHelper.Open(Factory, ConnectionString);
		}

		public override IDbCommand CreateCommand(string command)
		{
			return base.CreateCommand(ProviderHelper.ColonParameters(command));
		}

		public override IDbDataParameter AddParameter(IDbCommand command, string name, object value)
		{
			return base.AddParameter(command, ProviderHelper.BareName(name), value);
		}

		/// <summary>
		/// A failed statement aborts a whole PostgreSQL transaction. Schema statements (whose
		/// "already exists" errors the caller skips) and lock attempts (which the caller retries)
		/// therefore run inside a savepoint that is rolled back on failure.
		/// </summary>
		public override int ExecuteNonQuery(IDbCommand command)
		{
			if (command.Transaction == null || !(instantLocks || IsSchemaStatement(command.CommandText)))
				return base.ExecuteNonQuery(command);
			lock (syncroot)
			{
				Run(command.Connection, command.Transaction, "SAVEPOINT " + SAVEPOINT);
				int result;
				try
				{
					result = base.ExecuteNonQuery(command);
				}
				catch
				{
					Run(command.Connection, command.Transaction, "ROLLBACK TO SAVEPOINT " + SAVEPOINT);
					throw;
				}
				Run(command.Connection, command.Transaction, "RELEASE SAVEPOINT " + SAVEPOINT);
				return result;
			}
		}

		static bool IsSchemaStatement(string sql)
		{
			string s = sql.TrimStart().ToUpperInvariant();
			return s.StartsWith("CREATE") || s.StartsWith("ALTER") || s.StartsWith("DROP") || s.StartsWith("DO ");
		}

		static void Run(IDbConnection conn, IDbTransaction tr, string sql)
		{
			using (IDbCommand cmd = conn.CreateCommand())
			{
				cmd.Transaction = tr;
				cmd.CommandText = sql;
				cmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// SQLSTATE 55P03 (lock not available) is a lock conflict; duplicate or missing schema
		/// objects are structure errors; class 08 and errors without a SQLSTATE (the server could
		/// not be reached) are connection errors.
		/// </summary>
		protected override void HandleException(Exception exc, IDbCommand cmd)
		{
			if (exc is DbException || exc is System.Net.Sockets.SocketException || exc is System.IO.IOException)
			{
				string state = ProviderHelper.Code(exc, "SqlState") as string;
				ProviderHelper.Raise(
					state == "42P07" || state == "42710" || state == "42701" || state == "42P06" || state == "42P01" || state == "42704",
					state == "55P03",
					state == null ? !(exc is DbException) || exc.InnerException != null : state.StartsWith("08") || state.StartsWith("28") || state == "3D000" || state == "57P01" || state == "53300",
					exc, cmd);
			}
			base.HandleException(exc, cmd);
		}
	}
}
