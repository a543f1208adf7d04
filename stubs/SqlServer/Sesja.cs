// Part of the SQL Server stand-in (Program.cs says what it is): one client's session. TDS messages in, each statement
// rewritten where its T-SQL differs and run on the session's PostgreSQL connection, TDS tokens out.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;

namespace SqlServer
{
	class Sesja
	{
		static readonly byte[] collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
		const byte DONE = 0xFD, DONEPROC = 0xFE, DONEINPROC = 0xFF;
		const int MORE = 0x01, ERROR = 0x02, COUNT = 0x10, ATTN = 0x20;

		readonly TcpClient client;
		readonly Stream net;
		NpgsqlConnection pg;
		NpgsqlTransaction tran;
		long tranId;
		int packetSize = 4096;
		byte packetId;

		public Sesja(TcpClient client)
		{
			this.client = client;
			net = client.GetStream();
		}

		public void Run()
		{
			try
			{
				byte typ;
				bool reset;
				byte[] m;
				while ((m = Czytaj(out typ, out reset)) != null)
				{
					if (reset && tran != null)
					{
						tran.Rollback();
						tran = null;
					}
					BinaryWriter o = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
					bool dalej = true;
					try
					{
						switch (typ)
						{
							case 0x12: PreLogin(o); break;
							case 0x10: dalej = Login(m, o); break;
							case 0x01: Wykonaj(Encoding.Unicode.GetString(m, U32(m, 0), m.Length - U32(m, 0)), null, o, false); break;
							case 0x03: Rpc(m, o); break;
							case 0x0E: Transakcja(m, o); break;
							case 0x06: Done(o, DONE, ATTN, 0, 0); break; // attention: SQLDB cancels a query once it has its first row
							default: throw new NotSupportedException("TDS message type 0x" + typ.ToString("X2"));
						}
					}
					catch (Exception e)
					{
						if (e is IOException || e is SocketException)
							throw;
						o = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
						Blad(o, 50000, 16, e.Message);
						Done(o, DONE, ERROR, 0, 0);
					}
					Wyslij(((MemoryStream)o.BaseStream).ToArray());
					if (!dalej)
						break;
				}
			}
			catch (IOException) { }
			catch (SocketException) { }
			finally
			{
				if (pg != null)
					pg.Dispose();
				client.Close();
			}
		}

		// ---- packets ----

		/// <summary>One message: its packets' payloads until the one marked end of message; null when the client is gone.</summary>
		byte[] Czytaj(out byte typ, out bool reset)
		{
			MemoryStream ms = new MemoryStream();
			byte[] h = new byte[8];
			typ = 0;
			reset = false;
			do
			{
				if (!Pelne(h))
					return null;
				typ = h[0];
				reset |= (h[1] & 0x18) != 0;
				byte[] p = new byte[(h[2] << 8 | h[3]) - 8];
				if (!Pelne(p))
					return null;
				ms.Write(p, 0, p.Length);
			} while ((h[1] & 0x01) == 0);
			return ms.ToArray();
		}

		bool Pelne(byte[] b)
		{
			for (int n = 0, r; n < b.Length; n += r)
				if ((r = net.Read(b, n, b.Length - n)) <= 0)
					return false;
			return true;
		}

		/// <summary>A tabular-result message in packets of the agreed size.</summary>
		void Wyslij(byte[] dane)
		{
			int kawalek = packetSize - 8, i = 0;
			do
			{
				int n = Math.Min(kawalek, dane.Length - i);
				byte[] p = new byte[n + 8];
				p[0] = 0x04;
				p[1] = (byte)(i + n == dane.Length ? 0x01 : 0x00);
				p[2] = (byte)((n + 8) >> 8);
				p[3] = (byte)(n + 8);
				p[5] = 51;
				p[6] = ++packetId;
				Buffer.BlockCopy(dane, i, p, 8, n);
				net.Write(p, 0, p.Length);
				i += n;
			} while (i < dane.Length);
		}

		static int U16(byte[] b, int i) { return b[i] | b[i + 1] << 8; }
		static int U32(byte[] b, int i) { return BitConverter.ToInt32(b, i); }

		// ---- login ----

