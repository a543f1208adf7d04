/*
 * Source-choice step of an import wizard: the constructor localizes the texts and enables options
 * by active module or by script.dll in the application directory, and the Next handler replaces
 * the shared GUI content with the panel for the checked source.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Inwentaryzacja.DB;
using Inwentaryzacja.Localization;
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.UI.Importer
{
    public partial class PanelZrodlo : Dorvetec.GUI.WizardScreen
    {
        public PanelZrodlo()
        {
            InitializeComponent();

            // Unless the current module set reports Subiekt, this option stays disabled and cannot
            // be picked.
            rbSGT.Enabled = Modules.Current.Subiekt;

            lblTytul.Text = Locale.Current.Import_Source_Title;
            lblOpis.Text = Locale.Current.Import_Source_Description;
            lblPodsumowanie.Text = Locale.Current.Import_Source_Footer;

            rbBackup.Text = Locale.Current.Import_Source_Backup;
            rbCSV.Text = Locale.Current.Import_Source_CSV;
            rbSGT.Text = Locale.Current.Import_Source_SGT;
            rbSQL.Text = Locale.Current.Import_Source_SQL;
            rbXLS.Text = Locale.Current.Import_Source_XLS;
            rbTerminal.Text = Locale.Current.Export_Terminal;

            // Terminal import is offered only when script.dll sits in the application directory.
            rbTerminal.Enabled = File.Exists(Path.Combine(DorvetecEnv.AppDir, "script.dll"));
        }

        private void btnDalej_Click(object sender, EventArgs e)
        {
            IGUI gui = Services.Get<IGUI>();

            // Radio buttons sharing one panel are exclusive, so at most one branch runs; CSV
            // starts checked in the designer.
            if (rbCSV.Checked)
                gui.Content = new PanelZrodloCSV();
            if (rbXLS.Checked)
                gui.Content = new PanelZrodloXLS();
            if (rbBackup.Checked) 
                gui.Content = new PanelZrodloNatywny();
            if (rbSGT.Checked)
                gui.Content = new PanelZrodloSGT();
            if (rbTerminal.Checked)
                gui.Content = new PanelZrodloTerminal();
        }
    }
}
