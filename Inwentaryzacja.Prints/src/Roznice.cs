/*
 * Builds a printed list of the assets whose counted quantity differs from the recorded one, or has
 * not been counted, with totals and page numbers. GetDataSource reads and sorts the rows and also
 * fills the total fields, which the footer's GetValue handlers then return as text, so those
 * totals are only meaningful after GetDataSource has run. The page counter is shared by three
 * handlers: it is reset when the print header is bound, incremented on each table header binding,
 * and read by the page number field.
 */
namespace Inwentaryzacja.Prints
{
    using Inwentaryzacja.DB;
    using Inwentaryzacja.Localization;
    using Dorvetec;
    using Dorvetec.ServiceProvider;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Expanders = Dorvetec.ServiceProvider.Expanders;

    /// <summary>
    /// Lista różnic
    /// </summary>
    public partial class Roznice : Dorvetec.Print.Page
    {
        /// <summary>
        /// Page counter kept between section and field events; see the handlers below for when it
        /// changes.
        /// </summary>
        private int nrStrony;
        /// <summary>
        /// Totals for the footer row, set in GetDataSource; they stay zero if it has not been
        /// called.
        /// </summary>
        private int razemBaza;
        private int razemSpis;
        private int razemRoznica;
        private decimal razemWartosc;

        /// <summary>
        /// Inicjalizuje nową instancję strony.
        /// </summary>
        public Roznice()
        {
            InitializeComponent();
            // Labels are copied from the current locale once, at construction, so a later locale
            // change does not relabel an existing page.
            fldTytul.Content = Inwentaryzacja.Localization.Locale.Current.Differences_Header;
            fldKodH.Content = Inwentaryzacja.Localization.Locale.Current.Asset_Code;
            fldNazwaH.Content = Inwentaryzacja.Localization.Locale.Current.Asset_Name;
            fldBazaH.Content = Inwentaryzacja.Localization.Locale.Current.Differences_ShouldBe;
            fldSpisH.Content = Inwentaryzacja.Localization.Locale.Current.Differences_Found;
            fldRoznicaH.Content = Inwentaryzacja.Localization.Locale.Current.Asset_Difference;
            fldLokalizacjaH.Content = Inwentaryzacja.Localization.Locale.Current.Asset_Location;
            fldKoniec.Content = Inwentaryzacja.Localization.Locale.Current.Print_EndOfRows;
            fldStopka.Content = Inwentaryzacja.Localization.Locale.Current.Print_Footer;
            // The value cell and the value total both take their amount format from the current
            // module.
            textField3.Format = Inwentaryzacja.DB.Modules.Current.FormatKwot;
            fldRazemWartosc.Format = Inwentaryzacja.DB.Modules.Current.FormatKwot;
            return;
        }


        /// <summary>
        /// Pobiera źródło danych.
        /// </summary>
        /// <param name="p">Obiekt udostępniający lokalizacje danych.</param>
        /// <param name="parent">Wiersz źródła danych macierzystego obiektu drukowania.</param>
        /// <returns>Źródło danych.</returns>
        public override System.Collections.Generic.ICollection<Dorvetec.ServiceProvider.IRow> GetDataSource(Dorvetec.ServiceProvider.IPersistence p, Dorvetec.ServiceProvider.IRow parent)
        {
            var gui = Services.Get<IGUI>();
            List<IRow> dane;
            // The progress message is disposed at the end of this block, before the empty-data
            // message box can appear.
            using (gui.StartMessage(Locale.Current.Common_RetrievingData))
            {
                string filiaWhere = "";
                if (Consts.Filia != null)
                {
                    // The prefix ends with " AND " so it can be placed in front of the rest of the
                    // condition; for a branch with ID 7 it is "ST_Filia = 7 AND ".
                    filiaWhere = string.Concat("ST_Filia = ", Consts.Filia.ID, " AND ");
                }
                // Only assets whose recorded and counted quantities differ (or whose counted
                // quantity is missing) and whose ST_Stan is 1 are read; with a current branch the
                // query is further limited to that branch's ID.
                IEnumerable<SrodekTrwaly> dbRows = p.GetWhere<SrodekTrwaly>(filiaWhere + "(ST_Ilosc <> ST_IloscFaktyczna OR ST_IloscFaktyczna IS NULL) AND ST_Stan = 1");
                razemBaza = dbRows.Select(s => s.Ilosc).Sum();
                // A missing counted quantity adds 0 to the counted total.
                razemSpis = dbRows.Select(s => s.IloscFaktyczna ?? 0).Sum();
                // Counted minus recorded: recorded 10 and counted 7 give -3.
                razemRoznica = razemSpis - razemBaza;
                // Because ?? binds looser than *, this reads as ((price ?? 0) * Roznica) ?? 0;
                // price 12.50 with Roznica -2 adds -25.00, and a missing Roznica adds 0.
                razemWartosc = dbRows.Select(s => (s.CenaDoWydrukow ?? 0)*s.Roznica ?? 0).Sum();
                // Sorting happens after the totals, so it does not affect them; rows go by
                // location name, then by code or set code.
                dbRows = dbRows.OrderBy(s => s.Lokalizacja_Nazwa).ThenBy(s => s.KodLubKodZestawu);
                dane = new List<IRow>(dbRows.Cast<IRow>());
            }
            // An empty result shows a warning but still returns the empty list to the caller.
            if (dane.Count == 0)
                gui.MessageBox(Locale.Current.Differences_NoData, MessageBoxIcon.Exclamation);
            return dane;
        }


