/*
 * Wizard screen that imports changed asset records from terminal database files kept in a chosen
 * folder. The folder is assigned to Dorvetec.Terminal.Context.Dir before the terminal store
 * objects are created. Each key in the ID index's change list is then resolved to an address in
 * the change file and read, and the records found are sent to the local UploadBlock in one batch.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Inwentaryzacja.DB;
using Dorvetec.ServiceProvider;
using Dorvetec.GUI;
namespace Inwentaryzacja.UI.Importer {
    public partial class PanelZrodloTerminal : WizardScreen {
        public PanelZrodloTerminal() {
            InitializeComponent();
        }

        private void btnPowrot_Click(object sender, EventArgs e) {
            Services.Get<IGUI>().Content = new PanelZrodlo();

        }

        private void btnDalej_Click(object sender, EventArgs e) {
            try {
                // Example: "C:\dane" becomes "C:\dane\", while "C:\dane\" is left unchanged. An
                // empty box becomes a lone separator.
                string katalog = txtKatalog.Text;
                // Uses the same trailing-separator rule as the export.
                if (!katalog.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString())) katalog = katalog + System.IO.Path.DirectorySeparatorChar;
                Dorvetec.Terminal.Context.Dir = katalog;
                // The persistence service is disposed when the import block ends, including when
                // an exception leaves it.
                using (Services.Get<IPersistence>()) {
                    using (Services.Get<IGUI>().StartMessage(Localization.Locale.Current.Common_SavingData)) {
                        var remote = new Inwentaryzacja.Terminal.SrodkiTrwale();
                        var list = new List<Inwentaryzacja.Terminal.SrodekTrwaly>();
                        foreach (var idx in remote.indexID.ChangeKeys)
                        {
                            var chgaddress = remote.indexID.Retrieve(idx, true);
                            var st = remote.Retrieve(remote.CHANGEFILE, chgaddress, false);
                            // Records that come back null are skipped rather than uploaded.
                            if (st != null)
                                list.Add(st);
                        }
                        var local = new Inwentaryzacja.RPC.SrodkiTrwaleImpl();
                        // Nothing is uploaded until every changed record has been read.
                        local.UploadBlock(list.ToArray());
                    }
                    Services.Get<IGUI>().MessageBox(Localization.Locale.Current.Import_Done, MessageBoxIcon.Information);
                }
            } catch (Exception ex) {
                // Any failure is passed to the error handler and then shown to the user, with
                // ex.Message formatted into the Export_Error text.
                Services.Get<IErrorHandler>().Handle(ex, false, true);
                Services.Get<IGUI>().MessageBox(Localization.Locale.Current.Export_Error.F(ex.Message), MessageBoxIcon.Error);
            }

        }

        private void btnWybierz_Click(object sender, EventArgs e) {
            // The text box changes only when the dialog returns OK, so cancelling keeps the
            // earlier path.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK) {
                txtKatalog.Text = folderBrowserDialog1.SelectedPath;
            }
        }

    }
}
