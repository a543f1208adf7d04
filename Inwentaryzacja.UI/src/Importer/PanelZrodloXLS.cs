/*
 * Wizard screen where the user picks an Excel file and a sheet, sets the header lines and the
 * .xlsx switch, and starts the import. Choosing a file opens it through
 * ImporterXLS.PrepareConnection to fill the sheet list. The next button builds an ImporterXLS and
 * runs it on bgOdczyt so the UI stays responsive. When reading ends, the table goes to a
 * PanelPodglad preview, while errors are shown as a warning or passed to the error handler.
 */
using System.IO;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using System.Data.OleDb;
using Inwentaryzacja.Localization;

namespace Inwentaryzacja.UI.Importer
{
	public class PanelZrodloXLS : WizardScreen, ISuppressDispose
	{
    #region Designer
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblArkusz;
		private System.Windows.Forms.ComboBox cbArkusz;
		private System.Windows.Forms.Label lblPlik;
		private System.Windows.Forms.TextBox txtNaglowek;
		private System.Windows.Forms.Label lblNaglowek;
		private System.Windows.Forms.CheckBox chkNaglowek;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.ComponentModel.BackgroundWorker bgOdczyt;
		private Dorvetec.GUI.FileChooser fileChooser1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Label lblXLSX;
    private System.Windows.Forms.CheckBox chkXLSX;
    #endregion
		
		/// <summary>
		/// Replaces the bracketed placeholder texts set in InitializeComponent with localized
		/// strings, so it must come after that call.
		/// </summary>
		public PanelZrodloXLS()
		{
			this.InitializeComponent();

      lblTytul.Text = Locale.Current.Import_XLS_Title;
      lblOpis.Text = Locale.Current.Import_XLS_Description;
      lblPodsumowanie.Text = Locale.Current.Import_XLS_Footer;

      lblPlik.Text = Locale.Current.Import_File;
      lblArkusz.Text = Locale.Current.Import_XLS_Spreadsheet;
      chkNaglowek.Text = Locale.Current.Import_CSV_Header;
      lblNaglowek.Text = Locale.Current.Import_CSV_HeaderLines;
      lblXLSX.Text = Locale.Current.Import_XLS_XLSX;
		}
		
		void btnDalej_Click(object sender, EventArgs e)
		{
			// Ignores clicks while a read is already running.
			if(bgOdczyt.IsBusy)
				return;
			if(fileChooser1.FileName == "")
			{
				Services.Get<IGUI>().MessageBox(Locale.Current.Import_XLS_MissingFile, MessageBoxIcon.Warning);
			} 
			else if(cbArkusz.Text == "")
			{
				Services.Get<IGUI>().MessageBox(Locale.Current.Import_XLS_MissingSheet, MessageBoxIcon.Warning);
			}
			else
			{
				// The parent form stays disabled until bgOdczyt_RunWorkerCompleted enables it
				// again.
				ParentForm.Enabled = false;
				pbPostep.Visible = true;
				pbPostep.Style = ProgressBarStyle.Marquee;
				int naglowek;
				// The header count is 0 when the box is unchecked and the typed number when it
				// parses. Otherwise it is -1, which ImporterXLS rejects with an ImporterException
				// that is shown as a warning.
				Importer importer = new ImporterXLS(fileChooser1.FileName, 
				                                    (chkNaglowek.Checked ? (Int32.TryParse(txtNaglowek.Text, out naglowek) ? naglowek : -1) : 0), 
				                                    cbArkusz.Text, 
				                                    chkXLSX.Checked);
				bgOdczyt.RunWorkerAsync(importer);
			}
		}
		
		void chkNaglowek_CheckedChanged(object sender, EventArgs e)
		{
			txtNaglowek.Enabled = chkNaglowek.Checked;
		}
		
		void bgOdczyt_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on the worker thread; any exception from Importuj reaches RunWorkerCompleted as
			// e.Error.
			DataTable danePlik = (e.Argument as Importer).Importuj();
			e.Result = danePlik;
		}
		
