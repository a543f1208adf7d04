/*
 * Turns wire data into terminal objects and forwards remote interface calls over RPC. Each decoder
 * reads a field count, then that many name/value pairs, and copies the names it knows onto a fresh
 * object, so field order on the wire does not matter. Each proxy method passes an Interface.Method
 * name and its arguments to the inherited Invoke, then casts the reply to the declared return
 * type. Decoders and proxies share no state. Nested objects, such as the Filia inside a
 * Lokalizacja, arrive already decoded from decoder.Decode().
 */
using Dorvetec.Terminal;
using Dorvetec.Terminal.UI;
using Dorvetec.Terminal.Protocol;
using Inwentaryzacja.Terminal;
using Locale = Inwentaryzacja.Terminal.Locale;
using IInwentaryzacja = Inwentaryzacja.Terminal.IInwentaryzacja;
using Opcje = Inwentaryzacja.Terminal.Opcje;
using Filia = Inwentaryzacja.Terminal.Filia;
using IFilieRemoteDatabase = Inwentaryzacja.Terminal.IFilieRemoteDatabase;
using IFilie = Inwentaryzacja.Terminal.IFilie;
using Lokalizacja = Inwentaryzacja.Terminal.Lokalizacja;
using ILokalizacjeRemoteDatabase = Inwentaryzacja.Terminal.ILokalizacjeRemoteDatabase;
using ILokalizacje = Inwentaryzacja.Terminal.ILokalizacje;
using SrodekTrwaly = Inwentaryzacja.Terminal.SrodekTrwaly;
using ISrodkiTrwaleRemoteDatabase = Inwentaryzacja.Terminal.ISrodkiTrwaleRemoteDatabase;
using ISrodkiTrwale = Inwentaryzacja.Terminal.ISrodkiTrwale;
using STStan = Inwentaryzacja.Terminal.STStan;

internal class LListItemDecoder
{
	/// <summary>
	/// Fields missing from the wire keep the defaults of new LListItem(). If a name repeats, the
	/// last value wins.
	/// </summary>
	public static LListItem Decode(Decoder decoder)
	{
		LListItem obj = new LListItem();
		int count = decoder.DecodeInt32();
		for (int i=0; i<count; i++)
		{
			string name = decoder.DecodeString();
			// The value is decoded before the name is checked. A pair with an unknown name is
			// therefore still consumed, and the stream stays aligned for the next pair.
			object value = decoder.Decode();
			switch(name)
			{
			case "id":
				// Unboxing needs an exact boxed long. A boxed int here would throw
				// InvalidCastException.
				obj.id = (long)value;
				break;
			case "text":
				obj.text = (string)value;
				break;
			}
		}
		return obj;
	}
}

internal class FiliaDecoder
{
	/// <summary>
	/// Same count-then-pairs loop as LListItemDecoder. Any name other than deleted, id or text is
	/// read and dropped.
	/// </summary>
	public static Filia Decode(Decoder decoder)
	{
		Filia obj = new Filia();
		int count = decoder.DecodeInt32();
		for (int i=0; i<count; i++)
		{
			string name = decoder.DecodeString();
			object value = decoder.Decode();
			switch(name)
			{
			case "deleted":
				obj.deleted = (bool)value;
				break;
			case "id":
				obj.id = (long)value;
				break;
			case "text":
				obj.text = (string)value;
				break;
			}
		}
		return obj;
	}
}

internal class LokalizacjaDecoder
{
	public static Lokalizacja Decode(Decoder decoder)
	{
		Lokalizacja obj = new Lokalizacja();
		int count = decoder.DecodeInt32();
		for (int i=0; i<count; i++)
		{
			string name = decoder.DecodeString();
			object value = decoder.Decode();
			switch(name)
			{
			case "symbol":
				obj.symbol = (string)value;
				break;
			case "filia":
				// The nested value is whatever decoder.Decode() produced, and the cast succeeds
				// only if that object is a Filia.
				obj.filia = (Filia)value;
				break;
			case "deleted":
				obj.deleted = (bool)value;
				break;
			case "id":
				obj.id = (long)value;
				break;
			case "text":
				obj.text = (string)value;
				break;
			}
		}
		return obj;
	}
}

