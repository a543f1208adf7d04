using System;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
	/// <summary>
	/// Base of all dialogs: takes the icon of the brand and the styles of the GUI service when it loads.
	/// </summary>
	public class BrandedForm : Form
	{
		protected override void OnLoad(EventArgs e)
		{
			if (!DorvetecEnv.Design)
			{
				Icon = Services.Get<IBrand>().Icon;
				Services.Get<IGUI>().InstallStyles(this);
			}
			base.OnLoad(e);
		}
	}
}
