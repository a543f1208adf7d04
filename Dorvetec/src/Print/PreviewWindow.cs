using System.Windows.Forms;
using Dorvetec.ServiceProvider;
using Dorvetec.GUI;

namespace Dorvetec.Print
{
	public partial class PreviewWindow : BrandedForm
	{
		public PreviewWindow()
		{
			InitializeComponent();
			Text = DorvetecLocale.Current.Print_Preview_Window;
		}

		/// <summary>
		/// Fills the window with the given panel; it is added after InitializeComponent so the
		/// docking applies to the built form. Closing the window hides the panel as the content
		/// area would, so the panel disposes its print instance.
		/// </summary>
		public PreviewWindow(Control panel)
			: this()
		{
			panel.Dock = System.Windows.Forms.DockStyle.Fill;
			Controls.Add(panel);
			FormClosed += delegate { (panel as IContentItem)?.AboutToHide(); };
		}
	}
}
