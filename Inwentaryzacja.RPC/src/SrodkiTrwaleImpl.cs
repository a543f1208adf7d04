/*
 * Converts fixed-asset rows to and from the terminal's SrodekTrwaly objects, keyed by Kod. Reading
 * copies every column, replaces null numbers with 0 and works out from the branch and location
 * permissions whether the asset is available. Writing maps 0 back to "no change" for the numeric
 * readings, relinks branch and location by ID inside the row's transaction, and cuts long codes.
 * ZnajdzPoKodzie looks up by the main code first and then falls back to the extra codes that
 * DoTranslate can fill.
 */
namespace Inwentaryzacja.RPC
{
    using System.Linq;
    using Dorvetec.ServiceProvider;
    using Dorvetec.RPCService;
    using Inwentaryzacja.DB;
    using Inwentaryzacja.Terminal;

    public class SrodkiTrwaleImpl : RemoteDatabaseHandler<Inwentaryzacja.Terminal.SrodekTrwaly, string, Inwentaryzacja.DB.SrodekTrwaly>, ISrodkiTrwaleRemoteDatabase
    {
        protected override string KeyField { get { return "Kod"; } }

        protected override Terminal.SrodekTrwaly Translate(Inwentaryzacja.DB.SrodekTrwaly dbitem)
        {
            return DoTranslate(dbitem);
        }

        /// <summary>
        /// Looks up a scanned code as the main Kod first. Only if that fails does it search the
        /// extra codes.
        /// </summary>
        public Terminal.SrodekTrwaly ZnajdzPoKodzie(string kod)
        {
            var item = base.GetByKey(kod);

            // The fallback loads every asset and returns the first whose dodatkowyKod1 to 4 equals
            // the code. DoTranslate fills those only when Modules.Current.Wlasne4Kod is on. An
            // empty or null code skips the search.
            if (item == null && !string.IsNullOrEmpty(kod))
            {
                var items = base.GetAll();
                item = items.Where(s => s.dodatkowyKod1 == kod || s.dodatkowyKod2 == kod || s.dodatkowyKod3 == kod || s.dodatkowyKod4 == kod).FirstOrDefault();
            }

            return item;
        }

        public static Terminal.SrodekTrwaly DoTranslate(Inwentaryzacja.DB.SrodekTrwaly dbitem)
        {
            if (dbitem == null)
                return null;
            var item = new Inwentaryzacja.Terminal.SrodekTrwaly();

            item.id = dbitem.ID;
            // An asset is available only if both its branch and location are absent or grant
            // rights. For example, a branch with rights and a location without gives false.
            item.dostepny = ((dbitem.Filia == null || dbitem.Filia.CzySaUprawnienia)
                      && (dbitem.Lokalizacja == null || dbitem.Lokalizacja.CzySaUprawnienia));
            item.filia = FilieImpl.DoTranslate(dbitem.Filia);
            item.ilosc = dbitem.Ilosc;
            // Null database numbers become 0 here. Translate treats 0 as "leave as is", so a round
            // trip does not write zeros over nulls.
            item.iloscfaktyczna = dbitem.IloscFaktyczna ?? 0;
            item.kod = dbitem.Kod;
            item.lokalizacja = LokalizacjeImpl.DoTranslate(dbitem.Lokalizacja);
            item.nazwa = dbitem.Nazwa;
            item.odczyt1 = dbitem.Odczyt1 ?? 0;
            item.odczyt2 = dbitem.Odczyt2 ?? 0;
            item.odczyt3 = dbitem.Odczyt3 ?? 0;
            item.odczyt4 = dbitem.Odczyt4 ?? 0;
            item.odczyt5 = dbitem.Odczyt5 ?? 0;
            item.opis = dbitem.Opis;
            // The enums are cast by their numeric values, so both STStan enums must keep matching
            // values.
            item.stan = (Inwentaryzacja.Terminal.STStan)dbitem.Stan;
            item.text = dbitem.Nazwa;
            item.wartosc = dbitem.Wartosc ?? 0;
            item.wlasne1 = dbitem.Wlasne1;
            item.wlasne2 = dbitem.Wlasne2;
            item.wlasne3 = dbitem.Wlasne3;
            item.wlasne4 = dbitem.Wlasne4;
            item.wlasne5 = dbitem.Wlasne5;
            item.wlasne6 = dbitem.Wlasne6;
            item.wlasne7 = dbitem.Wlasne7;
            item.wlasne8 = dbitem.Wlasne8;
            item.wlasne9 = dbitem.Wlasne9;
            item.wlasne10 = dbitem.Wlasne10;
            item.wlasne11 = dbitem.Wlasne11;
            item.wlasne12 = dbitem.Wlasne12;
            item.wlasne13 = dbitem.Wlasne13;
            item.wlasne14 = dbitem.Wlasne14;
            item.wlasne15 = dbitem.Wlasne15;
            item.wlasne16 = dbitem.Wlasne16;

            // With this module option on, the first four custom fields double as extra barcodes.
            // Empty ones are left unset so they never match a lookup.
            if (Modules.Current.Wlasne4Kod)
            {
                if (!string.IsNullOrEmpty(dbitem.Wlasne1))
                {
                    item.dodatkowyKod1 = dbitem.Wlasne1;
                }
                if (!string.IsNullOrEmpty(dbitem.Wlasne2))
                {
                    item.dodatkowyKod2 = dbitem.Wlasne2;
                }
                if (!string.IsNullOrEmpty(dbitem.Wlasne3))
                {
                    item.dodatkowyKod3 = dbitem.Wlasne3;
                }
                if (!string.IsNullOrEmpty(dbitem.Wlasne4))
                {
                    item.dodatkowyKod4 = dbitem.Wlasne4;
                }
            }

            return item;
        }

