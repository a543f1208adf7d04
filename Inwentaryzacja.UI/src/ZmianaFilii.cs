/*
 * Shows a branch picker: a label above a FiliaBrowser that fills the rest of the control. Choosing
 * a record checks rights, stores the branch in Consts.Filia, appends its name to the window title
 * and replaces the main content. Whether a branch was already current when the control was built
 * decides if the sidebar and start screen are set up too.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Inwentaryzacja.DB;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.Localization;

namespace Inwentaryzacja.UI
{
    public class ZmianaFilii : UserControl
    {
        FiliaBrowser bro;

        public ZmianaFilii()
        {
            // This is true when no branch is current yet; bro_Selected then also builds the
            // sidebar and may show the start screen.
            pierwszy = Consts.Filia == null;
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            if (DorvetecEnv.IUser == null || !Modules.Current.Uzytkownicy)
            {
                // The no-branch action is offered only when no user is logged in or the users
                // module is off.
                bro.AddAction<PracaBezFiliiAction>();
            }
            Focus();
            Select();
            bro.Select();
            base.OnLoad(e);
            // Focus and selection are repeated after base.OnLoad so they still end on the browser
            // once the load handlers have run.
            Focus();
            Select();
            bro.Select();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // Mono enters this control again while the browser is selected; the flag ends that loop.
            if (wchodzi) return;
            wchodzi = true;
            try
            {
                bro.Focus();
                bro.Select();
            }
            finally
            {
                wchodzi = false;
            }
        }
        bool pierwszy, wchodzi;
        void InitializeComponent()
        {
            Label l = new Label();
            l.Text = Locale.Current.Location_Select;
            l.Height = 50;
            l.Width = Width;
            l.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            bro = ServicesHelper.Create<FiliaBrowser>();
            bro.Width = Width;
            bro.Height = this.Height - l.Height;
            bro.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            bro.Location = new System.Drawing.Point(0, l.Height + l.Location.Y);

            bro.Selected += new Dorvetec.GUI.BrowserActionEvent(bro_Selected);
            Controls.Add(bro);
            Controls.Add(l);
        }

        void bro_Selected(Dorvetec.GUI.BrowserBase browser)
        {
            IGUI gui = Services.Get<IGUI>();
            Filia f = bro.CurrentRecord;
            if (f == null && Modules.Current.UprawnieniaDoFilii)
            {
                // With branch rights enabled, confirming without a record does nothing.
                return;
            }
            if (f != null && !f.CzySaUprawnienia)
            {
                gui.MessageBox(Locale.Current.Location_NoRights, MessageBoxIcon.Warning);
                return;
            }
            if (f != null)
            {
                Consts.Filia = f;
                string s = gui.Title;
                if (s.Contains("("))
                {
                    // This drops an earlier suffix and the space before it. For "App (A)", "(" is
                    // at 4, so Substring(0, 3) gives "App", and " (B)" is then added.
                    s = s.Substring(0, s.IndexOf("(") - 1);
                }
                gui.Title = s + " (" + f.Nazwa + ")";
            }
            if (pierwszy)
            {
                gui.Sidebar = ServicesHelper.Create<InwentaryzacjaSidebar>().Get;
                if (InwentaryzacjaParams.Get.EkranStartowy)
                {
                    gui.Content = ServicesHelper.Create<EkranPowitalny>();
                }
                else
                {
                    gui.Content = ServicesHelper.Create<SrodekTrwalyBrowser>();
                }
            }
            else
            {
                gui.Content = ServicesHelper.Create<SrodekTrwalyBrowser>();
            }
        }
    }
}
