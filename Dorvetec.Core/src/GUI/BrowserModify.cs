using System;
using System.Linq;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
    /// <summary>
    /// Obiekt obsługujący zmianę rekordów w przeglądarce. Jako parametry ogólne przyjmuje
    /// klasę rekordu i klasę użytego formularza. Obsługuje pola wykrywane przez mapper,
    /// więc jeżeli chcesz, żeby jakieś pola nie wylądowały w bazie, zmieniają przykładowo
    /// na pola nie publiczne wyjątkiem jest ID.
    /// </summary>
    /// <typeparam name="TRecord">Typ rekordu tworzony przez przeglądarkę.</typeparam>
    /// <typeparam name="TFormRecord">Typ rekordu tworzony w trakcie edycji.</typeparam>
    /// <typeparam name="TForm">Typ formularza do edycji rekordów.</typeparam>
    public abstract partial class BrowserModifyAbstract<TRecord, TFormRecord, TForm> : BrowserAction<TRecord, TFormRecord> 
        where TRecord : IRecord
        where TFormRecord : IRecord
        where TForm : RecEdit<TFormRecord>
    {
        /// <summary>
        /// Nazwa akcji.
        /// </summary>
        public override string Name { get { return DorvetecLocale.Current.Browser_Modify; } }
        
        /// <summary>
        /// Podpowiedź, opsiujące działanie akcji.
        /// </summary>
        public override string Description { get { return DorvetecLocale.Current.Browser_Modify_Hint; } }
        
        /// <summary>
        /// Ikona przycisku.
        /// </summary>
        public override System.Drawing.Image Icon { get { return Dorvetec.Core.Resources.Icons.modify; } }
        
        /// <summary>
        /// Czy przycisk jest globalny
        /// </summary>
        public override bool Global { get { return false; } }

        public override bool ReadOnly
        {
            get { return false; }
        }

        public override bool Multi
        {
            get { return Browser.AllowMultiEdit; }
        }

        /// <summary>
        /// Przygotowuje formularz używany przez tę operację.
        /// </summary>
        protected virtual TForm PrepareForm(TFormRecord record)
        {
            return ServicesHelper.Create<TForm>();
        }

        protected override bool RunImpl()
        {
            if (RecordSource.CurrentRecord == null)
            {
                MessageBox.Show(DorvetecLocale.Current.Browser_NoCurrent, DorvetecLocale.Current.Browser_Modify,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
                 
            // The action owns the transaction only when the browser supplies none; only then does
            // it commit, roll back or dispose it.
            bool own = Browser.Transaction == null;
            Transaction tr = own ? Services.BeginTransaction() : Browser.Transaction;
            IPersistence p = tr.Get<IPersistence>();
            TForm form = PrepareForm(RecordSource.CurrentRecord);
            try
            {
                using (new BusinessPermissionContext())
                {
                    // Falls back to single-record editing when one record is selected or the
                    // browser does not allow multi-edit.
                    if (Dorvetec.ServiceProvider.Enumerable.Count(RecordSource.SelectedRecords) == 1 ||
                        !Browser.AllowMultiEdit)
                    {
                        return EditSingle(form, p, tr, own);
                    }
                    else
                    {
                        return EditMulti(form, p, tr, own);
                    }
                }
            }
            finally
            {
                if (form != null) form.Dispose();
                // The persistence object is disposed even when the transaction belongs to the
                // browser.
                p.Dispose();
                if (own)
                    tr.Dispose();
                RecordSource.Reload();
            }
        }

        bool EditSingle(TForm form, IPersistence p, Transaction tr, bool own)
        {
            TFormRecord r = RecordSource.CurrentRecord;
            // Locks the record, then reloads it, so the form shows the locked current values
            // rather than the grid's copy.
            p.Lock(r);
            p.Reload(r);
            r.OnModifying();
            form.ParentTransaction = tr;
            form.Record = r;
            while (true)
            {
                // A failed save shows the error and reopens the form with the same record, so the
                // user can correct it; only cancel leaves without saving.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        p.Update(form.Record);
                        if (own) tr.Commit();
                        return true;
                    }
                    catch (Exception e)
                    {
                        HandleError(e);
                    }

                }
                else
                {
                    if (own) tr.Rollback();
                    return false;
                }
            }
        }

        protected override bool IsShortcut(KeyEventArgs e)
        {
            // In an editable grid plain F2 or M go to the cell editor, so a modifier is needed;
            // otherwise the keys work alone.
            if (Browser.Editable)
            {
                return (e.KeyCode == Keys.F2 || e.KeyCode == Keys.M) &&
                    (e.Control || e.Shift || e.Alt);
            }
            else
            {
                return (e.KeyCode == Keys.F2 || e.KeyCode == Keys.M) &&
                    !e.Control && !e.Shift && !e.Alt;
            }
        }
    }

    /// <summary>
    /// Rekord tworzony przez przeglądarkę jest kowariantny z rekordem tworzonym przez edytor.
    /// </summary>
    /// <typeparam name="TRecord"></typeparam>
    /// <typeparam name="TFormRecord"></typeparam>
    /// <typeparam name="TForm"></typeparam>
    public class BrowserModifyCovariant<TRecord, TFormRecord, TForm> : BrowserModifyAbstract<TRecord, TFormRecord, TForm>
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
    public class BrowserModify<TRecord, TForm> : BrowserModifyCovariant<TRecord, TRecord, TForm>
        where TRecord : IRecord
        where TForm : RecEdit<TRecord>
    {
    }
}
