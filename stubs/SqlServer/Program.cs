// Plain stand-in for Microsoft SQL Server (these machines have none, no registry serves one). It speaks as much of
// SQL Server's wire protocol (TDS 7.4) as System.Data.SqlClient uses for what Dorvetec.DB.SQLDB and the Subiekt GT
// import and export (007 Importer/PanelZrodloSGT, Eksporter/PanelSGT, Subiekt/Polaczenie) send: pre-login without
// encryption, SQL login, SQL batches, sp_executesql with its parameters, begin/commit/rollback of a transaction, cancel and
// errors (Sesja.cs). Each statement goes on to PostgreSQL through Npgsql, one PostgreSQL database (prefix + name) for
// each SQL Server database; only the T-SQL those statements hold is rewritten. Windows authentication is refused.
// Start (PostgreSQL on the address its settings give):
//   mono SqlServer.exe [settings.xml]
// settings.xml beside the exe gives the loopback port, the SQL login, PostgreSQL and the prefix; master, tempdb and
// each <database> with its script (subiekt.sql: a Subiekt GT company) are made when PostgreSQL lacks them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using Npgsql;

namespace SqlServer
{
	static class Program
	{
		internal static string User, Password, PostgreSql, Prefix;
		/// <summary>Identifiers as the scripts and statements spell them, by lower case: PostgreSQL folds names.</summary>
		static readonly Dictionary<string, string> names = new Dictionary<string, string>();

		static void Main(string[] args)
		{
			string plik = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.xml"));
			XmlDocument doc = new XmlDocument();
			doc.Load(plik);
			XmlElement s = doc.DocumentElement;
			User = s.GetAttribute("user");
			Password = s.GetAttribute("password");
			PostgreSql = s.GetAttribute("postgresql");
			Prefix = s.GetAttribute("prefix");
			Utworz("master", null);
			Utworz("tempdb", null);
			foreach (XmlElement db in s.SelectNodes("database"))
				Utworz(db.GetAttribute("name"), Path.Combine(Path.GetDirectoryName(plik), db.GetAttribute("script")));

			TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(s.GetAttribute("port")));
			listener.Start();
			Console.WriteLine("SQL Server stand-in on {0}", listener.LocalEndpoint);
			while (true)
			{
				Thread t = new Thread(new Sesja(listener.AcceptTcpClient()).Run);
				t.IsBackground = true;
				t.Start();
			}
		}

		/// <summary>The PostgreSQL connection string of SQL Server database <paramref name="baza"/>.</summary>
		internal static string Polaczenie(string baza)
		{
			NpgsqlConnectionStringBuilder csb = new NpgsqlConnectionStringBuilder(PostgreSql);
			csb.Database = baza == null ? "postgres" : Prefix + baza;
			return csb.ConnectionString;
		}

		/// <summary>Makes the database from its script when PostgreSQL lacks it.</summary>
		static void Utworz(string baza, string skrypt)
		{
			string sql = skrypt == null ? null : File.ReadAllText(skrypt);
			Zapamietaj(sql);
			using (NpgsqlConnection conn = new NpgsqlConnection(Polaczenie(null)))
			{
				conn.Open();
				NpgsqlCommand jest = new NpgsqlCommand("SELECT 1 FROM pg_database WHERE datname = @nazwa", conn);
				jest.Parameters.AddWithValue("nazwa", Prefix + baza);
				if (jest.ExecuteScalar() != null)
					return;
				new NpgsqlCommand("CREATE DATABASE " + Nazwa(baza), conn).ExecuteNonQuery();
			}
			if (sql != null)
				using (NpgsqlConnection conn = new NpgsqlConnection(Polaczenie(baza)))
				{
					conn.Open();
					new NpgsqlCommand(sql, conn).ExecuteNonQuery();
				}
			Console.WriteLine("database {0} made", baza);
		}

		/// <summary>The quoted PostgreSQL name of SQL Server database <paramref name="baza"/>.</summary>
		internal static string Nazwa(string baza)
		{
			return "\"" + (Prefix + baza).Replace("\"", "\"\"") + "\"";
		}

		/// <summary>Learns the spelling of identifiers; the scripts' come first.</summary>
		internal static void Zapamietaj(string sql)
		{
			if (sql == null)
				return;
			lock (names)
				foreach (Match m in Regex.Matches(sql, @"\b[A-Za-z_][A-Za-z0-9_]*\b"))
					if (!names.ContainsKey(m.Value.ToLowerInvariant()))
						names[m.Value.ToLowerInvariant()] = m.Value;
		}

		/// <summary>A column name as SQL Server gives it: as the table or the statement spells it.</summary>
		internal static string Pisownia(string nazwa)
		{
			string s;
			lock (names)
				return names.TryGetValue(nazwa, out s) ? s : nazwa;
		}
	}
}
