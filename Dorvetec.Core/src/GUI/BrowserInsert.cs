using System;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
    /// <summary>
    /// Obiekt obsługujący edycję rekordów w przeglądarce. Jako parametry ogólne przyjmuje
    /// klasę rekordu i klasę użytego formularza. Obsługuje pola wykrywane przez mapper,
    /// więc jeżeli chcesz, żeby jakieś pola nie wylądowały w bazie, zmieniają przykładowo
    /// na pola nie publiczne wyjątkiem jest ID.
    /// </summary>
    /// <typeparam name="TRecord">Typ rekordu tworzony przez przeglądarkę.</typeparam>
    /// <typeparam name="TFormRecord">Typ rekordu tworzony w trakcie edycji.</typeparam>
    /// <typeparam name="TForm">Typ formularza do edycji rekordów.</typeparam>
    public abstract class BrowserInsertAbstract<TRecord, TFormRecord, TForm> : BrowserAction<TRecord, TFormRecord> 
        where TRecord : IRecord
        where TFormRecord : IRecord
        where TForm : RecEdit<TFormRecord>
    {
        /// <summary>
        /// Nazwa akcji.
        /// </summary>
        public override string Name { get { return DorvetecLocale.Current.Browser_Insert; } }
        
        /// <summary>
        /// Podpowiedź, opsiujące działanie akcji.
        /// </summary>
        public override string Description { get { return DorvetecLocale.Current.Browser_Insert_Hint; } }
        
        /// <summary>
        /// Ikona przycisku.
        /// </summary>
        public override System.Drawing.Image Icon { get { return Dorvetec.Core.Resources.Icons.insert; } }
        
        /// <summary>
        /// Czy przycisk jest globalny
        /// </summary>
        public override bool Global { get { return true; } }

        public override bool ReadOnly
        {
            get { return false; }
        }

        public override bool Multi
        {
            get { return false; }
        }

        /// <summary>
        /// Tworzy berła rekordu używanego przez formatkę, na podstawie podanej transakcji do wykorzystania.
        /// </summary>
        /// <param name="tr"></param>
        /// <returns></returns>
        protected virtual TFormRecord PrepareRecord(Transaction tr)
        {
            // The record is inserted before the form opens so it has an ID; Reload picks up values
            // filled in by the database, and the parent fields are copied again in case Reload
            // overwrote them.
            IPersistence p = tr.Get<IPersistence>();
            TRecord r = p.New<TRecord>();
            Browser.CopyFromParent(Browser.ParentRecord, r);
            p.Insert(r);
            p.Reload(r);
            Browser.CopyFromParent(Browser.ParentRecord, r);
            return Convert(r);
        }

        /// <summary>
        /// Przygotowuje formularz używany przez tę operację.
        /// </summary>
        protected virtual TForm PrepareForm(TFormRecord record)
        {
            return ServicesHelper.Create<TForm>();
        }

        /// <summary>
        /// Zapisuje nowy rekord do bazy danych.
        /// </summary>
        protected virtual void SaveRecord(Transaction tr, TFormRecord record)
        {
            IPersistence p = tr.Get<IPersistence>();
            p.Update(record);
        }

        /// <summary>
        /// Usuwa rekordy po anulowaniu.
        /// </summary>
        protected virtual void DeleteRecord(Transaction tr, TFormRecord record)
        {
            IPersistence p = tr.Get<IPersistence>();
            // Records implementing ICallOnDeleteAfterAbortedInsert are deleted as objects; others
            // only by ID.
            if (record is ICallOnDeleteAfterAbortedInsert)
                p.Delete(record);
            else
                p.DeleteById<TFormRecord>(record.ID);
        }

        protected override bool RunImpl()
        {
            //Demo limit
            ILicense license = Services.Get<ILicense>();
            if (license.Demo)
            {
                // Demo licences stop inserting once the grid holds 25 rows.
                if (Browser.Table.Rows.Count >= 25)
                {
                    Services.Get<IGUI>().MessageBox(Dorvetec.ServiceProvider.Expanders.F(DorvetecLocale.Current.Browser_Demo_Limit, 25), MessageBoxIcon.Warning);
                    return false;
                }
            }

            // A transaction is opened per loop pass only when the browser has none; a shared one
            // is never committed, rolled back or disposed here.
            bool opentr = Browser.Transaction == null;
            TFormRecord record = default(TFormRecord);
            TForm form = default(TForm);
            bool done;
            while(true)
            {
                Transaction tr = opentr ? Services.BeginTransaction() : Browser.Transaction;
                try
                {
                    // The first pass creates a record; on Retry the same object is inserted again
                    // with ID reset to 0, keeping the entered values.
                    if (record == null)
                        record = PrepareRecord(tr);
                    else
                    {
                        IPersistence p = tr.Get<IPersistence>();
                        p.Insert(record);
                    }
                    form = PrepareForm(record);
                    form.InsertMode = true;
                    form.ParentTransaction = tr;
                    form.Record = record;

                    DialogResult dr = form.ShowDialog();

                    // OK saves and ends; Retry saves and starts another insert from a copy of this
                    // record; Ignore saves and starts a fresh record.
                    if (dr == DialogResult.OK || dr == DialogResult.Retry || dr == DialogResult.Ignore)
                    {
                        record = form.Record;
                        SaveRecord(tr, record);
                        if (opentr) tr.Commit();
                        // Moves the grid to the saved record before the loop may start another
                        // insert.
                        Browser.CurrentRecord = ServicesHelper.MakeID<TRecord>(record.ID);
                        if (dr == DialogResult.OK)
                        {
                            done = true;
                            break;
                        }
                        if (dr == DialogResult.Ignore) record = default(TFormRecord);
                        if (dr == DialogResult.Retry) record.ID = 0;
                    }
                    else
                    {
                        // Cancel removes the row inserted before the form opened, then rolls back
                        // an own transaction.
                        DeleteRecord(tr, record);
                        if (opentr) tr.Rollback();
                        done = false;
                        break;
                    }
                }
                finally
                {
                    if (form != null) form.Dispose();
                    if (opentr && tr != null)
                        tr.Dispose();
                    // Reloads after every pass, whether the form was saved or cancelled.
                    Browser.Reload();
                }
            }
            return done;
        }

        protected override bool IsShortcut(KeyEventArgs e)
        {
            // Plain Insert only; with any modifier it is not this action's shortcut.
            return e.KeyCode == Keys.Insert && !e.Control && !e.Shift && !e.Alt;
        }
    }

    /// <summary>
    /// Rekord tworzony przez przeglądarkę jest kowariantny z rekordem tworzonym przez edytor.
    /// </summary>
    /// <typeparam name="TRecord"></typeparam>
    /// <typeparam name="TFormRecord"></typeparam>
    /// <typeparam name="TForm"></typeparam>
    public class BrowserInsertCovariant<TRecord, TFormRecord, TForm> : BrowserInsertAbstract<TRecord, TFormRecord, TForm>
        where TRecord : IRecord
        where TFormRecord : TRecord
        where TForm : RecEdit<TFormRecord>
    {
        protected override TFormRecord Convert(TRecord record)
        {
            return (TFormRecord)record;
        }
    }

    /// <summary>
    /// Rekord tworzony przez przeglądarkę jest taki sam, jak rekord tworzony przez edytor.
    /// </summary>
    /// <typeparam name="TRecord">Rekord przeglądarki.</typeparam>
    /// <typeparam name="TForm">Formularz edytora.</typeparam>
    public class BrowserInsert<TRecord, TForm> : BrowserInsertCovariant<TRecord, TRecord, TForm>
        where TRecord : IRecord
        where TForm : RecEdit<TRecord>
    {
    }
}
