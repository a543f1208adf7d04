/*
 * Prints an asset ledger: a title, column headers, one row per SrodekTrwaly taken from Rows, and a
 * table footer with page, carried-over and running totals. The print engine raises section-bound
 * events that update shared counters. printHeader resets the page number and carried sums, each
 * tableHeader starts a new page and clears its sums, each dataRow adds its quantity and value, and
 * pageFooter folds the page sums into the carried sums. The GetValue handlers only read these
 * counters, so the printed totals depend on the engine raising these events in that order.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;
using Dorvetec.Print;
using Inwentaryzacja.DB;
using Inwentaryzacja.Localization;


namespace Inwentaryzacja.Prints
{
	public partial class Kartoteka : Dorvetec.Print.Page
	{
		private int nrStrony;
		private int sumaStronyIlosc;
		private decimal sumaStronyWartosc;
		private int sumaPoprzednichIlosc;
		private decimal sumaPoprzednichWartosc;

		/// <summary>
		/// GetDataSource returns this collection unchanged and ignores its persistence and parent
		/// arguments.
		/// </summary>
		public ICollection<IRow> Rows { get; set; }

		public Kartoteka()
		{
			InitializeComponent();

			// Labels are read from the current locale once, at construction.
			fldTytul.Content            = Locale.Current.Assets_Header;
			fldKodH.Content             = Locale.Current.Asset_Code;
			fldNazwaH.Content           = Locale.Current.Asset_Name;
			fldIloscH.Content           = Locale.Current.Asset_Quantity;
			fldWartoscH.Content         = Locale.Current.Asset_Value;
			fldLokalizacjaH.Content     = Locale.Current.Asset_Location;
			fldStronaH.Content          = Locale.Current.Print_PageSum;
			fldPrzeniesienieH.Content   = Locale.Current.Print_PreviousSum;
			fldRazemH.Content           = Locale.Current.Print_TotalSum;
			fldKoniec.Content           = Locale.Current.Print_EndOfRows;
			fldStopka.Content           = Locale.Current.Print_Footer;

			// Every value column uses the module's amount format.
			textField8.Format           = Modules.Current.FormatKwot;
			fldWartoscStrona.Format     = Modules.Current.FormatKwot;
			fldWartoscRazem.Format      = Modules.Current.FormatKwot;
			fldWartoscPrzeniesienie.Format = Modules.Current.FormatKwot;
		}

		public override ICollection<IRow> GetDataSource(IPersistence p, IRow parent)
		{
			return Rows;
		}

		private void tableHeader_SectionBound(IRow row, IRow parent)
		{
			nrStrony++;
			sumaStronyWartosc = 0;
			sumaStronyIlosc = 0;

		}

		private void printHeader_SectionBound(IRow row, IRow parent)
		{
			nrStrony = 0;
			sumaPoprzednichIlosc = 0;
			sumaPoprzednichWartosc = 0;
		}

		private void dataRow_SectionBound(IRow row, IRow parent)
		{
			// Rows are expected to be SrodekTrwaly; any other type gives null here.
			SrodekTrwaly st = row as SrodekTrwaly;

			sumaStronyIlosc += st.Ilosc;

			// A missing value counts as 0. When the flag is off, the value is per unit, so a value
			// of 12.50 with a quantity of 4 adds 50.00.
			if (Modules.Current.WartoscJakoWartoscZbiorcza)
			{
				sumaStronyWartosc += st.WartoscDoWydrukow ?? 0;
			}
			else
			{
				sumaStronyWartosc += (st.WartoscDoWydrukow ?? 0) * st.Ilosc;
			}
		}

		private string fldStrona_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
		{
			return nrStrony.ToString();
		}

		private void fldStrona_PrintDone(IPrintTextField pattern, IPrintTextFieldInstance instance)
		{
			// Rebuilds the page text from the printed content and the current page number, using
			// the locale's page-number pattern.
			instance.Content = Locale.Current.Print_PageNumber.F(instance.Content, nrStrony.ToString());
		}

		private void tableFooter_SectionBound(IRow row, IRow parent)
		{
		}

		private void pageFooter_SectionBound(IRow row, IRow parent)
		{
			// Carries this page's sums into the carried-over totals used on later pages.
			sumaPoprzednichIlosc += sumaStronyIlosc;
			sumaPoprzednichWartosc += sumaStronyWartosc;
		}

		private string fldIloscStrona_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
		{
			return sumaStronyIlosc.ToString();
		}

		private string fldWartoscStrona_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
		{
			// "n2" uses the current culture with two decimals, so 1234.5 prints as 1,234.50 under
			// en-US.
			return sumaStronyWartosc.ToString("n2");
		}

		private string fldIloscPrzeniesienie_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
		{
			return sumaPoprzednichIlosc.ToString();
		}

		private string fldWartoscPrzeniesienie_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
		{
			return sumaPoprzednichWartosc.ToString("n2");
		}

		private string fldIloscRazem_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
		{
			// The grand total is the carried sum plus the current page, so 10 carried and 3 on
			// this page print 13.
			return (sumaPoprzednichIlosc + sumaStronyIlosc).ToString();
		}

		private string fldWartoscRazem_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
		{
			return (sumaPoprzednichWartosc + sumaStronyWartosc).ToString("n2");
		}
	}
}
