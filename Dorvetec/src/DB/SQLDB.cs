using System;
using System.Data;
using System.Data.SqlClient;
using Dorvetec.ServiceProvider;

namespace Dorvetec.DB
{
	/// <summary>
	/// Microsoft SQL Server through System.Data.SqlClient; the "DB" setting is a SqlClient
	/// connection string.
	/// </summary>
	public class SQLDB : AbstractDB, IInstantiableService
	{
		bool instantLocks;

		public override DBSyntax Syntax
		{
			get { return DBSyntax.MSSQL; }
		}

		/// <summary>
		/// While set, LOCK_TIMEOUT is 0: a statement meeting a locked row fails at once (error
		/// 1222) instead of waiting.
		/// </summary>
		public override bool InstantLocks
		{
			get { return instantLocks; }
			set
			{
				if (dbconn != null && value != instantLocks)
					using (IDbCommand cmd = dbconn.CreateCommand())
					{
						cmd.Transaction = dbtran;
						cmd.CommandText = value ? "SET LOCK_TIMEOUT 0" : "SET LOCK_TIMEOUT -1";
						cmd.ExecuteNonQuery();
					}
				instantLocks = value;
			}
		}

		/// <summary>
		/// Creates the Initial Catalog (with snapshot isolation allowed) through "master" when
		/// the server lacks it. A remote connection (RemotingSQLDB) creates nothing here.
		/// </summary>
		protected override void Create()
		{
			if (this is RemotingSQLDB)
				return;
			SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder(ConnectionString);
			string name = csb.InitialCatalog;
			if (string.IsNullOrEmpty(name) || !string.IsNullOrEmpty(csb.AttachDBFilename) || name.ToLower() == "master")
				return;
			csb.InitialCatalog = "master";
			using (SqlConnection conn = new SqlConnection(csb.ConnectionString))
			{
				conn.Open();
				SqlCommand exists = new SqlCommand("SELECT DB_ID(@P0)", conn);
				exists.Parameters.AddWithValue("@P0", name);
				if (exists.ExecuteScalar() is DBNull)
				{
					string quoted = "[" + name.Replace("]", "]]") + "]";
					new SqlCommand("CREATE DATABASE " + quoted, conn).ExecuteNonQuery();
					new SqlCommand("ALTER DATABASE " + quoted + " SET ALLOW_SNAPSHOT_ISOLATION ON", conn).ExecuteNonQuery();
				}
			}
		}

		protected override IDbConnection CreateConnection()
		{
			instantLocks = false;
			SqlConnection conn = new SqlConnection(ConnectionString);
			conn.Open();
			return conn;
		}

		/// <summary>
		/// Error 1222 (lock request time out) is a lock conflict; "already exists" / "cannot drop"
		/// errors are structure errors; unreachable server or refused login are connection errors.
		/// </summary>
		protected override void HandleException(Exception exc, IDbCommand cmd)
		{
			SqlException sql = exc as SqlException;
			if (sql != null)
			{
				int n = sql.Number;
				ProviderHelper.Raise(n == 2714 || n == 1913 || n == 2705 || n == 3726 || n == 4902 || n == 1779 || n == 1781,
					n == 1222, n == -2 || n == 53 || n == 2 || n == 4060 || n == 18456, exc, cmd);
			}
			base.HandleException(exc, cmd);
		}
	}
}