internal class SrodekTrwalyDecoder
{
	/// <summary>
	/// Reads the asset in the same count-then-pairs form. All sixteen wlasne fields are copied,
	/// although Edycja3 edits only the first eight.
	/// </summary>
	public static SrodekTrwaly Decode(Decoder decoder)
	{
		SrodekTrwaly obj = new SrodekTrwaly();
		int count = decoder.DecodeInt32();
		for (int i=0; i<count; i++)
		{
			string name = decoder.DecodeString();
			object value = decoder.Decode();
			switch(name)
			{
			case "dostepny":
				obj.dostepny = (bool)value;
				break;
			case "nazwa":
				obj.nazwa = (string)value;
				break;
			case "kod":
				obj.kod = (string)value;
				break;
			case "lokalizacja":
				obj.lokalizacja = (Lokalizacja)value;
				break;
			case "filia":
				obj.filia = (Filia)value;
				break;
			case "ilosc":
				// Quantities and readings are unboxed as int, so each must arrive as a boxed
				// Int32. In the same way, wartosc must arrive as a boxed decimal.
				obj.ilosc = (int)value;
				break;
			case "iloscfaktyczna":
				obj.iloscfaktyczna = (int)value;
				break;
			case "odczyt1":
				obj.odczyt1 = (int)value;
				break;
			case "odczyt2":
				obj.odczyt2 = (int)value;
				break;
			case "odczyt3":
				obj.odczyt3 = (int)value;
				break;
			case "odczyt4":
				obj.odczyt4 = (int)value;
				break;
			case "odczyt5":
				obj.odczyt5 = (int)value;
				break;
			case "wartosc":
				obj.wartosc = (decimal)value;
				break;
			case "stan":
				obj.stan = (STStan)value;
				break;
			case "opis":
				obj.opis = (string)value;
				break;
			case "wlasne1":
				obj.wlasne1 = (string)value;
				break;
			case "wlasne2":
				obj.wlasne2 = (string)value;
				break;
			case "wlasne3":
				obj.wlasne3 = (string)value;
				break;
			case "wlasne4":
				obj.wlasne4 = (string)value;
				break;
			case "wlasne5":
				obj.wlasne5 = (string)value;
				break;
			case "wlasne6":
				obj.wlasne6 = (string)value;
				break;
			case "wlasne7":
				obj.wlasne7 = (string)value;
				break;
			case "wlasne8":
				obj.wlasne8 = (string)value;
				break;
			case "wlasne9":
				obj.wlasne9 = (string)value;
				break;
			case "wlasne10":
				obj.wlasne10 = (string)value;
				break;
			case "wlasne11":
				obj.wlasne11 = (string)value;
				break;
			case "wlasne12":
				obj.wlasne12 = (string)value;
				break;
			case "wlasne13":
				obj.wlasne13 = (string)value;
				break;
			case "wlasne14":
				obj.wlasne14 = (string)value;
				break;
			case "wlasne15":
				obj.wlasne15 = (string)value;
				break;
			case "wlasne16":
				obj.wlasne16 = (string)value;
				break;
			case "dodatkowyKod1":
				obj.dodatkowyKod1 = (string)value;
				break;
			case "dodatkowyKod2":
				obj.dodatkowyKod2 = (string)value;
				break;
			case "dodatkowyKod3":
				obj.dodatkowyKod3 = (string)value;
				break;
			case "dodatkowyKod4":
				obj.dodatkowyKod4 = (string)value;
				break;
			case "deleted":
				obj.deleted = (bool)value;
				break;
			case "id":
				obj.id = (long)value;
				break;
			case "text":
				obj.text = (string)value;
				break;
			}
		}
		return obj;
	}
}

/// <summary>
/// Every method here and in the proxies below is a thin wrapper: the string names the remote
/// operation and the reply is cast. A reply of a different type throws InvalidCastException.
/// </summary>
internal class IInwentaryzacjaProxy : RPCProxy, ICompiledProxy, IInwentaryzacja
{
	public Locale PobierzLocale()
	{
		return (Locale) Invoke("IInwentaryzacja.PobierzLocale");
	}

	public Opcje PobierzOpcje()
	{
		return (Opcje) Invoke("IInwentaryzacja.PobierzOpcje");
	}

	public string[][] PobierzSufflery()
	{
		// The result feeds Edycja3.sufflery, which expects at least eight inner arrays.
		return (string[][]) Invoke("IInwentaryzacja.PobierzSufflery");
	}
}

internal class IFilieRemoteDatabaseProxy : RPCProxy, ICompiledProxy, IFilieRemoteDatabase
{
	public void Add(Filia item)
	{
		Invoke("IFilieRemoteDatabase.Add", item);
	}

