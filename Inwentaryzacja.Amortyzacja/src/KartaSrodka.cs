/*
 * Prints a fixed-layout card for each asset in a caller-supplied collection, formatting the
 * asset's figures as of the current moment. Callers set Rows before printing, because
 * GetDataSource hands that collection to the print engine. The print, page and data-row section
 * events share page and item counters. Value handlers cast each row to SrodekTrwaly to compute the
 * monthly write-off, the cumulative write-off and the formatted acceptance date.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorvetec.Print;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.UI;
using Inwentaryzacja.DB;

namespace Inwentaryzacja.Amortyzacja
{
    public partial class KartaSrodka : Page
    {
        private int nrStrony;
        private int nrPozycji;
        private ICollection<IRow> rows;

        public ICollection<IRow> Rows
        {
            get { return rows; }
            set { rows = value; }
        }
        
        public KartaSrodka() : base () {
            InitializeComponent();
        }

        /// <summary>
        /// Ignores the persistence and parent arguments and returns whatever Rows holds, so the
        /// report prints nothing useful until Rows is assigned.
        /// </summary>
        public override ICollection<IRow> GetDataSource(IPersistence p, IRow parent) {
            return rows;
        }

        /// <summary>
        /// Resets both counters at the start of each print run so a reprint does not continue the
        /// previous numbering.
        /// </summary>
        private void printHeader_SectionBound(IRow row, IRow parent) {
            nrStrony = 1;
            nrPozycji = 1;
        }

        private void pageHeader_SectionBound(IRow row, IRow parent) {
            nrStrony++;
        }

        private void tableHeader_SectionBound(IRow row, IRow parent) {
        }

  	    private void dataRow_SectionBound(IRow row, IRow parent)
        {
            nrPozycji++;
        }

        private string fldStrona_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            return "Strona " + this.nrStrony;
        }

        private void fldStrona_PrintDone(IPrintTextField pattern, IPrintTextFieldInstance instance)
        {
            instance.Content = instance.Content + " z " + this.nrStrony;
        }

        private string fldOdpis_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            SrodekTrwaly rodzaj = row as SrodekTrwaly;
            // The persistence service is opened just for this calculation and disposed before the
            // formatted value is returned.
            using (IPersistence p = Services.Get<IPersistence>())
            {
                decimal wynik = rodzaj.UstalOdpis(p, DateTime.Now);
                return wynik.ToString("#,##0.00");
            }
        }
        private string fldSumaOdpisow_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            SrodekTrwaly zdarzenie = row as SrodekTrwaly;
            // Adds the opening write-off to write-offs summed up to now; for example, 1000 + 250.5
            // prints as "1,250.50" with the current culture's separators.
            return (zdarzenie.UmorzeniePoczatkowe + zdarzenie.UstalSumeOdpisowDo(DateTime.Now)).ToString("#,##0.00");
        }

        private string fldData_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            SrodekTrwaly rodzaj = row as SrodekTrwaly;
            // A missing acceptance date prints as an empty string instead of failing.
            return rodzaj.DataPrzyjecia != null ? rodzaj.DataPrzyjecia.Value.ToString("yyyy-MM-dd") : "";
        }
    }
}
