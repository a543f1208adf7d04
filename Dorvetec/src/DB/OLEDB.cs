using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Dorvetec.ServiceProvider;

namespace Dorvetec.DB
{
	/// <summary>
	/// A database reached through OLE DB: Jet/ACE files (Access syntax) or, with the SQLOLEDB,
	/// SQLNCLI or MSOLEDBSQL providers, SQL Server.
	/// </summary>
	public class OLEDB : AbstractDB
	{
		/// <summary>
		/// Whether a missing Jet/ACE database file is created empty at start; set it before
		/// registering the service.
		/// </summary>
		public static bool CREATE_IF_MISSING = true;

		bool instantLocks;

		bool IsSqlServer
		{
			get
			{
				string provider = new OleDbConnectionStringBuilder(ConnectionString).Provider.ToUpperInvariant();
				return provider.StartsWith("SQLOLEDB") || provider.StartsWith("SQLNCLI") || provider.StartsWith("MSOLEDBSQL");
			}
		}

		public override DBSyntax Syntax
		{
			get { return IsSqlServer ? DBSyntax.MSSQL : DBSyntax.Access; }
		}

		/// <summary>
		/// Jet reports a locked row at once; the flag is only kept.
		/// </summary>
		public override bool InstantLocks
		{
			get { return instantLocks; }
			set { instantLocks = value; }
		}

		/// <summary>
		/// With CREATE_IF_MISSING, a missing Jet/ACE file is created through ADOX.Catalog.
		/// </summary>
		protected override void Create()
		{
			if (!CREATE_IF_MISSING || IsSqlServer)
				return;
			string file = new OleDbConnectionStringBuilder(ConnectionString).DataSource;
			if (string.IsNullOrEmpty(file) || File.Exists(file))
				return;
			Type adox = Type.GetTypeFromProgID("ADOX.Catalog");
			if (adox == null)
				throw new DBError(string.Format(DorvetecLocale.Current.DB_Error, "ADOX.Catalog is not available to create " + file), null);
			object catalog = Activator.CreateInstance(adox);
			try
			{
				object conn = adox.InvokeMember("Create", BindingFlags.InvokeMethod, null, catalog, new object[] { ConnectionString });
				if (conn != null)
				{
					conn.GetType().InvokeMember("Close", BindingFlags.InvokeMethod, null, conn, null);
					Marshal.ReleaseComObject(conn);
				}
			}
			finally
			{
				Marshal.ReleaseComObject(catalog);
			}
		}

		protected override IDbConnection CreateConnection()
		{
			OleDbConnection conn = new OleDbConnection(ConnectionString);
			conn.Open();
			return conn;
		}

		/// <summary>
		/// Jet has no snapshot isolation: the work so far is committed and a read-committed
		/// transaction follows.
		/// </summary>
		public override void SwitchToSnapshot()
		{
			if (IsSqlServer)
			{
				base.SwitchToSnapshot();
				return;
			}
			if (dbtran != null)
			{
				dbtran.Commit();
				dbtran.Dispose();
				dbtran = null;
			}
			IDbConnection conn = DBConnection;
			if (dbtran == null)
				dbtran = conn.BeginTransaction(IsolationLevel.ReadCommitted);
		}

		/// <summary>
		/// Jet takes dates as OleDbType.Date.
		/// </summary>
		protected override void FixParameter(IDbDataParameter parameter)
		{
			if (parameter.Value is DateTime && !IsSqlServer)
				((OleDbParameter)parameter).OleDbType = OleDbType.Date;
		}

		/// <summary>
		/// Jet's "already exists" errors are structure errors, "currently locked" ones lock
		/// conflicts, and an unreachable file or server a connection error.
		/// </summary>
		protected override void HandleException(Exception exc, IDbCommand cmd)
		{
			OleDbException ole = exc as OleDbException;
			if (ole != null && ole.Errors.Count > 0)
			{
				int n = ole.Errors[0].NativeError;
				ProviderHelper.Raise(n == 3010 || n == 3375 || n == 3380 || n == 3376 || n == 3371 || n == 2714 || n == 3726,
					n == 3218 || n == 3260 || n == 3197 || n == 3186 || n == 1222, n == 3044 || n == 3024 || n == 3051 || n == 17 || n == 4060 || n == 18456, exc, cmd);
			}
			base.HandleException(exc, cmd);
		}
	}
}
