/*
 * Lays out a printed handover protocol for one asset change. The header holds a title and the
 * asset's code, name, quantity and value. One data row shows the previous and current values side
 * by side over dotted lines, and a footer closes the page. Zmiana must be set before printing,
 * because both the data source and the title read it.
 */
namespace Inwentaryzacja.Prints {
	using System.Collections.Generic;
	using Dorvetec.ServiceProvider;
	using Inwentaryzacja.Localization;
	
	/// <summary>
	/// Wydruk protokołu przekazania środka trwałego.
	/// </summary>
	public class Przekazanie : Dorvetec.Print.Page {
		private Inwentaryzacja.DB.SrodekTrwalyZmiana zmiana;
		protected System.ComponentModel.IContainer components;
		private Dorvetec.Print.TextField fldOsobaPost;
		private Dorvetec.Print.TextField textField2;
		private Dorvetec.Print.TextField fldTytul;
		private Dorvetec.Print.TextField fldOsobaPre;
		private Dorvetec.Print.TextField fldWartoscH;
		private Dorvetec.Print.TextField fldIloscH;
		private Dorvetec.Print.TextField fldNazwaH;
		private Dorvetec.Print.TextField fldKodH;
		private Dorvetec.Print.TextField textField7;
		private Dorvetec.Print.TextField textField11;
		private Dorvetec.Print.TextField textField8;
		private Dorvetec.Print.TextField textField10;
		private Dorvetec.Print.TextField textField9;
		private Dorvetec.Print.TextField textField18;
		private Dorvetec.Print.TextField textField1;
		private Dorvetec.Print.TextField fldStopka;
		
		/// <summary>
		/// Zmiana związana z przekazaniem
		/// </summary>
		public Inwentaryzacja.DB.SrodekTrwalyZmiana Zmiana {
			get {
				return zmiana;
			}
			set {
				this.zmiana = value;
			}
		}
		
		public Przekazanie() {
			InitializeComponent();
			
			// Header captions come from the current locale, while the two user column captions
			// below are fixed Polish text.
			this.fldKodH.Content = Locale.Current.Asset_Code;
			this.fldNazwaH.Content = Locale.Current.Asset_Name;
			this.fldIloscH.Content = Locale.Current.Asset_Quantity;
			this.fldWartoscH.Content = Locale.Current.Asset_Value;
			this.fldOsobaPre.Content = "Poprzedni użytkownik";
			this.fldOsobaPost.Content = "Obecny użytkownik";
			this.fldStopka.Content = Locale.Current.Print_Footer;
			
			// Runs after InitializeComponent so the module's amount format replaces the fixed
			// "#,##0.00" set there.
			this.textField8.Format = Inwentaryzacja.DB.Modules.Current.FormatKwot;
		}
		
		public override ICollection<IRow> GetDataSource(IPersistence p, IRow parent) {
			// The one change is the only row, supplying the Poprzednio and Teraz bindings.
			return new IRow[] { this.zmiana };
		}
		