		/// <summary>Version 15.0, encryption not supported (so SqlClient logs in without TLS), no instance, no MARS.</summary>
		void PreLogin(BinaryWriter o)
		{
			byte[][] opcje = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[] { 0 } };
			byte[] numery = { 0, 1, 2, 4 };
			int offset = opcje.Length * 5 + 1;
			for (int i = 0; i < opcje.Length; offset += opcje[i].Length, i++)
				o.Write(new byte[] { numery[i], (byte)(offset >> 8), (byte)offset, 0, (byte)opcje[i].Length });
			o.Write((byte)0xFF);
			foreach (byte[] b in opcje)
				o.Write(b);
		}

		/// <summary>LOGIN7: the user and password (obfuscated by the protocol) against the settings, then the database.</summary>
		bool Login(byte[] m, BinaryWriter o)
		{
			packetSize = U32(m, 8);
			string user = Encoding.Unicode.GetString(m, U16(m, 40), U16(m, 42) * 2);
			byte[] haslo = new byte[U16(m, 46) * 2];
			for (int i = 0; i < haslo.Length; i++)
			{
				int b = m[U16(m, 44) + i] ^ 0xA5;
				haslo[i] = (byte)(b >> 4 | (b & 0x0F) << 4);
			}
			string baza = Encoding.Unicode.GetString(m, U16(m, 68), U16(m, 70) * 2);
			if (baza == "")
				baza = "master";
			if ((m[25] & 0x80) != 0)
				return Odmowa(o, 18452, "Login failed. The login is from an untrusted domain and cannot be used with Integrated authentication.");
			if (user != Program.User || Encoding.Unicode.GetString(haslo) != Program.Password)
				return Odmowa(o, 18456, "Login failed for user '" + user + "'.");
			try
			{
				pg = new NpgsqlConnection(Program.Polaczenie(baza));
				pg.Open();
			}
			catch (PostgresException e)
			{
				if (e.SqlState != "3D000")
					throw;
				return Odmowa(o, 4060, "Cannot open database \"" + baza + "\" requested by the login. The login failed.");
			}
			EnvChange(o, 1, BVarchar(baza), BVarchar("master"));
			EnvChange(o, 7, BVarbyte(collation), BVarbyte(new byte[0]));
			byte[] nazwa = BVarchar("Microsoft SQL Server");
			o.Write((byte)0xAD);
			o.Write((ushort)(1 + 4 + nazwa.Length + 4));
			o.Write(new byte[] { 1, 0x74, 0, 0, 0x04 });
			o.Write(nazwa);
			o.Write(new byte[] { 15, 0, 0x07, 0xD0 });
			EnvChange(o, 4, BVarchar(packetSize.ToString()), BVarchar("4096"));
			Done(o, DONE, 0, 0, 0);
			return true;
		}

		bool Odmowa(BinaryWriter o, int numer, string tekst)
		{
			Blad(o, numer, 14, tekst);
			Done(o, DONE, ERROR, 0, 0);
			return false;
		}

		// ---- requests ----

		/// <summary>Only sp_executesql: its statement, its declarations (not needed here) and then its parameters.</summary>
		void Rpc(byte[] m, BinaryWriter o)
		{
			int p = U32(m, 0);
			int dl = U16(m, p);
			p += 2;
			string proc = dl == 0xFFFF ? (U16(m, p) == 10 ? "sp_executesql" : "#" + U16(m, p)) : Encoding.Unicode.GetString(m, p, dl * 2);
			p += (dl == 0xFFFF ? 2 : dl * 2) + 2;
			if (proc.ToLowerInvariant() != "sp_executesql")
				throw new NotSupportedException("Could not find stored procedure '" + proc + "'.");
			List<NpgsqlParameter> pars = new List<NpgsqlParameter>();
			while (p < m.Length)
			{
				string nazwa = Encoding.Unicode.GetString(m, p + 1, m[p] * 2);
				p += 2 + m[p] * 2;
				pars.Add(new NpgsqlParameter(nazwa, Wartosc(m, ref p)));
			}
			Wykonaj((string)pars[0].Value, pars.GetRange(2, pars.Count - 2), o, true);
		}

