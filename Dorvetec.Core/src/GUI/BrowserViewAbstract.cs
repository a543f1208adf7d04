using System.Windows.Forms;
using Dorvetec.ServiceProvider;
using System.Drawing;

namespace Dorvetec.GUI
{
    /// <summary>
    /// Klasa pomocnicza do podgl¹du rekordu w formularzu
    /// </summary>
    public abstract class BrowserViewAbstract<TRecord, TFormRecord, TForm> : BrowserAction<TRecord, TFormRecord>
        where TRecord : IRecord
        where TFormRecord : IRecord
        where TForm : RecEdit<TFormRecord> 
    {
        /// <summary>
        /// Nazwa akcji widoczna na przyk³ad na przycisku paska narzêdziowego lub elemencie menu
        /// </summary>
        public override string Name
        {
            get { return DorvetecLocale.Current.Browser_View; }
        }

        /// <summary>
        /// Opis do wykorzystania na przyk³ad w formie podpowiedzi gdy myszka znajduje siê nad
        /// przyciskiem paska narzêdzi
        /// </summary>
        public override string Description
        {
            get { return DorvetecLocale.Current.Browser_View_Hint; }
        }

        /// <summary>
        /// Ikona do wykorzystania na przyk³ad na przycisku paska narzêdziowego
        /// </summary>
        public override System.Drawing.Image Icon
        {
            get { return null; }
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
            // Also runs when the browser raises View, for example on a double-click.
            Browser.View += new BrowserActionEvent(Browser_View);
        }

        void Browser_View(BrowserBase browser)
        {
            RunImpl();
        }


        /// <summary>
        /// Tworzy formularz rekordu
        /// </summary>
        protected virtual TForm PrepareForm(TFormRecord record)
        {
            return ServicesHelper.Create<TForm>();
        }

        /// <summary>
        /// Shows the current record read-only; changes made in the form are never saved.
        /// </summary>
        protected override bool RunImpl()
        {
            if (Browser.CurrentRecord == null)
            {
                MessageBox.Show(DorvetecLocale.Current.Browser_NoCurrent, 
                    DorvetecLocale.Current.Browser_View, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Uses the browser's transaction when it has one; otherwise opens its own and rolls it
            // back after the dialog.
            bool isLocalTransaction = Browser.Transaction == null;
            Transaction tr = isLocalTransaction ? Services.BeginTransaction() : Browser.Transaction;
            IPersistence persistence = tr.Get<IPersistence>();
            TFormRecord record = RecordSource.CurrentRecord;
            // Reloads so the form shows the stored state, not what the grid holds.
            persistence.Reload(record);
            TForm form = PrepareForm(record);
            form.ParentTransaction = tr;
            form.Record = record;
            form.ReadOnly = true;
            form.ShowDialog();
            form.Dispose();
            if (isLocalTransaction)
                tr.Rollback();
            return true;
        }

        /// <summary>
        /// Plain Enter only; with Ctrl, Shift or Alt it is left to other actions.
        /// </summary>
        protected override bool IsShortcut(KeyEventArgs e)
        {
            return
                e.KeyCode == Keys.Return &&
                !e.Control && !e.Shift && !e.Alt;
        }
    }
}
