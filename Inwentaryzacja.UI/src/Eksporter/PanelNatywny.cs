/*
 * A wizard screen that saves a backup of the data to a file the user picks. The constructor fills
 * the labels from the current locale and points the file chooser at a Backup folder under the
 * writable data directory. The back button swaps the screen for PanelTyp. The next button logs the
 * export, opens persistence and a progress message, and passes a BinaryFormatter and a new file
 * stream to EksporterNatywny. Any exception is passed to the error handler and shown in a message
 * box.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data.Common;
using System.Runtime.Serialization.Formatters.Binary;
using Inwentaryzacja.DB;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.Prints;
using Inwentaryzacja.Localization;

namespace Inwentaryzacja.UI.Eksporter
{
	public partial class PanelNatywny : Dorvetec.GUI.WizardScreen
	{
		public PanelNatywny()
		{
      InitializeComponent();
      lblTytul.Text = Locale.Current.Export_Backup_Title;
      lblOpis.Text = Locale.Current.Export_Backup_Description;
      lblPlik.Text = Locale.Current.Export_Destination;
      lblPodsumowanie.Text = Locale.Current.Export_Backup_Footer;
      fileChooser.Directory = Path.Combine(DorvetecEnv.WritableDataDir, "Backup");
		}

		private void btnPowrot_Click(object sender, EventArgs e)
		{
			Services.Get<IGUI>().Content = new PanelTyp();
		}

		private void btnDalej_Click(object sender, EventArgs e)
		{
      // With an empty file name the method only warns; nothing is logged or written.
      if (string.IsNullOrEmpty (fileChooser.FileName))
        Services.Get<IGUI> ().MessageBox (Locale.Current.Export_Backup_FileMissing, MessageBoxIcon.Warning);
      else
        try
        {
          SrodekTrwalyZmiana.Dodaj ("Eksport danych do pliku " + fileChooser.FileName);
          using (var p = Services.Get<IPersistence> ())
          {
            using (var progres = Services.Get<IGUI> ().StartMessage (Locale.Current.Common_RetrievingData))
            {
              var e1 = ServicesHelper.Create<EksporterNatywny> ();
              // FileMode.Create replaces an existing file, and the stream is closed before the
              // success message is shown.
              using (var stream = new FileStream (fileChooser.FileName, FileMode.Create))
              {
                var serializer = new BinaryFormatter ();
                e1.Zapisz (p, serializer, stream, progres);
              }
            }
            Services.Get<IGUI> ().MessageBox (Locale.Current.Export_Exported, MessageBoxIcon.Information);
          }
        }
        catch (Exception ex)
        {
          Services.Get<IErrorHandler> ().Handle (ex, false, true);
          Services.Get<IGUI> ().MessageBox (Locale.Current.Export_Error.F (ex.Message), MessageBoxIcon.Error);
        }
		}
  }
}