		/// <summary>A parameter's value after its TYPE_INFO: the types SqlClient sends for the program's values.</summary>
		static object Wartosc(byte[] m, ref int p)
		{
			byte typ = m[p++];
			switch (typ)
			{
				case 0x26: // INTN
				{
					int n = m[p + 1];
					p += 2 + n;
					if (n == 0)
						return DBNull.Value;
					return n == 1 ? m[p - 1] : n == 2 ? BitConverter.ToInt16(m, p - n) : n == 4 ? BitConverter.ToInt32(m, p - n) : (object)BitConverter.ToInt64(m, p - n);
				}
				case 0x6A: // DECIMALN
				case 0x6C: // NUMERICN
				{
					byte skala = m[p + 2];
					int n = m[p + 3];
					p += 4 + n;
					if (n == 0)
						return DBNull.Value;
					byte[] b = new byte[16];
					Buffer.BlockCopy(m, p - n + 1, b, 0, n - 1);
					return new decimal(U32(b, 0), U32(b, 4), U32(b, 8), m[p - n] == 0, skala);
				}
				case 0xE7: // NVARCHAR
				{
					bool plp = U16(m, p) == 0xFFFF;
					p += 7;
					MemoryStream ms = new MemoryStream();
					if (plp)
					{
						if (BitConverter.ToInt64(m, p) == -1)
						{
							p += 8;
							return DBNull.Value;
						}
						for (p += 8; U32(m, p) != 0; p += 4 + U32(m, p))
							ms.Write(m, p + 4, U32(m, p));
						p += 4;
					}
					else
					{
						int n = U16(m, p);
						p += 2;
						if (n == 0xFFFF)
							return DBNull.Value;
						ms.Write(m, p, n);
						p += n;
					}
					return Encoding.Unicode.GetString(ms.ToArray());
				}
			}
			throw new NotSupportedException("Parameter type 0x" + typ.ToString("X2") + " is not served by this stand-in.");
		}

		/// <summary>Begin, commit and rollback of a transaction; SQL Server's snapshot is PostgreSQL's repeatable read.</summary>
		void Transakcja(byte[] m, BinaryWriter o)
		{
			int p = U32(m, 0);
			int zadanie = U16(m, p);
			byte[] id = BitConverter.GetBytes(tranId);
			if (zadanie == 5)
			{
				byte poziom = m[p + 2];
				tran = pg.BeginTransaction(poziom == 1 ? IsolationLevel.ReadUncommitted : poziom == 3 || poziom == 5 ? IsolationLevel.RepeatableRead
					: poziom == 4 ? IsolationLevel.Serializable : IsolationLevel.ReadCommitted);
				EnvChange(o, 8, BVarbyte(BitConverter.GetBytes(++tranId)), BVarbyte(new byte[0]));
			}
			else if ((zadanie == 7 || zadanie == 8) && tran != null)
			{
				if (zadanie == 7)
					tran.Commit();
				else
					tran.Rollback();
				tran = null;
				EnvChange(o, zadanie == 7 ? (byte)9 : (byte)10, BVarbyte(new byte[0]), BVarbyte(id));
			}
			else if (zadanie != 7 && zadanie != 8)
				throw new NotSupportedException("Transaction manager request " + zadanie + " is not served by this stand-in.");
			Done(o, DONE, 0, 0, 0);
		}

		/// <summary>
		/// Runs a batch statement by statement, each as its result set or row count; the first error ends it. In an RPC
		/// the statements end with DONEINPROC, then the return status and DONEPROC.
		/// </summary>
		void Wykonaj(string sql, List<NpgsqlParameter> pars, BinaryWriter o, bool rpc)
		{
			Program.Zapamietaj(sql);
			List<string> zdania = Zdania(sql);
			int status = 0;
			for (int i = 0; i < zdania.Count && status == 0; i++)
			{
				int dalej = rpc || i < zdania.Count - 1 ? MORE : 0;
				string tekst = Przepisz(zdania[i]);
				if (tekst == null)
				{
					Done(o, rpc ? DONEINPROC : DONE, dalej, 0, 0);
					continue;
				}
				try
				{
					using (NpgsqlCommand cmd = new NpgsqlCommand(tekst, pg, tran))
					{
						if (pars != null)
							foreach (NpgsqlParameter par in pars)
								cmd.Parameters.Add(new NpgsqlParameter(par.ParameterName, par.Value));
						if (tekst.Contains("@prefiks"))
							cmd.Parameters.AddWithValue("prefiks", Program.Prefix);
						using (NpgsqlDataReader r = cmd.ExecuteReader())
						{
							long wiersze = r.FieldCount > 0 ? Wyniki(r, o) : r.RecordsAffected;
							Done(o, rpc ? DONEINPROC : DONE, dalej | COUNT, r.FieldCount > 0 ? 0xC1 : 0, wiersze);
						}
					}
				}
				catch (PostgresException e)
				{
					string s = e.SqlState;
					Blad(o, s == "55P03" ? 1222 : s == "42P07" || s == "42P04" ? 2714 : s == "42P01" ? 208 : s == "42703" ? 207 : 50000, 16, e.MessageText);
					status = ERROR;
					Done(o, rpc ? DONEINPROC : DONE, ERROR | (rpc ? MORE : 0), 0, 0);
				}
			}
			if (rpc)
			{
				o.Write((byte)0x79);
				o.Write(status);
				Done(o, DONEPROC, status, 0, 0);
			}
		}

