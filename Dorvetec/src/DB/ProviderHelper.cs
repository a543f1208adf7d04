using System;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Text;
using Dorvetec.ServiceProvider;

namespace Dorvetec.DB
{
	/// <summary>
	/// Shared pieces of the DB classes: providers reached at run time, error codes read from
	/// provider exceptions, and the ':' parameter dialects.
	/// </summary>
	internal static class ProviderHelper
	{
		/// <summary>
		/// The provider registered in the .config file under the invariant name, or else the
		/// factory type loaded by name (its static Instance field).
		/// </summary>
		public static DbProviderFactory Factory(string invariant, string factoryType)
		{
			try
			{
				return DbProviderFactories.GetFactory(invariant);
			}
			catch (ArgumentException)
			{
				Type t = Type.GetType(factoryType, false);
				if (t == null)
					throw new DBError(string.Format(DorvetecLocale.Current.DB_Error, "provider " + invariant + " not found"), null);
				return (DbProviderFactory)t.GetField("Instance", BindingFlags.Public | BindingFlags.Static).GetValue(null);
			}
		}

		/// <summary>
		/// Opens a provider connection.
		/// </summary>
		public static IDbConnection Open(DbProviderFactory factory, string connectionString)
		{
			DbConnection conn = factory.CreateConnection();
			conn.ConnectionString = connectionString;
			try
			{
				conn.Open();
			}
			catch
			{
				conn.Dispose();
				throw;
			}
			return conn;
		}

		/// <summary>
		/// The value of a provider-specific property (error code, SQL state) of the exception or
		/// of one of its inner exceptions; null when none has it.
		/// </summary>
		public static object Code(Exception exc, string property)
		{
			for (; exc != null; exc = exc.InnerException)
				for (Type t = exc.GetType(); t != typeof(DbException) && t != typeof(object); t = t.BaseType)
				{
					PropertyInfo p = t.GetProperty(property, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
					if (p != null)
						return p.GetValue(exc, null);
				}
			return null;
		}

		/// <summary>
		/// Throws the DBError subclass for a classified provider error, after tracing it.
		/// </summary>
		public static void Raise(bool structure, bool locked, bool connection, Exception exc, IDbCommand cmd)
		{
			if (!(structure || locked || connection))
				return;
			DorvetecTrace.DB.TraceError(exc.GetType().FullName + ": " + exc.Message + (cmd == null ? "" : "\n" + cmd.CommandText));
			string msg = string.Format(DorvetecLocale.Current.DB_Error, exc.Message);
			if (connection)
				throw new DBConnectionError(exc);
			if (locked)
				throw new DBLockError(msg, exc, cmd);
			throw new DBStructureError(msg, exc, cmd);
		}

		/// <summary>
		/// Rewrites the "@Name" parameter markers of SQL text as ":Name", and drops the brackets of
		/// "[Name]" identifiers (SQL Server/Access quoting), outside quoted text, quoted names,
		/// dollar-quoted bodies and comments.
		/// </summary>
		public static string ColonParameters(string sql)
		{
			if (sql == null || sql.IndexOf('@') < 0 && sql.IndexOf('[') < 0)
				return sql;
			StringBuilder sb = new StringBuilder(sql);
			int i = 0;
			while (i < sql.Length)
			{
				char c = sql[i];
				if (c == '\'' || c == '"')
				{
					int end = sql.IndexOf(c, i + 1);
					i = end < 0 ? sql.Length : end + 1;
				}
				else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
				{
					int end = sql.IndexOf('\n', i);
					i = end < 0 ? sql.Length : end + 1;
				}
				else if (c == '$' && (i == 0 || !IsName(sql[i - 1])) && sql.IndexOf('$', i + 1) > 0)
				{
					string tag = sql.Substring(i, sql.IndexOf('$', i + 1) - i + 1);
					if (tag.Length > 2 && !IsNameOnly(tag.Substring(1, tag.Length - 2)))
					{
						i++;
						continue;
					}
					int end = sql.IndexOf(tag, i + tag.Length);
					i = end < 0 ? sql.Length : end + tag.Length;
				}
				else
				{
					if (c == '@' && i + 1 < sql.Length && (char.IsLetter(sql[i + 1]) || sql[i + 1] == '_') && (i == 0 || !IsName(sql[i - 1]) && sql[i - 1] != '@'))
						sb[i] = ':';
					int close = c == '[' && (i == 0 || !IsName(sql[i - 1])) ? sql.IndexOf(']', i) : -1;
					if (close > i + 1 && !char.IsDigit(sql[i + 1]) && IsNameOnly(sql.Substring(i + 1, close - i - 1)))
						sb[i] = sb[close] = ' ';
					i++;
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// A parameter name without its '@' or ':' marker.
		/// </summary>
		public static string BareName(string name)
		{
			return name == null ? null : name.TrimStart('@', ':');
		}

		static bool IsName(char c)
		{
			return char.IsLetterOrDigit(c) || c == '_';
		}

		static bool IsNameOnly(string s)
		{
			foreach (char c in s)
				if (!IsName(c))
					return false;
			return true;
		}
	}
}
