/*
 * Confirmation screen: showing it switches the context to offline mode, and its OK button returns
 * to Glowny.
 */
using Dorvetec.Terminal.UI;
using Dorvetec.Terminal;

namespace Inwentaryzacja.Terminal
{
    class Offline : Screen
    {
        public Offline() {
            this.layout = new TopBottomPanel(
                new LLabel(Baza.Locale.Offline_Confirmed),
                new LButton(Baza.Locale.OK,delegate{GoTo<Glowny>();})
                );
        }

        public override void OnShown()
        {
            base.OnShown();
            Context.Offline = true;
        }
    }
}
