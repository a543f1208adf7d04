/*
 * GUIService variant that sets the sorted-column colours on BrowserBase after base initialisation
 * and adds type-specific styling in InstallStyles.
 */
using System.Drawing;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;
using Dorvetec.GUI.MacOS;

namespace Dorvetec.GUI
{
    public class MacOSGUIService : GUIService
    {
        public override void InitializeService(Transaction tr, IConfiguration configuration)
        {
            base.InitializeService(tr, configuration);
            // These are static fields, so the colours hold for every BrowserBase once this service
            // initialises.
            BrowserBase.colorPrimarySorted = Color.FromArgb(102, 171, 218);
            BrowserBase.colorSecondarySorted = Color.FromArgb(118, 179, 244);
        }

        public override void InstallStyles(Control root)
        {
            base.InstallStyles(root);

            // Only root itself is styled here, by the first type that matches; any other control
            // gets just the base behaviour.
            if (root is Form)
                FormStyle.Install((Form)root);
            else if (root is Button)
                ButtonStyle.Install((Button)root);
            else if (root is DataGridView)
                DataGridViewStyle.Install((DataGridView)root);
            else if (root is TextBox)
                TextBoxStyle.Install((TextBox)root);
        }
    }
}
