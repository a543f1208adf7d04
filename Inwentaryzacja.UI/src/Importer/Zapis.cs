/*
 * Imports the rows of a DataTable as SrodekTrwaly records inside one transaction. The caller sets
 * the column-name properties and option flags, then calls Zapisz. For each row, Przetworz copies
 * the mapped cells onto a new object. Zapisz then either skips the row, updates or adds quantities
 * to a record found by its code, or queues it for insert. Queued records are inserted in batches
 * of up to 100, and an index of the queue lets later rows of the same import find records that are
 * not yet written. The counters Dodane, Zmienione and Pominiete only ever grow, and Zapisz does
 * not reset them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Inwentaryzacja.DB;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.Localization;

namespace Inwentaryzacja.UI.Importer
{
    public class Zapis
    {
        #region pola

        /// <summary>
        /// The source rows. Zapisz walks every row in Rows, including deleted ones, which Przetworz
        /// rejects.
        /// </summary>
        private DataTable tab;

        /// <summary>
        /// Each kol* field holds a column name in tab. A null value means that attribute is not
        /// imported, and Przetworz tests each one for null before it indexes the row.
        /// </summary>
        private string kolKod;

        private string kolNazwa;

        private string kolIlosc;

        private string kolIloscFakt;

        private string kolWartosc;

        private string kolLokalizacja;

        private string kolOpis;

        private string kolWlasne1;

        private string kolWlasne2;

        private string kolWlasne3;

        private string kolWlasne4;

        private string kolWlasne5;

        private string kolWlasne6;

        private string kolWlasne7;

        private string kolWlasne8;

        private string kolWlasne9;

        private string kolWlasne10;

        private string kolWlasne11;

        private string kolWlasne12;

        private string kolWlasne13;

        private string kolWlasne14;

        private string kolWlasne15;

        private string kolWlasne16;

        private string kolZestaw;

        private string kolRodzaj;

        /// <summary>
        /// Zapisz checks AktualizujIstniejace first, so this flag only takes effect when updating
        /// is off.
        /// </summary>
        private bool ignorujIstniejace;

        /// <summary>
        /// Takes effect only when neither AktualizujIstniejace nor IgnorujIstniejace is set,
        /// because Zapisz tests those two first.
        /// </summary>
        private bool dodajIlosci;

        /// <summary>
        /// Zapisz checks this only for rows that reach the add path. A row matched to an existing
        /// record has already been updated or skipped by then.
        /// </summary>
        private bool pominNieznane;

        /// <summary>
        /// When set, Przetworz inserts a new Lokalizacja for any name it cannot find.
        /// </summary>
        private bool uzupelnijLokalizacje;

        /// <summary>
        /// Incremented before the record is buffered, so rows from a batch whose insert later fails
        /// stay counted.
        /// </summary>
        private int dodane;

        private int zmienione;

        private int pominiete;

        #endregion

        #region properties

        /// <summary>
        /// kolumna zawierająca kod środka trwałego
        /// </summary>
        public string Kod { get { return kolKod; } set { kolKod = value; } }

        /// <summary>
        /// kolumna zawierająca nazwę środka trwałego
        /// </summary>
        public string Nazwa{get{return kolNazwa;} set{kolNazwa= value;}}

        /// <summary>
        /// kolumna zawierająca ilość środka trwałego
        /// </summary>
        public string Ilosc { get { return kolIlosc; } set { kolIlosc = value; } }

        /// <summary>
        /// kolumna zawierająca ilość faktyczną
        /// </summary>
        public string IloscFakt { get { return kolIloscFakt; } set { kolIloscFakt = value; } }

        /// <summary>
        /// kolumna zawierająca wartość początkową środka trwałego
        /// </summary>
        public string Wartosc { get { return kolWartosc; } set { kolWartosc = value; } }

        /// <summary>
        /// kolumna zawierająca lokalizację
        /// </summary>
        public string Lokalizacja { get { return kolLokalizacja; } set { kolLokalizacja = value; } }

        /// <summary>
        /// kolumna zawierająca opis
        /// </summary>
        public string Opis { get { return kolOpis; } set { kolOpis = value; } }

        /// <summary>
        /// Wlasne1 to Wlasne16 name columns for the matching Wlasne fields; each value is trimmed
        /// before it is copied.
        /// </summary>
        public string Wlasne1 { get { return kolWlasne1; } set { kolWlasne1 = value; } }

        public string Wlasne2 { get { return kolWlasne2; } set { kolWlasne2 = value; } }

        public string Wlasne3 { get { return kolWlasne3; } set { kolWlasne3 = value; } }

        public string Wlasne4 { get { return kolWlasne4; } set { kolWlasne4 = value; } }

        public string Wlasne5 { get { return kolWlasne5; } set { kolWlasne5 = value; } }

        public string Wlasne6 { get { return kolWlasne6; } set { kolWlasne6 = value; } }

        public string Wlasne7 { get { return kolWlasne7; } set { kolWlasne7 = value; } }

        public string Wlasne8 { get { return kolWlasne8; } set { kolWlasne8 = value; } }

        public string Wlasne9 { get { return kolWlasne9; } set { kolWlasne9 = value; } }

        public string Wlasne10 { get { return kolWlasne10; } set { kolWlasne10 = value; } }

        public string Wlasne11 { get { return kolWlasne11; } set { kolWlasne11 = value; } }

        public string Wlasne12 { get { return kolWlasne12; } set { kolWlasne12 = value; } }

        public string Wlasne13 { get { return kolWlasne13; } set { kolWlasne13 = value; } }

        public string Wlasne14 { get { return kolWlasne14; } set { kolWlasne14 = value; } }

        public string Wlasne15 { get { return kolWlasne15; } set { kolWlasne15 = value; } }

        public string Wlasne16 { get { return kolWlasne16; } set { kolWlasne16 = value; } }

        /// <summary>
        /// The cell is read as the code of a parent record, and only when Modules.Current.Zestawy
        /// is on.
        /// </summary>
        public string Zestaw { get { return kolZestaw; } set { kolZestaw = value; } }

        public string Rodzaj { get { return kolRodzaj; } set { kolRodzaj = value; } }

        /// <summary>
        /// Column whose lowercased cell value is passed to RozpoznajStan; null means it is not
        /// imported.
        /// </summary>
        public string Stan
        {
            get;
            set;
        }

        /// <summary>
        /// Column whose value is lowercased before it is stored, so "AB-1" becomes "ab-1".
        /// </summary>
        public string NumerInwentarzowy
        {
            get;
            set;
        }

        /// <summary>
        /// Pomijaj pozycje istniejące już w systemie (tylko dla nowych)
        /// </summary>
        public bool IgnorujIstniejace { get { return ignorujIstniejace; } set { ignorujIstniejace = value; } }

        /// <summary>
        /// Aktualizuj pozycje istniejące już w systemie
        /// </summary>
        public bool AktualizujIstniejace { get; set; }

        /// <summary>
        /// Podbijaj ilości pozycji istniejących już w systemie (tylko aktualizacja)
        /// </summary>
        public bool DodajIlosci { get { return dodajIlosci; } set { dodajIlosci = value; } }

        /// <summary>
        /// Pomijaj nieznane lokalizacje (dla wszystkich)
        /// </summary>
        public bool PominNieznane { get { return pominNieznane; } set { pominNieznane = value; } }

        /// <summary>
        /// Dodawaj nieznane lokalizacje
        /// </summary>
        public bool UzupelnijLokalizacje { get { return uzupelnijLokalizacje; } set { uzupelnijLokalizacje = value; } }

        /// <summary>
        /// These are read-only totals that grow across calls to Zapisz.
        /// </summary>
        public int Dodane { get { return dodane; } }

        public int Zmienione { get { return zmienione; } }

        public int Pominiete { get { return pominiete; } }

        /// <summary>
        /// DataTable będący źródłem danych
        /// </summary>
        public DataTable Table { get { return tab; } set { tab = value; } }

        #endregion

        /// <summary>
        /// Raised once per source row at the start of each loop pass, including rows that are then
        /// skipped. It is not raised for rows after a demo-licence break.
        /// </summary>
        public event EventHandler PozycjaZapisana;

        

        /// <summary>
        /// Runs the whole import. All inserts, updates, locations created by Przetworz and both
        /// change-log entries share one transaction, which is committed only after the last batch.
        /// </summary>
        public void Zapisz()
        {
            // If an exception escapes before Commit, the using block disposes the transaction
            // without committing it.
            using (Transaction t = Services.BeginTransaction())
            {
                // Log entry written before any row is touched; a second entry with the totals
                // follows the loop.
                SrodekTrwalyZmiana.Dodaj(t, "Import danych");

                var license = Services.Get<ILicense>();
                // buffer holds new records not yet inserted. buffer_index maps their Kod so a
                // later row with the same code finds the buffered object, which GetFirstBy cannot
                // see. On duplicate codes the index keeps the latest object.
                List<SrodekTrwaly> buffer = new List<SrodekTrwaly>();
                Dictionary<String, SrodekTrwaly> buffer_index = new Dictionary<string, SrodekTrwaly>();
                IPersistence p = t.Get<IPersistence>();
                foreach (DataRow src in tab.Rows)
                {
                    if (PozycjaZapisana != null)
                    {
                        PozycjaZapisana(this, EventArgs.Empty);
                    }
                    // A fresh object for every row; if the row is skipped it is simply dropped and
                    // never inserted.
                    var st = p.New<SrodekTrwaly>();
                    // Przetworz returns false only for deleted rows.
                    bool baseParams = this.Przetworz(src, p, st);
                    if (!baseParams)
                    {
                        ++pominiete;
                        continue;
                    }

                    // The lookup by code happens only when one of the three flags is set. With all
                    // three off, every row goes to the add path even when its code already exists.
                    if (this.IgnorujIstniejace || this.DodajIlosci || this.AktualizujIstniejace)
                    {
                        SrodekTrwaly dbst = p.GetFirstBy<SrodekTrwaly>("ST_Kod", st.Kod);
                        // The database is searched first; the buffer is consulted only when the
                        // code is not stored yet.
                        if (dbst == null && buffer.Count > 0 && buffer_index.ContainsKey(st.Kod))
                        {
                            dbst = buffer_index[st.Kod];
                        }

                        if (dbst != null)
                        {
                            // Precedence is update, then ignore, then add quantities. Because the
                            // condition above guarantees one flag is set, a matched row always
                            // ends in one of these branches.
                            if (this.AktualizujIstniejace)
                            {
                                // Re-applies the row onto the stored object. Unmapped columns keep
                                // their stored values, since Przetworz writes only mapped ones.
                                Przetworz(src, p, dbst);
                                p.Update(dbst);
                                ++zmienione;
                                continue;
                            }
                            else if (this.IgnorujIstniejace)
                            {
                                // While Ctrl is held during the import, each skipped code is shown
                                // in a message box.
                                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                                {
                                    Services.Get<IGUI>().MessageBox(st.Kod, MessageBoxIcon.Information);
                                }                                
                                ++pominiete;
                                continue;
                            }
                            else if (this.DodajIlosci)
                            {
                                // Example: stored Ilosc 3 plus imported 2 gives 5. A stored
                                // IloscFaktyczna of null counts as 0, so null plus 4 gives 4.
                                dbst.Ilosc += st.Ilosc;
                                if (st.IloscFaktyczna.HasValue)
                                {
                                    dbst.IloscFaktyczna = (dbst.IloscFaktyczna ?? 0) + st.IloscFaktyczna;
                                }
                                // The location is overwritten only when the row resolved one.
                                if (st.Lokalizacja != null)
                                    dbst.Lokalizacja = st.Lokalizacja;
                                p.Update(dbst);
                                ++zmienione;
                                continue;
                            }
                        }                        
                    }

                    // Reached only by rows with no match, or when no lookup flag is set. A null
                    // location here means the cell named an unknown place, or no location column
                    // was mapped.
                    if (st.Lokalizacja == null && this.PominNieznane)
                    {
                        ++pominiete;
                        continue;
                    }

                    // dodawanie
                    ++dodane;
                    try
                    {
                        buffer.Add(st);
                        buffer_index[st.Kod] = st;
                        // Inserts every 100 queued records and empties both buffers, so the index
                        // never refers to written rows.
                        if (buffer.Count >= 100)
                        {
                            p.Insert(buffer);
                            buffer.Clear();
                            buffer_index.Clear();
                        }
                    }
                    catch (DBError err)
                    {
                        // Only Insert can raise here. The whole batch of up to 100 is dropped, and
                        // the message names the row that triggered the flush.
                        Services.Get<IGUI>().MessageBox(Locale.Current.Import_Skipped.F(st.ToString(), err.UserMessage), MessageBoxIcon.Warning);
                        buffer.Clear();
                        buffer_index.Clear();
                    }

                    // A demo licence stops once 25 rows have been queued for insert.
                    if (this.dodane >= 25 && license.Demo)
                    {
                        // Breaking still lets the remaining buffer be inserted and the transaction
                        // committed below.
                        break;
                    }
                }

                // Inserts the final partial batch of fewer than 100 records.
                if (buffer.Count > 0)
                {
                    try
                    {
                        p.Insert(buffer);
                    }
                    catch (DBError err)
                    {
                        // For a failed final batch the message names its first record.
                        Services.Get<IGUI>().MessageBox(Locale.Current.Import_Skipped.F(buffer[0].ToString(), err.UserMessage), MessageBoxIcon.Warning);
                    }
                }

                // Example: 10 added and 3 changed gives "Zaimportowanie 13 pozycji.".
                SrodekTrwalyZmiana.Dodaj(t, "Zaimportowanie " + (dodane + zmienione) + " pozycji.");

                t.Commit();
            }
        }

        /// <summary>
        /// Przygotowuje obiekt do zapisu
        /// </summary>
        protected virtual bool Przetworz(DataRow src, IPersistence p, SrodekTrwaly st)
        {
            // Reading cells of a deleted DataRow throws, so the row is rejected before any access.
            if (src.RowState == DataRowState.Deleted)
                return false;

            // Only mapped columns are written. For an update this leaves the other fields as
            // stored.
            if (this.kolKod != null)
            {
                st.Kod = src[kolKod].ToString().Trim();
            }

            if (this.kolNazwa != null)
            {
                st.Nazwa = src[kolNazwa].ToString().Trim();
            }

            // The cut to 250 characters applies even when no name column is mapped, so it can
            // shorten an existing record's name too.
            if (st.Nazwa != null && st.Nazwa.Length > 250)
            {
                st.Nazwa = st.Nazwa.Substring(0, 250);
            }

            if (this.kolOpis != null)
            {
                st.Opis = src[this.kolOpis].ToString().Trim();
            }

            if (this.kolWlasne1 != null){ 
                st.Wlasne1 = src[kolWlasne1].ToString().Trim();
            }

            if (this.kolWlasne2 != null)
            {
                st.Wlasne2 = src[kolWlasne2].ToString().Trim();
            }

            if (this.kolWlasne3 != null)
            {
                st.Wlasne3 = src[kolWlasne3].ToString().Trim();
            }

            if (this.kolWlasne4 != null)
            {
                st.Wlasne4 = src[kolWlasne4].ToString().Trim();
            }

            if (this.kolWlasne5 != null)
            {
                st.Wlasne5 = src[kolWlasne5].ToString().Trim();
            }

            if (this.kolWlasne6 != null)
            {
                st.Wlasne6 = src[kolWlasne6].ToString().Trim();
            }

            if (this.kolWlasne7 != null)
            {
                st.Wlasne7 = src[kolWlasne7].ToString().Trim();
            }

            if (this.kolWlasne8 != null)
            {
                st.Wlasne8 = src[kolWlasne8].ToString().Trim();
            }

            if (this.kolWlasne9 != null)
            {
                st.Wlasne9 = src[kolWlasne9].ToString().Trim();
            }

            if (this.kolWlasne10 != null)
            {
                st.Wlasne10 = src[kolWlasne10].ToString().Trim();
            }

            if (this.kolWlasne11 != null)
            {
                st.Wlasne11 = src[kolWlasne11].ToString().Trim();
            }

            if (this.kolWlasne12 != null)
            {
                st.Wlasne12 = src[kolWlasne12].ToString().Trim();
            }

            if (this.kolWlasne13 != null)
            {
                st.Wlasne13 = src[kolWlasne13].ToString().Trim();
            }

            if (this.kolWlasne14 != null)
            {
                st.Wlasne14 = src[kolWlasne14].ToString().Trim();
            }

            if (this.kolWlasne15 != null)
            {
                st.Wlasne15 = src[kolWlasne15].ToString().Trim();
            }

            if (this.kolWlasne16 != null)
            {
                st.Wlasne16 = src[kolWlasne16].ToString().Trim();
            }

            // An unparsable cell leaves 0. For example "abc" or "12,5" gives Ilosc 0.
            if (this.kolIlosc != null)
            {
                int brutto;
                int.TryParse(src[this.kolIlosc].ToString(), out brutto);
                st.Ilosc = brutto;
            }

            // An unparsable cell gives 0, not null, so the DodajIlosci branch still sees HasValue
            // as true.
            if (this.kolIloscFakt != null)
            {
                int brutto;
                int.TryParse(src[this.kolIloscFakt].ToString(), out brutto);
                st.IloscFaktyczna = brutto;
            }

            // The value is parsed with the current culture first. On failure, commas become dots
            // and the text is parsed as invariant currency. For example "12.50" under a culture
            // where '.' is neither decimal nor group separator falls through and gives 12.50. If
            // both parses fail, the value is 0.
            if (this.kolWartosc != null)
            {
                decimal val = 0;
                String text = src[this.kolWartosc].ToString();
                if (!decimal.TryParse(text, out val))
                { 
                    decimal.TryParse(text.Replace(",","."), System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.InvariantCulture, out val);
                }
                st.Wartosc = val;
            } 

            if (this.kolLokalizacja != null)
            {
                string value = src[this.kolLokalizacja].ToString();

                value = value.Trim();
                Lokalizacja lok;
                // Without a current Filia the location is matched by name alone; otherwise by name
                // within that Filia.
                if (Consts.Filia == null)
                {
                    lok = p.GetFirstBy<Lokalizacja>("Nazwa", value);
                }
                else
                {
                    lok = p.GetBy<Lokalizacja>("Nazwa", value, "Filia", Consts.Filia).FirstOrDefault();                   
                }

                // stworzenie lokalizacji, której nie ma w bazie
                if (lok == null && this.UzupelnijLokalizacje)
                {
                    // The location is inserted first so it has an ID, then its Symbol is built
                    // from it and saved with a second update. For example, ID 57 gives "IMP57".
                    lok = p.New<Lokalizacja>();
                    lok.Nazwa = value;
                    lok.Filia = Consts.Filia;
                    p.Insert(lok);
                    lok.Symbol = "IMP" + lok.ID;
                    p.Update(lok);
                }

                // May be null when the name is unknown and UzupelnijLokalizacje is off; Zapisz
                // then applies PominNieznane.
                st.Lokalizacja = lok;
            }            

            if (this.kolZestaw != null && Modules.Current.Zestawy)
            {
                string value = src[this.kolZestaw].ToString();
                
                // The cell is used untrimmed as the parent's code.
                SrodekTrwaly parent = SrodekTrwaly.ZnajdzPoKodzie(p, value);
                if (parent != null)
                {
                    st.Zestaw = parent;
                    st.CzyElement = true;
                    // The parent is marked as a set and updated at once, within the same
                    // transaction.
                    if (!parent.CzyZestaw)
                    {
                        parent.CzyZestaw = true;
                        p.Update(parent);
                    }  
                }
            }

            if (this.kolRodzaj != null)
            {
                String val = src[this.kolRodzaj].ToString().ToLower();                
                st.RozpoznajRodzaj(val);
            }

            if (Stan != null)
            {
                String val = src[this.Stan].ToString().ToLower();
                st.RozpoznajStan(val);
            }

            if (NumerInwentarzowy != null)
            {
                String val = src[this.NumerInwentarzowy].ToString().ToLower();
                st.NumerInwentarzowy = val;
            }
               
            // The current Filia is set only when the record has none, so an updated record keeps
            // its own.
            if (Consts.Filia != null && st.Filia == null)
            {
                st.Filia = Consts.Filia;
            }

            // A blank or whitespace-only code is replaced by the next number from the record's
            // sequence. This happens before Zapisz looks records up by code, so the lookup uses
            // the generated code.
            if (String.IsNullOrEmpty(st.Kod))
            {
                var seq = st.SekwencjaWypelniona();
                var nr = seq.GetNextNumber();
                st.Kod = nr;
            }
                                    
            return true;
        }

        
    }
}
