/*
 * Prints a PK document from an array of PozycjaPK rows. GetDataSource hands Rows to the print
 * engine. Header binding resets a running line number and total, each bound data row advances
 * both, and the footer field prints the total. The title depends on Data and a module setting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Dorvetec;
using Dorvetec.Core;
using Dorvetec.ServiceProvider;

using Inwentaryzacja.DB;
using Inwentaryzacja.UI;

namespace Inwentaryzacja.Amortyzacja
{
    public partial class DokumentPK: Dorvetec.Print.Page
    {
        private int lp;
        /// <summary>
        /// Sum of Kwota over rows whose Pozabilansowe flag is false; read only by
        /// fldRazem_GetValue.
        /// </summary>
        private decimal suma;
        private PozycjaPK[] rows;

        public DateTime Data { get; set; }
        public PozycjaPK[] Rows
        {
            get { return this.rows; }
            set { this.rows = value; }
        }

        public DokumentPK()
        {
            InitializeComponent();


        }

        /// <summary>
        /// Both arguments are ignored; if Rows was never set this returns null.
        /// </summary>
        public override System.Collections.Generic.ICollection<IRow> GetDataSource(IPersistence p, IRow parent)
        {
            return this.rows;
        }

        private void printHeader_SectionBound(IRow row, IRow parent)
        {
            // Runs once per printout, so totals start fresh on each print.
            lp = 1;
            this.suma = 0;
        }

        private void dataRow_SectionBound(IRow row, IRow parent)
        {
            lp++;
            if (!((PozycjaPK)row).Pozabilansowe)
            {
                this.suma += ((PozycjaPK)row).Kwota;
            }
        }

        private string fldStopa_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            // For example, Stopa 7.5 gives "07.50 %"; a null rate gives an empty string.
            if (((SrodekTrwaly)row).Stopa != null)
                return ((SrodekTrwaly)row).Stopa.Value.ToString("00.00") + " %";
            else
                return "";
        }

        private string fldDataPK_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            // Prints today's date, not Data.
            return DateTime.Now.ToLongDateString();
        }

        private string fldLP_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            return lp.ToString();
        }

        private string fldRazem_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            return this.suma.ToString("#,##0.00");
        }

        private string fldTytul_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            // PKRoczny chooses a year-only title over month and year.
            if (Modules.Current.PKRoczny)
                return "POLECENIE KSIĘGOWANIA ZA " + this.Data.ToString("yyyy").ToUpper();
            else
                return "POLECENIE KSIĘGOWANIA ZA " + this.Data.ToString("MMMM yyyy").ToUpper();
        }
    }
}
