/*
 * Keeps a text box showing a total over the records of a browser, recomputed each time the browser
 * raises RecordsChanged. The caller supplies a fold step and a formatter; the instance lives on
 * through the event subscription.
 */
using System;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
    /// <summary>
    /// Pozwala na zsumowanie pozycji na liście i zaktualizowanie pola tekstowego obecnym wynikiem.
    /// </summary>
    /// <typeparam name="TRecord">Typ rekordu przeglądarki</typeparam>
    /// <typeparam name="TField">Typ pola</typeparam>
    public class Sum<TRecord, TField>
        where TRecord : IRecord
        where TField : IConvertible
    {
        TextBox txt;
        BrowserSumExpression<TRecord, TField> summingExpression;
        BrowserFinishExpression<TField> formattingExpression;

        private Sum(BrowserBase<TRecord> browser, TextBox txt, BrowserSumExpression<TRecord, TField> summingExpression, BrowserFinishExpression<TField> formattingExpression)
        {
            this.summingExpression = summingExpression;
            this.formattingExpression = formattingExpression;
            this.txt = txt;
            browser.RecordsChanged += new RecordsChangedEventHandler<TRecord>(browser_RecordsChanged);
        }

        /// <summary>
        /// Folds all records from default(TField), which is zero for numeric types, e.g. a step
        /// adding amounts 2 and 3.5 gives 5.5, which is then formatted into the text box.
        /// </summary>
        void browser_RecordsChanged(BrowserBase<TRecord> sender)
        {
            TField sum = default(TField);
            foreach (TRecord record in sender.Records)
            {
                sum = summingExpression(sum, record);
            }
            string txt = formattingExpression(sum);
            this.txt.Text = txt;
        }

        /// <summary>
        /// Koiguruje wyliczanie zsumowanej wartości.
        /// </summary>
        public static void Install(BrowserBase<TRecord> browser, TextBox txt, BrowserSumExpression<TRecord, TField> summingExpression, BrowserFinishExpression<TField> formatExpression)
        {
            // The instance is not returned; the browser's event handler keeps it reachable.
            new Sum<TRecord, TField>(browser, txt, summingExpression, formatExpression);
        }

        /// <summary>
        /// Koiguruje wyliczanie zsumowanej wartości dla uproszczonego przypadku.
        /// </summary>
        public static void InstallSum(BrowserBase<TRecord> browser, TextBox txt, BrowserFieldSelector<TRecord, TField> selector)
        {
            // Totals in decimal whatever TField is: each selected field is converted with
            // ToDecimal(null) and added, and the total is shown with decimal.ToString.
            new Sum<TRecord, decimal>(browser, txt,
                (decimal val, TRecord row) => val + selector(row).ToDecimal(null),
                (decimal val) => val.ToString()
            );
        }
    }
}
