/*
 * Shows an RDLC report in a maximised dialog, in print layout and zoomed to the page width, and
 * can also send it straight to the print dialog. The report object is assigned before the dialog
 * opens. The form's Load handler then lets that object fill the viewer's local report and starts
 * rendering. Print hooks the end of rendering to open the print dialog and then close the form.
 */
using Dorvetec.ServiceProvider;
using Microsoft.Reporting.WinForms;
using System;
using System.Windows.Forms;

namespace Dorvetec.GUI
{
    /// <summary>
    /// Wyświetla raport RDLC.
    /// </summary>
    public class ReportViewerForm : BrandedForm
    {
        /// <summary>
        /// Przeglądarka raportu.
        /// </summary>
        protected ReportViewer reportViewer;

        /// <summary>
        /// Komponenty formularza.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// RDLC.
        /// </summary>
        public RDLC RDLC { get; set; }

        /// <summary>
        /// Utwórz.
        /// </summary>
        public ReportViewerForm()
        {
            // The viewer must exist before its display and zoom settings can be changed.
            InitializeComponent();

            Text = "Podgląd wydruku";
            reportViewer.SetDisplayMode(DisplayMode.PrintLayout);
            reportViewer.ZoomMode = ZoomMode.PageWidth;
        }

        /// <summary>
        /// Pokaż okno.
        /// </summary>
        public static void Show(RDLC rdlc)
        {
            // The form is created through the service helper and disposed when the modal dialog
            // returns.
            using (var rvf = ServicesHelper.Create<ReportViewerForm>())
            {
                // This must be assigned before ShowDialog, because the Load handler reads it when
                // the form opens.
                rvf.RDLC = rdlc;
                rvf.ShowDialog();
            }
        }

        /// <summary>
        /// Wydrukuj raport.
        /// </summary>
        public static void Print(RDLC rdlc)
        {
            using (var rvf = ServicesHelper.Create<ReportViewerForm>())
            {
                rvf.RDLC = rdlc;
                // The handler is attached before the dialog opens, so it catches the rendering
                // started by the Load handler. Closing the form afterwards ends ShowDialog.
                rvf.reportViewer.RenderingComplete += (x, y) =>
                {
                    rvf.reportViewer.PrintDialog();
                    rvf.Close();
                };
                rvf.ShowDialog();
            }
        }

        /// <summary>
        /// Załaduj dane.
        /// </summary>
        private void ReportViewerForm_Load(object sender, EventArgs e)
        {
            // With no report assigned, the viewer is still refreshed and shows an empty report.
            if (RDLC != null)
            {
                // The report object loads its definition and data into the viewer's local report.
                // This has to happen before RefreshReport renders it.
                RDLC.Load(reportViewer.LocalReport);
            }
            reportViewer.RefreshReport();
        }

        /// <summary>
        /// Zwolnij zasoby.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The component container is only disposed on an explicit dispose. The base class then
            // releases the form and its controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Utwórz kontrolki.
        /// </summary>
        private void InitializeComponent()
        {
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            // 
            // reportViewer
            // 
            this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer.Location = new System.Drawing.Point(0, 0);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Size = new System.Drawing.Size(284, 262);
            this.reportViewer.TabIndex = 0;
            // 
            // ReportViewerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.reportViewer);
            this.Name = "ReportViewerForm";
            this.Text = "ReportViewerForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ReportViewerForm_Load);
            this.ResumeLayout(false);
        }
    }
}