        protected override void Translate(Inwentaryzacja.DB.SrodekTrwaly dbitem, Terminal.SrodekTrwaly item)
        {
            if (dbitem == null)
                return;
            
            // Unlike LokalizacjeImpl, a null branch or location here clears the link on the row.
            if (item.filia == null)
            {
                dbitem.Filia = null;
            } else
            {
                dbitem.Filia = Inwentaryzacja.DB.Filia.Znajdz(dbitem.Transaction, item.filia.id);
            }
            
            dbitem.Ilosc = item.ilosc;

            // Zero or negative counts, readings and values leave the stored column unchanged, so 0
            // from the terminal means "not entered".
            if (item.iloscfaktyczna > 0)
            {
                dbitem.IloscFaktyczna = item.iloscfaktyczna;
            }

            //Sprawdzać długość kodu żeby nie wywalał błędów bo zacznie obcinać kody!
            if (item.kod.Length > 50)
            {
                // The terminal object's code is shortened too. For example, a 60-character code
                // keeps its first 50 characters in both item and row.
                item.kod = item.kod.Substring(0, 50);
            }

            dbitem.Kod = item.kod;

            if (item.lokalizacja == null)
            {
                dbitem.Lokalizacja = null;
            } else
            {
                // The location is looked up by ID within the row's own transaction, like the
                // branch above.
                dbitem.Lokalizacja = Inwentaryzacja.DB.Lokalizacja.Znajdz(dbitem.Transaction, item.lokalizacja.id);
            }
            dbitem.Nazwa = item.nazwa;

            if (item.odczyt1 > 0)
            {
                dbitem.Odczyt1 = item.odczyt1;
            }

            if (item.odczyt2 > 0)
            {
                dbitem.Odczyt2 = item.odczyt2;
            }

            if (item.odczyt3 > 0)
            {
                dbitem.Odczyt3 = item.odczyt3;
            }

            if (item.odczyt4 > 0)
            {
                dbitem.Odczyt4 = item.odczyt4;
            }

            if (item.odczyt5 > 0)
            {
                dbitem.Odczyt5 = item.odczyt5;
            }

            dbitem.Opis = item.opis;
            // Translates the stored status back to the database enum by number.
            dbitem.Stan = (Inwentaryzacja.DB.STStan)item.stan;

            if (item.wartosc > 0)
            {
                dbitem.Wartosc = item.wartosc;
            }

            // Unlike the readings, custom fields are always overwritten, including with null or
            // empty values from the terminal.
            dbitem.Wlasne1 = item.wlasne1;
            dbitem.Wlasne2 = item.wlasne2;
            dbitem.Wlasne3 = item.wlasne3;
            dbitem.Wlasne4 = item.wlasne4;
            dbitem.Wlasne5 = item.wlasne5;
            dbitem.Wlasne6 = item.wlasne6;
            dbitem.Wlasne7 = item.wlasne7;
            dbitem.Wlasne8 = item.wlasne8;
            dbitem.Wlasne9 = item.wlasne9;
            dbitem.Wlasne10 = item.wlasne10;
            dbitem.Wlasne11 = item.wlasne11;
            dbitem.Wlasne12 = item.wlasne12;
            dbitem.Wlasne13 = item.wlasne13;
            dbitem.Wlasne14 = item.wlasne14;
            dbitem.Wlasne15 = item.wlasne15;
            dbitem.Wlasne16 = item.wlasne16;
        }
    }
}
