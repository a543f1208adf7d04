using System;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;
using System.Threading;
using System.Drawing;

namespace Dorvetec.GUI
{
    /// <summary>
    /// Otwarcie rekordu w formularzu
    /// </summary>
    public class BrowserOpen<TRecord, TForm> : BrowserAction<TRecord>
        where TRecord : IRecord
        where TForm : RecEdit<TRecord> 
    {
        /// <summary>
        /// Nazwa akcji widoczna na przyk³ad na przycisku paska narzêdziowego lub elemencie menu
        /// </summary>
        public override string Name
        {
            get { return DorvetecLocale.Current.Browser_Open; }
        }

        /// <summary>
        /// Opis do wykorzystania na przyk³ad w formie podpowiedzi gdy myszka znajduje siê nad
        /// przyciskiem paska narzêdzi
        /// </summary>
        public override string Description
        {
            get { return DorvetecLocale.Current.Browser_Open_Hint; }
        }

        /// <summary>
        /// Ikona do wykorzystania na przyk³ad na przycisku paska narzêdziowego
        /// </summary>
        public override Image Icon
        {
            get { return Core.Resources.Icons.modify; }
        }

        /// <summary>
        /// Ka¿dy podgl¹d mo¿liwy tylko w przypadku gdy istnieje aktywna przegl¹darka
        /// </summary>
        public override bool Global
        {
            get { return false; }
        }

        public override bool ReadOnly
        {
            get { return true; }
        }

        /// <summary>
        /// Podgl¹d nigdy nie jest wielozadaniowy
        /// </summary>
        public override bool Multi
        {
            get { return false; }
        }

        /// <summary>
        /// Przegl¹darka informuje ¿e zarejestrowa³a w niej podgl¹d
        /// </summary>
        protected internal override void OnRegistered()
        {
            base.OnRegistered();
            Browser.View+=new BrowserActionEvent(Browser_View);
        }

        void Browser_View(BrowserBase browser)
        {
            RunImpl();
        }

        /// <summary>
        /// Opens the current record for editing under a database lock and saves it when the dialog
        /// ends with OK.
        /// </summary>
        protected override bool RunImpl()
        {
            if (Browser.CurrentRecord == null)
            {
                MessageBox.Show(DorvetecLocale.Current.Browser_NoCurrent, 
                    DorvetecLocale.Current.Browser_Modify, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // An outer transaction is left for its owner to commit or roll back; only a local one
            // is ended here.
            bool isLocalTransaction = Browser.Transaction == null;
            Transaction tr = isLocalTransaction ? Services.BeginTransaction() : Browser.Transaction;
            IPersistence persistence = tr.Get<IPersistence>();
            TForm form = ServicesHelper.Create<TForm>();
            try
            {
                bool readOnly = Browser.ReadOnly;
                // In a read-only browser no lock is taken and the form opens read-only.
                if (!readOnly)
                {
                    // zablokowanie rekordu
                    IProgressMessage message = null;
                    try
                    {
                        // Retries the lock once a second until it is taken or the user cancels the
                        // progress message.
                        while (message == null || !message.IsCancelled)
                        {
                            try
                            {
                                // Locking comes before reload, so the reloaded data cannot change
                                // underneath the edit.
                                persistence.Lock(Browser.CurrentRecord);
                                persistence.Reload(Browser.CurrentRecord);
                                Browser.CurrentRecord.OnModifying();
                                // uda³o siê zablokowaæ rekord, mo¿na przerwaæ pêtlê
                                break;
                            }
                            catch (DBLockError)
                            {
                                // rekord jest w tym momencie zablokowany przez innego u¿ytkownika
                                // sprawdzamy czy nie zosta³a anulowana operacja przez u¿ytkownika
                                if (message == null)
                                {
                                    message = Services.Get<IGUI>().StartMessage(DorvetecLocale.Current.Browser_Locked);
                                    message.IsCancellable = true;
                                }
                                // zawieszamy pêtlê na 1 sekundê i próbujemy ponownie
                                Thread.Sleep(1000);
                            }
                        }
                        // w przypadku gdy operacja by³a anulowana oznaczamy to w
                        // formie do modyfikacji ustawieniem jej na tryb tylko do odczytu
                        if (message != null && message.IsCancelled)
                            readOnly = true;
                    }
                    finally
                    {
                        // usuniêcie komunikatu
                        if (message != null)
                            message.Dispose();
                    }
                }
                form.ParentTransaction = tr;
                form.Record = Browser.CurrentRecord;
                // Cancelling the lock wait does not abort; the record opens for viewing only.
                if (readOnly)
                    form.ReadOnly = true;
                // A failed save shows the error and reopens the dialog, so the user can correct
                // the data or cancel.
                while (true)
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            if (readOnly)
                            {
                                // wycofujemy transakcjê aktualizuj¹c w niej rekord
                                // jak¿e unikamy w ten sposób rywalizacji o rekord
                                // nie wyst¹pienia zakleszczeñ
                                if (isLocalTransaction)
                                    tr.Rollback();
                            }
                            else
                            {
                                persistence.Update(form.Record);
                                if (isLocalTransaction)
                                    tr.Commit();
                            }
                            return true;
                        }
                        catch (Exception e)
                        {
                            HandleError(e);
                        }
                    }
                    else
                    {
                        if (isLocalTransaction)
                            tr.Rollback();
                        return false;
                    }
                }
            }
            finally
            {
                form.Dispose();
                // Reload runs on every exit path, including errors, so the grid shows what was
                // stored.
                persistence.Dispose();
                if (isLocalTransaction)
                    tr.Dispose();
                Browser.Reload();
            }
        }

        /// <summary>
        /// F2, M or Enter with no modifiers; Enter is also the View shortcut.
        /// </summary>
        protected override bool IsShortcut(KeyEventArgs e)
        {
            return
                (e.KeyCode == Keys.F2 || e.KeyCode == Keys.M || e.KeyCode == Keys.Return) &&
                !e.Control && !e.Shift && !e.Alt;
        }
    }
}
