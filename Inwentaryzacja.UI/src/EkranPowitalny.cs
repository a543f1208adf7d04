/*
 * A welcome screen control that shows the program name, an intro text and the licence status, and
 * offers five shortcut buttons into other parts of the program. The constructor builds the
 * controls, then fills in texts from Locale.Current and icons, and enables each button by the
 * current user's roles. The licence line is filled later, when Load fires, from an ILicense
 * resolved through Services. The checkbox writes the startup-screen setting back to IParameters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Inwentaryzacja.Localization;
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.UI
{
	public class EkranPowitalny : UserControl
	{
		private IContainer components;
		/// <summary>
		/// Protected, so derived controls can reach them; they are all null until
		/// InitializeComponent runs.
		/// </summary>
		protected Label lblTytul;
		protected Label lblOpis;
		protected Button btnPomoc;
		protected Button btnKartoteka;
		protected Button btnEtykiety;
		protected Button btnUstawienia;
		protected Button btnImport;
		protected Label lblLicencja;
		protected CheckBox cbNiePokazuj;

		public EkranPowitalny()
		{
			InitializeComponent();

			// Runs after InitializeComponent so these texts replace the bracketed designer
			// placeholders.
			lblTytul.Text = Locale.Current.Common_Name;
			lblOpis.Text = Locale.Current.Welcome_Info;
			btnPomoc.Image = Dorvetec.Core.Resources.Icons.pomoc;
			btnEtykiety.Image = Dorvetec.Core.Resources.Icons.print;
			btnKartoteka.Image = Dorvetec.Core.Resources.Icons.folder;
			btnUstawienia.Image = Dorvetec.Core.Resources.Icons.config;
			btnImport.Image = Dorvetec.Core.Resources.Icons.kolektor;

			btnPomoc.Text = Locale.Current.Sidebar_Informations_Help;
			btnEtykiety.Text = Locale.Current.Sidebar_Management_Label;
			btnKartoteka.Text = Locale.Current.Sidebar_Assets_List;
			btnUstawienia.Text = Locale.Current.Sidebar_Management_Configuration;
			btnImport.Text = Locale.Current.Sidebar_Inventory_Retrieve;

			// A null IUser enables every button. Otherwise each button needs its role, and these
			// role names must match the stored names exactly.
			btnPomoc.Enabled = DorvetecEnv.IUser == null || DorvetecEnv.IUser.IsInRole("Dostęp do programu");
			btnEtykiety.Enabled = DorvetecEnv.IUser == null || DorvetecEnv.IUser.IsInRole("Zmiana wzoru etykiet");
			btnKartoteka.Enabled = DorvetecEnv.IUser == null || DorvetecEnv.IUser.IsInRole("Podgląd kartoteki środków");
			btnUstawienia.Enabled = DorvetecEnv.IUser == null || DorvetecEnv.IUser.IsInRole("Zarządzanie programem");
			btnImport.Enabled = DorvetecEnv.IUser == null || DorvetecEnv.IUser.IsInRole("Przeprowadzanie inwentaryzacji");

			cbNiePokazuj.Text = Locale.Current.Welcome_Skip;
		}

		/// <summary>
		/// Wired to Load at the end of InitializeComponent, so it runs after the constructor has
		/// set the other texts.
		/// </summary>
		private void EkranPowitalny_Load(Object sender, EventArgs e)
		{
			// Skipped in the designer so the control can open there without resolving ILicense.
			// The label then keeps its bracketed placeholder.
			if (!DesignMode)
			{
				ILicense license = Services.Get<ILicense>();

				// Only timed licences show ExpireDate, and only full licences show Company and
				// NIP.
				if (license.Demo)
				{
					if (license.Timed)
						lblLicencja.Text = Locale.Current.Welcome_License_Demo_Timed.F(license.ExpireDate);
					else
						lblLicencja.Text = Locale.Current.Welcome_License_Demo;
				}
				else
				{
					if (license.Timed)
						lblLicencja.Text = Locale.Current.Welcome_License_Full_Timed.F(license.Company, license.NIP, license.ExpireDate);
					else
						lblLicencja.Text = Locale.Current.Welcome_License_Full.F(license.Company, license.NIP);
				}
			}
		}

		/// <summary>
		/// Each click handler forwards to a static InwentaryzacjaSidebar method with a null
		/// argument, so this screen keeps no navigation state of its own.
		/// </summary>
		private void btnPomoc_Click(Object sender, EventArgs e)
		{
			InwentaryzacjaSidebar.PokazPomoc(null);
		}

		private void btnKartoteka_Click(Object sender, EventArgs e)
		{
			InwentaryzacjaSidebar.PokazKartotekeSrodkow(null);
		}

		private void btnEtykiety_Click(Object sender, EventArgs e)
		{
			InwentaryzacjaSidebar.PokazEtykietySrodek(null);
		}

		private void btnUstawienia_Click(Object sender, EventArgs e)
		{
			InwentaryzacjaSidebar.PokazKonfiguracje(null);
		}

		/// <summary>
		/// The box starts unticked and is never loaded from the stored value, so nothing is saved
		/// until the user first toggles it.
		/// </summary>
		private void cbNiePokazuj_CheckedChanged(Object sender, EventArgs e)
		{
			// Inverted: a ticked box sets EkranStartowy to false. The value is written on every
			// toggle, not only when the screen closes.
			IParameters<InwentaryzacjaParams> parameters = Services.Get<IParameters<InwentaryzacjaParams>>();
			parameters.Get.EkranStartowy = !cbNiePokazuj.Checked;
			parameters.Save();
		}

		private void btnImport_Click(Object sender, EventArgs e)
		{
			InwentaryzacjaSidebar.UzupelnijKolektor(null);
		}

		/// <summary>
		/// base.Dispose also disposes the child controls added to Controls, so the labels and
		/// buttons need no separate disposal here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so it stays null unless set elsewhere.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The buttons share y=271 and a width of 127, stepping 133 px apart (127 plus a 6 px gap:
		/// 7, 140, 273, 406, 539). Bottom|Left anchoring keeps them and the checkbox at the bottom
		/// on resize, while lblOpis stretches on all four sides. TabIndex puts cbNiePokazuj (4)
		/// before btnImport (5).
		/// </summary>
		private void InitializeComponent()
		{
			lblTytul = new Label();
			lblOpis = new Label();
			btnPomoc = new Button();
			cbNiePokazuj = new CheckBox();
			btnKartoteka = new Button();
			btnEtykiety = new Button();
			btnUstawienia = new Button();
			btnImport = new Button();
			lblLicencja = new Label();
			SuspendLayout();
			// 
			// lblTytul
			// 
			lblTytul.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblTytul.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			lblTytul.Location = new Point(3, 4);
			lblTytul.Name = "lblTytul";
			lblTytul.Size = new Size(641, 34);
			lblTytul.TabIndex = 0;
			lblTytul.Text = "[Common_Name]";
			lblTytul.TextAlign = ContentAlignment.TopCenter;
			// 
			// lblOpis
			// 
			lblOpis.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lblOpis.Location = new Point(4, 38);
			lblOpis.Name = "lblOpis";
			lblOpis.Size = new Size(640, 171);
			lblOpis.TabIndex = 1;
			lblOpis.Text = "[Welcome_Info]";
			// 
			// btnPomoc
			// 
			btnPomoc.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btnPomoc.ImageAlign = ContentAlignment.TopCenter;
			btnPomoc.Location = new Point(7, 271);
			btnPomoc.Name = "btnPomoc";
			btnPomoc.Size = new Size(127, 62);
			btnPomoc.TabIndex = 0;
			btnPomoc.Text = "[Sidebar_Informations_Help]";
			btnPomoc.TextAlign = ContentAlignment.BottomCenter;
			btnPomoc.UseVisualStyleBackColor = true;
			btnPomoc.Click += new EventHandler(btnPomoc_Click);
			// 
			// cbNiePokazuj
			// 
			cbNiePokazuj.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			cbNiePokazuj.AutoSize = true;
			cbNiePokazuj.Location = new Point(7, 339);
			cbNiePokazuj.Name = "cbNiePokazuj";
			cbNiePokazuj.Size = new Size(104, 17);
			cbNiePokazuj.TabIndex = 4;
			cbNiePokazuj.Text = "[Welcome_Skip]";
			cbNiePokazuj.UseVisualStyleBackColor = true;
			cbNiePokazuj.CheckedChanged += new EventHandler(cbNiePokazuj_CheckedChanged);
			// 
			// btnKartoteka
			// 
			btnKartoteka.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btnKartoteka.ImageAlign = ContentAlignment.TopCenter;
			btnKartoteka.Location = new Point(140, 271);
			btnKartoteka.Name = "btnKartoteka";
			btnKartoteka.Size = new Size(127, 62);
			btnKartoteka.TabIndex = 1;
			btnKartoteka.Text = "[Sidebar_Assets_List]";
			btnKartoteka.TextAlign = ContentAlignment.BottomCenter;
			btnKartoteka.UseVisualStyleBackColor = true;
			btnKartoteka.Click += new EventHandler(btnKartoteka_Click);
			// 
			// btnEtykiety
			// 
			btnEtykiety.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btnEtykiety.ImageAlign = ContentAlignment.TopCenter;
			btnEtykiety.Location = new Point(273, 271);
			btnEtykiety.Name = "btnEtykiety";
			btnEtykiety.Size = new Size(127, 62);
			btnEtykiety.TabIndex = 2;
			btnEtykiety.Text = "[Sidebar_Management_Label]";
			btnEtykiety.TextAlign = ContentAlignment.BottomCenter;
			btnEtykiety.UseVisualStyleBackColor = true;
			btnEtykiety.Click += new EventHandler(btnEtykiety_Click);
			// 
			// btnUstawienia
			// 
			btnUstawienia.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btnUstawienia.ImageAlign = ContentAlignment.TopCenter;
			btnUstawienia.Location = new Point(406, 271);
			btnUstawienia.Name = "btnUstawienia";
			btnUstawienia.Size = new Size(127, 62);
			btnUstawienia.TabIndex = 3;
			btnUstawienia.Text = "[Sidebar_Management_Configuration]";
			btnUstawienia.TextAlign = ContentAlignment.BottomCenter;
			btnUstawienia.UseVisualStyleBackColor = true;
			btnUstawienia.Click += new EventHandler(btnUstawienia_Click);
			// 
			// btnImport
			// 
			btnImport.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btnImport.ImageAlign = ContentAlignment.TopCenter;
			btnImport.Location = new Point(539, 271);
			btnImport.Name = "btnImport";
			btnImport.Size = new Size(127, 62);
			btnImport.TabIndex = 5;
			btnImport.Text = "[Sidebar_Inventory_Retrieve]";
			btnImport.TextAlign = ContentAlignment.BottomCenter;
			btnImport.UseVisualStyleBackColor = true;
			btnImport.Click += new EventHandler(btnImport_Click);
			// 
			// lblLicencja
			// 
			lblLicencja.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lblLicencja.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			lblLicencja.Location = new Point(7, 245);
			lblLicencja.Name = "lblLicencja";
			lblLicencja.Size = new Size(637, 23);
			lblLicencja.TabIndex = 6;
			lblLicencja.Text = "[Welcome_License]";
			// 
			// EkranPowitalny
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(lblLicencja);
			Controls.Add(btnImport);
			Controls.Add(btnUstawienia);
			Controls.Add(btnEtykiety);
			Controls.Add(btnKartoteka);
			Controls.Add(cbNiePokazuj);
			Controls.Add(btnPomoc);
			Controls.Add(lblOpis);
			Controls.Add(lblTytul);
			Name = "EkranPowitalny";
			Size = new Size(647, 364);
			Load += new EventHandler(EkranPowitalny_Load);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
