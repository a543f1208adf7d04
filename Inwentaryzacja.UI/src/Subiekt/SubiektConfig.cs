/*
 * Plain settings object holding a server name, an SQL authentication flag, login, password and
 * Podmiot, each exposed as a get/set property over its own field.
 */
using System;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;
using Dorvetec.Core;

namespace Inwentaryzacja.UI.Subiekt
{
	/// <summary>
	/// Marked serializable so the runtime's serializers can store and restore all five fields.
	/// </summary>
	[Serializable]
	public class SubiektConfig
	{
		string serwer;
		public string Serwer
		{
			get { return serwer; }
			set { serwer = value; }
		}

		bool autentykacjaSQL;
		public bool AutentykacjaSQL
		{
			get { return autentykacjaSQL; }
			set { autentykacjaSQL = value; }
		}

		string login;
		public string Login
		{
			get { return login; }
			set { login = value; }
		}

		string haslo;
		public string Haslo
		{
			get { return haslo; }
			set { haslo = value; }
		}

		string podmiot;
		public string Podmiot
		{
			get { return podmiot; }
			set { podmiot = value; }
		}
	}
}
