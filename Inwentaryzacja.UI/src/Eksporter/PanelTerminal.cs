/*
 * Wizard screen that writes the application's assets, locations and branches into terminal data
 * files in a directory the user picks. The pick button fills the path box. The next button points
 * the terminal context at that path. It then reads every record of each kind through persistence,
 * converts each with the matching DoTranslate, and rewrites the matching terminal store. Any
 * exception is passed to the error handler and shown to the user.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Inwentaryzacja.DB;
using Dorvetec.ServiceProvider;
using Dorvetec.GUI;
namespace Inwentaryzacja.UI.Eksporter {
    public partial class PanelTerminal : WizardScreen  {
        public PanelTerminal() {
            InitializeComponent();
        }

        private void btnPowrot_Click(object sender, EventArgs e) {
            // Going back swaps the GUI content for a new PanelTyp instance.
            Services.Get<IGUI>().Content = new PanelTyp();

        }

        /// <summary>
        /// Exports assets, locations and branches to the chosen directory. Each store is cleared
        /// and then refilled, so any earlier terminal data there is replaced.
        /// </summary>
        private void btnDalej_Click(object sender, EventArgs e) {
            try {
                string katalog = txtKatalog.Text;
                // Adds a trailing directory separator, e.g. C:\Term becomes C:\Term\.
                if (!katalog.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString())) katalog = katalog + System.IO.Path.DirectorySeparatorChar;
                // This is set before any terminal store below is created or written.
                Dorvetec.Terminal.Context.Dir = katalog;
                using (var persistence = Services.Get<IPersistence>()) {
                    using (Services.Get<IGUI>().StartMessage(Localization.Locale.Current.Common_SavingData)) {

                        // Each stored asset is converted into the terminal record type before it
                        // is appended.
                        var st = persistence.GetAll<SrodekTrwaly>()
                            .Select(f => Inwentaryzacja.RPC.SrodkiTrwaleImpl.DoTranslate(f));
                        var remote=new Inwentaryzacja.Terminal.SrodkiTrwale();
                        remote.Clear(remote.DATAFILE, false);
                        remote.Append(remote.DATAFILE, st, false);
                        // Indices are written only after all records are appended.
                        remote.WriteIndices();

                        var lokalizacje = persistence.GetAll<Lokalizacja>()
                            .Select(lok => Inwentaryzacja.RPC.LokalizacjeImpl.DoTranslate(lok));
                        var remote_lok = new Inwentaryzacja.Terminal.Lokalizacje();
                        remote_lok.Clear(remote_lok.DATAFILE, false);
                        remote_lok.Append(remote_lok.DATAFILE, lokalizacje, false);
                        remote_lok.WriteIndices();

                        // The stores are rewritten one after another. An exception here leaves the
                        // asset and location stores already rewritten, and the catch below reports
                        // the failure.
                        var filie = persistence.GetAll<Filia>()
                            .Select(fil => Inwentaryzacja.RPC.FilieImpl.DoTranslate(fil));
                        var remote_fil = new Inwentaryzacja.Terminal.Filie();
                        remote_fil.Clear(remote_fil.DATAFILE, false);
                        remote_fil.Append(remote_fil.DATAFILE, filie, false);
                        remote_fil.WriteIndices();
                    }
                    // This is reached only when all three stores finished without an exception,
                    // after the progress message has been disposed.
                    Services.Get<IGUI>().MessageBox(Localization.Locale.Current.Export_Exported, MessageBoxIcon.Information);
                }
            } catch (Exception ex) {
                Services.Get<IErrorHandler>().Handle(ex, false, true);
                // The exception text is inserted into the localized error message through F.
                Services.Get<IGUI>().MessageBox(Localization.Locale.Current.Export_Error.F(ex.Message), MessageBoxIcon.Error);
            }

        }

        private void btnWybierz_Click(object sender, EventArgs e) {
            // Only an OK result replaces the path, so cancelling keeps whatever was typed.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK) {
                txtKatalog.Text = folderBrowserDialog1.SelectedPath;
            }
        }

    }
}