        private void tableHeader_SectionBound(Dorvetec.ServiceProvider.IRow row, Dorvetec.ServiceProvider.IRow parent)
        {
            // Counts each table header binding.
            nrStrony++;
            return;
        }

        private void printHeader_SectionBound(Dorvetec.ServiceProvider.IRow row, Dorvetec.ServiceProvider.IRow parent)
        {
            // Restarts page counting when the print header is bound.
            nrStrony = 0;
            return;
        }

        private string fldStrona_GetValue(Dorvetec.ServiceProvider.IPrintTextField pattern, Dorvetec.ServiceProvider.IPrintTextFieldInstance instance, Dorvetec.ServiceProvider.IRow row, Dorvetec.ServiceProvider.IRow parent)
        {
            return nrStrony.ToString();
        }

        private void fldStrona_PrintDone(Dorvetec.ServiceProvider.IPrintTextField pattern, Dorvetec.ServiceProvider.IPrintTextFieldInstance instance)
        {
            // Replaces the printed content with the localized page-number pattern, filled with the
            // content produced by GetValue and the counter's value at this point.
            instance.Content = Expanders.F(Locale.Current.Print_PageNumber, instance.Content, nrStrony.ToString());
            return;
        }

        private string fldRazemBaza_GetValue(Dorvetec.ServiceProvider.IPrintTextField pattern, Dorvetec.ServiceProvider.IPrintTextFieldInstance instance, Dorvetec.ServiceProvider.IRow row, Dorvetec.ServiceProvider.IRow parent)
        {
            return razemBaza.ToString();
        }

        private string fldRazemSpis_GetValue(Dorvetec.ServiceProvider.IPrintTextField pattern, Dorvetec.ServiceProvider.IPrintTextFieldInstance instance, Dorvetec.ServiceProvider.IRow row, Dorvetec.ServiceProvider.IRow parent)
        {
            return razemSpis.ToString();
        }

        private string fldRazemRoznica_GetValue(Dorvetec.ServiceProvider.IPrintTextField pattern, Dorvetec.ServiceProvider.IPrintTextFieldInstance instance, Dorvetec.ServiceProvider.IRow row, Dorvetec.ServiceProvider.IRow parent)
        {
            return razemRoznica.ToString();
        }

        private string fldRazemWartosc_GetValue(Dorvetec.ServiceProvider.IPrintTextField pattern, Dorvetec.ServiceProvider.IPrintTextFieldInstance instance, Dorvetec.ServiceProvider.IRow row, Dorvetec.ServiceProvider.IRow parent)
        {
            // Groups thousands and keeps two decimals, e.g. 1234.5 becomes 1,234.50 with the
            // current culture's separators.
            return razemWartosc.ToString("#,##0.00");
        }

        /// <summary>
        /// Czyści zasoby używane przez konstruktora oraz wszystkie zarządzane zasoby używane przez stronę.
        /// </summary>
        /// <param name="disposing"><c>true</c> dla zasobów zarządzanych powinny być usunięte; w przeciwnym razie, <c>false</c>.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            return;
        }
    }
}