		/// <summary>The statements of a batch: split at semicolons outside quotes.</summary>
		static List<string> Zdania(string sql)
		{
			List<string> wynik = new List<string>();
			char cudzyslow = '\0';
			int poczatek = 0;
			for (int i = 0; i <= sql.Length; i++)
			{
				char c = i < sql.Length ? sql[i] : ';';
				if (cudzyslow != '\0')
					cudzyslow = c == cudzyslow ? '\0' : cudzyslow;
				else if (c == '\'' || c == '"')
					cudzyslow = c;
				else if (c == ';')
				{
					if (sql.Substring(poczatek, i - poczatek).Trim() != "")
						wynik.Add(sql.Substring(poczatek, i - poczatek));
					poczatek = i + 1;
				}
			}
			return wynik;
		}

		/// <summary>
		/// The T-SQL that SQLDB and the Subiekt jobs send, in PostgreSQL's words: SET LOCK_TIMEOUT, CREATE DATABASE and
		/// ALTER DATABASE (snapshot isolation is always there: null, nothing to run), DB_ID, master..sysdatabases and TOP n.
		/// </summary>
		static string Przepisz(string sql)
		{
			Match m = Regex.Match(sql, @"^\s*SET\s+LOCK_TIMEOUT\s+(-?\d+)\s*$", RegexOptions.IgnoreCase);
			if (m.Success)
			{
				int ms = int.Parse(m.Groups[1].Value);
				return "SET lock_timeout = " + (ms < 0 ? 0 : ms == 0 ? 1 : ms);
			}
			m = Regex.Match(sql, @"^\s*CREATE\s+DATABASE\s+\[?([^\]]+?)\]?\s*$", RegexOptions.IgnoreCase);
			if (m.Success)
				return "CREATE DATABASE " + Program.Nazwa(m.Groups[1].Value.Replace("]]", "]"));
			if (Regex.IsMatch(sql, @"^\s*ALTER\s+DATABASE\s.*\sSET\s+ALLOW_SNAPSHOT_ISOLATION\s", RegexOptions.IgnoreCase | RegexOptions.Singleline))
				return null;
			sql = Regex.Replace(sql, @"\bDB_ID\s*\(([^()]*)\)", "(SELECT oid::int FROM pg_database WHERE datname = @prefiks || ($1))", RegexOptions.IgnoreCase);
			sql = Regex.Replace(sql, @"\bmaster\.(dbo)?\.sysdatabases\b",
				"(SELECT substr(datname, length(@prefiks) + 1) AS name FROM pg_database WHERE left(datname, length(@prefiks)) = @prefiks) sysdatabases", RegexOptions.IgnoreCase);
			// SELECT TOP n ... becomes SELECT ... LIMIT n, at the end of the (sub)query the TOP stands in
			while ((m = Regex.Match(sql, @"\bSELECT\s+TOP\s*\(?\s*(\d+)\s*\)?\s", RegexOptions.IgnoreCase)).Success)
			{
				int i = m.Index + m.Length, glebokosc = 0;
				for (bool tekst = false; i < sql.Length && (glebokosc > 0 || sql[i] != ')' || tekst); i++)
				{
					if (sql[i] == '\'')
						tekst = !tekst;
					else if (!tekst)
						glebokosc += sql[i] == '(' ? 1 : sql[i] == ')' ? -1 : 0;
				}
				sql = sql.Substring(0, m.Index) + "SELECT " + sql.Substring(m.Index + m.Length, i - m.Index - m.Length).TrimEnd() + " LIMIT " + m.Groups[1].Value + sql.Substring(i);
			}
			return sql;
		}

		// ---- results ----

