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
			// Dialogs shown before the services are up (e.g. the licence form) keep the defaults.
			if (!DorvetecEnv.Design)
			{
				if (Services.IsRegistered<IBrand>())
					Icon = Services.Get<IBrand>().Icon;
				if (Services.IsRegistered<IGUI>())
					Services.Get<IGUI>().InstallStyles(this);
			}
			base.OnLoad(e);
		}
	}
}
