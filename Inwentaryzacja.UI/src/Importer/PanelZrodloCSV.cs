/*
 * A wizard step that gathers CSV import settings (file, encoding, header line count, separators,
 * quoting), packs them into an importer and runs the import on a background worker. The completion
 * handler then either shows the resulting table in a preview panel that replaces the current
 * content, shows importer errors as a warning, or passes any other error to the error handler. The
 * Next button stays disabled from the start of a read until the completion handler runs, and a
 * busy check stops a second read from starting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Text;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.Localization;

namespace Inwentaryzacja.UI.Importer
{
    public partial class PanelZrodloCSV : WizardScreen, ISuppressDispose
    {
        public PanelZrodloCSV()
        {
            InitializeComponent();

            lblTytul.Text = Locale.Current.Import_CSV_Title;
            lblOpis.Text = Locale.Current.Import_CSV_Description;
            lblPodsumowanie.Text = Locale.Current.Import_CSV_Footer;
            lblPlik.Text = Locale.Current.Import_File;
            lblKodowanie.Text = Locale.Current.Import_CSV_Encoding;
            chkNaglowek.Text = Locale.Current.Import_CSV_Header;
            lblNaglowek.Text = Locale.Current.Import_CSV_HeaderLines;
            grpSeparator.Text = Locale.Current.Import_CSV_Separator;
            chkPrzecinek.Text = Locale.Current.Import_CSV_SepComma;
            chkSrednik.Text = Locale.Current.Import_CSV_SepSemicolon;
            chkTabulator.Text = Locale.Current.Import_CSV_SepTab;
            chkPalka.Text = Locale.Current.Import_CSV_SepPipe;
            chkCudzyslow.Text = Locale.Current.Import_CSV_Quote;
        }

        private void btnDalej_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws if the worker is still busy, so a repeated click while a read
            // is running is ignored instead.
            if (bgOdczyt.IsBusy)
                return;
            if (fileChooser1.FileName == "")
            {
                Services.Get<IGUI>().MessageBox(Locale.Current.Import_CSV_MissingFile, MessageBoxIcon.Error);
                return;
            }
            btnDalej.Enabled = false;
            pbPostep.Visible = true;
            pbPostep.Style = ProgressBarStyle.Marquee;

            // Each checked box adds one character, in a fixed order; with no box checked an empty
            // array reaches the importer.
            List<char> separators = new List<char>();
            if (chkPrzecinek.Checked) separators.Add(',');
            if (chkSrednik.Checked) separators.Add(';');
            if (chkTabulator.Checked) separators.Add('\t');
            if (chkPalka.Checked) separators.Add('|');

            Encoding encoding;
            int codepage = -1;
            string codepageName = cbKodowanie.Text;
            // "CP1250" loses its prefix, parses as 1250 and is looked up by code page number;
            // "UTF-8" and "ASCII" do not parse as numbers and are looked up by name.
            if (codepageName.StartsWith("CP")) codepageName = codepageName.Substring(2);
            if (int.TryParse(codepageName, out codepage))
                encoding = Encoding.GetEncoding(codepage);
            else
                encoding = Encoding.GetEncoding(codepageName);

            // Header lines are parsed only when the box is checked; a non-number becomes -1,
            // which the importer rejects with its own message.
            int headerLines = 0;
            if (chkNaglowek.Checked && !int.TryParse(txtNaglowek.Text, out headerLines))
                headerLines = -1;
            Importer imp = new ImporterCSV(fileChooser1.FileName,
                separators.ToArray(), chkCudzyslow.Checked,
                headerLines, encoding);
            // All settings are read from the controls before this call, because DoWork runs off
            // the UI thread and gets only the importer through e.Argument.
            bgOdczyt.RunWorkerAsync(imp);
        }

        private void chkNaglowek_CheckedChanged(object sender, EventArgs e)
        {
            txtNaglowek.Enabled = chkNaglowek.Checked;
        }

        private void bgOdczyt_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Importer imp = e.Argument as Importer;
            // An exception thrown here is not seen at this call; the worker delivers it to the
            // completion handler as e.Error.
            DataTable ret =  imp.Importuj();
            e.Result = ret;
        }

        private void bgOdczyt_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // This runs back on the UI thread and restores the button and progress bar whatever
            // the outcome, so the user can change settings and try again after an error.
            btnDalej.Enabled = true;
            pbPostep.Visible = false;
            if (e.Error == null)
            {
                IGUI gui = Services.Get<IGUI>();
                PanelPodglad panel = ServicesHelper.Create<PanelPodglad>();
                // e.Result is the DataTable assigned in DoWork.
                panel.Init(this, e.Result as DataTable);
                gui.Content = panel;
            }
            else if (e.Error is ImporterException)
                MessageBox.Show(e.Error.Message, Locale.Current.Import_Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
                Services.Get<IErrorHandler>().Handle(e.Error, true);
        }

        private void btnPowrot_Click(object sender, EventArgs e)
        {
            IGUI gui = Services.Get<IGUI>();
            // A new source panel is created on each Back click; this panel is not reused.
            gui.Content = new PanelZrodlo();
        }
    }
}
