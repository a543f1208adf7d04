/*
 * Singleton contract for the main window and its user interface: sidebar, content, title, a
 * loader's title and message, and showing, hiding and running the window. It also starts progress
 * bars, counters and messages, and shows message boxes, selection boxes, prompts and
 * confirmations.
 */
using System;
using System.Windows.Forms;

namespace Dorvetec.ServiceProvider
{
    [Instantiation(InstantiationModel.Singleton)]
    [Transaction(TransactionModel.AutoReadOnly)]
    public interface IGUI : IService, IDisposable
    {
        ISidebar Sidebar { get; set; }
        Control Content { get; set; }
        Form Form { get; }
        string Title { get; set; }

        /// <summary>
        /// Write-only properties: callers can set them but cannot read them back.
        /// </summary>
        string LoaderTitle { set; }
        string LoaderMessage { set; }

        bool UIAvailable { get; }

        void Show();
        void Hide();
        void Run();

        IProgressBar StartProgressBar(string message, int maxvalue);
        IProgressCounter StartCounter(string message);
        IProgressMessage StartMessage(string message);

        void MessageBox(string message, MessageBoxIcon icon);
        /// <summary>
        /// Takes custom button labels and returns an int result, unlike the void overload above.
        /// </summary>
        int MessageBox(string message, MessageBoxIcon icon, params string[] buttons);

        int SelectBox(string message, params string[] options);
        string Prompt(string message, string title, string defvalue, bool password);

        bool Confirm(string message);
        void InstallStyles(Control root);
    }
}
