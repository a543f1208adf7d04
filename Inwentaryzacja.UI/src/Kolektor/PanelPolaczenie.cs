/*
 * Wizard screen where the user sets how data is read from a collector: a read number, whether read
 * quantities replace or add to current values, the data source, and a yes/no option. Choosing a
 * source creates the matching ICollector and places its own configuration panel below the fixed
 * controls. Load restores the last saved source, which triggers that selection logic. On Next,
 * only the source index is saved to the parameters; the other choices and the collector are passed
 * to a new PanelPobieranie, which replaces this screen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using Dorvetec;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Dorvetec.Collector;

using Inwentaryzacja.DB;
using Inwentaryzacja.Localization;

namespace Inwentaryzacja.UI.Kolektor
{
    /// <summary>
    /// Panel parametrów połączen z kolektorem
    /// </summary>
    public class PanelPolaczenie : WizardScreen
    {
        /// <summary>
        /// Set by cbZrodlo_SelectedIndexChanged and handed to the next screen in btnDalej_Click.
        /// </summary>
        ICollector kolektor;

        public PanelPolaczenie()
        {
            InitializeComponent();

            lblTytul.Text = Locale.Current.Collector_Parameters_Title;
            lblOpis.Text = Locale.Current.Collector_Parameters_Description;
            lblPodsumowanie.Text = Locale.Current.Collector_Parameters_Footer;
            lblOdczyt.Text = Locale.Current.Collector_Parameters_ReadNumber;
            lblIlosci.Text = Locale.Current.Collector_Parameters_CurrentValues;
            lblZrodlo.Text = Locale.Current.Collector_Parameters_Source;

            // The designer fills both lists with placeholder items, so they are cleared and
            // refilled with localized text. The item order sets the indices that btnDalej_Click
            // reads.
            cbIlosci.Items.Clear();
            cbIlosci.Items.Add(Locale.Current.Collector_Parameters_CurrentValues_Replace);
            cbIlosci.Items.Add(Locale.Current.Collector_Parameters_CurrentValues_Add);

            // The order here must match the index checks in cbZrodlo_SelectedIndexChanged: 0 is
            // the file collector, 1 is manual entry (the else branch), and 2 and 3 are the two
            // device collectors.
            cbZrodlo.Items.Clear();
            cbZrodlo.Items.Add(Locale.Current.Collector_Parameters_Source_Collector);
            cbZrodlo.Items.Add(Locale.Current.Collector_Parameters_Source_Manual);
            cbZrodlo.Items.Add("Argox PT-20");
            cbZrodlo.Items.Add("CipherLAB CPT 8200");

            cbIlosci.SelectedIndex = 0;

            lblBaza.Text = Locale.Current.Collector_Parameters_Assets;
            cbBaza.Items.Add(Locale.Current.Common_No);
            cbBaza.Items.Add(Locale.Current.Common_Yes);
            cbBaza.SelectedIndex = 0;

            // Without the Odczyty5 module, the read number is limited to 1–3 instead of the
            // designer's 1–5.
            if (!Modules.Current.Odczyty5)
            {
                valOdczyt.Maximum = 3;
            }
        }

        private void PanelPolaczenie_Load(object sender, EventArgs e)
        {
            // Setting the index raises SelectedIndexChanged, so the collector and its config panel
            // are created from the saved source before the user sees the screen.
            cbZrodlo.SelectedIndex = InwentaryzacjaParams.Get.ZrodloDanychInwentaryzacji;
        }


        private void btnDalej_Click(object sender, EventArgs args)
        {
            IParameters<InwentaryzacjaParams> Params = Services.Get<IParameters<InwentaryzacjaParams>>();
            InwentaryzacjaParams config = Params.Get;

            // Only the source is persisted; the other settings live only on the next screen.
            config.ZrodloDanychInwentaryzacji = cbZrodlo.SelectedIndex;

            Params.Save();

            IGUI gui = Services.Get<IGUI>();

            PanelPobieranie Ekran = ServicesHelper.Create<PanelPobieranie>();
            Ekran.kolektor = kolektor;
            // Index 1 is the "add" item, so true means add to current values and index 0 means
            // replace.
            Ekran.dodaj = (cbIlosci.SelectedIndex == 1);
            Ekran.odczyt = (int)valOdczyt.Value;
            // Index 1 is the "yes" item added in the constructor.
            Ekran.baza = cbBaza.SelectedIndex == 1;
            gui.Content = Ekran;
        }

        /// <summary>
        /// First removes every control after tableLayoutPanel1 and lblUwaga, dropping the previous
        /// collector's config panel, then creates a new collector. Any index other than 0, 2 or 3
        /// falls back to manual entry.
        /// </summary>
        private void cbZrodlo_SelectedIndexChanged(object sender, EventArgs e)
        {
            while (flpContent.Controls.Count > 2) flpContent.Controls.RemoveAt(2);

            if (cbZrodlo.SelectedIndex == 0)
            {
                kolektor = Services.Instantiate<CollectorFile>();
                lblUwaga.Text = Locale.Current.Collector_Parameters_Warning;
            }
            else if (cbZrodlo.SelectedIndex == 2)
            {
                kolektor = Services.Instantiate<CollectorArgox>();
                lblUwaga.Text = "";
            }
            else if (cbZrodlo.SelectedIndex == 3)
            {
                kolektor = Services.Instantiate<UI.CPT8x00.Collector>();

                lblUwaga.Text = "";
            }
            else
            {
                kolektor = Services.Instantiate<CollectorManual>();
                lblUwaga.Text = Locale.Current.Collector_Parameters_ManualInfo;
            }
            // A collector without a config panel returns null, and then nothing is added.
            System.Windows.Forms.Control config = kolektor.ConfigPanel;
            if (config != null)
            {
                flpContent.Controls.Add(config);
            }
        }

        #region Kod wygenerowany przez Projektanta składników

        /// <summary> 
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować 
        /// zawartość tej metody z edytorem kodu.
        /// </summary>

        private System.Windows.Forms.FlowLayoutPanel flpContent;
        /// <summary>
        /// The designer sets a range of 1–5, and btnDalej_Click casts the value to int.
        /// </summary>
        private System.Windows.Forms.NumericUpDown valOdczyt;
        private System.Windows.Forms.Label lblOdczyt;
        protected System.Windows.Forms.ComboBox cbIlosci;
        private System.Windows.Forms.Label lblIlosci;
        private System.Windows.Forms.Label lblZrodlo;
        private System.Windows.Forms.ComboBox cbZrodlo;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblUwaga;
        private System.Windows.Forms.Label lblBaza;
        private System.Windows.Forms.ComboBox cbBaza;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The bracketed texts set here are placeholders; the constructor replaces them with
        /// localized strings after this call.
        /// </summary>
        private void InitializeComponent()
        {
            this.flpContent = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cbZrodlo = new System.Windows.Forms.ComboBox();
            this.lblZrodlo = new System.Windows.Forms.Label();
            this.cbIlosci = new System.Windows.Forms.ComboBox();
            this.lblOdczyt = new System.Windows.Forms.Label();
            this.valOdczyt = new System.Windows.Forms.NumericUpDown();
            this.lblIlosci = new System.Windows.Forms.Label();
            this.lblUwaga = new System.Windows.Forms.Label();
            this.lblBaza = new System.Windows.Forms.Label();
            this.cbBaza = new System.Windows.Forms.ComboBox();
            this.pnlContent.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.flpContent.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.valOdczyt)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTytul
            // 
            this.tlpMain.SetColumnSpan(this.lblTytul, 3);
            this.lblTytul.Size = new System.Drawing.Size(437, 20);
            this.lblTytul.Text = "[Collector_Parameters_Title]";
            // 
            // btnDalej
            // 
            this.btnDalej.Location = new System.Drawing.Point(84, 191);
            this.btnDalej.Click += new System.EventHandler(this.btnDalej_Click);
            // 
            // pbPostep
            // 
            this.pbPostep.Location = new System.Drawing.Point(165, 191);
            this.pbPostep.Size = new System.Drawing.Size(275, 23);
            // 
            // btnPowrot
            // 
            this.btnPowrot.Location = new System.Drawing.Point(3, 191);
            // 
            // pnlContent
            // 
            this.tlpMain.SetColumnSpan(this.pnlContent, 3);
            this.pnlContent.Controls.Add(this.flpContent);
            this.pnlContent.Size = new System.Drawing.Size(443, 126);
            // 
            // lblOpis
            // 
            this.tlpMain.SetColumnSpan(this.lblOpis, 3);
            this.lblOpis.Size = new System.Drawing.Size(437, 13);
            this.lblOpis.Text = "[Collector_Parameters_Description]";
            // 
            // lblPodsumowanie
            // 
            this.tlpMain.SetColumnSpan(this.lblPodsumowanie, 3);
            this.lblPodsumowanie.Location = new System.Drawing.Point(3, 167);
            this.lblPodsumowanie.Size = new System.Drawing.Size(149, 13);
            this.lblPodsumowanie.Text = "[Collector_Parameters_Footer]";
            // 
            // tlpMain
            // 
            this.tlpMain.Size = new System.Drawing.Size(443, 302);
            // 
            // flpContent
            // 
            this.flpContent.AutoSize = true;
            this.flpContent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpContent.Controls.Add(this.tableLayoutPanel1);
            this.flpContent.Controls.Add(this.lblUwaga);
            this.flpContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpContent.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpContent.Location = new System.Drawing.Point(0, 0);
            this.flpContent.Name = "flpContent";
            this.flpContent.Size = new System.Drawing.Size(443, 126);
            this.flpContent.TabIndex = 0;
            this.flpContent.WrapContents = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.cbZrodlo, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblZrodlo, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbIlosci, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblOdczyt, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.valOdczyt, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblIlosci, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblBaza, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.cbBaza, 1, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(327, 107);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // cbZrodlo
            // 
            this.cbZrodlo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZrodlo.FormattingEnabled = true;
            this.cbZrodlo.Items.AddRange(new object[] {
            "[Collector_Parameters_Source_Collector]",
            "[Collector_Parameters_Source_Manual]"});
            this.cbZrodlo.Location = new System.Drawing.Point(194, 56);
            this.cbZrodlo.Name = "cbZrodlo";
            this.cbZrodlo.Size = new System.Drawing.Size(130, 21);
            this.cbZrodlo.TabIndex = 4;
            this.cbZrodlo.SelectedIndexChanged += new System.EventHandler(this.cbZrodlo_SelectedIndexChanged);
            // 
            // lblZrodlo
            // 
            this.lblZrodlo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblZrodlo.AutoSize = true;
            this.lblZrodlo.Location = new System.Drawing.Point(3, 53);
            this.lblZrodlo.Name = "lblZrodlo";
            this.lblZrodlo.Size = new System.Drawing.Size(153, 27);
            this.lblZrodlo.TabIndex = 5;
            this.lblZrodlo.Text = "[Collector_Parameters_Source]";
            this.lblZrodlo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbIlosci
            // 
            this.cbIlosci.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIlosci.FormattingEnabled = true;
            this.cbIlosci.Items.AddRange(new object[] {
            "[Collector_Parameters_CurrentValues_Replace]",
            "[Collector_Parameters_CurrentValues_Add]"});
            this.cbIlosci.Location = new System.Drawing.Point(194, 29);
            this.cbIlosci.Name = "cbIlosci";
            this.cbIlosci.Size = new System.Drawing.Size(130, 21);
            this.cbIlosci.TabIndex = 3;
            // 
            // lblOdczyt
            // 
            this.lblOdczyt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblOdczyt.AutoSize = true;
            this.lblOdczyt.Location = new System.Drawing.Point(3, 0);
            this.lblOdczyt.Name = "lblOdczyt";
            this.lblOdczyt.Size = new System.Drawing.Size(182, 26);
            this.lblOdczyt.TabIndex = 0;
            this.lblOdczyt.Text = "[Collector_Parameters_ReadNumber]";
            this.lblOdczyt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // valOdczyt
            // 
            this.valOdczyt.Location = new System.Drawing.Point(194, 3);
            this.valOdczyt.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.valOdczyt.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.valOdczyt.Name = "valOdczyt";
            this.valOdczyt.Size = new System.Drawing.Size(130, 20);
            this.valOdczyt.TabIndex = 1;
            this.valOdczyt.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblIlosci
            // 
            this.lblIlosci.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblIlosci.AutoSize = true;
            this.lblIlosci.Location = new System.Drawing.Point(3, 26);
            this.lblIlosci.Name = "lblIlosci";
            this.lblIlosci.Size = new System.Drawing.Size(185, 27);
            this.lblIlosci.TabIndex = 2;
            this.lblIlosci.Text = "[Collector_Parameters_CurrentValues]";
            this.lblIlosci.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUwaga
            // 
            this.lblUwaga.AutoSize = true;
            this.lblUwaga.Location = new System.Drawing.Point(3, 113);
            this.lblUwaga.Name = "lblUwaga";
            this.lblUwaga.Size = new System.Drawing.Size(159, 13);
            this.lblUwaga.TabIndex = 2;
            this.lblUwaga.Text = "[Collector_Parameters_Warning]";
            // 
            // lblBaza
            // 
            this.lblBaza.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBaza.AutoSize = true;
            this.lblBaza.Location = new System.Drawing.Point(3, 80);
            this.lblBaza.Name = "lblBaza";
            this.lblBaza.Size = new System.Drawing.Size(150, 27);
            this.lblBaza.TabIndex = 5;
            this.lblBaza.Text = "[Collector_Parameters_Assets]";
            this.lblBaza.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbBaza
            // 
            this.cbBaza.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBaza.FormattingEnabled = true;
            this.cbBaza.Location = new System.Drawing.Point(194, 83);
            this.cbBaza.Name = "cbBaza";
            this.cbBaza.Size = new System.Drawing.Size(130, 21);
            this.cbBaza.TabIndex = 4;
            // 
            // PanelPolaczenie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PanelPolaczenie";
            this.OpisEkranu = "[Collector_Parameters_Description]";
            this.TytulEkranu = "[Collector_Parameters_Title]";
            this.Load += new System.EventHandler(this.PanelPolaczenie_Load);
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.flpContent.ResumeLayout(false);
            this.flpContent.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.valOdczyt)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
