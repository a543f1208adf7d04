/*
 * Shows fixed assets (SrodekTrwaly) in a data grid and adds toolbar actions to change, print and
 * clone them. The constructor builds the columns and actions from the enabled modules and the
 * current user's roles. LoadData picks the base set of assets, and Filtruj narrows it using the
 * public option properties and the `akceptacje` flag. The `mark` flag, switched by btnMark, drives
 * both the row filter and the colours applied in CellPainting. Label printing marks the printed
 * assets in one transaction and then reloads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Inwentaryzacja.DB;
using Inwentaryzacja.Localization;
using Inwentaryzacja.UI.Audyt;
using Inwentaryzacja.UI.Klonowanie;
using Inwentaryzacja.UI.Wydruki;
using Dorvetec.Core.Resources;
using Dorvetec.Designer;
using Dorvetec.GUI;
using Dorvetec.Reports;
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.UI
{
    public class SrodekTrwalyBrowser : SrodekTrwalyBrowserBase
    {
        /// <summary>
        /// Optional set of locations. When the parent record is not an asset, LoadData keeps only
        /// assets whose Lokalizacja is in this set. An asset with no location passes only if the
        /// set itself contains null.
        /// </summary>
        public IEnumerable<Lokalizacja> Lokalizacje { get; set; }
        /// <summary>
        /// Filter options read by Filtruj and OnLoad when data loads, not in the constructor. They
        /// can therefore be set after construction, for example in an object initializer.
        /// </summary>
        public bool ZaleglePrzeglady { get; set; }
        public bool PokazZlikwidowane { get; set; }
        public bool PokazWypozyczone { get; set; }
        public bool UkryjZaakceptowane { get; set; }
        public bool PokazDuplikaty { get; set; }

        /// <summary>
        /// Difference mode. It is flipped on every btnMark CheckedChanged and is read by
        /// CellPainting to colour quantity mismatches.
        /// </summary>
        protected bool mark;
        /// <summary>
        /// Set by the constructor only when the user may see at least one Akceptacja. It controls
        /// the BrakujeAkceptacji column and the approval branch in Filtruj.
        /// </summary>
        protected bool akceptacje;
        #region Kod projektanta

        protected IContainer components = null;
        protected ToolStripButton btnMark;
        protected ToolStripButton btnStatus;
        /// <summary>
        /// The grid that the constructor extends at runtime with module-dependent columns. Columns
        /// are inserted by index, so the designer order in InitializeComponent matters.
        /// </summary>
        protected DoubleBufferedDataGridView dgvBrowser;
        protected ToolStripButton btnClone;
        protected DataGridViewTextBoxColumn Kod;
        protected DataGridViewTextBoxColumn Nazwa;
        protected DataGridViewTextBoxColumn NumerInwentarzowy;
        protected DataGridViewTextBoxColumn Stan;
        protected DataGridViewTextBoxColumn Rodzaj;
        protected DataGridViewTextBoxColumn Ilosc;
        protected DataGridViewTextBoxColumn IloscFaktyczna;
        protected DataGridViewTextBoxColumn Odczyt1;
        protected DataGridViewTextBoxColumn Odczyt2;
        protected DataGridViewTextBoxColumn Odczyt3;
        protected DataGridViewTextBoxColumn Odczyt4;
        protected DataGridViewTextBoxColumn Odczyt5;
        protected DataGridViewTextBoxColumn Wartosc;
        protected DataGridViewTextBoxColumn Lokalizacja;
        protected DataGridViewTextBoxColumn OstatniaModyfikacjaFmt;
        protected DataGridViewTextBoxColumn Osoba;
        protected DataGridViewTextBoxColumn TerminWypozyczenia;
        protected DataGridViewTextBoxColumn Wlasne1;
        protected DataGridViewTextBoxColumn Wlasne2;
        protected DataGridViewTextBoxColumn Wlasne3;
        protected DataGridViewTextBoxColumn Wlasne4;
        protected DataGridViewTextBoxColumn Wlasne5;
        protected DataGridViewTextBoxColumn Wlasne6;
        protected DataGridViewTextBoxColumn Wlasne7;
        protected DataGridViewTextBoxColumn Wlasne8;
        protected DataGridViewCheckBoxColumn BrakujeAkceptacji;
        protected DataGridViewTextBoxColumn colID;
        protected DataGridViewCheckBoxColumn EtykietaWydrukowana;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid binds to `source` with AutoGenerateColumns off, so only the listed columns
        /// appear. Each column pulls its value through its DataPropertyName, such as StanFmt and
        /// WartoscWyswietlana.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SrodekTrwalyBrowser));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvBrowser = new Dorvetec.GUI.DoubleBufferedDataGridView();
            this.btnMark = new System.Windows.Forms.ToolStripButton();
            this.btnStatus = new System.Windows.Forms.ToolStripButton();
            this.btnClone = new System.Windows.Forms.ToolStripButton();
            this.Kod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumerInwentarzowy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rodzaj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ilosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IloscFaktyczna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Odczyt1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Odczyt2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Odczyt3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Odczyt4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Odczyt5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Wartosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Lokalizacja = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OstatniaModyfikacjaFmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Osoba = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TerminWypozyczenia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Wlasne1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Wlasne2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Wlasne3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Wlasne4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Wlasne5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Wlasne6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Wlasne7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Wlasne8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BrakujeAkceptacji = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EtykietaWydrukowana = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.source)).BeginInit();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBrowser)).BeginInit();
            this.SuspendLayout();
            // 
            // tsActions
            // 
            this.tsActions.Size = new System.Drawing.Size(572, 39);
            // 
            // source
            // 
            this.source.DataSource = typeof(Inwentaryzacja.DB.SrodekTrwaly);
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.dgvBrowser);
            this.pnlContent.Size = new System.Drawing.Size(572, 244);
            this.pnlContent.Controls.SetChildIndex(this.dgvBrowser, 0);
            // 
            // lblStatus
            // 
            this.lblStatus.Size = new System.Drawing.Size(122, 13);
            this.lblStatus.Text = "Trwa ładowanie danych";
            // 
            // dgvBrowser
            // 
            this.dgvBrowser.AutoGenerateColumns = false;
            this.dgvBrowser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBrowser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Kod,
            this.Nazwa,
            this.NumerInwentarzowy,
            this.Stan,
            this.Rodzaj,
            this.Ilosc,
            this.IloscFaktyczna,
            this.Odczyt1,
            this.Odczyt2,
            this.Odczyt3,
            this.Odczyt4,
            this.Odczyt5,
            this.Wartosc,
            this.Lokalizacja,
            this.OstatniaModyfikacjaFmt,
            this.Osoba,
            this.TerminWypozyczenia,
            this.Wlasne1,
            this.Wlasne2,
            this.Wlasne3,
            this.Wlasne4,
            this.Wlasne5,
            this.Wlasne6,
            this.Wlasne7,
            this.Wlasne8,
            this.BrakujeAkceptacji,
            this.colID,
            this.EtykietaWydrukowana});
            this.dgvBrowser.DataSource = this.source;
            this.dgvBrowser.Location = new System.Drawing.Point(0, 0);
            this.dgvBrowser.Name = "dgvBrowser";
            this.dgvBrowser.Size = new System.Drawing.Size(569, 207);
            this.dgvBrowser.TabIndex = 5;
            this.dgvBrowser.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvBrowser_CellPainting);
            // 
            // btnMark
            // 
            this.btnMark.CheckOnClick = true;
            this.btnMark.Image = ((System.Drawing.Image)(resources.GetObject("btnMark.Image")));
            this.btnMark.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMark.Name = "btnMark";
            this.btnMark.Size = new System.Drawing.Size(144, 36);
            this.btnMark.Text = "[Assets_Differences]";
            this.btnMark.ToolTipText = "[Assets_Differences_Hint]";
            this.btnMark.CheckedChanged += new System.EventHandler(this.btnMark_CheckedChanged);
            // 
            // btnStatus
            // 
            this.btnStatus.Image = ((System.Drawing.Image)(resources.GetObject("btnStatus.Image")));
            this.btnStatus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStatus.Name = "btnStatus";
            this.btnStatus.Size = new System.Drawing.Size(152, 36);
            this.btnStatus.Text = "[Assets_ChangeState]";
            this.btnStatus.ToolTipText = "[Assets_ChangeState_Hint]";
            this.btnStatus.Click += new System.EventHandler(this.btnStatus_Click);
            // 
            // btnClone
            // 
            this.btnClone.Image = ((System.Drawing.Image)(resources.GetObject("btnClone.Image")));
            this.btnClone.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClone.Name = "btnClone";
            this.btnClone.Size = new System.Drawing.Size(116, 36);
            this.btnClone.Text = "[Assets_Clone]";
            this.btnClone.ToolTipText = "[Assets_Clone_Hint]";
            this.btnClone.Click += new System.EventHandler(this.btnClone_Click);
            // 
            // Kod
            // 
            this.Kod.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Kod.DataPropertyName = "Kod";
            this.Kod.HeaderText = "Kod kreskowy";
            this.Kod.MinimumWidth = 20;
            this.Kod.Name = "Kod";
            this.Kod.Width = 120;
            // 
            // Nazwa
            // 
            this.Nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Nazwa.DataPropertyName = "Nazwa";
            this.Nazwa.HeaderText = "Nazwa";
            this.Nazwa.MinimumWidth = 100;
            this.Nazwa.Name = "Nazwa";
            this.Nazwa.Width = 200;
            // 
            // NumerInwentarzowy
            // 
            this.NumerInwentarzowy.DataPropertyName = "NumerInwentarzowy";
            this.NumerInwentarzowy.HeaderText = "Numer inwentarzowy";
            this.NumerInwentarzowy.Name = "NumerInwentarzowy";
            this.NumerInwentarzowy.Width = 140;
            // 
            // Stan
            // 
            this.Stan.DataPropertyName = "StanFmt";
            this.Stan.HeaderText = "Stan";
            this.Stan.Name = "Stan";
            this.Stan.ReadOnly = true;
            // 
            // Rodzaj
            // 
            this.Rodzaj.DataPropertyName = "RodzajFmt";
            this.Rodzaj.HeaderText = "Rodzaj";
            this.Rodzaj.Name = "Rodzaj";
            this.Rodzaj.ReadOnly = true;
            // 
            // Ilosc
            // 
            this.Ilosc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Ilosc.DataPropertyName = "Ilosc";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Ilosc.DefaultCellStyle = dataGridViewCellStyle1;
            this.Ilosc.HeaderText = "Ilość";
            this.Ilosc.MinimumWidth = 20;
            this.Ilosc.Name = "Ilosc";
            this.Ilosc.Width = 60;
            // 
            // IloscFaktyczna
            // 
            this.IloscFaktyczna.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.IloscFaktyczna.DataPropertyName = "IloscFaktyczna";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.IloscFaktyczna.DefaultCellStyle = dataGridViewCellStyle2;
            this.IloscFaktyczna.HeaderText = "Ilość faktyczna";
            this.IloscFaktyczna.MinimumWidth = 20;
            this.IloscFaktyczna.Name = "IloscFaktyczna";
            this.IloscFaktyczna.Width = 60;
            // 
            // Odczyt1
            // 
            this.Odczyt1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Odczyt1.DataPropertyName = "Odczyt1";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Odczyt1.DefaultCellStyle = dataGridViewCellStyle3;
            this.Odczyt1.HeaderText = "Odczyt 1";
            this.Odczyt1.MinimumWidth = 20;
            this.Odczyt1.Name = "Odczyt1";
            this.Odczyt1.ReadOnly = true;
            this.Odczyt1.Width = 60;
            // 
            // Odczyt2
            // 
            this.Odczyt2.DataPropertyName = "Odczyt2";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Odczyt2.DefaultCellStyle = dataGridViewCellStyle4;
            this.Odczyt2.HeaderText = "Odczyt 2";
            this.Odczyt2.MinimumWidth = 20;
            this.Odczyt2.Name = "Odczyt2";
            this.Odczyt2.ReadOnly = true;
            this.Odczyt2.Width = 60;
            // 
            // Odczyt3
            // 
            this.Odczyt3.DataPropertyName = "Odczyt3";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Odczyt3.DefaultCellStyle = dataGridViewCellStyle5;
            this.Odczyt3.HeaderText = "Odczyt 3";
            this.Odczyt3.MinimumWidth = 20;
            this.Odczyt3.Name = "Odczyt3";
            this.Odczyt3.ReadOnly = true;
            this.Odczyt3.Width = 60;
            // 
            // Odczyt4
            // 
            this.Odczyt4.DataPropertyName = "Odczyt4";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Odczyt4.DefaultCellStyle = dataGridViewCellStyle6;
            this.Odczyt4.HeaderText = "Odczyt 4";
            this.Odczyt4.MinimumWidth = 20;
            this.Odczyt4.Name = "Odczyt4";
            this.Odczyt4.ReadOnly = true;
            this.Odczyt4.Width = 60;
            // 
            // Odczyt5
            // 
            this.Odczyt5.DataPropertyName = "Odczyt5";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Odczyt5.DefaultCellStyle = dataGridViewCellStyle7;
            this.Odczyt5.HeaderText = "Odczyt 5";
            this.Odczyt5.MinimumWidth = 20;
            this.Odczyt5.Name = "Odczyt5";
            this.Odczyt5.ReadOnly = true;
            this.Odczyt5.Width = 60;
            // 
            // Wartosc
            // 
            this.Wartosc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Wartosc.DataPropertyName = "WartoscWyswietlana";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.Wartosc.DefaultCellStyle = dataGridViewCellStyle8;
            this.Wartosc.HeaderText = "Wartość jednostkowa";
            this.Wartosc.MinimumWidth = 100;
            this.Wartosc.Name = "Wartosc";
            this.Wartosc.ReadOnly = true;
            // 
            // Lokalizacja
            // 
            this.Lokalizacja.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Lokalizacja.DataPropertyName = "Lokalizacja";
            this.Lokalizacja.HeaderText = "Lokalizacja";
            this.Lokalizacja.MinimumWidth = 100;
            this.Lokalizacja.Name = "Lokalizacja";
            // 
            // OstatniaModyfikacjaFmt
            // 
            this.OstatniaModyfikacjaFmt.DataPropertyName = "OstatniaModyfikacjaFmt";
            this.OstatniaModyfikacjaFmt.HeaderText = "Ostatnia modyfikacja";
            this.OstatniaModyfikacjaFmt.Name = "OstatniaModyfikacjaFmt";
            this.OstatniaModyfikacjaFmt.ReadOnly = true;
            // 
            // Osoba
            // 
            this.Osoba.DataPropertyName = "Osoba";
            this.Osoba.HeaderText = "Korzystający";
            this.Osoba.Name = "Osoba";
            // 
            // TerminWypozyczenia
            // 
            this.TerminWypozyczenia.DataPropertyName = "TerminWypozyczenia";
            dataGridViewCellStyle9.Format = "yyyy-MM-dd";
            this.TerminWypozyczenia.DefaultCellStyle = dataGridViewCellStyle9;
            this.TerminWypozyczenia.HeaderText = "Termin zwrotu";
            this.TerminWypozyczenia.Name = "TerminWypozyczenia";
            // 
            // Wlasne1
            // 
            this.Wlasne1.DataPropertyName = "Wlasne1";
            this.Wlasne1.HeaderText = "Wlasne1";
            this.Wlasne1.Name = "Wlasne1";
            this.Wlasne1.ReadOnly = true;
            // 
            // Wlasne2
            // 
            this.Wlasne2.DataPropertyName = "Wlasne2";
            this.Wlasne2.HeaderText = "Wlasne2";
            this.Wlasne2.Name = "Wlasne2";
            this.Wlasne2.ReadOnly = true;
            // 
            // Wlasne3
            // 
            this.Wlasne3.DataPropertyName = "Wlasne3";
            this.Wlasne3.HeaderText = "Wlasne3";
            this.Wlasne3.Name = "Wlasne3";
            this.Wlasne3.ReadOnly = true;
            // 
            // Wlasne4
            // 
            this.Wlasne4.DataPropertyName = "Wlasne4";
            this.Wlasne4.HeaderText = "Wlasne4";
            this.Wlasne4.Name = "Wlasne4";
            this.Wlasne4.ReadOnly = true;
            // 
            // Wlasne5
            // 
            this.Wlasne5.DataPropertyName = "Wlasne5";
            this.Wlasne5.HeaderText = "Wlasne5";
            this.Wlasne5.Name = "Wlasne5";
            this.Wlasne5.ReadOnly = true;
            // 
            // Wlasne6
            // 
            this.Wlasne6.DataPropertyName = "Wlasne6";
            this.Wlasne6.HeaderText = "Wlasne6";
            this.Wlasne6.Name = "Wlasne6";
            this.Wlasne6.ReadOnly = true;
            // 
            // Wlasne7
            // 
            this.Wlasne7.DataPropertyName = "Wlasne7";
            this.Wlasne7.HeaderText = "Wlasne7";
            this.Wlasne7.Name = "Wlasne7";
            this.Wlasne7.ReadOnly = true;
            // 
            // Wlasne8
            // 
            this.Wlasne8.DataPropertyName = "Wlasne8";
            this.Wlasne8.HeaderText = "Wlasne8";
            this.Wlasne8.Name = "Wlasne8";
            this.Wlasne8.ReadOnly = true;
            // 
            // BrakujeAkceptacji
            // 
            this.BrakujeAkceptacji.DataPropertyName = "BrakujeAkceptacji";
            this.BrakujeAkceptacji.HeaderText = "Brak akceptacji";
            this.BrakujeAkceptacji.Name = "BrakujeAkceptacji";
            // 
            // colID
            // 
            this.colID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colID.DataPropertyName = "ID";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.colID.DefaultCellStyle = dataGridViewCellStyle10;
            this.colID.HeaderText = "ID";
            this.colID.MinimumWidth = 50;
            this.colID.Name = "colID";
            this.colID.ToolTipText = "Wewnętrzny identyfikator, przez który system identyfikuje środek trwały";
            this.colID.Width = 50;
            // 
            // EtykietaWydrukowana
            // 
            this.EtykietaWydrukowana.DataPropertyName = "EtykietaWydrukowana";
            this.EtykietaWydrukowana.HeaderText = "Etykieta wydrukowana";
            this.EtykietaWydrukowana.Name = "EtykietaWydrukowana";
            // 
            // SrodekTrwalyBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SrodekTrwalyBrowser";
            this.Size = new System.Drawing.Size(572, 311);
            this.Print += new Dorvetec.GUI.BrowserActionEvent(this.SrodekTrwalyBrowser_Print);
            this.Load += new System.EventHandler(this.SrodekTrwalyBrowser_Load);
            this.Controls.SetChildIndex(this.lnkLimit, 0);
            this.Controls.SetChildIndex(this.lblStatus, 0);
            this.Controls.SetChildIndex(this.pbLoading, 0);
            this.Controls.SetChildIndex(this.tsActions, 0);
            this.Controls.SetChildIndex(this.pnlContent, 0);
            ((System.ComponentModel.ISupportInitialize)(this.source)).EndInit();
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBrowser)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Kod projektanta

        public SrodekTrwalyBrowser()
        {
            InitializeComponent();

            // Stops before any service, module or locale lookup so the control can open in the
            // designer.
            if (DorvetecEnv.Design) return;

            // Read-only applies only when a user is logged in, a branch is selected and the user
            // holds that branch's read-only role. With no user, this stays false.
            ReadOnly = DorvetecEnv.IUser != null && Consts.Filia != null && DorvetecEnv.IUser.IsInRole("Dostęp do filii tylko do odczytu: " + Consts.Filia.Nazwa);
            
            btnPrint.Text = Locale.Current.Assets_Print_Labels;
            btnPrint.ToolTipText = Locale.Current.Assets_Print_Hint;
            // A null IUser enables every role-guarded button. Otherwise each button needs its
            // named role.
            btnPrint.Enabled = DorvetecEnv.IUser == null || DorvetecEnv.IUser.IsInRole("Wydruk etykiet i raportów");
            btnMark.Image = Icons.split;
            btnMark.Text = Locale.Current.Assets_Differences;
            btnMark.ToolTipText = Locale.Current.Assets_Differences_Hint;
            btnStatus.Image = Icons.todo;
            btnStatus.Text = Locale.Current.Assets_ChangeState;
            btnStatus.ToolTipText = Locale.Current.Assets_ChangeState_Hint;
            btnStatus.Enabled = DorvetecEnv.IUser == null || DorvetecEnv.IUser.IsInRole("Edycja kartoteki środków");
            btnClone.Image = Icons.clone;
            btnClone.Enabled = true;
            btnClone.Text = Locale.Current.Assets_Clone;
            btnClone.ToolTipText = Locale.Current.Assets_Clone_Hint;
            btnClone.Enabled = DorvetecEnv.IUser == null || DorvetecEnv.IUser.IsInRole("Dodawanie pozycji do kartoteki środków");

            // Sorting by KodLubKodZestawu is the default order applied by the base browser.
            btnFilter.Visible = false;

            baseSort = "KodLubKodZestawu ASC";

            Rodzaj.HeaderText = Locale.Current.Asset_Kind;
            Kod.HeaderText = Locale.Current.Asset_Code;
            NumerInwentarzowy.HeaderText = Locale.Current.Asset_Number;
            Nazwa.HeaderText = Locale.Current.Asset_Name;
            Stan.HeaderText = Locale.Current.Asset_State;
            Ilosc.HeaderText = Locale.Current.Asset_Quantity;
            IloscFaktyczna.HeaderText = Locale.Current.Asset_RealQuantity;
            Odczyt1.HeaderText = Locale.Current.Asset_Reading_1;
            Odczyt2.HeaderText = Locale.Current.Asset_Reading_2;
            Odczyt3.HeaderText = Locale.Current.Asset_Reading_3;
            Odczyt4.HeaderText = Locale.Current.Asset_Reading_4;
            Odczyt5.HeaderText = Locale.Current.Asset_Reading_5;
            Wartosc.HeaderText = Locale.Current.Asset_Value;
            Lokalizacja.HeaderText = Locale.Current.Asset_Location;
            EtykietaWydrukowana.HeaderText = Locale.Current.Asset_Label_Printed;

            // wlasne
            if (Modules.Current.Dodatkowe16)
            {
                var inwentaryzacjaParams = InwentaryzacjaParams.Get;
                // Each extra column is inserted at Count-2, which places it just before colID and
                // EtykietaWydrukowana. Count grows after each insert, so they keep their order:
                // with 28 columns, Wlasne9 goes to index 26 and Wlasne10 to index 27.
                for (int i = 9; i <= 16; i++)
                {
                    var column = new DataGridViewTextBoxColumn();
                    if (i == 9) column.HeaderText = inwentaryzacjaParams.Wlasne9;
                    if (i == 10) column.HeaderText = inwentaryzacjaParams.Wlasne10;
                    if (i == 11) column.HeaderText = inwentaryzacjaParams.Wlasne11;
                    if (i == 12) column.HeaderText = inwentaryzacjaParams.Wlasne12;
                    if (i == 13) column.HeaderText = inwentaryzacjaParams.Wlasne13;
                    if (i == 14) column.HeaderText = inwentaryzacjaParams.Wlasne14;
                    if (i == 15) column.HeaderText = inwentaryzacjaParams.Wlasne15;
                    if (i == 16) column.HeaderText = inwentaryzacjaParams.Wlasne16;

                    column.ReadOnly = true;
                    column.DataPropertyName = "Wlasne" + i;
                    column.Name = column.DataPropertyName;
                    // Name equals the bound property, for example "Wlasne12", so these columns can
                    // be found by name like the designer's Wlasne1 to Wlasne8.
                    dgvBrowser.Columns.Insert(dgvBrowser.Columns.Count - 2, column);
                }
            }
            
            if (Modules.Current.Filie)
            {
                var column = new DataGridViewTextBoxColumn();
                column.HeaderText = Locale.Current.Branch;
                column.DataPropertyName = "Filia";
                column.ReadOnly = true;

                // Inserted at index 4. If Wypozyczenia is also enabled, its column is inserted at
                // 4 later, which pushes Filia to index 5.
                dgvBrowser.Columns.Insert(4, column);
            }
            
            if (!Modules.Current.Odczyty5)
            {
                Odczyt4.Visible = false;
                Odczyt5.Visible = false;
            }
            AddAction<FiltrujSrodkiAction>();

            // Removing and re-adding moves btnPrint to the end of the toolbar's current items,
            // after the filter action. The standard actions and the mark, status and clone buttons
            // then follow it.
            tsActions.Items.Remove(btnPrint);

            tsActions.Items.Add(btnPrint);
            
            // A virtual hook, so a subclass can replace the add, edit, view and delete actions
            // with its own set.
            DodajStandardoweAkcje();
            tsActions.Items.AddRange(new ToolStripItem[] { btnMark, btnStatus, btnClone });

            AddAction<InwentaryzujSrodkiAction>();

            if (Modules.Current.DokumentPrzesuniecia)
                AddAction<WydrukPrzesunieciaAction>();
            // When the Osoby module is off, the Osoba column is hidden here. OnLoad still shows it
            // again if PokazWypozyczone is set.
            if (Modules.Current.Osoby)
                DodajAkcjeOsoby();
            else 
                Osoba.Visible = false;
            if (Modules.Current.Wypozyczenia)
            {
                var column = new DataGridViewTextBoxColumn();
                // This column binds to the same property as the designer's TerminWypozyczenia
                // column. Because it sits earlier in Columns, OpisKolumny returns this header text
                // for that property.
                column.HeaderText = "Termin wypożyczenia";
                column.DataPropertyName = "TerminWypozyczenia";
                column.ReadOnly = true;

                dgvBrowser.Columns.Insert(4, column);
            }

            if (Modules.Current.Raporty)
                AddAction<BrowserReports<SrodekTrwaly>>();

            if (Modules.Current.GlobalneWydrukiRTF)
                AddAction<SzablonyWydrukowAction>();

            AddAction<EdycjaInlineAction<SrodekTrwaly>>();

            if (Modules.Current.ZmianaLokalizacji)
            {
                if (DorvetecEnv.IUser == null || DorvetecEnv.IUser.IsInRole("Zmiana lokalizacji środków"))
                {
                    AddAction<ZmianaLokalizacjiActionGroup>();
                }
            }

            if (Modules.Current.AudytAkceptacje)
            {
                // This query is repeated in Filtruj. The actions are added only if the user holds
                // an "Akceptacja: <name>" role for at least one Akceptacja, or if no user is
                // logged in.
                using (IPersistence p = Services.Get<IPersistence>())
                {
                    var akceptacjas = p.GetAll<Akceptacja>();
                    if (DorvetecEnv.IUser != null)
                    {
                        akceptacjas = akceptacjas.Where(a => DorvetecEnv.IUser.IsInRole("Akceptacja: " + a.Nazwa)).ToArray();
                    }
                    if (akceptacjas.Any())
                    {
                        AddAction<ZaakceptujNaSrodkachAction>();
                        AddAction<PokazTylkoDoAkceptacjiAction>();
                        akceptacje = true;
                    }
                }
            }
            AddAction<PokazTylkoDuplikatyAction>();

            BrakujeAkceptacji.Visible = akceptacje;
            // The designer's return-date column stays hidden unless OnLoad switches to the loans
            // view.
            TerminWypozyczenia.Visible = false;

            // Value formatting comes from the module settings rather than from the designer style.
            Wartosc.DefaultCellStyle.Format = Modules.Current.FormatKwot;
        }

        /// <summary>
        /// A virtual hook for the actions added when the Osoby module is on.
        /// </summary>
        protected virtual void DodajAkcjeOsoby()
        {
            AddAction<WydrukPrzekazaniaAction>();
        }

        protected virtual void DodajStandardoweAkcje()
        {
            AddAction<DodajSrodekAction>();
            AddAction<EdytujSrodekAction>();
            AddAction<BrowserView<SrodekTrwaly, SrodekTrwalyForm>>();
            AddAction<UsunSrodekAction>();
        }

        /// <summary>
        /// Runs base.OnLoad first, which raises Load and so calls SrodekTrwalyBrowser_Load. The
        /// Wlasne1 to Wlasne8 headers are taken from the parameters at load time. The loans view is
        /// checked here because PokazWypozyczone may be set after the constructor has run.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!DesignMode)
            {
                var inwentaryzacjaParams = InwentaryzacjaParams.Get;

                Wlasne1.HeaderText = inwentaryzacjaParams.Wlasne1;
                Wlasne2.HeaderText = inwentaryzacjaParams.Wlasne2;
                Wlasne3.HeaderText = inwentaryzacjaParams.Wlasne3;
                Wlasne4.HeaderText = inwentaryzacjaParams.Wlasne4;
                Wlasne5.HeaderText = inwentaryzacjaParams.Wlasne5;
                Wlasne6.HeaderText = inwentaryzacjaParams.Wlasne6;
                Wlasne7.HeaderText = inwentaryzacjaParams.Wlasne7;
                Wlasne8.HeaderText = inwentaryzacjaParams.Wlasne8;

                // The loans view hides stock-taking columns (actual quantity, readings, state) and
                // shows the borrower and the return date.
                if (PokazWypozyczone)
                {
                    IloscFaktyczna.Visible = false;
                    Odczyt1.Visible = false;
                    Odczyt2.Visible = false;
                    Odczyt3.Visible = false;
                    Odczyt4.Visible = false;
                    Odczyt5.Visible = false;
                    Stan.Visible = false;
                    TerminWypozyczenia.Visible = true;
                    Osoba.Visible = true;
                }
            }
        }

        /// <summary>
        /// The source is chosen in priority order. An asset parent record gives its set members,
        /// via the "Zestaw" property. Otherwise Lokalizacje is used if set. Next comes every asset,
        /// when no branch is selected or the user has the all-branches role. Last come only the
        /// current branch's assets. The result then passes through Filtruj and fills the table.
        /// </summary>
        protected override void LoadData(RecordDataTable<SrodekTrwaly> table)
        {
            using (var p = Services.Get<IPersistence>())
            {
                IEnumerable<SrodekTrwaly> srodki;
                if (this.ParentRecord is SrodekTrwaly)
                {
                    srodki = p.GetBy<SrodekTrwaly>("Zestaw", ParentRecord);
                }
                else if(Lokalizacje != null)
                {
                    // Besides matching the location list, an asset with a location also needs
                    // CzySaUprawnienia true on that location.
                    srodki = p.GetAll<SrodekTrwaly>().Where(st => Lokalizacje.Contains(st.Lokalizacja) && (st.Lokalizacja == null || st.Lokalizacja.CzySaUprawnienia));
                }
                else if (Consts.Filia == null || (DorvetecEnv.IUser != null && DorvetecEnv.IUser.IsInRole("Kartoteka wszystkich filii")))
                {
                    srodki = p.GetAll<SrodekTrwaly>();
                }
                else
                {
                    srodki = p.GetBy<SrodekTrwaly>("Filia", Consts.Filia);
                }

                srodki = Filtruj(p, srodki);

                p.Fill(table, srodki);
            }
        }

        /// <summary>
        /// A virtual so subclasses can change filtering. The filters stack in order: overdue
        /// reviews, state, duplicate codes and approvals. The result stays a lazy sequence until
        /// p.Fill enumerates it.
        /// </summary>
        protected virtual IEnumerable<SrodekTrwaly> Filtruj(IPersistence p, IEnumerable<SrodekTrwaly> srodki)
        {
            if (ZaleglePrzeglady)
            {
                // An asset with no next review date counts as DateTime.MaxValue, so it is never
                // treated as overdue.
                srodki = srodki.Where(s => (s.NastepnyPrzeglad ?? DateTime.MaxValue) < DateTime.Now);
            }

            // These three branches exclude each other, and PokazZlikwidowane wins over
            // PokazWypozyczone. In the default branch, both liquidated and loaned assets
            // are hidden.
            if (PokazZlikwidowane)
            {
                srodki = srodki.Where(s => s.Stan == STStan.Zlikwidowany || s.Stan == STStan.Przekazany);
            }
            else if (PokazWypozyczone)
            {
                srodki = srodki.Where(s => s.Stan == STStan.Przekazany);
            }
            else
            {
                srodki = srodki.Where(s => s.Stan != STStan.Zlikwidowany && s.Stan != STStan.Przekazany);
            }

            if (PokazDuplikaty)
            {
                // Codes that occur more than once among the assets left after the earlier filters.
                // For example, codes A, A, B keep both A rows and drop B.
                var duplikaty = new Set<string>();
                foreach (var g in srodki.GroupBy(s => s.Kod).Where(g => g.Count() > 1))
                {
                    duplikaty.Add(g.Key);
                }
                srodki = srodki.Where(s => duplikaty.Contains(s.Kod));
            }

            if (akceptacje)
            {
                var akceptacjas = p.GetAll<Akceptacja>();
                if (DorvetecEnv.IUser != null)
                {
                    akceptacjas = akceptacjas.Where(a => DorvetecEnv.IUser.IsInRole("Akceptacja: " + a.Nazwa)).ToArray();
                }
                // Only the first Akceptacja the user may see is checked. If there is none,
                // BrakujeAkceptacji flags are left as loaded, and UkryjZaakceptowane still filters
                // on them.
                var akceptacja = akceptacjas.FirstOrDefault();

                if (akceptacja != null)
                {
                    // Every asset is first marked as missing approval. Those with an
                    // AkceptacjaSrodka for the chosen Akceptacja are then cleared. The ID lookup
                    // skips approvals for assets that are not in the current list.
                    var dict = new Dictionary<long, SrodekTrwaly>();
                    foreach (var srodek in srodki)
                    {
                        srodek.BrakujeAkceptacji = true;
                        dict[srodek.ID] = srodek;
                    }

                    var akceptacjaSrodkas  = p.GetBy<AkceptacjaSrodka>("Akceptacja", akceptacja);
                    foreach(var akceptacjaSrodka in akceptacjaSrodkas)
                    {
                        if (dict.ContainsKey(akceptacjaSrodka.SrodekTrwaly.ID))
                        {
                            dict[akceptacjaSrodka.SrodekTrwaly.ID].BrakujeAkceptacji = false;
                        }
                    }
                }
                // Applied only when `akceptacje` is true. Otherwise this option has no effect.
                if (UkryjZaakceptowane)
                {
                    srodki = srodki.Where(srodek => srodek.BrakujeAkceptacji);
                }
            }
            return srodki;
        }

        #region Drukowanie
        /// <summary>
        /// Label printing needs a saved asset label design file. The user picks one of three
        /// ranges. Index 0 prints each selected asset Ilosc times, index 1 prints each selected
        /// asset once, and index 2 prints all assets, limited to the current branch when one is
        /// selected.
        /// </summary>
        protected void SrodekTrwalyBrowser_Print(BrowserBase browser)
        {
            if (!File.Exists(LabelDesigner.DESIGN_ASSET_PATH))
            {
                MessageBox.Show(Locale.Current.Assets_Print_NoDefault, Locale.Current.Assets_Print_Labels, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            int result;
            using (var gui = Services.Get<IGUI>())
            {
                result = gui.SelectBox(Locale.Current.Assets_Print_Range, new[] { Locale.Current.Assets_Print_Selected, Locale.Current.Assets_Print_Selected_Once, Locale.Current.Assets_Print_All });
                // A negative choice means the selection box was dismissed, so nothing is loaded or
                // printed.
                if (result < 0) return;
            }

            Design design;
            using (var fs = new FileStream(LabelDesigner.DESIGN_ASSET_PATH, FileMode.Open))
            {
                design = Design.Load(fs);
            }
            // The file may exist but fail to load into a design, so the same warning is shown.
            if (design == null)
            {
                MessageBox.Show(Locale.Current.Assets_Print_NoDefault, Locale.Current.Assets_Print_Labels, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SrodekTrwaly[] srodki;
            if (result == 2)
            {
                using (IPersistence p = Services.Get<IPersistence>())
                {
                    if (Consts.Filia == null)
                    {
                        srodki = p.GetAll<SrodekTrwaly>();
                    }
                    else
                    {
                        srodki = p.GetWhere<SrodekTrwaly>(st => st.Filia == Consts.Filia);
                    }
                }
            }
            else
            {
                // Copies the selection into an array so the same records can be printed and later
                // flagged as printed.
                srodki = new SrodekTrwaly[SelectedRecords.Count];
                int i = 0;
                foreach (var srodek in SelectedRecords)
                {
                    srodki[i++] = srodek;
                }
            }
            if (srodki.Length == 0)
            {
                MessageBox.Show(Locale.Current.Assets_Print_Label_NoData, Locale.Current.Assets_Print_Labels, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var q = new List<IRow>();
            foreach (var srodek in srodki)
            {
                // For example, an asset with Ilosc 3 under range 0 adds three rows. An Ilosc of 0
                // or less adds none, but the asset is still flagged as printed below.
                int howMany = result == 0 ? srodek.Ilosc : 1;
                for (int j = 0; j < howMany; j++)
                {
                    q.Add(srodek);
                }
            }
            if (!design.Print(q))
                return;

            // The printed flag is saved once design.Print has printed. If printing throws or the
            // print dialog is cancelled, nothing is marked as printed.
            using (var t = Services.BeginTransaction())
            {
                var p = t.Get<IPersistence>();
                foreach (var srodek in srodki)
                {
                    srodek.EtykietaWydrukowana = true;
                    p.Update(srodek);
                }
                t.Commit();
            }

            // Reloads so the EtykietaWydrukowana column shows the new flags.
            Reload();
        }
        #endregion

        /// <summary>
        /// Flips `mark` instead of reading btnMark.Checked. The two stay in step only because both
        /// start false. The filter keeps rows whose count differs from Ilosc and rows that were
        /// never counted. For example, with Ilosc 5, no actual quantity and Odczyt1 4, the row
        /// stays. Turning the mode off clears baseFilter.
        /// </summary>
        protected virtual void btnMark_CheckedChanged(object sender, EventArgs e)
        {
            mark = !mark;
            if (mark)
            {
                baseFilter = @"((IloscFaktyczna IS NULL AND Odczyt1 IS NOT NULL AND Ilosc <> Odczyt1)
OR (IloscFaktyczna IS NULL AND Odczyt2 IS NOT NULL AND Ilosc <> Odczyt2)
OR (IloscFaktyczna IS NULL AND Odczyt3 IS NOT NULL AND Ilosc <> Odczyt3)
OR (IloscFaktyczna IS NULL AND Odczyt4 IS NOT NULL AND Ilosc <> Odczyt4)
OR (IloscFaktyczna IS NULL AND Odczyt5 IS NOT NULL AND Ilosc <> Odczyt5)
OR (IloscFaktyczna IS NOT NULL AND Ilosc <> IloscFaktyczna)
OR (Odczyt1 IS NULL AND Odczyt2 IS NULL AND Odczyt3 IS NULL AND Odczyt4 IS NULL AND Odczyt5 IS NULL AND IloscFaktyczna IS NULL))";
            }
            else
            {
                baseFilter = "";
            }
            DoFilter();
            // Repaints so CellPainting applies or removes the mismatch colours.
            Browser.Invalidate();
        }

        /// <summary>
        /// Styles every cell of a data row from its record. Row index -1 is the header row and is
        /// skipped. The record is found through the bound DataRowView's row in Table.
        /// </summary>
        protected virtual void dgvBrowser_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                var rv = Browser.Rows[e.RowIndex].DataBoundItem as DataRowView;
                var st = Table.GetRecord(rv.Row);
                if (mark)
                {
                    // When both conditions match, the later checks win: rows missing approval and
                    // overdue loans end up red, and the grey for Nieaktywny can be
                    // overridden by red.
                    if (st.IloscFaktyczna == 0 && st.IloscFaktyczna != null && st.Stan != STStan.Zlikwidowany)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                    else if (st.IloscFaktyczna > st.Ilosc && st.IloscFaktyczna != null)
                    {
                        e.CellStyle.ForeColor = Color.Blue;
                    }
                }
                if (st.Stan == STStan.Nieaktywny)
                {
                    e.CellStyle.ForeColor = Color.Gray;
                }
                if (st.CzyZestaw)
                {
                    // Set headers are shown in bold.
                    e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold);
                }
                // Set members are indented 10 pixels, but only in the first column, so they read
                // as children of their set.
                if (st.CzyElement && e.ColumnIndex == 0)
                {
                    var padding = e.CellStyle.Padding;
                    padding.Left = 10;
                    e.CellStyle.Padding = padding;
                }
                if (st.BrakujeAkceptacji)
                {
                    e.CellStyle.ForeColor = Color.Red;
                }
                // A loaned asset whose return date has passed turns red.
                if (st.Stan == STStan.Przekazany && st.TerminWypozyczenia != null && st.TerminWypozyczenia < DateTime.Now)
                {
                    e.CellStyle.ForeColor = Color.Red;
                }
            }
        }

        private void SrodekTrwalyBrowser_Load(object sender, EventArgs e)
        {
            Browser.Focus();
        }

        /// <summary>
        /// Offers every STStan value by its display text. The choice index is cast straight back to
        /// STStan, so the list order must match the enum's value order.
        /// </summary>
        private void btnStatus_Click(object sender, EventArgs e)
        {
            var gui = Services.Get<IGUI>();
            var states = new List<string>();
            foreach (STStan stan in Enum.GetValues(typeof(STStan)))
            {
                states.Add(SrodekTrwaly.StanConverter(stan));
            }
            int choice = gui.SelectBox(Locale.Current.Assets_ChangeState_Select, states.ToArray());
            // -1 means the box was dismissed.
            if (choice == -1) return;

            using (Transaction trans = Services.BeginTransaction())
            {
                var srodki = SelectedRecords;
                using (var p = trans.Get<IPersistence>())
                {
                    using (var progress = gui.StartProgressBar(Locale.Current.Common_SavingData, srodki.Count))
                    {
                        progress.IsCancellable = true;
                        foreach (var st in srodki)
                        {
                            st.Stan = (STStan)choice;
                            p.Update(st);
                            progress.Inc();
                            // Cancelling returns before Commit, Reload and the message, so the
                            // updates in this transaction are not committed here.
                            if (progress.IsCancelled)
                                return;
                        }
                    }
                }
                trans.Commit();
                Reload();
                gui.MessageBox(Locale.Current.Assets_ChangeState_Done, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Hands the selected assets to a PanelParametry and shows it as the main content, so
        /// cloning continues in that panel.
        /// </summary>
        private void btnClone_Click(object sender, EventArgs e)
        {
            var gui = Services.Get<IGUI>();
            var panel = ServicesHelper.Create<PanelParametry>();
            panel.Records = SelectedRecords;
            gui.Content = panel;
        }

        /// <summary>
        /// Returns the header text of the first grid column bound to `prop`. If no column is bound
        /// to it, the property name is returned unchanged.
        /// </summary>
        internal string OpisKolumny(string prop)
        {
            foreach (DataGridViewColumn col in Browser.Columns)
            {
                if (col.DataPropertyName == prop)
                    return col.HeaderText;
            }
            return prop;
        }
    }
}