		void bgOdczyt_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			ParentForm.Enabled = true;
			pbPostep.Visible = false;
			if(e.Error == null)
			{
				IGUI gui = Services.Get<IGUI>();
				PanelPodglad panelPodgladu = ServicesHelper.Create<PanelPodglad>();
				// The preview panel receives this screen along with the imported table.
				panelPodgladu.Init(this, e.Result as DataTable);
				gui.Content = panelPodgladu;
			}
			else if(e.Error is ImporterException)
			{
				MessageBox.Show(e.Error.Message, Locale.Current.Import_Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else
			{
				Services.Get<IErrorHandler>().Handle(e.Error, true);
			}
		}
		
		void btnPowrot_Click(object sender, EventArgs e)
		{
			IGUI gui = Services.Get<IGUI>();
			gui.Content = new PanelZrodlo();
		}
		
		void fileChooser1_FileChanged(object sender, EventArgs e)
		{
			if(fileChooser1.FileName == "")
				return;

			IProgress postepWczytania = Services.Get<IGUI>().StartMessage(Locale.Current.Import_XLS_Reading);
			try
			{
				pbPostep.Visible = true;

        // This only switches the .xlsx option on; a name without .xlsx leaves the current setting
        // as it is.
        if(fileChooser1.FileName.ToLower().Contains(".xlsx"))
          chkXLSX.Checked = true;

				// The file is opened with header 0 only to read the schema. Sheet names come back
				// ending in $, which is trimmed for display and added again by ImporterXLS.
				using(OleDbConnection conn = ImporterXLS.PrepareConnection(fileChooser1.FileName, 0, chkXLSX.Checked))
				{
					conn.Open();
					DataTable tabele = conn.GetSchema("Tables");
					cbArkusz.Items.Clear();
					foreach(DataRow row in tabele.Rows)
						cbArkusz.Items.Add((row["TABLE_NAME"] as string).TrimEnd('$'));
					conn.Close();
				}
			}
			catch(OleDbException ex)
			{
				Services.Get<IErrorHandler>().Handle(ex, false);
				Services.Get<IGUI>().MessageBox(Locale.Current.Import_XLS_Invalid.F(ex.Message), MessageBoxIcon.Warning);
				// With the name cleared, the next button refuses to start an import until another
				// file is chosen.
				fileChooser1.FileName = "";
			}
			finally
			{
				postepWczytania.Stop();
				pbPostep.Visible = false;
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
				components.Dispose();
			
			base.Dispose(disposing);
		}

		#region InitializeComponent
		private void InitializeComponent()
		{
      this.lblArkusz = new System.Windows.Forms.Label();
      this.cbArkusz = new System.Windows.Forms.ComboBox();
      this.lblPlik = new System.Windows.Forms.Label();
      this.txtNaglowek = new System.Windows.Forms.TextBox();
      this.lblNaglowek = new System.Windows.Forms.Label();
      this.chkNaglowek = new System.Windows.Forms.CheckBox();
      this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
      this.bgOdczyt = new System.ComponentModel.BackgroundWorker();
      this.fileChooser1 = new Dorvetec.GUI.FileChooser();

      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.lblXLSX = new System.Windows.Forms.Label();
      this.chkXLSX = new System.Windows.Forms.CheckBox();
      this.pnlContent.SuspendLayout();
      this.tlpMain.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblTytul
      // 
      this.tlpMain.SetColumnSpan(this.lblTytul, 3);
      this.lblTytul.Size = new System.Drawing.Size(536, 20);
      this.lblTytul.Text = "[Import_XLS_Title]";
      // 
      // btnDalej
      // 
      this.btnDalej.Location = new System.Drawing.Point(84, 200);
      this.btnDalej.Click += new System.EventHandler(this.btnDalej_Click);
      // 
      // pbPostep
      // 
      this.pbPostep.Location = new System.Drawing.Point(165, 200);
      this.pbPostep.Size = new System.Drawing.Size(374, 23);
      // 
      // btnPowrot
      // 
      this.btnPowrot.Location = new System.Drawing.Point(3, 200);
      this.btnPowrot.Click += new System.EventHandler(this.btnPowrot_Click);
      // 
      // pnlContent
      // 
      this.tlpMain.SetColumnSpan(this.pnlContent, 3);
      this.pnlContent.Controls.Add(this.tableLayoutPanel1);
      this.pnlContent.Size = new System.Drawing.Size(542, 135);
      // 
      // lblOpis
      // 
      this.tlpMain.SetColumnSpan(this.lblOpis, 3);
      this.lblOpis.Size = new System.Drawing.Size(536, 13);
      this.lblOpis.Text = "[Import_XLS_Description]";
      // 
      // lblPodsumowanie
      // 
      this.tlpMain.SetColumnSpan(this.lblPodsumowanie, 3);
      this.lblPodsumowanie.Location = new System.Drawing.Point(3, 176);
      this.lblPodsumowanie.Size = new System.Drawing.Size(104, 13);
      this.lblPodsumowanie.Text = "[Import_XLS_Footer]";
      // 
      // tlpMain
      // 
      this.tlpMain.Size = new System.Drawing.Size(542, 356);
      // 
      // lblArkusz
      // 
      this.lblArkusz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
      this.lblArkusz.AutoSize = true;
      this.lblArkusz.Location = new System.Drawing.Point(3, 53);
      this.lblArkusz.Name = "lblArkusz";
      this.lblArkusz.Size = new System.Drawing.Size(134, 27);
      this.lblArkusz.TabIndex = 7;
      this.lblArkusz.Text = "[Import_XLS_Spreadsheet]";
      this.lblArkusz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // cbArkusz
      // 
      this.cbArkusz.FormattingEnabled = true;
      this.cbArkusz.Location = new System.Drawing.Point(144, 56);
      this.cbArkusz.Name = "cbArkusz";
      this.cbArkusz.Size = new System.Drawing.Size(102, 21);
      this.cbArkusz.TabIndex = 6;
      // 
      // lblPlik
      // 
      this.lblPlik.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
      this.lblPlik.AutoSize = true;
      this.lblPlik.Location = new System.Drawing.Point(3, 20);
      this.lblPlik.Name = "lblPlik";
      this.lblPlik.Size = new System.Drawing.Size(64, 33);
      this.lblPlik.TabIndex = 9;
      this.lblPlik.Text = "[Import_File]";
      this.lblPlik.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // txtNaglowek
      // 
      this.txtNaglowek.Enabled = false;
      this.txtNaglowek.Location = new System.Drawing.Point(144, 106);
      this.txtNaglowek.Name = "txtNaglowek";
      this.txtNaglowek.Size = new System.Drawing.Size(42, 20);
      this.txtNaglowek.TabIndex = 12;
      this.txtNaglowek.Text = "1";
      // 
      // lblNaglowek
      // 
      this.lblNaglowek.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
      this.lblNaglowek.AutoSize = true;
      this.lblNaglowek.Location = new System.Drawing.Point(3, 103);
      this.lblNaglowek.Name = "lblNaglowek";
      this.lblNaglowek.Size = new System.Drawing.Size(135, 26);
      this.lblNaglowek.TabIndex = 13;
      this.lblNaglowek.Text = "[Import_CSV_HeaderLines]";
      this.lblNaglowek.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // chkNaglowek
      // 
      this.chkNaglowek.AutoSize = true;
      this.chkNaglowek.Location = new System.Drawing.Point(144, 83);
      this.chkNaglowek.Name = "chkNaglowek";
      this.chkNaglowek.Size = new System.Drawing.Size(129, 17);
      this.chkNaglowek.TabIndex = 11;
      this.chkNaglowek.Text = "[Import_CSV_Header]";
      this.chkNaglowek.UseVisualStyleBackColor = true;
      this.chkNaglowek.CheckedChanged += new System.EventHandler(this.chkNaglowek_CheckedChanged);
      // 
      // openFileDialog1
      // 
      this.openFileDialog1.RestoreDirectory = true;
      this.openFileDialog1.Title = "Wybierz plik do zaimportowania";
      // 
      // bgOdczyt
      // 
      this.bgOdczyt.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgOdczyt_DoWork);
      this.bgOdczyt.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgOdczyt_RunWorkerCompleted);
      // 
      // fileChooser1
      // 
      this.fileChooser1.Directory = "";
      this.fileChooser1.FileName = "";
      this.fileChooser1.FilterExtension = "*.xls;*.xlsx;*.csv;*.tsv";
      this.fileChooser1.FilterName = "";
      this.fileChooser1.Location = new System.Drawing.Point(144, 23);
      this.fileChooser1.Mode = Dorvetec.GUI.ModeEnum.Open;
      this.fileChooser1.Name = "fileChooser1";
      this.fileChooser1.Size = new System.Drawing.Size(350, 27);
      this.fileChooser1.TabIndex = 14;
      this.fileChooser1.FileChanged += new System.EventHandler(this.fileChooser1_FileChanged);
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.AutoSize = true;
      this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tableLayoutPanel1.ColumnCount = 2;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel1.Controls.Add(this.lblPlik, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.txtNaglowek, 1, 4);
      this.tableLayoutPanel1.Controls.Add(this.fileChooser1, 1, 1);
      this.tableLayoutPanel1.Controls.Add(this.lblNaglowek, 0, 4);
      this.tableLayoutPanel1.Controls.Add(this.lblArkusz, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this.chkNaglowek, 1, 3);
      this.tableLayoutPanel1.Controls.Add(this.cbArkusz, 1, 2);
      this.tableLayoutPanel1.Controls.Add(this.lblXLSX, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.chkXLSX, 1, 0);
      this.tableLayoutPanel1.Location = new System.Drawing.Point(7, 3);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 5;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.Size = new System.Drawing.Size(497, 129);
      this.tableLayoutPanel1.TabIndex = 15;
      // 
      // lblXLSX
      // 
      this.lblXLSX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
      this.lblXLSX.AutoSize = true;
      this.lblXLSX.Location = new System.Drawing.Point(3, 0);
      this.lblXLSX.Name = "lblXLSX";
      this.lblXLSX.Size = new System.Drawing.Size(101, 20);
      this.lblXLSX.TabIndex = 9;
      this.lblXLSX.Text = "[Import_XLS_XLSX]";
      this.lblXLSX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // chkXLSX
      // 
      this.chkXLSX.AutoSize = true;
      this.chkXLSX.Location = new System.Drawing.Point(144, 3);
      this.chkXLSX.Name = "chkXLSX";
      this.chkXLSX.Size = new System.Drawing.Size(15, 14);
      this.chkXLSX.TabIndex = 11;
      this.chkXLSX.UseVisualStyleBackColor = true;
      this.chkXLSX.CheckedChanged += new System.EventHandler(this.chkNaglowek_CheckedChanged);
      // 
      // PanelZrodloXLS
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "PanelZrodloXLS";
      this.OpisEkranu = "[Import_XLS_Description]";
      this.Size = new System.Drawing.Size(542, 356);
      this.TytulEkranu = "[Import_XLS_Title]";
      this.pnlContent.ResumeLayout(false);
      this.pnlContent.PerformLayout();
      this.tlpMain.ResumeLayout(false);
      this.tlpMain.PerformLayout();
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);

    }
		#endregion
	}
}
