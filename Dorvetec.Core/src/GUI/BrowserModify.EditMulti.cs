using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
    public abstract partial class BrowserModifyAbstract<TRecord, TFormRecord, TForm>
    {
        /// <summary>
        /// Edits every selected record with one form. The form shows the current record; the fields
        /// changed on it are copied to the other selected records and all of them are saved.
        /// </summary>
        bool EditMulti(TForm form, IPersistence p, Transaction tr, bool own)
        {
            TFormRecord current = RecordSource.CurrentRecord;
            List<TFormRecord> records = new List<TFormRecord>(RecordSource.SelectedRecords);
            foreach (TFormRecord r in records)
            {
                p.Lock(r);
                p.Reload(r);
                r.OnModifying();
            }
            object[] before = new object[current.Size];
            for (int i = 0; i < before.Length; i++)
                before[i] = current[i];
            form.ParentTransaction = tr;
            form.Record = current;
            while (true)
            {
                if (form.ShowDialog() != DialogResult.OK)
                {
                    if (own) tr.Rollback();
                    return false;
                }
                try
                {
                    TFormRecord edited = form.Record;
                    foreach (TFormRecord r in records)
                    {
                        if (r.ID != edited.ID)
                            for (int i = 0; i < before.Length; i++)
                                if (edited.GetColumnName(i) != "ID" && !Equals(edited[i], before[i]))
                                    r[i] = edited[i];
                        p.Update(r.ID == edited.ID ? edited : r);
                    }
                    if (own) tr.Commit();
                    return true;
                }
                catch (Exception e)
                {
                    HandleError(e);
                }
            }
        }
    }
}
