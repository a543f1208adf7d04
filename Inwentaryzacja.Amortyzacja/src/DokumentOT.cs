/*
 * Prints a one-page fixed-asset receipt form for a group of SrodekTrwaly rows supplied through
 * Rows. GetDataSource hands the page only the first row, so the bound fields (name, date,
 * supplier, KST, unit value) come from that row. The GetValue handlers for number, quantity and
 * total value aggregate over the whole Rows collection instead. Rows must be set before printing,
 * since these handlers read it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Dorvetec;
using Dorvetec.Print;
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.Amortyzacja
{
    public partial class DokumentOT : Page
    {
        private ICollection<IRow> rows;

        public ICollection<IRow> Rows
        {
            get { return rows; }
            set { rows = value; }
        }

        public DokumentOT()
        {
            InitializeComponent();
        }

        public override ICollection<IRow> GetDataSource(IPersistence p, IRow parent)
        {
            // Only the first row is returned, so the data section is bound once and a single form
            // is printed.
            return new List<IRow> { rows.First() };
        }

        private void dataRow_SectionBound(IRow row, IRow parent)
        {
            SetPageBreak();
        }
        private string fldStopa_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            var o = row as SrodekTrwaly;
            // Stopa is nullable: 18.5 prints as "18.50 %", and null prints as an empty string.
            if (o.Stopa != null)
                return o.Stopa.Value.ToString("0.00") + " %";         
            else
                return "";
        }

        private string fldNumer_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            // With fewer than four rows every code is listed, as in "A1, A2, A3". With four or
            // more, only the first and last codes print as a range, "A1 - A9", so the order of
            // Rows matters.
            if(rows.Count < 4)
            {
                var numery = string.Join(", ", rows.Select(st => ((SrodekTrwaly)st).Kod).ToArray());
                return numery;
            }
            else
            {
                return (rows.First() as SrodekTrwaly).Kod + " - " + (rows.Last() as SrodekTrwaly).Kod;
            }
        }

        private string fldMPK_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            var s = "";
            var o = row as SrodekTrwaly;
            // Appends each non-null cost-centre name in order MPK1 to MPK5, separated by commas.
            if (o.MPK1 != null)
                s += o.MPK1.Nazwa;
            if (o.MPK2 != null)
                s += ", " + o.MPK2.Nazwa;
            if (o.MPK3 != null)
                s += ", " + o.MPK3.Nazwa;
            if (o.MPK4 != null)
                s += ", " + o.MPK4.Nazwa;
            if (o.MPK5 != null)
                s += ", " + o.MPK5.Nazwa;
            
            return s;
        }

        private string fldIlosc_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            // Sums Ilosc over every row in Rows, not just the printed one.
            var ilosc = rows.Select(st => (st as SrodekTrwaly).Ilosc).Sum();
            return ilosc.ToString();
        }

        private string fldWartosc_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            // A null Wartosc counts as zero, so 1200.5 and null give "1,200.50", with separators
            // from the current culture.
            var wartosc = rows.Select(st => (st as SrodekTrwaly).Wartosc??0).Sum();
            return wartosc.ToString("#,##0.00");
        }
    }
}