	public void Delete(Filia item)
	{
		Invoke("IFilieRemoteDatabase.Delete", item);
	}

	public Filia[] GetAll()
	{
		return (Filia[]) Invoke("IFilieRemoteDatabase.GetAll");
	}

	public Filia GetByID(long id)
	{
		// The long id is boxed into Invoke's argument list.
		return (Filia) Invoke("IFilieRemoteDatabase.GetByID", id);
	}

	public Filia GetByKey(string key)
	{
		return (Filia) Invoke("IFilieRemoteDatabase.GetByKey", key);
	}

	public void Modify(Filia item)
	{
		Invoke("IFilieRemoteDatabase.Modify", item);
	}

	public Filia[] DownloadBlock(int block)
	{
		return (Filia[]) Invoke("IFilieRemoteDatabase.DownloadBlock", block);
	}

	public void UploadBlock(Filia[] block)
	{
		// The array is wrapped in a one-element object[] so it travels as a single argument.
		// Passed bare, a Filia[] converts to object[] through array covariance and could be taken
		// as the whole argument list of a params parameter.
		Invoke("IFilieRemoteDatabase.UploadBlock", new object[] { block });
	}
}

internal class ILokalizacjeRemoteDatabaseProxy : RPCProxy, ICompiledProxy, ILokalizacjeRemoteDatabase
{
	public void Add(Lokalizacja item)
	{
		Invoke("ILokalizacjeRemoteDatabase.Add", item);
	}

	public void Delete(Lokalizacja item)
	{
		Invoke("ILokalizacjeRemoteDatabase.Delete", item);
	}

	public Lokalizacja[] GetAll()
	{
		return (Lokalizacja[]) Invoke("ILokalizacjeRemoteDatabase.GetAll");
	}

	public Lokalizacja GetByID(long id)
	{
		return (Lokalizacja) Invoke("ILokalizacjeRemoteDatabase.GetByID", id);
	}

	public Lokalizacja GetByKey(string key)
	{
		return (Lokalizacja) Invoke("ILokalizacjeRemoteDatabase.GetByKey", key);
	}

	public void Modify(Lokalizacja item)
	{
		Invoke("ILokalizacjeRemoteDatabase.Modify", item);
	}

	public Lokalizacja[] DownloadBlock(int block)
	{
		return (Lokalizacja[]) Invoke("ILokalizacjeRemoteDatabase.DownloadBlock", block);
	}

	public void UploadBlock(Lokalizacja[] block)
	{
		Invoke("ILokalizacjeRemoteDatabase.UploadBlock", new object[] { block });
	}
}

internal class ISrodkiTrwaleRemoteDatabaseProxy : RPCProxy, ICompiledProxy, ISrodkiTrwaleRemoteDatabase
{
	/// <summary>
	/// Looks up one asset by its kod through the same Invoke path and casts the reply to
	/// SrodekTrwaly.
	/// </summary>
	public SrodekTrwaly ZnajdzPoKodzie(string kod)
	{
		return (SrodekTrwaly) Invoke("ISrodkiTrwaleRemoteDatabase.ZnajdzPoKodzie", kod);
	}

	public void Add(SrodekTrwaly item)
	{
		Invoke("ISrodkiTrwaleRemoteDatabase.Add", item);
	}

	public void Delete(SrodekTrwaly item)
	{
		Invoke("ISrodkiTrwaleRemoteDatabase.Delete", item);
	}

	public SrodekTrwaly[] GetAll()
	{
		return (SrodekTrwaly[]) Invoke("ISrodkiTrwaleRemoteDatabase.GetAll");
	}

	public SrodekTrwaly GetByID(long id)
	{
		return (SrodekTrwaly) Invoke("ISrodkiTrwaleRemoteDatabase.GetByID", id);
	}

	public SrodekTrwaly GetByKey(string key)
	{
		return (SrodekTrwaly) Invoke("ISrodkiTrwaleRemoteDatabase.GetByKey", key);
	}

	public void Modify(SrodekTrwaly item)
	{
		Invoke("ISrodkiTrwaleRemoteDatabase.Modify", item);
	}

	public SrodekTrwaly[] DownloadBlock(int block)
	{
		return (SrodekTrwaly[]) Invoke("ISrodkiTrwaleRemoteDatabase.DownloadBlock", block);
	}

	public void UploadBlock(SrodekTrwaly[] block)
	{
		Invoke("ISrodkiTrwaleRemoteDatabase.UploadBlock", new object[] { block });
	}
}
