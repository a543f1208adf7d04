/*
 * The first export-wizard screen, where the user picks the kind of export. The constructor
 * localizes the texts and enables options by module availability and installed files.
 * btnDalej_Click replaces the GUI content with the screen for whichever radio button is checked.
 */
using System;
using Dorvetec.GUI;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.Localization;
using Inwentaryzacja.DB;

namespace Inwentaryzacja.UI.Eksporter
{
    internal partial class PanelTyp : WizardScreen
    {
        public PanelTyp()
        {
            InitializeComponent();
            // The option for the external database is available only when that module flag is on.
            rbSubiektGT.Enabled = Modules.Current.Subiekt;

            lblOpis.Text = "";
            lblTytul.Text = Locale.Current.Export_Title;
            lblRodzaj.Text = Locale.Current.Export_Kind;
            rbBackup.Text = Locale.Current.Export_Backup;
            rbCSV.Text = Locale.Current.Export_CSV;
            rbSQL.Text = Locale.Current.Export_SQL;
            rbSubiektGT.Text = Locale.Current.Export_SGT;
            rbTerminal.Text = Locale.Current.Export_Terminal;
            // The terminal export is offered only when script.dll exists in the application
            // directory.
            rbTerminal.Enabled = System.IO.File.Exists(System.IO.Path.Combine(DorvetecEnv.AppDir, "script.dll"));
            lblPodsumowanie.Text = Locale.Current.Export_Footer;
        }

        /// <summary>
        /// Exactly one branch matches, because the radio buttons share a panel and one of them is
        /// checked by default.
        /// </summary>
        private void btnDalej_Click(object sender, EventArgs e)
        {
            if (rbCSV.Checked)
            {
                Services.Get<IGUI>().Content = ServicesHelper.Create<PanelCSV>();
            }
            else if (rbBackup.Checked)
            {
                Services.Get<IGUI>().Content = new PanelNatywny();
            } else if(rbSubiektGT.Checked) {
                Services.Get<IGUI>().Content = new PanelSGT();
            }
            else if (rbTerminal.Checked)
            {
                Services.Get<IGUI>().Content = new PanelTerminal();
            }
        }
    }
}
