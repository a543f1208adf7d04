/*
 * Holds one license and turns dash-separated decimal keys into its fields by raising them to D
 * modulo N and unpacking the digits. Only the key strings, the company and the activation flag are
 * serialized, so Load decodes the keys again after reading the file. Encode packs the fields the
 * other way using E, and Validate checks them against the program kind set by the caller.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary ;
using Dorvetec;
using Dorvetec.Terminal;
using Dorvetec.ServiceProvider;

namespace Dorvetec.License {
	[Serializable()]
	public class CryptoLic {
		private const string FILE="default.license";

		private string key;
		private string extensionsKey;
		private string company;
		private bool activated;

		[NonSerialized()]
		private string nip;
		[NonSerialized()]
		private DateTime expire;
		[NonSerialized()]
		private int program;
		[NonSerialized()]
		private bool demo;
		[NonSerialized()]
		private int current_program;
		[NonSerialized()]
		private int extra;
		[NonSerialized()]
		private int extensions;

		public string NIP { get { return nip; } set { nip = value; Save(); } }
		public DateTime Expire { get { return expire; } set { expire = value; } }
		public bool Demo { get { return demo; } set { demo = value; } }
		public int Extensions { get { return extensions; }  set { extensions = value; } }
		/// <summary>
		/// Returns the first file that exists, searching the writable, read-only and application
		/// directories in that order. When none exists it returns the writable path, so Save
		/// creates the file there.
		/// </summary>
		internal static string LicenseFile { get {
			if( File.Exists(Path.Combine(DorvetecEnv.WritableDataDir,FILE)) )
				return Path.Combine(DorvetecEnv.WritableDataDir,FILE);
			else if( File.Exists(Path.Combine(DorvetecEnv.ReadOnlyDataDir,FILE)) )
				return Path.Combine(DorvetecEnv.ReadOnlyDataDir,FILE);
			else if( File.Exists(Path.Combine(DorvetecEnv.AppDir,FILE)) )
				return Path.Combine(DorvetecEnv.AppDir,FILE);
			else
				return Path.Combine(DorvetecEnv.WritableDataDir,FILE);
		} }
		public bool Activated { get { return activated; } set { activated = value;} }
		public int Extra { get { return extra; } set { extra = value; } }
		public int IntProgram { get { return program; } set { program = value; } }

		public string Company { get { return company; } set {company = value; Save(); } }
		public string Key { get { return key; } set { DecodeInternal(value); Call(); } }
		public string ExtensionsKey { get { return extensionsKey; } set { DecodeInternal(value); Call(); } }
		public int Program { get { return current_program; } set { current_program = value; } }

		static readonly decimal D = new decimal(-1300451589, -1174582955, 1, false, 0);
		static readonly decimal N = new decimal(385734919, -443823433, 1, false, 0);
		static decimal E = new decimal(1);

		/// <summary>
		/// E stays 1 unless a klucz.txt file in the working directory holds a parsable decimal.
		/// </summary>
		static CryptoLic() {
			if( File.Exists("klucz.txt") ) {
				string k = File.ReadAllText("klucz.txt");
				decimal ret;
				if( decimal.TryParse(k,out ret) ) {
					E=ret;
				}
			}
		}

		public CryptoLic() {
			nip = "111-111-11-11";
			demo = true;
			expire = new DateTime(2009,1,1);
			key="";
		}

		public CryptoLic(string key) {
			DecodeInternal(key);
		}

		public static void Gen() {
			CryptoLic c = new CryptoLic();

			c.nip = "111-111-11-11";
			c.demo = false;
			c.expire = new DateTime(2009,10,1);
			c.extra=0;
			c.program=2;

			decimal k = c.Encode();
		}

		/// <summary>
		/// Sends the current key, and the extensions key when one is set, through ICallHome. A
		/// service that throws NotImplementedException is ignored.
		/// </summary>
		private void Call() {
			try {
				ICallHome ch = Services.Get<ICallHome>();
				ch.Send("Klucz: "+key+"\r\nAktywacja");
			
				if( extensionsKey!=null )
					ch.Send("Klucz: "+extensionsKey+"\r\nAktywacja rozszerzeń");
			} catch( NotImplementedException ) {
			}
		}

		/// <summary>
		/// The decrypted value is unpacked from the lowest digit up: modulo 2 is the demo flag,
		/// then 256 for the program, 65536 for days, 16 for extra, and the remainder is the NIP.
		/// For example, 1029 gives demo 1, program 2 (514 mod 256), days 2 and NIP 0.
		/// </summary>
		private void DecodeInternal(string key) {
			// A key that fails to parse or overflows a decimal leaves every field unchanged, but a
			// null key throws from Replace.
			try {
				decimal crypted = decimal.Parse(key.Replace("-",""));
				decimal decrypted = Crypto.Exp(crypted,D,N);
				decimal rdemo = decrypted % 2; decimal demo=decimal.Floor(decrypted/2) % 256;
				decimal rdays = decimal.Floor(decrypted/2/256) % 65536;
				decimal rextra = decimal.Floor(decrypted/65536/256/2) % 16;
				decimal rnip = decimal.Floor(decrypted/65536/256/2/16);
				// Program 13 marks an extensions key, whose day field holds the extension count.
				// It is accepted only when its NIP matches the one already decoded, so the main
				// key must be decoded first.
				if(demo == 13) {
					if(rnip.ToString("000-000-00-00")==nip) {
						this.extensionsKey=key;
						this.extensions=(int)rdays;
					}
					return;
				}

				this.demo = rdemo==1;
				this.program = (int)demo;
				// Zero days means no expiry; otherwise the value counts days from the same base
				// date that Encode subtracts.
				this.expire = rdays==0 ? DateTime.MaxValue : new DateTime(1970,1,1).AddDays((int)rdays);
				this.nip = rnip.ToString("000-000-00-00");
				this.key = key;
			} catch( FormatException ) {
			} catch( OverflowException ) {
			}
		}

		public decimal Encode() {
			decimal encrypted=new decimal(0);
			decimal r_nip = decimal.Parse(NIP.Replace("-",""));
			decimal r_days = Expire==DateTime.MaxValue ? 0 : (decimal)(Expire - (new DateTime(1970,1,1))).Days;
			decimal r_program = (decimal)this.program;
			decimal r_demo = (Demo) ? 1 : 0;
			decimal r_extensions = (decimal)this.extensions;

			if( this.program == 13 ) // extensions
				encrypted = ((((r_nip*0x10) + (decimal)extra) * 0x10000 + r_extensions) * 0x100 + r_program) * 2 + r_demo;
			else 
				encrypted = ((((r_nip*0x10) + (decimal)extra) * 0x10000 + r_days) * 0x100 + r_program) * 2 + r_demo;

			if( encrypted > N )
				throw new ArgumentException("dec > N: "+encrypted+" > "+N);

			decimal decrypted = Crypto.Exp(encrypted,
				E,
				N);

			return decrypted;
		}

		/// <summary>
		/// Fails a timed license whose year falls outside the accepted range. It then compares the
		/// NIP's last digit with the weighted sum of the first nine digits modulo 11, which the
		/// placeholder NIP skips. Finally it requires the decoded program to equal the one set
		/// through Program.
		/// </summary>
		public bool Validate() {
			if( Expire != DateTime.MaxValue && ( Expire.Year<2000 || Expire.Year>2100 ) )
				return false;

			int kontrolna=0;
			int i=0;
			int[] inst = new int[]{6,5,7,2,3,4,5,6,7};
			foreach(char ch in NIP) {
				if(char.IsDigit(ch)) {
					int ctmp = int.Parse(ch.ToString());
					kontrolna+=ctmp*inst[i];
					i++;
					if( i==inst.Length ) break;
				}
			}
			kontrolna%=11;

			int kli = int.Parse(NIP[NIP.Length-1].ToString());
			if( kli != kontrolna && NIP!="111-111-11-11" )
				return false;

			return program == current_program;
		}
		
		/// <summary>
		/// A file that cannot be read or does not hold a CryptoLic gives a fresh default instance.
		/// The first load of a license that is not yet activated calls home, sets the flag and
		/// saves it, so later loads skip the call.
		/// </summary>
		internal static CryptoLic Load() {
			if( File.Exists(LicenseFile) ) {
				try {
					CryptoLic cl;
					using( FileStream fs = new FileStream(LicenseFile,FileMode.Open,FileAccess.Read) ) {
						IFormatter ser = new BinaryFormatter();
						ser.Binder = new WeakNameBinder();
						cl = ser.Deserialize(fs) as CryptoLic;
					}
					if( cl!=null ) {
						cl.DecodeInternal(cl.Key);
						if( cl.extensionsKey!=null )
							cl.DecodeInternal(cl.extensionsKey);
						if( !cl.activated ) {
							cl.Call();
							cl.activated = true;
							cl.Save();
						}
						return cl;
					}
				} catch( SerializationException ) {
				} catch( IOException ) {
				}
			}
			return new CryptoLic();
		}

		public void Save() {
			using( FileStream fs = new FileStream(LicenseFile,FileMode.Create )) {
				IFormatter ser = new BinaryFormatter();
				ser.Serialize(fs, this);
			}
		}
	}
}
