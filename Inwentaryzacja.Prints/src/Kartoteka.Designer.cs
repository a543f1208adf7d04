using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Dorvetec.ServiceProvider;
using Dorvetec.Print;
using Inwentaryzacja.DB;
using Inwentaryzacja.Localization;

namespace Inwentaryzacja.Prints
{
	/// <summary>
	/// Description of Kartoteka.
	/// </summary>
	public partial class Kartoteka
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		protected System.ComponentModel.IContainer components = null;
		protected TextField fldStopka;
		protected TextField fldStrona;
		protected TextField fldTytul;
		protected TextField fldLokalizacjaH;
		protected TextField fldWartoscH;
		protected TextField fldIloscH;
		protected TextField fldNazwaH;
		protected TextField fldKodH;
		protected TextField textField7;
		protected TextField textField11;
		protected TextField textField8;
		protected TextField textField10;
		protected TextField textField9;
		protected TextField fldPrzeniesienieH;
		protected TextField fldWartoscStrona;
		protected TextField fldStronaH;
		protected TextField fldIloscStrona;
		protected TextField fldRazemH;
		protected TextField fldWartoscRazem;
		protected TextField fldIloscRazem;
		protected TextField fldWartoscPrzeniesienie;
		protected TextField fldIloscPrzeniesienie;
		protected TextField fldKoniec;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		protected void InitializeComponent()
		{
				this.fldStrona = new Dorvetec.Print.TextField();
				this.fldTytul = new Dorvetec.Print.TextField();
				this.fldKodH = new Dorvetec.Print.TextField();
				this.fldNazwaH = new Dorvetec.Print.TextField();
				this.fldIloscH = new Dorvetec.Print.TextField();
				this.fldWartoscH = new Dorvetec.Print.TextField();
				this.fldLokalizacjaH = new Dorvetec.Print.TextField();
				this.textField7 = new Dorvetec.Print.TextField();
				this.textField8 = new Dorvetec.Print.TextField();
				this.textField9 = new Dorvetec.Print.TextField();
				this.textField10 = new Dorvetec.Print.TextField();
				this.textField11 = new Dorvetec.Print.TextField();
				this.fldStronaH = new Dorvetec.Print.TextField();
				this.fldWartoscStrona = new Dorvetec.Print.TextField();
				this.fldIloscStrona = new Dorvetec.Print.TextField();
				this.fldPrzeniesienieH = new Dorvetec.Print.TextField();
				this.fldRazemH = new Dorvetec.Print.TextField();
				this.fldWartoscPrzeniesienie = new Dorvetec.Print.TextField();
				this.fldIloscPrzeniesienie = new Dorvetec.Print.TextField();
				this.fldWartoscRazem = new Dorvetec.Print.TextField();
				this.fldIloscRazem = new Dorvetec.Print.TextField();
				this.fldKoniec = new Dorvetec.Print.TextField();
				this.fldStopka = new Dorvetec.Print.TextField();
				this.printHeader.SuspendLayout();
				this.tableHeader.SuspendLayout();
				this.dataRow.SuspendLayout();
				this.tableFooter.SuspendLayout();
				this.printFooter.SuspendLayout();
				this.pageFooter.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.sourceHeader)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.sourceRow)).BeginInit();
				this.SuspendLayout();
				// 
				// printHeader
				// 
				this.printHeader.Controls.Add(this.fldTytul);
				this.printHeader.Size = new System.Drawing.Size(743, 50);
				this.printHeader.SectionBound += new SectionBoundEvent(this.printHeader_SectionBound);
				// 
				// pageHeader
				// 
				this.pageHeader.Size = new System.Drawing.Size(743, 50);
				// 
				// tableHeader
				// 
				this.tableHeader.AutoShrink = true;
				this.tableHeader.Controls.Add(this.fldLokalizacjaH);
				this.tableHeader.Controls.Add(this.fldWartoscH);
				this.tableHeader.Controls.Add(this.fldIloscH);
				this.tableHeader.Controls.Add(this.fldNazwaH);
				this.tableHeader.Controls.Add(this.fldKodH);
				this.tableHeader.Size = new System.Drawing.Size(743, 50);
				this.tableHeader.SectionBound += new SectionBoundEvent(this.tableHeader_SectionBound);
				// 
				// dataRow
				// 
				this.dataRow.Controls.Add(this.textField7);
				this.dataRow.Controls.Add(this.textField11);
				this.dataRow.Controls.Add(this.textField8);
				this.dataRow.Controls.Add(this.textField10);
				this.dataRow.Controls.Add(this.textField9);
				this.dataRow.Size = new System.Drawing.Size(743, 38);
				this.dataRow.SectionBound += new SectionBoundEvent(this.dataRow_SectionBound);
				// 
				// tableFooter
				// 
				this.tableFooter.Controls.Add(this.fldWartoscRazem);
				this.tableFooter.Controls.Add(this.fldIloscRazem);
				this.tableFooter.Controls.Add(this.fldWartoscPrzeniesienie);
				this.tableFooter.Controls.Add(this.fldIloscPrzeniesienie);
				this.tableFooter.Controls.Add(this.fldRazemH);
				this.tableFooter.Controls.Add(this.fldPrzeniesienieH);
				this.tableFooter.Controls.Add(this.fldWartoscStrona);
				this.tableFooter.Controls.Add(this.fldStronaH);
				this.tableFooter.Controls.Add(this.fldIloscStrona);
				this.tableFooter.Location = new System.Drawing.Point(0, 188);
				this.tableFooter.Size = new System.Drawing.Size(743, 62);
				this.tableFooter.SectionBound += new SectionBoundEvent(this.tableFooter_SectionBound);
				// 
				// printFooter
				// 
				this.printFooter.Controls.Add(this.fldKoniec);
				this.printFooter.Size = new System.Drawing.Size(743, 50);
				// 
				// pageFooter
				// 
				this.pageFooter.AutoShrink = true;
				this.pageFooter.Controls.Add(this.fldStopka);
				this.pageFooter.Controls.Add(this.fldStrona);
				this.pageFooter.Size = new System.Drawing.Size(743, 50);
				this.pageFooter.SectionBound += new SectionBoundEvent(this.pageFooter_SectionBound);
				// sourceRow
				// 
				this.sourceRow.DataSource = typeof(Inwentaryzacja.DB.SrodekTrwaly);
				// 
				// fldStrona
				// 
				this.fldStrona.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
				this.fldStrona.BackColor = System.Drawing.Color.Transparent;
				this.fldStrona.BorderBottomColor = System.Drawing.Color.Black;
				this.fldStrona.BorderLeftColor = System.Drawing.Color.Black;
				this.fldStrona.BorderRightColor = System.Drawing.Color.Black;
				this.fldStrona.BorderTopColor = System.Drawing.Color.Black;
				this.fldStrona.Content = null;
				this.fldStrona.Format = null;
				this.fldStrona.Location = new System.Drawing.Point(554, 0);
				this.fldStrona.Margin = new System.Windows.Forms.Padding(0);
				this.fldStrona.ShrinkWhenHidden = false;
				this.fldStrona.Size = new System.Drawing.Size(154, 25);
				this.fldStrona.TabIndex = 0;
				this.fldStrona.GetValue += new GetValueEvent(this.fldStrona_GetValue);
				this.fldStrona.PrintDone += new PrintDoneEvent(this.fldStrona_PrintDone);
				// 
				// fldTytul
				// 
				this.fldTytul.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
				this.fldTytul.Attach = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
				this.fldTytul.BackColor = System.Drawing.Color.Transparent;
				this.fldTytul.BorderBottomColor = System.Drawing.Color.Black;
				this.fldTytul.BorderLeftColor = System.Drawing.Color.Black;
				this.fldTytul.BorderRightColor = System.Drawing.Color.Black;
				this.fldTytul.BorderTopColor = System.Drawing.Color.Black;
				this.fldTytul.Content = "";
				this.fldTytul.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
				this.fldTytul.Format = null;
				this.fldTytul.Location = new System.Drawing.Point(29, 0);
				this.fldTytul.Margin = new System.Windows.Forms.Padding(0);
				this.fldTytul.ShrinkWhenHidden = false;
				this.fldTytul.Size = new System.Drawing.Size(679, 50);
				this.fldTytul.TabIndex = 0;
				// 
				// fldKodH
				// 
				this.fldKodH.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
				this.fldKodH.Attach = System.Windows.Forms.AnchorStyles.None;
				this.fldKodH.BackColor = System.Drawing.Color.LightGray;
				this.fldKodH.BorderBottomColor = System.Drawing.Color.Black;
				this.fldKodH.BorderBottomWidth = 1;
				this.fldKodH.BorderLeftColor = System.Drawing.Color.Black;
				this.fldKodH.BorderLeftWidth = 1;
				this.fldKodH.BorderRightColor = System.Drawing.Color.Black;
				this.fldKodH.BorderRightWidth = 1;
				this.fldKodH.BorderTopColor = System.Drawing.Color.Black;
				this.fldKodH.BorderTopWidth = 1;
				this.fldKodH.Content = "";
				this.fldKodH.ForeColor = System.Drawing.Color.Black;
				this.fldKodH.Format = null;
				this.fldKodH.Location = new System.Drawing.Point(29, 0);
				this.fldKodH.Margin = new System.Windows.Forms.Padding(0);
				this.fldKodH.ShrinkWhenHidden = false;
				this.fldKodH.Size = new System.Drawing.Size(108, 20);
				this.fldKodH.TabIndex = 4;
				// 
				// fldNazwaH
				// 
				this.fldNazwaH.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
				this.fldNazwaH.Attach = System.Windows.Forms.AnchorStyles.None;
				this.fldNazwaH.BackColor = System.Drawing.Color.LightGray;
				this.fldNazwaH.BorderBottomColor = System.Drawing.Color.Black;
				this.fldNazwaH.BorderBottomWidth = 1;
				this.fldNazwaH.BorderLeftColor = System.Drawing.Color.Black;
				this.fldNazwaH.BorderRightColor = System.Drawing.Color.Black;
				this.fldNazwaH.BorderRightWidth = 1;
				this.fldNazwaH.BorderTopColor = System.Drawing.Color.Black;
				this.fldNazwaH.BorderTopWidth = 1;
				this.fldNazwaH.Content = "";
				this.fldNazwaH.ForeColor = System.Drawing.Color.Black;
				this.fldNazwaH.Format = null;
				this.fldNazwaH.Location = new System.Drawing.Point(137, 0);
				this.fldNazwaH.Margin = new System.Windows.Forms.Padding(0);
				this.fldNazwaH.ShrinkWhenHidden = false;
				this.fldNazwaH.Size = new System.Drawing.Size(297, 20);
				this.fldNazwaH.TabIndex = 3;
				// 
				// fldIloscH
				// 
				this.fldIloscH.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
				this.fldIloscH.Attach = System.Windows.Forms.AnchorStyles.None;
				this.fldIloscH.BackColor = System.Drawing.Color.LightGray;
				this.fldIloscH.BorderBottomColor = System.Drawing.Color.Black;
				this.fldIloscH.BorderBottomWidth = 1;
				this.fldIloscH.BorderLeftColor = System.Drawing.Color.Black;
				this.fldIloscH.BorderRightColor = System.Drawing.Color.Black;
				this.fldIloscH.BorderRightWidth = 1;
				this.fldIloscH.BorderTopColor = System.Drawing.Color.Black;
				this.fldIloscH.BorderTopWidth = 1;
				this.fldIloscH.Content = "";
				this.fldIloscH.ForeColor = System.Drawing.Color.Black;
				this.fldIloscH.Format = null;
				this.fldIloscH.Location = new System.Drawing.Point(434, 0);
				this.fldIloscH.Margin = new System.Windows.Forms.Padding(0);
				this.fldIloscH.ShrinkWhenHidden = false;
				this.fldIloscH.Size = new System.Drawing.Size(51, 20);
				this.fldIloscH.TabIndex = 2;
				// 
				// fldWartoscH
				// 
				this.fldWartoscH.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
				this.fldWartoscH.Attach = System.Windows.Forms.AnchorStyles.None;
				this.fldWartoscH.BackColor = System.Drawing.Color.LightGray;
				this.fldWartoscH.BorderBottomColor = System.Drawing.Color.Black;
				this.fldWartoscH.BorderBottomWidth = 1;
				this.fldWartoscH.BorderLeftColor = System.Drawing.Color.Black;
				this.fldWartoscH.BorderRightColor = System.Drawing.Color.Black;
				this.fldWartoscH.BorderRightWidth = 1;
				this.fldWartoscH.BorderTopColor = System.Drawing.Color.Black;
				this.fldWartoscH.BorderTopWidth = 1;
				this.fldWartoscH.Content = "";
				this.fldWartoscH.ForeColor = System.Drawing.Color.Black;
				this.fldWartoscH.Format = null;
				this.fldWartoscH.Location = new System.Drawing.Point(485, 0);
				this.fldWartoscH.Margin = new System.Windows.Forms.Padding(0);
				this.fldWartoscH.ShrinkWhenHidden = false;
				this.fldWartoscH.Size = new System.Drawing.Size(69, 20);
				this.fldWartoscH.TabIndex = 1;
				// 
				// fldLokalizacjaH
				// 
				this.fldLokalizacjaH.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
				this.fldLokalizacjaH.Attach = System.Windows.Forms.AnchorStyles.None;
				this.fldLokalizacjaH.BackColor = System.Drawing.Color.LightGray;
				this.fldLokalizacjaH.BorderBottomColor = System.Drawing.Color.Black;
				this.fldLokalizacjaH.BorderBottomWidth = 1;
				this.fldLokalizacjaH.BorderLeftColor = System.Drawing.Color.Black;
				this.fldLokalizacjaH.BorderRightColor = System.Drawing.Color.Black;
				this.fldLokalizacjaH.BorderRightWidth = 1;
				this.fldLokalizacjaH.BorderTopColor = System.Drawing.Color.Black;
				this.fldLokalizacjaH.BorderTopWidth = 1;
				this.fldLokalizacjaH.Content = "";
				this.fldLokalizacjaH.ForeColor = System.Drawing.Color.Black;
				this.fldLokalizacjaH.Format = null;
				this.fldLokalizacjaH.Location = new System.Drawing.Point(554, 0);
				this.fldLokalizacjaH.Margin = new System.Windows.Forms.Padding(0);
				this.fldLokalizacjaH.ShrinkWhenHidden = false;
				this.fldLokalizacjaH.Size = new System.Drawing.Size(154, 20);
				this.fldLokalizacjaH.TabIndex = 0;
				// 
				// textField7
				// 
				this.textField7.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
				this.textField7.Attach = System.Windows.Forms.AnchorStyles.Bottom;
				this.textField7.BackColor = System.Drawing.Color.Transparent;
				this.textField7.BorderBottomColor = System.Drawing.Color.Black;
				this.textField7.BorderBottomWidth = 1;
				this.textField7.BorderLeftColor = System.Drawing.Color.Black;
				this.textField7.BorderRightColor = System.Drawing.Color.Black;
				this.textField7.BorderRightWidth = 1;
				this.textField7.BorderTopColor = System.Drawing.Color.Black;
				this.textField7.Content = "Lokalizacja";
				this.textField7.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Lokalizacja", true));
				this.textField7.Format = null;
				this.textField7.Location = new System.Drawing.Point(554, 0);
				this.textField7.Margin = new System.Windows.Forms.Padding(0);
				this.textField7.ShrinkWhenHidden = false;
				this.textField7.Size = new System.Drawing.Size(154, 20);
				this.textField7.TabIndex = 0;
				// 
				// textField8
				// 
				this.textField8.Alignment = System.Drawing.ContentAlignment.MiddleRight;
				this.textField8.Attach = System.Windows.Forms.AnchorStyles.Bottom;
				this.textField8.BackColor = System.Drawing.Color.Transparent;
				this.textField8.BorderBottomColor = System.Drawing.Color.Black;
				this.textField8.BorderBottomWidth = 1;
				this.textField8.BorderLeftColor = System.Drawing.Color.Black;
				this.textField8.BorderRightColor = System.Drawing.Color.Black;
				this.textField8.BorderRightWidth = 1;
				this.textField8.BorderTopColor = System.Drawing.Color.Black;
				this.textField8.Content = "Wartość";
				this.textField8.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "WartoscZbiorczaDoWydrukow", true));
				this.textField8.Format = null;
				this.textField8.Location = new System.Drawing.Point(485, 0);
				this.textField8.Margin = new System.Windows.Forms.Padding(0);
				this.textField8.ShrinkWhenHidden = false;
				this.textField8.Size = new System.Drawing.Size(69, 20);
				this.textField8.TabIndex = 2;
				// 
				// textField9
				// 
				this.textField9.Alignment = System.Drawing.ContentAlignment.MiddleRight;
				this.textField9.Attach = System.Windows.Forms.AnchorStyles.Bottom;
				this.textField9.BackColor = System.Drawing.Color.Transparent;
				this.textField9.BorderBottomColor = System.Drawing.Color.Black;
				this.textField9.BorderBottomWidth = 1;
				this.textField9.BorderLeftColor = System.Drawing.Color.Black;
				this.textField9.BorderRightColor = System.Drawing.Color.Black;
				this.textField9.BorderRightWidth = 1;
				this.textField9.BorderTopColor = System.Drawing.Color.Black;
				this.textField9.Content = "Ilość";
				this.textField9.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Ilosc", true));
				this.textField9.Format = null;
				this.textField9.Location = new System.Drawing.Point(434, 0);
				this.textField9.Margin = new System.Windows.Forms.Padding(0);
				this.textField9.ShrinkWhenHidden = false;
				this.textField9.Size = new System.Drawing.Size(51, 20);
				this.textField9.TabIndex = 4;
				// 
				// textField10
				// 
				this.textField10.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
				this.textField10.Attach = System.Windows.Forms.AnchorStyles.Bottom;
				this.textField10.BackColor = System.Drawing.Color.Transparent;
				this.textField10.BorderBottomColor = System.Drawing.Color.Black;
				this.textField10.BorderBottomWidth = 1;
				this.textField10.BorderLeftColor = System.Drawing.Color.Black;
				this.textField10.BorderRightColor = System.Drawing.Color.Black;
				this.textField10.BorderRightWidth = 1;
				this.textField10.BorderTopColor = System.Drawing.Color.Black;
				this.textField10.Content = "Nazwa";
				this.textField10.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Nazwa", true));
				this.textField10.Format = null;
				this.textField10.Location = new System.Drawing.Point(137, 0);
				this.textField10.Margin = new System.Windows.Forms.Padding(0);
				this.textField10.ShrinkWhenHidden = false;
				this.textField10.Size = new System.Drawing.Size(297, 20);
				this.textField10.TabIndex = 3;
				// 
				// textField11
				// 
				this.textField11.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
				this.textField11.Attach = System.Windows.Forms.AnchorStyles.Bottom;
				this.textField11.BackColor = System.Drawing.Color.Transparent;
				this.textField11.BorderBottomColor = System.Drawing.Color.Black;
				this.textField11.BorderBottomWidth = 1;
				this.textField11.BorderLeftColor = System.Drawing.Color.Black;
				this.textField11.BorderLeftWidth = 1;
				this.textField11.BorderRightColor = System.Drawing.Color.Black;
				this.textField11.BorderRightWidth = 1;
				this.textField11.BorderTopColor = System.Drawing.Color.Black;
				this.textField11.Content = "Kod";
				this.textField11.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Kod", true));
				this.textField11.Format = null;
				this.textField11.Location = new System.Drawing.Point(29, 0);
				this.textField11.Margin = new System.Windows.Forms.Padding(0);
				this.textField11.ShrinkWhenHidden = false;
				this.textField11.Size = new System.Drawing.Size(108, 20);
				this.textField11.TabIndex = 1;
				// 
				// fldStronaH
				// 
				this.fldStronaH.Alignment = System.Drawing.ContentAlignment.MiddleRight;
				this.fldStronaH.BackColor = System.Drawing.Color.LightGray;
				this.fldStronaH.BorderBottomColor = System.Drawing.Color.Black;
				this.fldStronaH.BorderBottomWidth = 1;
				this.fldStronaH.BorderLeftColor = System.Drawing.Color.Black;
				this.fldStronaH.BorderLeftWidth = 1;
				this.fldStronaH.BorderRightColor = System.Drawing.Color.Black;
				this.fldStronaH.BorderRightWidth = 1;
				this.fldStronaH.BorderTopColor = System.Drawing.Color.Black;
				this.fldStronaH.Content = "";
				this.fldStronaH.Format = null;
				this.fldStronaH.Location = new System.Drawing.Point(137, 0);
				this.fldStronaH.Margin = new System.Windows.Forms.Padding(0);
				this.fldStronaH.ShrinkWhenHidden = false;
				this.fldStronaH.Size = new System.Drawing.Size(297, 20);
				this.fldStronaH.TabIndex = 7;
				// 
				// fldWartoscStrona
				// 
				this.fldWartoscStrona.Alignment = System.Drawing.ContentAlignment.MiddleRight;
				this.fldWartoscStrona.BackColor = System.Drawing.Color.Transparent;
				this.fldWartoscStrona.BorderBottomColor = System.Drawing.Color.Black;
				this.fldWartoscStrona.BorderBottomWidth = 1;
				this.fldWartoscStrona.BorderLeftColor = System.Drawing.Color.Black;
				this.fldWartoscStrona.BorderRightColor = System.Drawing.Color.Black;
				this.fldWartoscStrona.BorderRightWidth = 1;
				this.fldWartoscStrona.BorderTopColor = System.Drawing.Color.Black;
				this.fldWartoscStrona.Content = "Wartość";
				this.fldWartoscStrona.Format = null;
				this.fldWartoscStrona.Location = new System.Drawing.Point(485, 0);
				this.fldWartoscStrona.Margin = new System.Windows.Forms.Padding(0);
				this.fldWartoscStrona.ShrinkWhenHidden = false;
				this.fldWartoscStrona.Size = new System.Drawing.Size(69, 20);
				this.fldWartoscStrona.TabIndex = 6;
				this.fldWartoscStrona.GetValue += new GetValueEvent(this.fldWartoscStrona_GetValue);
				// 
				// fldIloscStrona
				// 
				this.fldIloscStrona.Alignment = System.Drawing.ContentAlignment.MiddleRight;
				this.fldIloscStrona.BackColor = System.Drawing.Color.Transparent;
				this.fldIloscStrona.BorderBottomColor = System.Drawing.Color.Black;
				this.fldIloscStrona.BorderBottomWidth = 1;
				this.fldIloscStrona.BorderLeftColor = System.Drawing.Color.Black;
				this.fldIloscStrona.BorderRightColor = System.Drawing.Color.Black;
				this.fldIloscStrona.BorderRightWidth = 1;
				this.fldIloscStrona.BorderTopColor = System.Drawing.Color.Black;
				this.fldIloscStrona.Content = "Ilość";
				this.fldIloscStrona.Format = null;
				this.fldIloscStrona.Location = new System.Drawing.Point(434, 0);
				this.fldIloscStrona.Margin = new System.Windows.Forms.Padding(0);
				this.fldIloscStrona.ShrinkWhenHidden = false;
				this.fldIloscStrona.Size = new System.Drawing.Size(51, 20);
				this.fldIloscStrona.TabIndex = 8;
				this.fldIloscStrona.GetValue += new GetValueEvent(this.fldIloscStrona_GetValue);
				// 
				// fldPrzeniesienieH
				// 
				this.fldPrzeniesienieH.Alignment = System.Drawing.ContentAlignment.MiddleRight;
				this.fldPrzeniesienieH.BackColor = System.Drawing.Color.LightGray;
				this.fldPrzeniesienieH.BorderBottomColor = System.Drawing.Color.Black;
				this.fldPrzeniesienieH.BorderBottomWidth = 1;
				this.fldPrzeniesienieH.BorderLeftColor = System.Drawing.Color.Black;
				this.fldPrzeniesienieH.BorderLeftWidth = 1;
				this.fldPrzeniesienieH.BorderRightColor = System.Drawing.Color.Black;
				this.fldPrzeniesienieH.BorderRightWidth = 1;
				this.fldPrzeniesienieH.BorderTopColor = System.Drawing.Color.Black;
				this.fldPrzeniesienieH.Content = "";
				this.fldPrzeniesienieH.Format = null;
				this.fldPrzeniesienieH.Location = new System.Drawing.Point(137, 20);
				this.fldPrzeniesienieH.Margin = new System.Windows.Forms.Padding(0);
				this.fldPrzeniesienieH.ShrinkWhenHidden = false;
				this.fldPrzeniesienieH.Size = new System.Drawing.Size(297, 20);
				this.fldPrzeniesienieH.TabIndex = 5;
				// 
				// fldRazemH
				// 
				this.fldRazemH.Alignment = System.Drawing.ContentAlignment.MiddleRight;
				this.fldRazemH.BackColor = System.Drawing.Color.LightGray;
				this.fldRazemH.BorderBottomColor = System.Drawing.Color.Black;
				this.fldRazemH.BorderBottomWidth = 1;
				this.fldRazemH.BorderLeftColor = System.Drawing.Color.Black;
				this.fldRazemH.BorderLeftWidth = 1;
				this.fldRazemH.BorderRightColor = System.Drawing.Color.Black;
				this.fldRazemH.BorderRightWidth = 1;
				this.fldRazemH.BorderTopColor = System.Drawing.Color.Black;
				this.fldRazemH.Content = "";
				this.fldRazemH.Format = null;
				this.fldRazemH.Location = new System.Drawing.Point(137, 40);
				this.fldRazemH.Margin = new System.Windows.Forms.Padding(0);
				this.fldRazemH.ShrinkWhenHidden = false;
				this.fldRazemH.Size = new System.Drawing.Size(297, 20);
				this.fldRazemH.TabIndex = 4;
				// 
				// fldWartoscPrzeniesienie
				// 
				this.fldWartoscPrzeniesienie.Alignment = System.Drawing.ContentAlignment.MiddleRight;
				this.fldWartoscPrzeniesienie.BackColor = System.Drawing.Color.Transparent;
				this.fldWartoscPrzeniesienie.BorderBottomColor = System.Drawing.Color.Black;
				this.fldWartoscPrzeniesienie.BorderBottomWidth = 1;
				this.fldWartoscPrzeniesienie.BorderLeftColor = System.Drawing.Color.Black;
				this.fldWartoscPrzeniesienie.BorderRightColor = System.Drawing.Color.Black;
				this.fldWartoscPrzeniesienie.BorderRightWidth = 1;
				this.fldWartoscPrzeniesienie.BorderTopColor = System.Drawing.Color.Black;
				this.fldWartoscPrzeniesienie.Content = "Wartość";
				this.fldWartoscPrzeniesienie.Format = null;
				this.fldWartoscPrzeniesienie.Location = new System.Drawing.Point(485, 20);
				this.fldWartoscPrzeniesienie.Margin = new System.Windows.Forms.Padding(0);
				this.fldWartoscPrzeniesienie.ShrinkWhenHidden = false;
				this.fldWartoscPrzeniesienie.Size = new System.Drawing.Size(69, 20);
				this.fldWartoscPrzeniesienie.TabIndex = 2;
				this.fldWartoscPrzeniesienie.GetValue += new GetValueEvent(this.fldWartoscPrzeniesienie_GetValue);
				// 
				// fldIloscPrzeniesienie
				// 
				this.fldIloscPrzeniesienie.Alignment = System.Drawing.ContentAlignment.MiddleRight;
				this.fldIloscPrzeniesienie.BackColor = System.Drawing.Color.Transparent;
				this.fldIloscPrzeniesienie.BorderBottomColor = System.Drawing.Color.Black;
				this.fldIloscPrzeniesienie.BorderBottomWidth = 1;
				this.fldIloscPrzeniesienie.BorderLeftColor = System.Drawing.Color.Black;
				this.fldIloscPrzeniesienie.BorderRightColor = System.Drawing.Color.Black;
				this.fldIloscPrzeniesienie.BorderRightWidth = 1;
				this.fldIloscPrzeniesienie.BorderTopColor = System.Drawing.Color.Black;
				this.fldIloscPrzeniesienie.Content = "Ilość";
				this.fldIloscPrzeniesienie.Format = null;
				this.fldIloscPrzeniesienie.Location = new System.Drawing.Point(434, 20);
				this.fldIloscPrzeniesienie.Margin = new System.Windows.Forms.Padding(0);
				this.fldIloscPrzeniesienie.ShrinkWhenHidden = false;
				this.fldIloscPrzeniesienie.Size = new System.Drawing.Size(51, 20);
				this.fldIloscPrzeniesienie.TabIndex = 3;
				this.fldIloscPrzeniesienie.GetValue += new GetValueEvent(this.fldIloscPrzeniesienie_GetValue);
				// 
				// fldWartoscRazem
				// 
				this.fldWartoscRazem.Alignment = System.Drawing.ContentAlignment.MiddleRight;
				this.fldWartoscRazem.BackColor = System.Drawing.Color.Transparent;
				this.fldWartoscRazem.BorderBottomColor = System.Drawing.Color.Black;
				this.fldWartoscRazem.BorderBottomWidth = 1;
				this.fldWartoscRazem.BorderLeftColor = System.Drawing.Color.Black;
				this.fldWartoscRazem.BorderRightColor = System.Drawing.Color.Black;
				this.fldWartoscRazem.BorderRightWidth = 1;
				this.fldWartoscRazem.BorderTopColor = System.Drawing.Color.Black;
				this.fldWartoscRazem.Content = "Wartość";
				this.fldWartoscRazem.Format = null;
				this.fldWartoscRazem.Location = new System.Drawing.Point(485, 40);
				this.fldWartoscRazem.Margin = new System.Windows.Forms.Padding(0);
				this.fldWartoscRazem.ShrinkWhenHidden = false;
				this.fldWartoscRazem.Size = new System.Drawing.Size(69, 20);
				this.fldWartoscRazem.TabIndex = 0;
				this.fldWartoscRazem.GetValue += new GetValueEvent(this.fldWartoscRazem_GetValue);
				// 
				// fldIloscRazem
				// 
				this.fldIloscRazem.Alignment = System.Drawing.ContentAlignment.MiddleRight;
				this.fldIloscRazem.BackColor = System.Drawing.Color.Transparent;
				this.fldIloscRazem.BorderBottomColor = System.Drawing.Color.Black;
				this.fldIloscRazem.BorderBottomWidth = 1;
				this.fldIloscRazem.BorderLeftColor = System.Drawing.Color.Black;
				this.fldIloscRazem.BorderRightColor = System.Drawing.Color.Black;
				this.fldIloscRazem.BorderRightWidth = 1;
				this.fldIloscRazem.BorderTopColor = System.Drawing.Color.Black;
				this.fldIloscRazem.Content = "Ilość";
				this.fldIloscRazem.Format = null;
				this.fldIloscRazem.Location = new System.Drawing.Point(434, 40);
				this.fldIloscRazem.Margin = new System.Windows.Forms.Padding(0);
				this.fldIloscRazem.ShrinkWhenHidden = false;
				this.fldIloscRazem.Size = new System.Drawing.Size(51, 20);
				this.fldIloscRazem.TabIndex = 1;
				this.fldIloscRazem.GetValue += new GetValueEvent(this.fldIloscRazem_GetValue);
				// 
				// fldKoniec
				// 
				this.fldKoniec.Alignment = System.Drawing.ContentAlignment.TopCenter;
				this.fldKoniec.BackColor = System.Drawing.Color.Transparent;
				this.fldKoniec.BorderBottomColor = System.Drawing.Color.Black;
				this.fldKoniec.BorderLeftColor = System.Drawing.Color.Black;
				this.fldKoniec.BorderRightColor = System.Drawing.Color.Black;
				this.fldKoniec.BorderTopColor = System.Drawing.Color.Black;
				this.fldKoniec.Content = "";
				this.fldKoniec.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
				this.fldKoniec.Format = null;
				this.fldKoniec.Location = new System.Drawing.Point(0, 0);
				this.fldKoniec.Margin = new System.Windows.Forms.Padding(0);
				this.fldKoniec.ShrinkWhenHidden = false;
				this.fldKoniec.Size = new System.Drawing.Size(708, 25);
				this.fldKoniec.TabIndex = 0;
				// 
				// fldStopka
				// 
				this.fldStopka.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
				this.fldStopka.BackColor = System.Drawing.Color.Transparent;
				this.fldStopka.BorderBottomColor = System.Drawing.Color.Black;
				this.fldStopka.BorderLeftColor = System.Drawing.Color.Black;
				this.fldStopka.BorderRightColor = System.Drawing.Color.Black;
				this.fldStopka.BorderTopColor = System.Drawing.Color.Black;
				this.fldStopka.Content = null;
				this.fldStopka.Format = null;
				this.fldStopka.Location = new System.Drawing.Point(0, 0);
				this.fldStopka.Margin = new System.Windows.Forms.Padding(0);
				this.fldStopka.ShrinkWhenHidden = false;
				this.fldStopka.Size = new System.Drawing.Size(365, 25);
				this.fldStopka.TabIndex = 0;
				// 
				// Kartoteka
				// 
				this.Attach = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.Name = "Kartoteka";
				this.Size = new System.Drawing.Size(743, 350);
				this.printHeader.ResumeLayout(false);
				this.tableHeader.ResumeLayout(false);
				this.dataRow.ResumeLayout(false);
				this.tableFooter.ResumeLayout(false);
				this.printFooter.ResumeLayout(false);
				this.pageFooter.ResumeLayout(false);
				((System.ComponentModel.ISupportInitialize)(this.sourceHeader)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.sourceRow)).EndInit();
				this.ResumeLayout(false);
		}
	}
}
