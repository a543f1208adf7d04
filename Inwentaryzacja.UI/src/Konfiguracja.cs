using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;
using Inwentaryzacja.Localization;
using Inwentaryzacja.UI.Wydruki;

namespace Inwentaryzacja.UI
{
	/// <summary>
	/// Program settings: start screen, server contact, name hints, asset numbering, prefixes and
	/// the labels of the custom fields. Values go to InwentaryzacjaParams only on save.
	/// </summary>
	public class Konfiguracja : UserControl
	{
		private IContainer components = null;
		protected Label lblTytul;
		protected HorizontalEtch horizontalEtch1;
		protected TabControl tabControl1;
		protected TabPage tpUstawienia;
		protected TabPage tpWlasne;
		protected CheckBox chkEkranStartowy;
		protected CheckBox chkWlaczCHS;
		protected CheckBox chkSuflerNazw;
		protected GroupBox grpNumeracja;
		protected CheckBox chkNumeracja;
		protected CheckBox chkSufiksRoczny;
		protected Label lblDlugosc;
		protected NumericUpDown numDlugosc;
		protected Label lblNastepny;
		protected NumericUpDown numNastepny;
		protected Label lblPrzyklad;
		protected Label lblPrzykladWartosc;
		protected Label lblPrefiksST;
		protected TextBox txtPrefiksST;
		protected Label lblPrefiksNC;
		protected TextBox txtPrefiksNC;
		protected Label lblPrefiksWNiP;
		protected TextBox txtPrefiksWNiP;
		protected Label lblInstallID;
		protected TextBox txtInstallID;
		protected TableLayoutPanel tlpWlasne;
		protected Button btnZapisz;
		protected Button btnPrzywroc;
		protected Button btnSzablony;

		private TextBox[] txtWlasne;
		private long nastepnyWczytany;

