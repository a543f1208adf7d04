using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Reflection;
using Dorvetec.ServiceProvider;

namespace Dorvetec.DB
{
	/// <summary>
	/// Firebird through FirebirdSql.Data.FirebirdClient, reached at run time through
	/// DbProviderFactories ("FirebirdSql.Data.FirebirdClient"), since no version of it targets
	/// .NET 2.0. The "DB" setting is a FirebirdClient connection string.
	/// </summary>
	public class FirebirdDB : AbstractDB
	{
		bool instantLocks;
		DbProviderFactory factory;

		DbProviderFactory Factory
		{
			get
			{
				if (factory == null)
					factory = ProviderHelper.Factory("FirebirdSql.Data.FirebirdClient",
						"FirebirdSql.Data.FirebirdClient.FirebirdClientFactory, FirebirdSql.Data.FirebirdClient");
				return factory;
			}
		}

		public override DBSyntax Syntax
		{
			get { return DBSyntax.Firebird; }
		}

		/// <summary>
		/// Locks are taken with WITH LOCK, which reports a conflict at once; the flag is only kept.
		/// </summary>
		public override bool InstantLocks
		{
			get { return instantLocks; }
			set { instantLocks = value; }
		}

		/// <summary>
		/// Creates the database file (FbConnection.CreateDatabase) when the connection string
		/// names a file on this machine that does not exist; otherwise checks that it opens.
		/// </summary>
		protected override void Create()
		{
			DbConnectionStringBuilder csb = Factory.CreateConnectionStringBuilder();
			csb.ConnectionString = ConnectionString;
			object file, server;
			bool local = !csb.TryGetValue("DataSource", out server) || string.IsNullOrEmpty(server as string) || "localhost".Equals(server) || "127.0.0.1".Equals(server);
			if (local && (csb.TryGetValue("Database", out file) || csb.TryGetValue("Initial Catalog", out file)) &&
				Path.IsPathRooted((string)file) && !File.Exists((string)file))
			{
				using (DbConnection conn = Factory.CreateConnection())
					foreach (MethodInfo m in conn.GetType().GetMethods(BindingFlags.Public | BindingFlags.Static))
					{
						ParameterInfo[] ps = m.GetParameters();
						if (m.Name != "CreateDatabase" || ps.Length == 0 || ps[0].ParameterType != typeof(string))
							continue;
						object[] args = new object[ps.Length];
						args[0] = ConnectionString;
						for (int i = 1; i < ps.Length; i++)
							args[i] = ps[i].DefaultValue;
						m.Invoke(null, args);
						return;
					}
			}
			CreateConnection().Dispose();
		}

		protected override IDbConnection CreateConnection()
		{
			return ProviderHelper.Open(Factory, ConnectionString);
		}

		/// <summary>
		/// Lock conflict, deadlock and update conflicts are lock errors; "unsuccessful metadata
		/// update" is a structure error; network and I/O errors are connection errors.
		/// </summary>
		protected override void HandleException(Exception exc, IDbCommand cmd)
		{
			if (exc is TargetInvocationException && exc.InnerException != null)
				exc = exc.InnerException;
			if (exc is DbException)
			{
				object code = ProviderHelper.Code(exc, "ErrorCode");
				int n = code is int ? (int)code : 0;
				ProviderHelper.Raise(n == 335544351, n == 335544345 || n == 335544336 || n == 335544878,
					n == 335544721 || n == 335544344 || n == 335544972, exc, cmd);
			}
			base.HandleException(exc, cmd);
		}
	}
}
