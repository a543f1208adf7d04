/*
 * Reads a delimited text file into a DataTable whose columns are added on demand and named by
 * position. Importuj checks its settings, skips the leading header lines, then turns every
 * remaining line into one row through PrzetworzWiersz. PrzetworzWiersz splits on any of the
 * separator characters and can honour double-quoted fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using Inwentaryzacja.Localization;
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.UI.Importer
{
	class ImporterCSV : Importer
	{
		private string plik;
		private char[] separatory;
		private bool cudzyslow;
		private int naglowek;
		private Encoding kodowanie;
		
		public ImporterCSV(string plik, char[] separatory, bool cudzyslow, int naglowek, Encoding kodowanie)
		{
			this.plik = plik;
			this.separatory = separatory;
			this.cudzyslow = cudzyslow;
			this.naglowek = naglowek;
			this.kodowanie = kodowanie;
		}
		
		override public DataTable Importuj()
		{
			if(separatory.Length == 0)
				throw new ImporterException(Locale.Current.Import_CSV_NoSeparator);
			if(naglowek < 0)
				throw new ImporterException(Locale.Current.Import_CSV_InvalidHeader);
			if(!System.IO.File.Exists(plik))
				throw new ImporterException(Locale.Current.Import_MissingSource);
				
			using(FileStream plikfs = new FileStream(plik, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{	
				using(StreamReader odczyt = new StreamReader(plikfs, kodowanie))
				{
					// If the file has fewer lines than naglowek, ReadLine returns null and the
					// table ends up empty.
					for(int i = 0; i < naglowek; i++)
						odczyt.ReadLine();
					
					DataTable dt = new DataTable();						
					string wiersz;
					while((wiersz = odczyt.ReadLine()) != null)
					{
						string[] kolumny = PrzetworzWiersz(wiersz);
						// Example: a first line of 3 fields creates columns 1–3, and a later line
						// of 5 adds columns 4 and 5. A shorter row leaves its remaining columns at
						// their default values.
						if(kolumny.Length > dt.Columns.Count)
						{ //dodanie kolumn, gdyby rozmiar wiersza był za duży
							for(int i = dt.Columns.Count; i < kolumny.Length; i++)
								dt.Columns.Add(Locale.Current.Import_CSV_Column.F(i + 1));
						}
						dt.Rows.Add(kolumny);
					}
					return dt;
				}
			}
		}

		/// <summary>
		/// The quote-aware path runs only when quoting is on and the line contains a double quote;
		/// otherwise a plain Split keeps any quotes as ordinary characters.
		/// </summary>
		private String[] PrzetworzWiersz(string wiersz)
		{ //przetwarzanie
			if(wiersz.Contains("\"") && cudzyslow)
			{ //jest cudzyslow, przetwarzaj "złożony" sposób
				bool wCudzyslowiu = false;
				// True at the start of a field, so a quote opens quoting only before the field's
				// first kept character.
				bool oczekujacCudzyslow = true;
				List<String> wynik = new List<string>();
				StringBuilder temp = new StringBuilder();
				for(int i = 0; i < wiersz.Length; i++)
				{
					char znak = wiersz[i];
					if(oczekujacCudzyslow && znak == '\"')
					{ //napotkano otwierający cudzysłów
						wCudzyslowiu = true;
						continue;
					}
					if(znak == '\"')
					{ //napotkano cudzysłów wewnątrz
						// A doubled quote yields one literal quote, while a single quote ends
						// quoting and is dropped. With ',' the line "a,b",c gives a,b and c.
						if(i < wiersz.Length - 1 && wiersz[i + 1] == '\"')
						{ //podwojony cudzysłów
							temp.Append("\"");
							i++;
						}
						else
						{ //koniec cudzysłowu
							wCudzyslowiu = false;
						}
						continue;
					}
					
					bool zSeparatorem = false;
					foreach(char sep in separatory)
					{
						if(znak == sep && !wCudzyslowiu)
						{
							wynik.Add(temp.ToString());
							temp = new StringBuilder();
							zSeparatorem = true;
							oczekujacCudzyslow = true;
							break;
						}
					}
					if(zSeparatorem)
						continue;
					
					temp.Append(znak);
					oczekujacCudzyslow = false;
				}
				wynik.Add(temp.ToString());
				return wynik.ToArray();
			}
			else
			{ //zwięzły sposób przetwarzania
				return wiersz.Split(separatory);
			}
		}
	}
}
