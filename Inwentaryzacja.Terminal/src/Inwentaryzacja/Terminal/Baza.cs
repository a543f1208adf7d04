/*
 * Holds the terminal's locale and options in a lazily created singleton and routes access to
 * asset, location and branch data. On first access the constructor loads locale and options from
 * files under Context.Dir, or uses fresh defaults if a file is missing. Setting either one writes
 * it to disk before replacing the cached value. The data properties and PobierzSufflery check
 * Context.Offline on every call: offline they use local OfflineDatabase singletons, and online
 * they go through remote interfaces obtained from Context.Invoke.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Dorvetec.Terminal;
using Dorvetec.Terminal.Protocol;

namespace Inwentaryzacja.Terminal
{
	public class Baza
	{
		const string LOCALE = "locale.db";
		const string OPCJE  = "opcje.db";
			
		/// <summary>
		/// Created on the first read of Instance and reused after that; the null check has no lock.
		/// </summary>
		static Baza instance;		

		Locale    locale;
		Opcje     opcje;

		public static Baza Instance
		{
			get
			{
				if(instance == null)
				{
					instance = new Baza();
				}
				return instance;
			}
		}

		Baza ()
		{   
			// The file name is appended straight onto Context.Dir, so Dir must already end with a
			// path separator.
			if(File.Exists(Context.Dir + LOCALE))
			{
				using(FileStream stream = new FileStream(Context.Dir + LOCALE, FileMode.Open))
				{
					Decoder decoder = new Decoder(stream);
					object  locale  = decoder.Decode();
					// If the file decodes to something other than a Locale, the as cast leaves the
					// field null rather than throwing.
					this.locale     = locale as Locale;
				}
			}
			else
			{
				this.locale = new Locale();
			}

			if(File.Exists(Context.Dir + OPCJE))
			{
				using(FileStream stream = new FileStream(Context.Dir + OPCJE, FileMode.Open))
				{
					Decoder decoder = new Decoder(stream);
					object  opcje   = decoder.Decode();
					this.opcje      = opcje as Opcje;
				}
			}
			else
			{
				this.opcje = new Opcje();
			}
		}

		/// <summary>
		/// FileMode.Create truncates any existing file, and the field is assigned only after Encode
		/// returns, so an encoding exception leaves the old cached locale in place.
		/// </summary>
		void UstawLocale(Locale locale)
		{
			using(FileStream stream = new FileStream(Context.Dir + LOCALE, FileMode.Create))
			{
				Encoder encoder = new Encoder(stream);
				encoder.Encode(locale);
			}  
			this.locale = locale;
		}

		void UstawOpcje(Opcje opcje)
		{
			using(FileStream stream = new FileStream(Context.Dir + OPCJE, FileMode.Create))
			{
				Encoder encoder = new Encoder(stream);
				encoder.Encode(opcje);
			}
			this.opcje = opcje;
		}

		public static Opcje Opcje
		{
			get
			{
				return Instance.opcje;
			}
			// Assigning persists the value to disk first; reading it back later returns this same
			// instance from the cache.
			set
			{
				Instance.UstawOpcje(value);
			}
		}
		
		public static Locale Locale
		{
			get
			{
				return Instance.locale;
			}
			set
			{
				Instance.UstawLocale(value);
			}
		}

		/// <summary>
		/// Offline status is read on each get, so callers should not keep the returned object if
		/// the mode can change.
		/// </summary>
		public static ISrodkiTrwale SrodkiTrwale
		{
			get
			{
				if(Context.Offline)
				{
					return OfflineDatabase<SrodekTrwaly, string, SrodkiTrwale, ISrodkiTrwaleRemoteDatabase>.Instance;
				}
				return Context.Invoke<ISrodkiTrwaleRemoteDatabase>();
			}
		}

		public static ILokalizacje Lokalizacje
		{
			get
			{
				if(Context.Offline)
				{
					return OfflineDatabase<Lokalizacja, string, Lokalizacje, ILokalizacjeRemoteDatabase>.Instance;
				}
				return Context.Invoke<ILokalizacjeRemoteDatabase>();
			}
		}

		public static IFilie Filie
		{
			get
			{
				if(Context.Offline)
				{
					return OfflineDatabase<Filia, string, Filie, IFilieRemoteDatabase>.Instance;
				}
				return Context.Invoke<IFilieRemoteDatabase>();
			}
		}
		
		/// <summary>
		/// Returns sixteen arrays, where index i holds the distinct values of field wlasne(i+1);
		/// for example, offline wlasne1 values "B", "A", "B" give wynik[0] = {"A", "B"}.
		/// </summary>
		public static string[][] PobierzSufflery()
		{
			if(Context.Offline)
			{
				// Each dictionary serves as a set of seen values; the bool is never read.
				Dictionary<string, bool>[] sufflery = new Dictionary<string, bool>[16];
				string[][] wynik = new string[16][];
				for(int i = 0; i < sufflery.Length; i++)
				{
					sufflery[i] = new Dictionary<string, bool>();
				}
				
				OfflineDatabase<SrodekTrwaly, string, SrodkiTrwale, ISrodkiTrwaleRemoteDatabase>.Instance.ForEach((SrodekTrwaly srodek) =>
					{
						// Null and empty values are skipped, so they never appear as suggestions.
						if(!String.IsNullOrEmpty(srodek.wlasne1))
						{
							sufflery[0][srodek.wlasne1] = true;
						}
						if(!String.IsNullOrEmpty(srodek.wlasne2))
						{
							sufflery[1][srodek.wlasne2] = true;
						}
						if(!String.IsNullOrEmpty(srodek.wlasne3))
						{
							sufflery[2][srodek.wlasne3] = true;
						}
						if(!String.IsNullOrEmpty(srodek.wlasne4))
						{
							sufflery[3][srodek.wlasne4] = true;
						}
						if(!String.IsNullOrEmpty(srodek.wlasne5))
						{
							sufflery[4][srodek.wlasne5] = true;
						}
						if(!String.IsNullOrEmpty(srodek.wlasne6))
						{
							sufflery[5][srodek.wlasne6] = true;
						}
						if(!String.IsNullOrEmpty(srodek.wlasne7))
						{
							sufflery[6][srodek.wlasne7] = true;
						}
						if(!String.IsNullOrEmpty(srodek.wlasne8))
						{
							sufflery[7][srodek.wlasne8] = true;
						}
						if(!String.IsNullOrEmpty(srodek.wlasne9))
						{
							sufflery[8][srodek.wlasne9] = true;
						}
						if(!String.IsNullOrEmpty(srodek.wlasne10))
						{
							sufflery[9][srodek.wlasne10] = true;
						}
						if(!String.IsNullOrEmpty(srodek.wlasne11))
						{
							sufflery[10][srodek.wlasne11] = true;
						}
						if(!String.IsNullOrEmpty(srodek.wlasne12))
						{
							sufflery[11][srodek.wlasne12] = true;
						}
						if(!String.IsNullOrEmpty(srodek.wlasne13))
						{
							sufflery[12][srodek.wlasne13] = true;
						}
						if(!String.IsNullOrEmpty(srodek.wlasne14))
						{
							sufflery[13][srodek.wlasne14] = true;
						}
						if(!String.IsNullOrEmpty(srodek.wlasne15))
						{
							sufflery[14][srodek.wlasne15] = true;
						}
						if(!String.IsNullOrEmpty(srodek.wlasne16))
						{
							sufflery[15][srodek.wlasne16] = true;
						}
					});

				for(int i = 0; i < sufflery.Length; i++)
				{
					Dictionary<string, bool> slownik = sufflery[i];
					List<string>             lista   = new List<string>();
					foreach(string key in slownik.Keys)
					{
						if(key != null)
						{
							lista.Add(key);
						}
					}
					// Sorts with the default string comparer, which is culture-sensitive.
					lista.Sort();
					wynik[i] = lista.ToArray();
				}

				return wynik;
			}
			// Online, the server builds the whole result.
			return Context.Invoke<IInwentaryzacja>().PobierzSufflery();
		}
	}
}
