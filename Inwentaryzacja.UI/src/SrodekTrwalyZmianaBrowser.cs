/*
 * Lists change-audit records of fixed assets in a grid, in a mode chosen by ParentRecord. With a
 * parent asset, only that asset's changes are shown and the toolbar and asset-code column are
 * hidden. Without one, OnLoad adds a date-range filter whose changes call Reload, and LoadData
 * queries by time window. An acceptance action is added only for users holding a matching role.
 * The subclass keeps only the parent asset's entries whose description matches the localized
 * Asset_Owner text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;
using Inwentaryzacja.Localization;

namespace Inwentaryzacja.UI
{
    /// <summary>
    /// Browser pokazujący audyt zmian dotyczących środków trwałych.
    /// </summary>
    public class SrodekTrwalyZmianaBrowserBase : BrowserBase<SrodekTrwalyZmiana>
    {
    }

    /// <summary>
    /// Browser pokazujący audyt zmian dotyczących środków trwałych.
    /// </summary>
    public class SrodekTrwalyZmianaBrowser : SrodekTrwalyZmianaBrowserBase
    {
        /// <summary>
        /// The date pickers are created in OnLoad only when there is no parent record, and LoadData
        /// reads them in its time-window branch.
        /// </summary>
        protected NullableDateTimePicker ndtpOd;
        protected NullableDateTimePicker ndtpDo;
        private IContainer components;
        protected DoubleBufferedDataGridView dgvBrowser;
        private DataGridViewTextBoxColumn colCzas;
        private DataGridViewTextBoxColumn colOperator;
        private DataGridViewTextBoxColumn colOpis;
        private DataGridViewTextBoxColumn colTeraz;
        private DataGridViewTextBoxColumn colPoprzednio;
        private DataGridViewTextBoxColumn SrodekTrwaly_Kod;

        public SrodekTrwalyZmianaBrowser()
        {
            InitializeComponent();
            // Both queries in LoadData pass this Limit, so at most 1000 newest changes are shown.
            base.Limit = 1000;
        }

        protected override void OnParentRecordChanged()
        {
            // In per-asset mode the toolbar is hidden, and the content panel moves to the top and
            // grows to fill the freed space. The asset-code column is hidden because every row
            // belongs to the same asset.
            if (ParentRecord != null)
            {
                tsActions.Visible = false;
                SrodekTrwaly_Kod.Visible = false;
                pnlContent.Location = new Point(0, 3);
                pnlContent.Size = new Size(572, 284);
            }
            base.OnParentRecordChanged();
        }
        protected override void OnLoad(EventArgs e)
        {
            // Header texts come from the current locale, and only at runtime, not in the designer.
            if (!DesignMode)
            {
                colCzas.HeaderText = Inwentaryzacja.Localization.Locale.Current.History_Time;
                colTeraz.HeaderText = Inwentaryzacja.Localization.Locale.Current.History_NewValue;
                colPoprzednio.HeaderText = Inwentaryzacja.Localization.Locale.Current.History_OldValue;
                colOperator.HeaderText = Inwentaryzacja.Localization.Locale.Current.History_Operator;
                colOpis.HeaderText = Inwentaryzacja.Localization.Locale.Current.History_Description;

                if (ParentRecord == null)
                {
                    AddAction<Inwentaryzacja.UI.Audyt.PokazSrodekAction>();

                    ndtpOd = new NullableDateTimePicker();
                    ndtpDo = new NullableDateTimePicker();

                    // By default the window covers yesterday and today. Run on the 10th, Od is the
                    // 9th at midnight and Do is the 10th, which LoadData widens to just before the
                    // 11th.
                    ndtpOd.DateTime = DateTime.Now.Date.AddDays(-1);
                    ndtpDo.DateTime = DateTime.Now.Date;

                    // Both pickers share one handler, so changing either end of the range runs
                    // LoadData again through Reload.
                    ndtpOd.ValueChanged += new EventHandler(ndtp_ValueChanged);
                    ndtpDo.ValueChanged += new EventHandler(ndtp_ValueChanged);

                    tsActions.Items.Add(new ToolStripSeparator());
                    tsActions.Items.Add(new ToolStripLabel("Zakres dat:"));
                    tsActions.Items.Add(new ToolStripControlHost(ndtpOd));
                    tsActions.Items.Add(new ToolStripLabel("-"));
                    tsActions.Items.Add(new ToolStripControlHost(ndtpDo));
                }

                if (ParentRecord == null)
                {
                    // The acceptance action is added only when the audit-acceptance module is on
                    // and at least one Akceptacja remains after the role filter.
                    if (Modules.Current.AudytAkceptacje)
                    {
                        Akceptacja[] akceptacje;

                        IPersistence persistence = Services.Get<IPersistence>();
                        try
                        {
                            akceptacje = persistence.GetAll<Akceptacja>();
                            if (DorvetecEnv.IUser != null)
                            {
                                // With a logged-in user, only acceptances whose role "Akceptacja:
                                // " followed by Nazwa is held are kept; with no user, the full
                                // list counts.
                                akceptacje = akceptacje.Where(a => DorvetecEnv.IUser.IsInRole("Akceptacja: " + a.Nazwa)).ToArray();
                            }

                            if (akceptacje.Any())
                            {
                                AddAction<Inwentaryzacja.UI.Audyt.ZaakceptujNaZmianachAction>();
                            }
                        }
                        finally
                        {
                            if (persistence != null) persistence.Dispose();
                        }
                    }
                }
            }
            base.OnLoad(e);
        }

        void ndtp_ValueChanged(object sender, EventArgs e)
        {
            Reload();
        }

        protected override void LoadData(RecordDataTable<SrodekTrwalyZmiana> table)
        {

            // Runs inside base.Transaction through BeginOrWrapTransaction, taking persistence from
            // that transaction.
            using (Transaction transaction = Services.BeginOrWrapTransaction(base.Transaction))
            {
                IPersistence persistence = transaction.Get<IPersistence>();

                SrodekTrwalyZmiana[] zmiany;
                if (ParentRecord is SrodekTrwaly)
                {
                    // Per-asset mode fetches up to Limit rows matched on STZ_SrodekTrwaly, newest
                    // first.
                    zmiany = persistence.GetBy<SrodekTrwalyZmiana>(Limit, "STZ_SrodekTrwaly", ParentRecord.ID, new string[]{"Czas DESC"});
                }
                else
                {
                    // A cleared picker leaves that end open by falling back to 1900-01-01 or
                    // 2100-01-01.
                    DateTime od = ndtpOd.DateTime ?? new DateTime(1900, 1, 1);
                    // The added day makes the bound exclusive yet keeps the whole Do day: Do on
                    // the 10th gives stz_Czas before the 11th at 00:00.
                    DateTime Do = (ndtpDo.DateTime ?? new DateTime(2100, 1, 1)).AddDays(1);

                    zmiany = persistence.GetWhere<SrodekTrwalyZmiana>(Limit, "stz_Czas >= @P0 AND stz_Czas < @P1", new string[]{"Czas DESC"}, od, Do);
                }

                persistence.Fill<SrodekTrwalyZmiana>(table, zmiany);
            }
        }

        /// <summary>
        /// Links each new child to the parent asset; the as-cast leaves SrodekTrwaly null when the
        /// parent is another record type.
        /// </summary>
        protected override void CopyFromParent(IRecord parent, SrodekTrwalyZmiana child)
        {
            base.CopyFromParent(parent, child);
            child.SrodekTrwaly = parent as SrodekTrwaly;
        }

        #region Designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            dgvBrowser = new Dorvetec.GUI.DoubleBufferedDataGridView();
            colCzas = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colOperator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colOpis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colTeraz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colPoprzednio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            SrodekTrwaly_Kod = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.source.DataSource = typeof(Inwentaryzacja.DB.SrodekTrwalyZmiana);
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.dgvBrowser);
            this.pnlContent.Size = new System.Drawing.Size(572, 245);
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
            this.colCzas,
            this.colOperator,
            this.colOpis,
            this.colTeraz,
            this.colPoprzednio,
            this.SrodekTrwaly_Kod});
            this.dgvBrowser.DataSource = this.source;
            this.dgvBrowser.Location = new System.Drawing.Point(0, 3);
            this.dgvBrowser.Name = "dgvBrowser";
            this.dgvBrowser.Size = new System.Drawing.Size(569, 240);
            this.dgvBrowser.TabIndex = 5;
            // 
            // colCzas
            // 
            this.colCzas.DataPropertyName = "Czas";
            this.colCzas.HeaderText = "Czas";
            this.colCzas.Name = "colCzas";
            // 
            // colOperator
            // 
            this.colOperator.DataPropertyName = "Operator";
            this.colOperator.HeaderText = "Operator";
            this.colOperator.Name = "colOperator";
            // 
            // colOpis
            // 
            this.colOpis.DataPropertyName = "Opis";
            this.colOpis.HeaderText = "Opis";
            this.colOpis.Name = "colOpis";
            this.colOpis.Width = 200;
            // 
            // colTeraz
            // 
            this.colTeraz.DataPropertyName = "Teraz";
            this.colTeraz.HeaderText = "Nowa wartość";
            this.colTeraz.Name = "colTeraz";
            // 
            // colPoprzednio
            // 
            this.colPoprzednio.DataPropertyName = "Poprzednio";
            this.colPoprzednio.HeaderText = "Poprzednio";
            this.colPoprzednio.Name = "colPoprzednio";
            // 
            // SrodekTrwaly_Kod
            // 
            this.SrodekTrwaly_Kod.DataPropertyName = "SrodekTrwaly_Kod";
            this.SrodekTrwaly_Kod.HeaderText = "Środek";
            this.SrodekTrwaly_Kod.Name = "SrodekTrwaly_Kod";
            // 
            // SrodekTrwalyZmianaBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SrodekTrwalyZmianaBrowser";
            this.Size = new System.Drawing.Size(572, 312);
            this.Controls.SetChildIndex(this.lnkLimit, 0);
            this.Controls.SetChildIndex(this.tsActions, 0);
            this.Controls.SetChildIndex(this.lblStatus, 0);
            this.Controls.SetChildIndex(this.pbLoading, 0);
            this.Controls.SetChildIndex(this.pnlContent, 0);
            ((System.ComponentModel.ISupportInitialize)(this.source)).EndInit();
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBrowser)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

    /// <summary>
    /// Needs a ParentRecord, since LoadData reads its ID. Its query passes no Limit or ordering,
    /// and it uses its own persistence rather than the browser's transaction.
    /// </summary>
    class SrodekTrwalyPrzekazanieBrowser : SrodekTrwalyZmianaBrowser
    {
        protected override void LoadData(RecordDataTable<SrodekTrwalyZmiana> table)
        {
            using (IPersistence persistence = Services.Get<IPersistence>())
            {
                SrodekTrwalyZmiana[] zmiany = persistence.GetWhere<SrodekTrwalyZmiana>("STZ_SrodekTrwaly = @P0 AND STZ_Opis LIKE @P1", ParentRecord.ID, Locale.Current.Asset_Owner);
                persistence.Fill<SrodekTrwalyZmiana>(table, zmiany);
            }
        }
    }
}
