/*
 * Imports one file picked from disk as a new print template. The user picks the file, then edits
 * the new SzablonWydruku in an insert-mode form prefilled with the file name. On confirmation the
 * file is stored as a Zawartosc and the template is inserted pointing at it. Both steps share one
 * transaction, which is committed before the browser reloads.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;
using Dorvetec.GUI;
using Dorvetec.Core.Resources;

namespace Inwentaryzacja.UI.Wydruki
{
    /// <summary>
    /// Akcja odpowiada za wczytanie wskazanego pliku RTF do bazy danych jako szablonu
    /// wydruku.
    /// </summary>
    class DodajSzablonWydrukuAction : BrowserAction<DB.SzablonWydruku>
    {        
        public override string Description
        {
            get { return "Dodaje wskazany plik RTF z dysku do bazy danych jako szablon wydruku."; }
        }

        public override bool Global
        {
            get { return true; }
        }

        public override Image Icon
        {
            get { return Icons.insert; }
        }

        public override bool Multi
        {
            get { return false; }
        }

        public override string Name
        {
            get { return "Dodaj szablon"; }
        }

        public override bool ReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Only Insert with no modifier keys triggers the action.
        /// </summary>
        protected override bool IsShortcut(KeyEventArgs e)
        {
            return e.KeyCode == Keys.Insert && e.Modifiers == Keys.None;
        }

        protected override bool RunImpl()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "Wybierz szablon do dodania do bazy";            
            ofd.Multiselect = false;
            // Cancelling the file dialog returns false before any transaction starts.
            if (ofd.ShowDialog() != DialogResult.OK) return false;

            using (Transaction transaction = Services.BeginTransaction())
            {
                IPersistence persistence = transaction.Get<IPersistence>();

                SzablonWydrukuForm form = ServicesHelper.Create<SzablonWydrukuForm>();
                DB.SzablonWydruku szablon = persistence.New<DB.SzablonWydruku>();
                // The default name is the file name without its extension, so "Protokol.rtf" gives
                // "Protokol".
                szablon.Nazwa = Path.GetFileNameWithoutExtension(ofd.FileName);            

                form.InsertMode = true;
                form.Record = szablon;

                // Cancelling the form returns false before Commit is reached.
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }

                szablon = form.Record;

                // The progress bar is sized by ofd.FileNames.Length, which is one because
                // Multiselect is off.
                using (IProgressBar progress = Services.Get<IGUI>().StartProgressBar("Trwa dodawanie plików do bazy", ofd.FileNames.Length))
                {
                    string plik = ofd.FileName;

                    // The content record is created first so that its ID can be stored in
                    // ZawartoscID before the template is inserted.
                    DB.Zawartosc zawartosc = DB.Zawartosc.UtworzZPliku(persistence, plik, Path.GetExtension(plik));
                    szablon.ZawartoscID = zawartosc.ID;

                    persistence.Insert(szablon);
                }

                transaction.Commit();
            }

            // Reloads after the using block, once the commit has run.
            Browser.Reload();
            return true;
        }
    }
}