		/// <summary>COLMETADATA and the rows: integers and decimals as such, anything else as nvarchar(max).</summary>
		static long Wyniki(NpgsqlDataReader r, BinaryWriter o)
		{
			List<object[]> wiersze = new List<object[]>();
			while (r.Read())
			{
				object[] w = new object[r.FieldCount];
				r.GetValues(w);
				wiersze.Add(w);
			}
			o.Write((byte)0x81);
			o.Write((ushort)r.FieldCount);
			byte[] skale = new byte[r.FieldCount];
			for (int i = 0; i < r.FieldCount; i++)
			{
				Type t = r.GetFieldType(i);
				o.Write(0);
				o.Write((ushort)0x0001);
				if (t == typeof(decimal))
				{
					foreach (object[] w in wiersze)
						if (w[i] is decimal)
							skale[i] = Math.Max(skale[i], (byte)(decimal.GetBits((decimal)w[i])[3] >> 16));
					o.Write(new byte[] { 0x6A, 17, 38, skale[i] });
				}
				else if (Dlugosc(t) > 0)
					o.Write(new byte[] { 0x26, (byte)Dlugosc(t) });
				else
				{
					o.Write((byte)0xE7);
					o.Write((ushort)0xFFFF);
					o.Write(collation);
				}
				o.Write(BVarchar(Program.Pisownia(r.GetName(i))));
			}
			foreach (object[] w in wiersze)
			{
				o.Write((byte)0xD1);
				for (int i = 0; i < w.Length; i++)
				{
					Type t = r.GetFieldType(i);
					object v = w[i];
					if (t == typeof(decimal))
					{
						if (v is DBNull)
							o.Write((byte)0);
						else
						{
							decimal d = (decimal)v;
							for (int k = 0; k < skale[i]; k++)
								d *= 10;
							int[] bits = decimal.GetBits(decimal.Truncate(Math.Abs(d)));
							o.Write((byte)17);
							o.Write((byte)(d < 0 ? 0 : 1));
							o.Write(bits[0]);
							o.Write(bits[1]);
							o.Write(bits[2]);
							o.Write(0);
						}
					}
					else if (Dlugosc(t) > 0)
					{
						o.Write((byte)(v is DBNull ? 0 : Dlugosc(t)));
						if (!(v is DBNull))
							o.Write(BitConverter.GetBytes(Convert.ToInt64(v)), 0, Dlugosc(t));
					}
					else if (v is DBNull)
						o.Write(-1L);
					else
					{
						byte[] b = Encoding.Unicode.GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
						o.Write((long)b.Length);
						if (b.Length > 0)
						{
							o.Write(b.Length);
							o.Write(b);
						}
						o.Write(0);
					}
				}
			}
			return wiersze.Count;
		}

		/// <summary>The byte length of an integer column type; 0 for the others.</summary>
		static int Dlugosc(Type t)
		{
			return t == typeof(short) ? 2 : t == typeof(int) ? 4 : t == typeof(long) ? 8 : 0;
		}

		// ---- tokens ----

		static void Done(BinaryWriter o, byte token, int status, int polecenie, long wiersze)
		{
			o.Write(token);
			o.Write((ushort)status);
			o.Write((ushort)polecenie);
			o.Write(wiersze);
		}

		static void Blad(BinaryWriter o, int numer, byte klasa, string tekst)
		{
			byte[] serwer = BVarchar("SQLSERVER-STANDIN");
			o.Write((byte)0xAA);
			o.Write((ushort)(4 + 1 + 1 + 2 + tekst.Length * 2 + serwer.Length + 1 + 4));
			o.Write(numer);
			o.Write((byte)1);
			o.Write(klasa);
			o.Write((ushort)tekst.Length);
			o.Write(Encoding.Unicode.GetBytes(tekst));
			o.Write(serwer);
			o.Write((byte)0);
			o.Write(1);
		}

		static void EnvChange(BinaryWriter o, byte typ, byte[] nowa, byte[] stara)
		{
			o.Write((byte)0xE3);
			o.Write((ushort)(1 + nowa.Length + stara.Length));
			o.Write(typ);
			o.Write(nowa);
			o.Write(stara);
		}

		static byte[] BVarchar(string s)
		{
			byte[] b = new byte[1 + s.Length * 2];
			b[0] = (byte)s.Length;
			Encoding.Unicode.GetBytes(s, 0, s.Length, b, 1);
			return b;
		}

		static byte[] BVarbyte(byte[] v)
		{
			byte[] b = new byte[1 + v.Length];
			b[0] = (byte)v.Length;
			v.CopyTo(b, 1);
			return b;
		}
	}
}
