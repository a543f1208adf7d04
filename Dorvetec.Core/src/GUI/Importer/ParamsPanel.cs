/*
 * One wizard step of the import: it shows the data source's own configuration panel, then on Next
 * reads the source into a DataTable and passes that table and the writer to a new MappingPanel,
 * while Back returns to a fresh SourcePanel. The source and writer fields must be set by the
 * previous step before this panel loads.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI.Importer {
	internal class ParamsPanel : WizardScreen {
    internal IDataSource source;
		internal RecordWriter writer;
    private IContainer components = null;

		public ParamsPanel() {
			InitializeComponent();
      lblTytul.Text = DorvetecLocale.Current.Browser_Import_Params_Title;
			lblOpis.Text = DorvetecLocale.Current.Browser_Import_Params_Description;
			lblPodsumowanie.Text = DorvetecLocale.Current.Browser_Import_Params_Next;
		}

		protected override void OnLoad(EventArgs e) {
			// With no configuration panel, the step is skipped by acting as if Next were pressed.
			Control panel = source.GetConfigurationPanel();
			if (panel == null) {
				btnDalej_Click(btnDalej, EventArgs.Empty);
			} else {
				pnlContent.Controls.Add(panel);
			}
			base.OnLoad(e);
		}

		private void btnPowrot_Click(object sender, EventArgs e) {
			// Only the writer is carried back.
			SourcePanel panel = ServicesHelper.Create<SourcePanel>();
			panel.writer = writer;
			Services.Get<IGUI>().Content = panel;
		}

		private void btnDalej_Click(object sender, EventArgs e) {
			DataTable dataTable;
			try {
				dataTable = source.Read();
			}
			catch (ApplicationException ae) {
				Services.Get<IGUI>().MessageBox(DorvetecLocale.Current.Browser_Import_Params_Error.F(ae.Message), MessageBoxIcon.Error);
				return;
			}
			MappingPanel panel = ServicesHelper.Create<MappingPanel>();
			panel.source = dataTable;
			panel.writer = writer;
			Services.Get<IGUI>().Content = panel;
		}

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.tlpMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblTytul
      // 
      this.tlpMain.SetColumnSpan(this.lblTytul, 3);
      this.lblTytul.Size = new System.Drawing.Size(437, 20);
      this.lblTytul.Text = "[Browser_Import_Params_Title]";
      // 
      // btnDalej
      // 
      this.btnDalej.Click += new System.EventHandler(this.btnDalej_Click);
      // 
      // pbPostep
      // 
      this.pbPostep.Location = new System.Drawing.Point(165, 85);
      this.pbPostep.Size = new System.Drawing.Size(275, 23);
      // 
      // btnPowrot
      // 
      this.btnPowrot.Click += new System.EventHandler(this.btnPowrot_Click);
      // 
      // pnlContent
      // 
      this.tlpMain.SetColumnSpan(this.pnlContent, 3);
      this.pnlContent.Size = new System.Drawing.Size(443, 20);
      // 
      // lblOpis
      // 
      this.tlpMain.SetColumnSpan(this.lblOpis, 3);
      this.lblOpis.Size = new System.Drawing.Size(437, 13);
      this.lblOpis.Text = "[Browser_Import_Params_Description]";
      // 
      // lblPodsumowanie
      // 
      this.tlpMain.SetColumnSpan(this.lblPodsumowanie, 3);
      this.lblPodsumowanie.Size = new System.Drawing.Size(155, 13);
      this.lblPodsumowanie.Text = "[Browser_Import_Params_Next]";
      // 
      // tlpMain
      // 
      this.tlpMain.Size = new System.Drawing.Size(443, 302);
      // 
      // ParamsPanel
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "ParamsPanel";
      this.OpisEkranu = "[Browser_Import_Params_Description]";
      this.TytulEkranu = "[Browser_Import_Params_Title]";
      this.tlpMain.ResumeLayout(false);
      this.tlpMain.PerformLayout();
      this.ResumeLayout(false);
    }
	}
}
