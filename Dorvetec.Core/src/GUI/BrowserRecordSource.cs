/*
 * Adapts a browser for an action by converting the browser's current, selected and complete record
 * sets with a converter. Each property reads the browser at the moment it is accessed.
 */
namespace Dorvetec.GUI
{
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using Dorvetec.ServiceProvider;

    internal class BrowserRecordSource<TBrowserRecord, TActionRecord> : IRecordSource<TActionRecord>
        where TBrowserRecord : IRecord
        where TActionRecord : IRecord
    {
        private BrowserBase<TBrowserRecord> browser;
        private Func<TBrowserRecord, TActionRecord> converter;

        public BrowserRecordSource(BrowserBase<TBrowserRecord> browser, Func<TBrowserRecord, TActionRecord> converter)
        {
            this.browser = browser;
            this.converter = converter;
        }

        public TActionRecord CurrentRecord
        {
            get
            {
                // Unlike the two sequences below, a null result is returned here as it is.
                return this.converter.Invoke(this.browser.CurrentRecord);
            }
        }

        public IEnumerable<TActionRecord> SelectedRecords
        {
            get
            {
                // Records that convert to null are dropped. The query is deferred, so each
                // enumeration reads the browser's selection again.
                return Enumerable.Where(Enumerable.Select(this.browser.SelectedRecords, this.converter), a => a != null);
            }
        }

        public IEnumerable<TActionRecord> Records
        {
            get
            {
                return Enumerable.Where(Enumerable.Select(this.browser.Records, this.converter), a => a != null);
            }
        }

        public void Reload()
        {
            // Reloading is delegated to the browser, so the sequences above reflect the reloaded
            // data on their next enumeration.
            this.browser.Reload();
        }
    }
}
