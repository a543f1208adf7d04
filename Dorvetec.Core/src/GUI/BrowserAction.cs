/*
 * Presents a browser's records to an action as another record type. When the action is bound to a
 * browser, OnBrowserBound builds a BrowserRecordSource that passes every record it reads through
 * Convert. The covariant variant needs no conversion, because its browser records already derive
 * from the action's type.
 */
namespace Dorvetec.GUI
{
    using System;
    using System.Linq.Expressions;
    using Dorvetec.ServiceProvider;

    /// <summary>
    /// 创建命令行动作实例。
    /// </summary>
    /// <typeparam name="TBrowserRecord">浏览器使用的记录类型。</typeparam>
    /// <typeparam name="TActionRecord">动作类使用的记录类型。</typeparam>
    public abstract class BrowserAction<TBrowserRecord, TActionRecord> : BrowserAction<TBrowserRecord> where TBrowserRecord : IRecord where TActionRecord : IRecord
    {
        /// <summary>
        /// Stays null until the action is bound to a browser.
        /// </summary>
        private IRecordSource<TActionRecord> recordSource;

        /// <summary>
        /// 将浏览器记录转换为动作记录。
        /// </summary>
        /// <param name="record">浏览器记录。</param>
        protected abstract TActionRecord Convert(TBrowserRecord record);

        public IRecordSource<TActionRecord> RecordSource
        {
            get => this.recordSource;
            private set => this.recordSource = value;
        }

        protected override void OnBrowserBound()
        {
            base.OnBrowserBound();
            // Built after the base hook has run, and wraps the current Browser with this action's
            // Convert.
            this.RecordSource = new BrowserRecordSource<TBrowserRecord, TActionRecord>(this.Browser, this.Convert);
        }
    }

    /// <summary>
    /// 创建命令行动作实例。
    /// </summary>
    /// <typeparam name="TBrowserRecord">浏览器使用的记录类型。</typeparam>
    /// <typeparam name="TActionRecord">动作类使用的记录类型，该类型为 <typeparamref name="TBrowserRecord"/> 的基类。</typeparam>
    public abstract class BrowserCovariantAction<TBrowserRecord, TActionRecord> : BrowserAction<TBrowserRecord, TActionRecord>
        where TBrowserRecord : TActionRecord
        where TActionRecord : IRecord
    {
        /// <summary>
        /// 将浏览器记录转换为动作记录。
        /// </summary>
        /// <param name="record">浏览器记录。</param>
        protected override TActionRecord Convert(TBrowserRecord record)
        {
            // TBrowserRecord derives from TActionRecord, so the record is returned as it is.
            return record;
        }
    }
}