		private string fldTytul_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent) {
			// Reads zmiana.Czas, so Zmiana must already be set.
			return "Protokół przekazania z " + zmiana.Czas.ToLongDateString();
		}
		
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		protected void InitializeComponent() {
			this.fldTytul = new Dorvetec.Print.TextField();
			this.fldKodH = new Dorvetec.Print.TextField();
			this.fldNazwaH = new Dorvetec.Print.TextField();
			this.fldIloscH = new Dorvetec.Print.TextField();
			this.fldWartoscH = new Dorvetec.Print.TextField();
			this.fldOsobaPre = new Dorvetec.Print.TextField();
			this.textField7 = new Dorvetec.Print.TextField();
			this.textField8 = new Dorvetec.Print.TextField();
			this.textField9 = new Dorvetec.Print.TextField();
			this.textField10 = new Dorvetec.Print.TextField();
			this.textField11 = new Dorvetec.Print.TextField();
			this.fldOsobaPost = new Dorvetec.Print.TextField();
			this.textField2 = new Dorvetec.Print.TextField();
			this.textField18 = new Dorvetec.Print.TextField();
			this.textField1 = new Dorvetec.Print.TextField();
			this.fldStopka = new Dorvetec.Print.TextField();
			this.printHeader.SuspendLayout();
			this.dataRow.SuspendLayout();
			this.pageFooter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sourceHeader)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sourceRow)).BeginInit();
			this.SuspendLayout();
			// 
			// printHeader
			// 
			this.printHeader.AutoShrink = true;
			this.printHeader.Controls.Add(this.fldTytul);
			this.printHeader.Controls.Add(this.textField11);
			this.printHeader.Controls.Add(this.textField8);
			this.printHeader.Controls.Add(this.fldWartoscH);
			this.printHeader.Controls.Add(this.textField10);
			this.printHeader.Controls.Add(this.fldKodH);
			this.printHeader.Controls.Add(this.textField9);
			this.printHeader.Controls.Add(this.fldIloscH);
			this.printHeader.Controls.Add(this.fldNazwaH);
			this.printHeader.Size = new System.Drawing.Size(743, 129);
			// 
			// pageHeader
			// 
			this.pageHeader.Size = new System.Drawing.Size(743, 50);
			// 
			// tableHeader
			// 
			this.tableHeader.AutoShrink = true;
			this.tableHeader.Location = new System.Drawing.Point(0, 179);
			this.tableHeader.Size = new System.Drawing.Size(743, 10);
			// 
			// dataRow
			// 
			this.dataRow.Controls.Add(this.textField1);
			this.dataRow.Controls.Add(this.textField18);
			this.dataRow.Controls.Add(this.fldOsobaPost);
			this.dataRow.Controls.Add(this.fldOsobaPre);
			this.dataRow.Controls.Add(this.textField2);
			this.dataRow.Controls.Add(this.textField7);
			this.dataRow.Location = new System.Drawing.Point(0, 189);
			this.dataRow.Size = new System.Drawing.Size(743, 155);
			// 
			// tableFooter
			// 
			this.tableFooter.Location = new System.Drawing.Point(0, 344);
			this.tableFooter.Size = new System.Drawing.Size(743, 62);
			// 
			// printFooter
			// 
			this.printFooter.Location = new System.Drawing.Point(0, 406);
			this.printFooter.Size = new System.Drawing.Size(743, 50);
			// 
			// pageFooter
			// 
			this.pageFooter.AutoShrink = true;
			this.pageFooter.Controls.Add(this.fldStopka);
			this.pageFooter.Location = new System.Drawing.Point(0, 456);
			this.pageFooter.Size = new System.Drawing.Size(743, 50);
			// 
			// sourceHeader
			// 
			this.sourceHeader.DataSource = typeof(Inwentaryzacja.DB.SrodekTrwaly);
			this.sourceHeader.RowType = typeof(Inwentaryzacja.DB.SrodekTrwaly);
			// 
			// sourceRow
			// 
			this.sourceRow.DataSource = typeof(Inwentaryzacja.DB.SrodekTrwalyZmiana);
			this.sourceRow.RowType = typeof(Inwentaryzacja.DB.SrodekTrwalyZmiana);
			// 
			// fldTytul
			// 
			this.fldTytul.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.fldTytul.Attach = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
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
			this.fldTytul.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.fldTytul_GetValue);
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
			this.fldKodH.Location = new System.Drawing.Point(29, 50);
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
			this.fldNazwaH.Location = new System.Drawing.Point(137, 50);
			this.fldNazwaH.Margin = new System.Windows.Forms.Padding(0);
			this.fldNazwaH.ShrinkWhenHidden = false;
			this.fldNazwaH.Size = new System.Drawing.Size(324, 20);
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
			this.fldIloscH.Location = new System.Drawing.Point(461, 50);
			this.fldIloscH.Margin = new System.Windows.Forms.Padding(0);
			this.fldIloscH.ShrinkWhenHidden = false;
			this.fldIloscH.Size = new System.Drawing.Size(124, 20);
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
			this.fldWartoscH.Location = new System.Drawing.Point(585, 50);
			this.fldWartoscH.Margin = new System.Windows.Forms.Padding(0);
			this.fldWartoscH.ShrinkWhenHidden = false;
			this.fldWartoscH.Size = new System.Drawing.Size(123, 20);
			this.fldWartoscH.TabIndex = 1;
			// 
			// fldOsobaPre
			// 
			this.fldOsobaPre.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.fldOsobaPre.Attach = System.Windows.Forms.AnchorStyles.None;
			this.fldOsobaPre.BackColor = System.Drawing.Color.LightGray;
			this.fldOsobaPre.BorderBottomColor = System.Drawing.Color.Black;
			this.fldOsobaPre.BorderBottomWidth = 1;
			this.fldOsobaPre.BorderLeftColor = System.Drawing.Color.Black;
			this.fldOsobaPre.BorderRightColor = System.Drawing.Color.Black;
			this.fldOsobaPre.BorderRightWidth = 1;
			this.fldOsobaPre.BorderTopColor = System.Drawing.Color.Black;
			this.fldOsobaPre.Content = "";
			this.fldOsobaPre.ForeColor = System.Drawing.Color.Black;
			this.fldOsobaPre.Format = null;
			this.fldOsobaPre.Location = new System.Drawing.Point(29, 0);
			this.fldOsobaPre.Margin = new System.Windows.Forms.Padding(0);
			this.fldOsobaPre.ShrinkWhenHidden = false;
			this.fldOsobaPre.Size = new System.Drawing.Size(342, 20);
			this.fldOsobaPre.TabIndex = 0;
			// 
			// textField7
			// 
			this.textField7.Alignment = System.Drawing.ContentAlignment.BottomCenter;
			this.textField7.Attach = System.Windows.Forms.AnchorStyles.Bottom;
			this.textField7.BackColor = System.Drawing.Color.Transparent;
			this.textField7.BorderBottomColor = System.Drawing.Color.Black;
			this.textField7.BorderBottomWidth = 1;
			this.textField7.BorderLeftColor = System.Drawing.Color.Black;
			this.textField7.BorderLeftWidth = 1;
			this.textField7.BorderRightColor = System.Drawing.Color.Black;
			this.textField7.BorderRightWidth = 1;
			this.textField7.BorderTopColor = System.Drawing.Color.Black;
			this.textField7.Content = "";
			this.textField7.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Poprzednio", true));
			this.textField7.Format = null;
			this.textField7.Location = new System.Drawing.Point(29, 20);
			this.textField7.Margin = new System.Windows.Forms.Padding(0);
			this.textField7.ShrinkWhenHidden = false;
			this.textField7.Size = new System.Drawing.Size(342, 95);
			this.textField7.TabIndex = 0;
			// 
			// textField8
			// 
			this.textField8.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.textField8.Attach = System.Windows.Forms.AnchorStyles.None;
			this.textField8.BackColor = System.Drawing.Color.Transparent;
			this.textField8.BorderBottomColor = System.Drawing.Color.Black;
			this.textField8.BorderBottomWidth = 1;
			this.textField8.BorderLeftColor = System.Drawing.Color.Black;
			this.textField8.BorderRightColor = System.Drawing.Color.Black;
			this.textField8.BorderRightWidth = 1;
			this.textField8.BorderTopColor = System.Drawing.Color.Black;
			this.textField8.Content = "";
			this.textField8.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceHeader, "Wartosc", true));
			this.textField8.Format = "#,##0.00";
			this.textField8.Location = new System.Drawing.Point(585, 70);
			this.textField8.Margin = new System.Windows.Forms.Padding(0);
			this.textField8.ShrinkWhenHidden = false;
			this.textField8.Size = new System.Drawing.Size(123, 51);
			this.textField8.TabIndex = 2;
			// 
			// textField9
			// 
			this.textField9.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.textField9.Attach = System.Windows.Forms.AnchorStyles.None;
			this.textField9.BackColor = System.Drawing.Color.Transparent;
			this.textField9.BorderBottomColor = System.Drawing.Color.Black;
			this.textField9.BorderBottomWidth = 1;
			this.textField9.BorderLeftColor = System.Drawing.Color.Black;
			this.textField9.BorderRightColor = System.Drawing.Color.Black;
			this.textField9.BorderRightWidth = 1;
			this.textField9.BorderTopColor = System.Drawing.Color.Black;
			this.textField9.Content = "Ilość";
			this.textField9.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceHeader, "Ilosc", true));
			this.textField9.Format = null;
			this.textField9.Location = new System.Drawing.Point(461, 70);
			this.textField9.Margin = new System.Windows.Forms.Padding(0);
			this.textField9.ShrinkWhenHidden = false;
			this.textField9.Size = new System.Drawing.Size(124, 51);
			this.textField9.TabIndex = 4;
			// 
			// textField10
			// 
			this.textField10.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.textField10.Attach = System.Windows.Forms.AnchorStyles.None;
			this.textField10.BackColor = System.Drawing.Color.Transparent;
			this.textField10.BorderBottomColor = System.Drawing.Color.Black;
			this.textField10.BorderBottomWidth = 1;
			this.textField10.BorderLeftColor = System.Drawing.Color.Black;
			this.textField10.BorderRightColor = System.Drawing.Color.Black;
			this.textField10.BorderRightWidth = 1;
			this.textField10.BorderTopColor = System.Drawing.Color.Black;
			this.textField10.Content = "Nazwa";
			this.textField10.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceHeader, "Nazwa", true));
			this.textField10.Format = null;
			this.textField10.Location = new System.Drawing.Point(137, 70);
			this.textField10.Margin = new System.Windows.Forms.Padding(0);
			this.textField10.ShrinkWhenHidden = false;
			this.textField10.Size = new System.Drawing.Size(324, 51);
			this.textField10.TabIndex = 3;
			// 
			// textField11
			// 
			this.textField11.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.textField11.Attach = System.Windows.Forms.AnchorStyles.None;
			this.textField11.BackColor = System.Drawing.Color.Transparent;
			this.textField11.BorderBottomColor = System.Drawing.Color.Black;
			this.textField11.BorderBottomWidth = 1;
			this.textField11.BorderLeftColor = System.Drawing.Color.Black;
			this.textField11.BorderLeftWidth = 1;
			this.textField11.BorderRightColor = System.Drawing.Color.Black;
			this.textField11.BorderRightWidth = 1;
			this.textField11.BorderTopColor = System.Drawing.Color.Black;
			this.textField11.Content = "Kod";
			this.textField11.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceHeader, "Kod", true));
			this.textField11.Format = null;
			this.textField11.Location = new System.Drawing.Point(29, 70);
			this.textField11.Margin = new System.Windows.Forms.Padding(0);
			this.textField11.ShrinkWhenHidden = false;
			this.textField11.Size = new System.Drawing.Size(108, 51);
			this.textField11.TabIndex = 1;
			// 
			// fldOsobaPost
			// 
			this.fldOsobaPost.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.fldOsobaPost.Attach = System.Windows.Forms.AnchorStyles.None;
			this.fldOsobaPost.BackColor = System.Drawing.Color.LightGray;
			this.fldOsobaPost.BorderBottomColor = System.Drawing.Color.Black;
			this.fldOsobaPost.BorderBottomWidth = 1;
			this.fldOsobaPost.BorderLeftColor = System.Drawing.Color.Black;
			this.fldOsobaPost.BorderRightColor = System.Drawing.Color.Black;
			this.fldOsobaPost.BorderRightWidth = 1;
			this.fldOsobaPost.BorderTopColor = System.Drawing.Color.Black;
			this.fldOsobaPost.Content = "";
			this.fldOsobaPost.ForeColor = System.Drawing.Color.Black;
			this.fldOsobaPost.Format = null;
			this.fldOsobaPost.Location = new System.Drawing.Point(371, 0);
			this.fldOsobaPost.Margin = new System.Windows.Forms.Padding(0);
			this.fldOsobaPost.ShrinkWhenHidden = false;
			this.fldOsobaPost.Size = new System.Drawing.Size(337, 20);
			this.fldOsobaPost.TabIndex = 6;
			// 
			// textField2
			// 
			this.textField2.Alignment = System.Drawing.ContentAlignment.BottomCenter;
			this.textField2.Attach = System.Windows.Forms.AnchorStyles.Bottom;
			this.textField2.BackColor = System.Drawing.Color.Transparent;
			this.textField2.BorderBottomColor = System.Drawing.Color.Black;
			this.textField2.BorderBottomWidth = 1;
			this.textField2.BorderLeftColor = System.Drawing.Color.Black;
			this.textField2.BorderRightColor = System.Drawing.Color.Black;
			this.textField2.BorderRightWidth = 1;
			this.textField2.BorderTopColor = System.Drawing.Color.Black;
			this.textField2.Content = "";
			this.textField2.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Teraz", true));
			this.textField2.Format = null;
			this.textField2.Location = new System.Drawing.Point(371, 20);
			this.textField2.Margin = new System.Windows.Forms.Padding(0);
			this.textField2.ShrinkWhenHidden = false;
			this.textField2.Size = new System.Drawing.Size(337, 95);
			this.textField2.TabIndex = 5;
			// 
			// textField18
			// 
			this.textField18.Alignment = System.Drawing.ContentAlignment.BottomCenter;
			this.textField18.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.textField18.BackColor = System.Drawing.Color.Transparent;
			this.textField18.BorderBottomColor = System.Drawing.Color.Black;
			this.textField18.BorderLeftColor = System.Drawing.Color.Black;
			this.textField18.BorderRightColor = System.Drawing.Color.Black;
			this.textField18.BorderTopColor = System.Drawing.Color.Black;
			this.textField18.Content = "...............................................................................................................";
			this.textField18.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.textField18.Format = null;
			this.textField18.Location = new System.Drawing.Point(44, 32);
			this.textField18.Margin = new System.Windows.Forms.Padding(0);
			this.textField18.ShrinkWhenHidden = false;
			this.textField18.Size = new System.Drawing.Size(313, 69);
			this.textField18.TabIndex = 7;
			// 
			// textField1
			// 
			this.textField1.Alignment = System.Drawing.ContentAlignment.BottomCenter;
			this.textField1.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.textField1.BackColor = System.Drawing.Color.Transparent;
			this.textField1.BorderBottomColor = System.Drawing.Color.Black;
			this.textField1.BorderLeftColor = System.Drawing.Color.Black;
			this.textField1.BorderRightColor = System.Drawing.Color.Black;
			this.textField1.BorderTopColor = System.Drawing.Color.Black;
			this.textField1.Content = "...............................................................................................................";
			this.textField1.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.textField1.Format = null;
			this.textField1.Location = new System.Drawing.Point(386, 32);
			this.textField1.Margin = new System.Windows.Forms.Padding(0);
			this.textField1.ShrinkWhenHidden = false;
			this.textField1.Size = new System.Drawing.Size(313, 69);
			this.textField1.TabIndex = 7;
			// 
			// fldStopka
			// 
			this.fldStopka.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.fldStopka.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.fldStopka.BackColor = System.Drawing.Color.Transparent;
			this.fldStopka.BorderBottomColor = System.Drawing.Color.Black;
			this.fldStopka.BorderLeftColor = System.Drawing.Color.Black;
			this.fldStopka.BorderRightColor = System.Drawing.Color.Black;
			this.fldStopka.BorderTopColor = System.Drawing.Color.Black;
			this.fldStopka.Content = null;
			this.fldStopka.Format = null;
			this.fldStopka.Location = new System.Drawing.Point(29, 0);
			this.fldStopka.Margin = new System.Windows.Forms.Padding(0);
			this.fldStopka.ShrinkWhenHidden = false;
			this.fldStopka.Size = new System.Drawing.Size(679, 25);
			this.fldStopka.TabIndex = 7;
			// 
			// Przekazanie
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "Przekazanie";
			this.Size = new System.Drawing.Size(743, 506);
			this.printHeader.ResumeLayout(false);
			this.dataRow.ResumeLayout(false);
			this.pageFooter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sourceHeader)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sourceRow)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
