/*
 * Implements the GUI contract with no visible interface: UIAvailable is false, Show, Hide and Run
 * do nothing, and dialogs give fixed answers. Each progress request returns a new EmptyProgress
 * that only stores what callers set.
 */
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
    public class EmptyGUIService : EmptyGUIServiceBase, IGUI
    {
        public ISidebar Sidebar { get; set; }

        public string LoaderTitle { get; set; }

        public string LoaderMessage { get; set; }

        public string Title { get; set; }

        public bool UIAvailable => false;

        public void Show() { }

        public void Hide() { }

        public void Run() { }

        /// <summary>
        /// MaxValue is copied so callers reading it back get what they passed; message is dropped.
        /// </summary>
        public IProgressBar StartProgressBar(string message, int maxvalue) { IProgressBar p = new EmptyProgress(); p.MaxValue = maxvalue; return p; }

        public IProgressCounter StartCounter(string message) { return new EmptyProgress(); }

        public IProgressMessage StartMessage(string message) { return new EmptyProgress(); }

        /// <summary>
        /// Dialogs decline: false here, -1 for no selected option, null for no text.
        /// </summary>
        public bool Confirm(string message) { return false; }

        public int SelectBox(string message, params string[] options) { return -1; }

        public string Prompt(string message, string title, string defvalue, bool password) { return null; }
    }

    class EmptyProgress : IProgressBar, IProgressCounter, IProgressMessage
    {
        public int MaxValue { get; set; }

        public int Value { get; set; }

        /// <summary>
        /// Unbounded, so Value can pass MaxValue.
        /// </summary>
        public void Inc() { Value++; }

        public string Message { get; set; }

        public bool IsCancellable { get; set; }

        public bool IsCancelled { get; set; }

        public bool ThrowOnCancel { get; set; }

        public void Stop() { }

        public void Dispose() { }
    }
}
