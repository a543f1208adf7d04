using System;
using System.Data;
using System.Data.OracleClient;
using Dorvetec.ServiceProvider;

namespace Dorvetec.DB
{
	/// <summary>
	/// Oracle through System.Data.OracleClient; the schema is the login of the "DB" connection
	/// string. Parameters are bound with ':' (the "@Name" markers are rewritten).
	/// </summary>
	public class OracleDB : AbstractDB
	{
		bool instantLocks;

		public override DBSyntax Syntax
		{
			get { return DBSyntax.Oracle; }
		}

		/// <summary>
		/// Locks are taken with FOR UPDATE NOWAIT, which never waits; the flag is only kept.
		/// </summary>
		public override bool InstantLocks
		{
			get { return instantLocks; }
			set { instantLocks = value; }
		}

		/// <summary>
		/// The schema exists with the login: this only checks that the server accepts it.
		/// </summary>
		protected override void Create()
		{
			CreateConnection().Dispose();
		}

		protected override IDbConnection CreateConnection()
		{
			OracleConnection conn = new OracleConnection(ConnectionString);
			conn.Open();
			return conn;
		}

		/// <summary>
		/// Rewrites "@Name" as ":Name" and drops the closing ';' of plain statements, which
		/// OracleClient rejects (PL/SQL blocks keep their "END;").
		/// </summary>
		public override IDbCommand CreateCommand(string command)
		{
			command = ProviderHelper.ColonParameters(command);
			if (command != null)
			{
				string trimmed = command.TrimEnd();
				if (trimmed.EndsWith(";") && !trimmed.ToUpperInvariant().EndsWith("END;"))
					command = trimmed.TrimEnd(';');
			}
			return base.CreateCommand(command);
		}

		public override IDbDataParameter AddParameter(IDbCommand command, string name, object value)
		{
			return base.AddParameter(command, ProviderHelper.BareName(name), value);
		}

		/// <summary>
		/// ORA-00054 (resource busy, NOWAIT) is a lock conflict; existing or missing objects are
		/// structure errors; unreachable listener or refused login are connection errors.
		/// </summary>
		protected override void HandleException(Exception exc, IDbCommand cmd)
		{
			OracleException ora = exc as OracleException;
			if (ora != null)
			{
				int n = ora.Code;
				ProviderHelper.Raise(n == 955 || n == 1408 || n == 2275 || n == 942 || n == 1430 || n == 2260,
					n == 54 || n == 30006, n == 12154 || n == 12541 || n == 12514 || n == 3113 || n == 3114 || n == 1017, exc, cmd);
			}
			base.HandleException(exc, cmd);
		}
	}
}
