/*
 * Prints an inventory card for one location row. GetDataSource titles the card with the location's
 * name and loads the assets that sit in that location and are in one of three listed states. A
 * page counter is shared across sections: the print header resets it, each table header adds one,
 * and the footer field shows it. The constructor fills the column headers and footer with
 * localized text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using Inwentaryzacja.DB;
using Inwentaryzacja.Localization;

using Dorvetec.ServiceProvider;
using Dorvetec.Print;

namespace Inwentaryzacja.Prints
{
	/// <summary>
	/// Inventory card for one room: lists fixed assets located in the room, with localized headers,
	/// a title naming the room and a page counter in the footer.
	/// </summary>
	public class KartaPomieszczenia : Page
	{
		#region Dodatki < fold >
		public KartaPomieszczenia()
		{
			// This must run first because it creates the fields that the next lines fill; without
			// it those fields are null.
			InitializeComponent();
			fldKodH.Content   = Locale.Current.Asset_Code;
			fldNazwaH.Content = Locale.Current.Asset_Name;
			fldIloscH.Content = Locale.Current.Asset_Quantity;
			fldStopka.Content = Locale.Current.Print_Footer;
		}

		public override ICollection<IRow> GetDataSource(IPersistence p, IRow parent)
		{
			// The parent must be a Lokalizacja; any other row yields null and fails on the next
			// line.
			Lokalizacja o = parent as Lokalizacja;
			// The title is set per parent row here, replacing the empty content given in
			// InitializeComponent.
			fldTytul.Content = "Karta inwentarzowa " + o.Nazwa;
			// Only assets in the states Aktywny, Zinwentaryzowany or Inwentaryzowany are listed; any other
			// state is left off the card.
			return p.GetWhere<SrodekTrwaly>(
				"st_Lokalizacja = @P0 AND st_Stan IN (@P1, @P2, @P3)",
				o, STStan.Aktywny, STStan.Zinwentaryzowany, STStan.Inwentaryzowany);
		}
		#endregion

		/// <summary>
		/// The print-header handler writes this counter, the table-header handler increments it,
		/// and both fldStrona handlers read it.
		/// </summary>
		private Int32 nrStrony;

		protected IContainer components;
		protected TextField textField2;
		protected TextField textField1;
		protected TextField fldStopka;
		protected TextField fldStrona;
		protected TextField fldTytul;
		protected TextField fldIloscH;
		protected TextField fldNazwaH;
		protected TextField fldKodH;
		protected TextField textField11;
		protected TextField textField10;
		protected TextField textField9;

		private void tableHeader_SectionBound(IRow row, IRow parent)
		{
			// Counts pages by counting table header instances, on the assumption that the table
			// header is repeated once per page.
			nrStrony += 1;
		}

		private void printHeader_SectionBound(IRow row, IRow parent)
		{
			// Resets the page counter at the start of each print so a repeated print starts
			// counting from zero.
			nrStrony = 0;
		}

		private String fldStrona_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
		{
			// Returns the counter as it stands when the field is bound; PrintDone then passes this
			// text and the counter's current value to the page-number pattern, so content "2" with
			// counter 5 gives arguments "2" and "5".
			return nrStrony.ToString();
		}

		private void fldStrona_PrintDone(IPrintTextField pattern, IPrintTextFieldInstance instance)
		{
			// Runs after the field is printed, so the counter holds its final value and each page
			// shows the total count.
			instance.Content = Expanders.F(Locale.Current.Print_PageNumber, instance.Content, nrStrony.ToString());
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wires the section and field handlers and binds the data-row fields to Kod, Nazwa and
		/// Ilosc of SrodekTrwaly.
		/// </summary>
		protected void InitializeComponent()
		{
			fldStrona = new TextField();
			fldTytul = new TextField();
			fldKodH = new TextField();
			fldNazwaH = new TextField();
			fldIloscH = new TextField();
			textField9 = new TextField();
			textField10 = new TextField();
			textField11 = new TextField();
			fldStopka = new TextField();
			textField1 = new TextField();
			textField2 = new TextField();
			printHeader.SuspendLayout();
			tableHeader.SuspendLayout();
			dataRow.SuspendLayout();
			printFooter.SuspendLayout();
			pageFooter.SuspendLayout();
			((ISupportInitialize)sourceHeader).BeginInit();
			((ISupportInitialize)sourceRow).BeginInit();
			SuspendLayout();
			//
			// printHeader
			//
			printHeader.Controls.Add(fldTytul);
			printHeader.Size = new Size(743, 50);
			printHeader.SectionBound += new SectionBoundEvent(printHeader_SectionBound);
			//
			// pageHeader
			//
			pageHeader.Size = new Size(743, 50);
			//
			// tableHeader
			//
			tableHeader.AutoShrink = true;
			tableHeader.Controls.Add(fldIloscH);
			tableHeader.Controls.Add(fldNazwaH);
			tableHeader.Controls.Add(fldKodH);
			tableHeader.Size = new Size(743, 50);
			tableHeader.SectionBound += new SectionBoundEvent(tableHeader_SectionBound);
			//
			// dataRow
			//
			dataRow.Controls.Add(textField11);
			dataRow.Controls.Add(textField10);
			dataRow.Controls.Add(textField9);
			dataRow.Size = new Size(743, 38);
			//
			// tableFooter
			//
			tableFooter.Location = new Point(0, 188);
			tableFooter.Size = new Size(743, 30);
			//
			// printFooter
			//
			printFooter.Controls.Add(textField2);
			printFooter.Controls.Add(textField1);
			printFooter.Location = new Point(0, 218);
			printFooter.Size = new Size(743, 75);
			//
			// pageFooter
			//
			pageFooter.AutoShrink = true;
			pageFooter.Controls.Add(fldStopka);
			pageFooter.Controls.Add(fldStrona);
			pageFooter.Location = new Point(0, 293);
			pageFooter.Size = new Size(743, 50);
			//
			// sourceRow
			//
			sourceRow.DataSource = typeof(SrodekTrwaly);
			//
			// fldStrona
			//
			fldStrona.Alignment = ContentAlignment.MiddleCenter;
			fldStrona.BackColor = Color.Transparent;
			fldStrona.BorderBottomColor = Color.Black;
			fldStrona.BorderLeftColor = Color.Black;
			fldStrona.BorderRightColor = Color.Black;
			fldStrona.BorderTopColor = Color.Black;
			fldStrona.Content = null;
			fldStrona.Format = null;
			fldStrona.Location = new Point(554, 0);
			fldStrona.Margin = new Padding(0);
			fldStrona.ShrinkWhenHidden = false;
			fldStrona.Size = new Size(154, 25);
			fldStrona.TabIndex = 0;
			fldStrona.GetValue += new GetValueEvent(fldStrona_GetValue);
			fldStrona.PrintDone += new PrintDoneEvent(fldStrona_PrintDone);
			//
			// fldTytul
			//
			fldTytul.Alignment = ContentAlignment.MiddleCenter;
			fldTytul.Attach = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			fldTytul.BackColor = Color.Transparent;
			fldTytul.BorderBottomColor = Color.Black;
			fldTytul.BorderLeftColor = Color.Black;
			fldTytul.BorderRightColor = Color.Black;
			fldTytul.BorderTopColor = Color.Black;
			fldTytul.Content = "";
			fldTytul.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			fldTytul.Format = null;
			fldTytul.Location = new Point(29, 0);
			fldTytul.Margin = new Padding(0);
			fldTytul.ShrinkWhenHidden = false;
			fldTytul.Size = new Size(679, 50);
			fldTytul.TabIndex = 0;
			//
			// fldKodH
			//
			fldKodH.Alignment = ContentAlignment.MiddleCenter;
			fldKodH.Attach = AnchorStyles.None;
			fldKodH.BackColor = Color.LightGray;
			fldKodH.BorderBottomColor = Color.Black;
			fldKodH.BorderBottomWidth = 1;
			fldKodH.BorderLeftColor = Color.Black;
			fldKodH.BorderLeftWidth = 1;
			fldKodH.BorderRightColor = Color.Black;
			fldKodH.BorderRightWidth = 1;
			fldKodH.BorderTopColor = Color.Black;
			fldKodH.BorderTopWidth = 1;
			fldKodH.Content = "";
			fldKodH.ForeColor = Color.Black;
			fldKodH.Format = null;
			fldKodH.Location = new Point(29, 0);
			fldKodH.Margin = new Padding(0);
			fldKodH.ShrinkWhenHidden = false;
			fldKodH.Size = new Size(163, 20);
			fldKodH.TabIndex = 4;
			//
			// fldNazwaH
			//
			fldNazwaH.Alignment = ContentAlignment.MiddleCenter;
			fldNazwaH.Attach = AnchorStyles.None;
			fldNazwaH.BackColor = Color.LightGray;
			fldNazwaH.BorderBottomColor = Color.Black;
			fldNazwaH.BorderBottomWidth = 1;
			fldNazwaH.BorderLeftColor = Color.Black;
			fldNazwaH.BorderRightColor = Color.Black;
			fldNazwaH.BorderRightWidth = 1;
			fldNazwaH.BorderTopColor = Color.Black;
			fldNazwaH.BorderTopWidth = 1;
			fldNazwaH.Content = "";
			fldNazwaH.ForeColor = Color.Black;
			fldNazwaH.Format = null;
			fldNazwaH.Location = new Point(192, 0);
			fldNazwaH.Margin = new Padding(0);
			fldNazwaH.ShrinkWhenHidden = false;
			fldNazwaH.Size = new Size(432, 20);
			fldNazwaH.TabIndex = 3;
			//
			// fldIloscH
			//
			fldIloscH.Alignment = ContentAlignment.MiddleCenter;
			fldIloscH.Attach = AnchorStyles.None;
			fldIloscH.BackColor = Color.LightGray;
			fldIloscH.BorderBottomColor = Color.Black;
			fldIloscH.BorderBottomWidth = 1;
			fldIloscH.BorderLeftColor = Color.Black;
			fldIloscH.BorderRightColor = Color.Black;
			fldIloscH.BorderRightWidth = 1;
			fldIloscH.BorderTopColor = Color.Black;
			fldIloscH.BorderTopWidth = 1;
			fldIloscH.Content = "";
			fldIloscH.ForeColor = Color.Black;
			fldIloscH.Format = null;
			fldIloscH.Location = new Point(624, 0);
			fldIloscH.Margin = new Padding(0);
			fldIloscH.ShrinkWhenHidden = false;
			fldIloscH.Size = new Size(84, 20);
			fldIloscH.TabIndex = 2;
			//
			// textField9
			//
			textField9.Alignment = ContentAlignment.MiddleRight;
			textField9.Attach = AnchorStyles.Bottom;
			textField9.BackColor = Color.Transparent;
			textField9.BorderBottomColor = Color.Black;
			textField9.BorderBottomWidth = 1;
			textField9.BorderLeftColor = Color.Black;
			textField9.BorderRightColor = Color.Black;
			textField9.BorderRightWidth = 1;
			textField9.BorderTopColor = Color.Black;
			textField9.Content = "Ilość";
			textField9.DataBindings.Add(new Binding("Content", sourceRow, "Ilosc", true));
			textField9.Format = null;
			textField9.Location = new Point(624, 0);
			textField9.Margin = new Padding(0);
			textField9.ShrinkWhenHidden = false;
			textField9.Size = new Size(84, 20);
			textField9.TabIndex = 4;
			//
			// textField10
			//
			textField10.Alignment = ContentAlignment.MiddleLeft;
			textField10.Attach = AnchorStyles.Bottom;
			textField10.BackColor = Color.Transparent;
			textField10.BorderBottomColor = Color.Black;
			textField10.BorderBottomWidth = 1;
			textField10.BorderLeftColor = Color.Black;
			textField10.BorderRightColor = Color.Black;
			textField10.BorderRightWidth = 1;
			textField10.BorderTopColor = Color.Black;
			textField10.Content = "Nazwa";
			textField10.DataBindings.Add(new Binding("Content", sourceRow, "Nazwa", true));
			textField10.Format = null;
			textField10.Location = new Point(192, 0);
			textField10.Margin = new Padding(0);
			textField10.ShrinkWhenHidden = false;
			textField10.Size = new Size(432, 20);
			textField10.TabIndex = 3;
			//
			// textField11
			//
			textField11.Alignment = ContentAlignment.MiddleLeft;
			textField11.Attach = AnchorStyles.Bottom;
			textField11.BackColor = Color.Transparent;
			textField11.BorderBottomColor = Color.Black;
			textField11.BorderBottomWidth = 1;
			textField11.BorderLeftColor = Color.Black;
			textField11.BorderLeftWidth = 1;
			textField11.BorderRightColor = Color.Black;
			textField11.BorderRightWidth = 1;
			textField11.BorderTopColor = Color.Black;
			textField11.Content = "Kod";
			textField11.DataBindings.Add(new Binding("Content", sourceRow, "Kod", true));
			textField11.Format = null;
			textField11.Location = new Point(29, 0);
			textField11.Margin = new Padding(0);
			textField11.ShrinkWhenHidden = false;
			textField11.Size = new Size(163, 20);
			textField11.TabIndex = 1;
			//
			// fldStopka
			//
			fldStopka.Alignment = ContentAlignment.MiddleCenter;
			fldStopka.BackColor = Color.Transparent;
			fldStopka.BorderBottomColor = Color.Black;
			fldStopka.BorderLeftColor = Color.Black;
			fldStopka.BorderRightColor = Color.Black;
			fldStopka.BorderTopColor = Color.Black;
			fldStopka.Content = null;
			fldStopka.Format = null;
			fldStopka.Location = new Point(0, 0);
			fldStopka.Margin = new Padding(0);
			fldStopka.ShrinkWhenHidden = false;
			fldStopka.Size = new Size(365, 25);
			fldStopka.TabIndex = 0;
			//
			// textField1
			//
			textField1.Alignment = ContentAlignment.MiddleCenter;
			textField1.BackColor = Color.Transparent;
			textField1.BorderBottomColor = Color.Black;
			textField1.BorderLeftColor = Color.Black;
			textField1.BorderRightColor = Color.Black;
			textField1.BorderTopColor = Color.Black;
			textField1.Content = "Przekazujący\r\n(imię i nazwisko, podpis, data)";
			textField1.Format = null;
			textField1.Location = new Point(29, 33);
			textField1.Margin = new Padding(0);
			textField1.ShrinkWhenHidden = false;
			textField1.Size = new Size(194, 42);
			textField1.TabIndex = 1;
			//
			// textField2
			//
			textField2.Alignment = ContentAlignment.MiddleCenter;
			textField2.BackColor = Color.Transparent;
			textField2.BorderBottomColor = Color.Black;
			textField2.BorderLeftColor = Color.Black;
			textField2.BorderRightColor = Color.Black;
			textField2.BorderTopColor = Color.Black;
			textField2.Content = "Użytkownik\r\n(imię i nazwisko, podpis, data)";
			textField2.Format = null;
			textField2.Location = new Point(514, 33);
			textField2.Margin = new Padding(0);
			textField2.ShrinkWhenHidden = false;
			textField2.Size = new Size(194, 42);
			textField2.TabIndex = 2;
			//
			// KartaPomieszczenia
			//
			Attach = AnchorStyles.Top | AnchorStyles.Left;
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Name = "KartaPomieszczenia";
			Size = new Size(743, 343);
			printHeader.ResumeLayout(false);
			tableHeader.ResumeLayout(false);
			dataRow.ResumeLayout(false);
			printFooter.ResumeLayout(false);
			pageFooter.ResumeLayout(false);
			((ISupportInitialize)sourceHeader).EndInit();
			((ISupportInitialize)sourceRow).EndInit();
			ResumeLayout(false);
		}
	}
}
