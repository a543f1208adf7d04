/*
 * Fills a combo box with the distinct non-null values of one field across all records of TRecord,
 * sorted, for autocomplete. The two-argument overload opens a transaction of its own and disposes
 * it after the fill; the three-argument overload uses the caller's transaction.
 */
namespace Dorvetec.GUI
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Dorvetec.ServiceProvider;

    /// <summary>
    /// 控制器智能建议项处理器。
    /// </summary>
    public class AutoSuffler<TRecord> where TRecord : class, IRecord
    {
        public static void Install(ComboBox combo, FieldGetter<TRecord> getter)
        {
            using (Transaction tr = Services.BeginTransaction())
            {
                Install(combo, getter, tr);
            }
        }

        public static void Install(ComboBox combo, FieldGetter<TRecord> getter, Transaction tr)
        {
            combo.DropDownStyle = ComboBoxStyle.DropDown;
            combo.AutoCompleteSource = AutoCompleteSource.ListItems;
            combo.AutoCompleteMode = AutoCompleteMode.SuggestAppend;

            List<object> sufflist = new List<object>();
            IPersistence p = tr.Get<IPersistence>();

            TRecord[] r1 = p.GetAll<TRecord>();
            // Keeps the first occurrence of each value; duplicates are found by the value's Equals
            // and GetHashCode.
            Dictionary<object, bool> found = new Dictionary<object, bool>();

            foreach (TRecord record in r1)
            {
                object value = getter(record);

                if (value == null)
                {
                    continue;
                }

                if (found.ContainsKey(value))
                {
                    continue;
                }

                sufflist.Add(value);
                found[value] = true;
            }

            // Sorts with the default comparer, so all the values must be comparable with each
            // other.
            sufflist.Sort();
            combo.DataSource = sufflist;
            // Cleared after binding so that no value is preselected.
            combo.SelectedItem = null;
        }
    }
}