		public Konfiguracja()
		{
			InitializeComponent();

			if (DorvetecEnv.Design) return;

			lblTytul.Text = Locale.Current.Sidebar_Management_Configuration;
			tpUstawienia.Text = Locale.Current.Config_Settings;
			tpWlasne.Text = Locale.Current.Asset_Custom;
			chkEkranStartowy.Text = Locale.Current.Config_Skip;
			chkWlaczCHS.Text = Locale.Current.Config_AnonymousStats;
			chkSuflerNazw.Text = Locale.Current.Config_HintName;
			grpNumeracja.Text = Locale.Current.Config_AutoNumber;
			chkNumeracja.Text = Locale.Current.Config_AutoNumber;
			chkSufiksRoczny.Text = Locale.Current.Config_AutoNumber_ByYear;
			lblDlugosc.Text = Locale.Current.Config_AutoNumber_Length;
			lblNastepny.Text = Locale.Current.Config_AutoNumber_Next;
			lblPrzyklad.Text = Locale.Current.Config_AutoNumber_Sample;
			lblPrefiksST.Text = Locale.Current.Asset_Kind_Asset;
			lblPrefiksNC.Text = Locale.Current.Asset_Kind_LowValue;
			lblPrefiksWNiP.Text = Locale.Current.Asset_Kind_Intangible;
			lblInstallID.Text = Locale.Current.Config_InstallID;
			btnZapisz.Text = Locale.Current.Common_Save;
			btnSzablony.Visible = Modules.Current.GlobalneWydrukiRTF;

			int ile = Modules.Current.Dodatkowe16 ? 16 : 8;
			txtWlasne = new TextBox[ile];
			tlpWlasne.RowCount = ile;
			for (int i = 0; i < ile; i++)
			{
				tlpWlasne.Controls.Add(new Label { Text = (string)typeof(Locale).GetProperty("Asset_Custom_field_" + (i + 1)).GetValue(Locale.Current, null), Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleRight }, 0, i);
				txtWlasne[i] = new TextBox { Name = "txtWlasne" + (i + 1), Dock = DockStyle.Fill };
				tlpWlasne.Controls.Add(txtWlasne[i], 1, i);
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (!DesignMode) Wczytaj();
		}

		/// <summary>
		/// The numbering sequence of a new fixed asset, as the asset card uses it.
		/// </summary>
		protected virtual ISequence Sekwencja(Transaction t)
		{
			var wzor = t.Get<IPersistence>().New<SrodekTrwaly>();
			wzor.Transaction = t;
			wzor.Rodzaj = STRodzaj.ŚrodekTrwały;
			return wzor.SekwencjaWypelniona();
		}

		protected virtual void Wczytaj()
		{
			var p = InwentaryzacjaParams.Get;
			chkEkranStartowy.Checked = p.EkranStartowy;
			chkWlaczCHS.Checked = p.WlaczCHS;
			chkSuflerNazw.Checked = p.SuflerNazw;
			chkNumeracja.Checked = p.Numeracja;
			chkSufiksRoczny.Checked = p.SufiksRoczny;
			numDlugosc.Value = Math.Max(numDlugosc.Minimum, Math.Min(numDlugosc.Maximum, p.DlugoscNumeracji));
			txtPrefiksST.Text = p.PrefiksST;
			txtPrefiksNC.Text = p.PrefiksNC;
			txtPrefiksWNiP.Text = p.PrefiksWNiP;
			txtInstallID.Text = p.InstallID.ToString();
			string[] wlasne = { p.Wlasne1, p.Wlasne2, p.Wlasne3, p.Wlasne4, p.Wlasne5, p.Wlasne6, p.Wlasne7, p.Wlasne8,
				p.Wlasne9, p.Wlasne10, p.Wlasne11, p.Wlasne12, p.Wlasne13, p.Wlasne14, p.Wlasne15, p.Wlasne16 };
			for (int i = 0; i < txtWlasne.Length; i++) txtWlasne[i].Text = wlasne[i];

			using (var t = Services.BeginTransaction())
			{
				var seq = Sekwencja(t);
				nastepnyWczytany = seq.PeekNextValue();
				numNastepny.Value = Math.Max(numNastepny.Minimum, Math.Min(numNastepny.Maximum, nastepnyWczytany));
				lblPrzykladWartosc.Text = seq.PeekNextNumber();
			}
		}

		private void btnZapisz_Click(object sender, EventArgs e)
		{
			var parameters = Services.Get<IParameters<InwentaryzacjaParams>>();
			var p = parameters.Get;
			p.EkranStartowy = chkEkranStartowy.Checked;
			p.WlaczCHS = chkWlaczCHS.Checked;
			p.SuflerNazw = chkSuflerNazw.Checked;
			p.Numeracja = chkNumeracja.Checked;
			p.SufiksRoczny = chkSufiksRoczny.Checked;
			p.DlugoscNumeracji = (int)numDlugosc.Value;
			p.PrefiksST = txtPrefiksST.Text;
			p.PrefiksNC = txtPrefiksNC.Text;
			p.PrefiksWNiP = txtPrefiksWNiP.Text;
			for (int i = 0; i < txtWlasne.Length; i++)
			{
				typeof(InwentaryzacjaParams).GetProperty("Wlasne" + (i + 1)).SetValue(p, txtWlasne[i].Text, null);
			}
			parameters.Save();

			// The next number is moved only when it was changed here.
			if ((long)numNastepny.Value != nastepnyWczytany)
			{
				using (var t = Services.BeginTransaction())
				{
					Sekwencja(t).SetNextValue((long)numNastepny.Value);
					t.Commit();
				}
			}

			Wczytaj();
			Services.Get<IGUI>().MessageBox(Locale.Current.Config_Saved, MessageBoxIcon.Information);
		}

		private void btnPrzywroc_Click(object sender, EventArgs e)
		{
			Services.Get<IParameters<InwentaryzacjaParams>>().Load();
			Wczytaj();
			Services.Get<IGUI>().MessageBox(Locale.Current.Config_Restored, MessageBoxIcon.Information);
		}

		private void btnSzablony_Click(object sender, EventArgs e)
		{
			Services.Get<IGUI>().Content = ServicesHelper.Create<SzablonyWydrukowBrowser>();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblTytul = new System.Windows.Forms.Label();
			this.horizontalEtch1 = new Dorvetec.GUI.HorizontalEtch();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tpUstawienia = new System.Windows.Forms.TabPage();
			this.tpWlasne = new System.Windows.Forms.TabPage();
			this.chkEkranStartowy = new System.Windows.Forms.CheckBox();
			this.chkWlaczCHS = new System.Windows.Forms.CheckBox();
			this.chkSuflerNazw = new System.Windows.Forms.CheckBox();
			this.grpNumeracja = new System.Windows.Forms.GroupBox();
			this.chkNumeracja = new System.Windows.Forms.CheckBox();
			this.chkSufiksRoczny = new System.Windows.Forms.CheckBox();
			this.lblDlugosc = new System.Windows.Forms.Label();
			this.numDlugosc = new System.Windows.Forms.NumericUpDown();
			this.lblNastepny = new System.Windows.Forms.Label();
			this.numNastepny = new System.Windows.Forms.NumericUpDown();
			this.lblPrzyklad = new System.Windows.Forms.Label();
			this.lblPrzykladWartosc = new System.Windows.Forms.Label();
			this.lblPrefiksST = new System.Windows.Forms.Label();
			this.txtPrefiksST = new System.Windows.Forms.TextBox();
			this.lblPrefiksNC = new System.Windows.Forms.Label();
			this.txtPrefiksNC = new System.Windows.Forms.TextBox();
			this.lblPrefiksWNiP = new System.Windows.Forms.Label();
			this.txtPrefiksWNiP = new System.Windows.Forms.TextBox();
			this.lblInstallID = new System.Windows.Forms.Label();
			this.txtInstallID = new System.Windows.Forms.TextBox();
			this.tlpWlasne = new System.Windows.Forms.TableLayoutPanel();
			this.btnZapisz = new System.Windows.Forms.Button();
			this.btnPrzywroc = new System.Windows.Forms.Button();
			this.btnSzablony = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tpUstawienia.SuspendLayout();
			this.tpWlasne.SuspendLayout();
			this.grpNumeracja.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numDlugosc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numNastepny)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTytul
			// 
			this.lblTytul.AutoSize = true;
			this.lblTytul.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblTytul.Location = new System.Drawing.Point(3, 0);
			this.lblTytul.Name = "lblTytul";
			this.lblTytul.TabIndex = 0;
			this.lblTytul.Text = "[Sidebar_Management_Configuration]";
			// 
			// horizontalEtch1
			// 
			this.horizontalEtch1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.horizontalEtch1.Location = new System.Drawing.Point(3, 23);
			this.horizontalEtch1.MaximumSize = new System.Drawing.Size(60000, 2);
			this.horizontalEtch1.Name = "horizontalEtch1";
			this.horizontalEtch1.Size = new System.Drawing.Size(594, 2);
			this.horizontalEtch1.TabIndex = 1;
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tpUstawienia);
			this.tabControl1.Controls.Add(this.tpWlasne);
			this.tabControl1.Location = new System.Drawing.Point(3, 31);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(594, 372);
			this.tabControl1.TabIndex = 2;
			// 
			// tpUstawienia
			// 
			this.tpUstawienia.Controls.Add(this.chkEkranStartowy);
			this.tpUstawienia.Controls.Add(this.chkWlaczCHS);
			this.tpUstawienia.Controls.Add(this.chkSuflerNazw);
			this.tpUstawienia.Controls.Add(this.grpNumeracja);
			this.tpUstawienia.Controls.Add(this.lblInstallID);
			this.tpUstawienia.Controls.Add(this.txtInstallID);
			this.tpUstawienia.Location = new System.Drawing.Point(4, 22);
			this.tpUstawienia.Name = "tpUstawienia";
			this.tpUstawienia.Padding = new System.Windows.Forms.Padding(3);
			this.tpUstawienia.Size = new System.Drawing.Size(586, 346);
			this.tpUstawienia.TabIndex = 0;
			this.tpUstawienia.Text = "[Config_Settings]";
			this.tpUstawienia.UseVisualStyleBackColor = true;
			// 
			// chkEkranStartowy
			// 
			this.chkEkranStartowy.AutoSize = true;
			this.chkEkranStartowy.Location = new System.Drawing.Point(9, 9);
			this.chkEkranStartowy.Name = "chkEkranStartowy";
			this.chkEkranStartowy.TabIndex = 0;
			this.chkEkranStartowy.Text = "[Config_Skip]";
			// 
			// chkWlaczCHS
			// 
			this.chkWlaczCHS.AutoSize = true;
			this.chkWlaczCHS.Location = new System.Drawing.Point(9, 32);
			this.chkWlaczCHS.Name = "chkWlaczCHS";
			this.chkWlaczCHS.TabIndex = 1;
			this.chkWlaczCHS.Text = "[Config_AnonymousStats]";
			// 
			// chkSuflerNazw
			// 
			this.chkSuflerNazw.AutoSize = true;
			this.chkSuflerNazw.Location = new System.Drawing.Point(9, 55);
			this.chkSuflerNazw.Name = "chkSuflerNazw";
			this.chkSuflerNazw.TabIndex = 2;
			this.chkSuflerNazw.Text = "[Config_HintName]";
			// 
			// grpNumeracja
			// 
			this.grpNumeracja.Controls.Add(this.chkNumeracja);
			this.grpNumeracja.Controls.Add(this.chkSufiksRoczny);
			this.grpNumeracja.Controls.Add(this.lblDlugosc);
			this.grpNumeracja.Controls.Add(this.numDlugosc);
			this.grpNumeracja.Controls.Add(this.lblNastepny);
			this.grpNumeracja.Controls.Add(this.numNastepny);
			this.grpNumeracja.Controls.Add(this.lblPrzyklad);
			this.grpNumeracja.Controls.Add(this.lblPrzykladWartosc);
			this.grpNumeracja.Controls.Add(this.lblPrefiksST);
			this.grpNumeracja.Controls.Add(this.txtPrefiksST);
			this.grpNumeracja.Controls.Add(this.lblPrefiksNC);
			this.grpNumeracja.Controls.Add(this.txtPrefiksNC);
			this.grpNumeracja.Controls.Add(this.lblPrefiksWNiP);
			this.grpNumeracja.Controls.Add(this.txtPrefiksWNiP);
			this.grpNumeracja.Location = new System.Drawing.Point(9, 80);
			this.grpNumeracja.Name = "grpNumeracja";
			this.grpNumeracja.Size = new System.Drawing.Size(420, 222);
			this.grpNumeracja.TabIndex = 3;
			this.grpNumeracja.TabStop = false;
			this.grpNumeracja.Text = "[Config_AutoNumber]";
			// 
			// chkNumeracja
			// 
			this.chkNumeracja.AutoSize = true;
			this.chkNumeracja.Location = new System.Drawing.Point(10, 20);
			this.chkNumeracja.Name = "chkNumeracja";
			this.chkNumeracja.TabIndex = 0;
			this.chkNumeracja.Text = "[Config_AutoNumber]";
			// 
			// chkSufiksRoczny
			// 
			this.chkSufiksRoczny.AutoSize = true;
			this.chkSufiksRoczny.Location = new System.Drawing.Point(10, 43);
			this.chkSufiksRoczny.Name = "chkSufiksRoczny";
			this.chkSufiksRoczny.TabIndex = 1;
			this.chkSufiksRoczny.Text = "[Config_AutoNumber_ByYear]";
			// 
			// lblDlugosc
			// 
			this.lblDlugosc.Location = new System.Drawing.Point(6, 68);
			this.lblDlugosc.Name = "lblDlugosc";
			this.lblDlugosc.Size = new System.Drawing.Size(200, 20);
			this.lblDlugosc.Text = "[Config_AutoNumber_Length]";
			this.lblDlugosc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// numDlugosc
			// 
			this.numDlugosc.Location = new System.Drawing.Point(212, 68);
			this.numDlugosc.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
			this.numDlugosc.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numDlugosc.Name = "numDlugosc";
			this.numDlugosc.Size = new System.Drawing.Size(60, 20);
			this.numDlugosc.TabIndex = 2;
			this.numDlugosc.Value = new decimal(new int[] { 6, 0, 0, 0 });
			// 
			// lblNastepny
			// 
			this.lblNastepny.Location = new System.Drawing.Point(6, 94);
			this.lblNastepny.Name = "lblNastepny";
			this.lblNastepny.Size = new System.Drawing.Size(200, 20);
			this.lblNastepny.Text = "[Config_AutoNumber_Next]";
			this.lblNastepny.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// numNastepny
			// 
			this.numNastepny.Location = new System.Drawing.Point(212, 94);
			this.numNastepny.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
			this.numNastepny.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numNastepny.Name = "numNastepny";
			this.numNastepny.Size = new System.Drawing.Size(100, 20);
			this.numNastepny.TabIndex = 3;
			this.numNastepny.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// lblPrzyklad
			// 
			this.lblPrzyklad.Location = new System.Drawing.Point(6, 120);
			this.lblPrzyklad.Name = "lblPrzyklad";
			this.lblPrzyklad.Size = new System.Drawing.Size(200, 20);
			this.lblPrzyklad.Text = "[Config_AutoNumber_Sample]";
			this.lblPrzyklad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPrzykladWartosc
			// 
			this.lblPrzykladWartosc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblPrzykladWartosc.Location = new System.Drawing.Point(212, 120);
			this.lblPrzykladWartosc.Name = "lblPrzykladWartosc";
			this.lblPrzykladWartosc.Size = new System.Drawing.Size(200, 20);
			this.lblPrzykladWartosc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPrefiksST
			// 
			this.lblPrefiksST.Location = new System.Drawing.Point(6, 146);
			this.lblPrefiksST.Name = "lblPrefiksST";
			this.lblPrefiksST.Size = new System.Drawing.Size(200, 20);
			this.lblPrefiksST.Text = "[Asset_Kind_Asset]";
			this.lblPrefiksST.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtPrefiksST
			// 
			this.txtPrefiksST.Location = new System.Drawing.Point(212, 146);
			this.txtPrefiksST.Name = "txtPrefiksST";
			this.txtPrefiksST.Size = new System.Drawing.Size(100, 20);
			this.txtPrefiksST.TabIndex = 4;
			// 
			// lblPrefiksNC
			// 
			this.lblPrefiksNC.Location = new System.Drawing.Point(6, 170);
			this.lblPrefiksNC.Name = "lblPrefiksNC";
			this.lblPrefiksNC.Size = new System.Drawing.Size(200, 20);
			this.lblPrefiksNC.Text = "[Asset_Kind_LowValue]";
			this.lblPrefiksNC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtPrefiksNC
			// 
			this.txtPrefiksNC.Location = new System.Drawing.Point(212, 170);
			this.txtPrefiksNC.Name = "txtPrefiksNC";
			this.txtPrefiksNC.Size = new System.Drawing.Size(100, 20);
			this.txtPrefiksNC.TabIndex = 5;
			// 
			// lblPrefiksWNiP
			// 
			this.lblPrefiksWNiP.Location = new System.Drawing.Point(6, 194);
			this.lblPrefiksWNiP.Name = "lblPrefiksWNiP";
			this.lblPrefiksWNiP.Size = new System.Drawing.Size(200, 20);
			this.lblPrefiksWNiP.Text = "[Asset_Kind_Intangible]";
			this.lblPrefiksWNiP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtPrefiksWNiP
			// 
			this.txtPrefiksWNiP.Location = new System.Drawing.Point(212, 194);
			this.txtPrefiksWNiP.Name = "txtPrefiksWNiP";
			this.txtPrefiksWNiP.Size = new System.Drawing.Size(100, 20);
			this.txtPrefiksWNiP.TabIndex = 6;
			// 
			// lblInstallID
			// 
			this.lblInstallID.Location = new System.Drawing.Point(6, 312);
			this.lblInstallID.Name = "lblInstallID";
			this.lblInstallID.Size = new System.Drawing.Size(120, 20);
			this.lblInstallID.Text = "[Config_InstallID]";
			this.lblInstallID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtInstallID
			// 
			this.txtInstallID.Location = new System.Drawing.Point(132, 312);
			this.txtInstallID.Name = "txtInstallID";
			this.txtInstallID.ReadOnly = true;
			this.txtInstallID.Size = new System.Drawing.Size(250, 20);
			this.txtInstallID.TabIndex = 4;
			// 
			// tpWlasne
			// 
			this.tpWlasne.AutoScroll = true;
			this.tpWlasne.Controls.Add(this.tlpWlasne);
			this.tpWlasne.Location = new System.Drawing.Point(4, 22);
			this.tpWlasne.Name = "tpWlasne";
			this.tpWlasne.Padding = new System.Windows.Forms.Padding(3);
			this.tpWlasne.Size = new System.Drawing.Size(586, 346);
			this.tpWlasne.TabIndex = 1;
			this.tpWlasne.Text = "[Asset_Custom]";
			this.tpWlasne.UseVisualStyleBackColor = true;
			// 
			// tlpWlasne
			// 
			this.tlpWlasne.AutoSize = true;
			this.tlpWlasne.ColumnCount = 2;
			this.tlpWlasne.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
			this.tlpWlasne.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpWlasne.Dock = System.Windows.Forms.DockStyle.Top;
			this.tlpWlasne.Location = new System.Drawing.Point(3, 3);
			this.tlpWlasne.Name = "tlpWlasne";
			this.tlpWlasne.TabIndex = 0;
			// 
			// btnZapisz
			// 
			this.btnZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnZapisz.Location = new System.Drawing.Point(3, 409);
			this.btnZapisz.Name = "btnZapisz";
			this.btnZapisz.Size = new System.Drawing.Size(90, 23);
			this.btnZapisz.TabIndex = 3;
			this.btnZapisz.Text = "[Common_Save]";
			this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
			// 
			// btnPrzywroc
			// 
			this.btnPrzywroc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPrzywroc.Location = new System.Drawing.Point(99, 409);
			this.btnPrzywroc.Name = "btnPrzywroc";
			this.btnPrzywroc.Size = new System.Drawing.Size(90, 23);
			this.btnPrzywroc.TabIndex = 4;
			this.btnPrzywroc.Text = "Przywróć";
			this.btnPrzywroc.Click += new System.EventHandler(this.btnPrzywroc_Click);
			// 
			// btnSzablony
			// 
			this.btnSzablony.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSzablony.Location = new System.Drawing.Point(437, 409);
			this.btnSzablony.Name = "btnSzablony";
			this.btnSzablony.Size = new System.Drawing.Size(160, 23);
			this.btnSzablony.TabIndex = 5;
			this.btnSzablony.Text = "Szablony wydruków RTF";
			this.btnSzablony.Click += new System.EventHandler(this.btnSzablony_Click);
			// 
			// Konfiguracja
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblTytul);
			this.Controls.Add(this.horizontalEtch1);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnZapisz);
			this.Controls.Add(this.btnPrzywroc);
			this.Controls.Add(this.btnSzablony);
			this.Name = "Konfiguracja";
			this.Size = new System.Drawing.Size(600, 435);
			this.tabControl1.ResumeLayout(false);
			this.tpUstawienia.ResumeLayout(false);
			this.tpUstawienia.PerformLayout();
			this.tpWlasne.ResumeLayout(false);
			this.tpWlasne.PerformLayout();
			this.grpNumeracja.ResumeLayout(false);
			this.grpNumeracja.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numDlugosc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numNastepny)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
