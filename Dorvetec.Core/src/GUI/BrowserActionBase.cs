/*
 * Root of the browser actions. BrowserAction<T> holds the browser it acts on, and only this
 * assembly can set it.
 */
namespace Dorvetec.GUI
{
    using Dorvetec.ServiceProvider;

    /// <summary>
    /// 虽然它是个空类名，但你应该从 <see cref="BrowserAction{T}"/> 类或/和
    /// </summary>
    public abstract class BrowserActionBase : GUIAction
    {
        protected BrowserActionBase()
        {
            // do nothing
        }
    }

    /// <summary>
    /// 创建命令行动作实例。
    /// </summary>
    /// <typeparam name="T">浏览器类型。</typeparam>
    public abstract class BrowserAction<T> : BrowserActionBase where T : IRecord
    {
        private BrowserBase<T> browser;

        public BrowserBase<T> Browser
        {
            get
            {
                return this.browser;
            }

            internal set
            {
                this.browser = value;
                // The hook runs after the field is assigned, so overrides can read Browser.
                this.OnBrowserBound();
            }
        }

        protected virtual void OnBrowserBound()
        {
            // do nothing
        }
    }
}
