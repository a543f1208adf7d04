/*
 * Connection screen. OnShown sets Context.Offline to false, invokes IBootstrap and then returns to
 * Glowny whatever the outcome. The abort button sets Context.Offline back to true.
 */
using Dorvetec.Terminal;
using Dorvetec.Terminal.UI;

namespace Inwentaryzacja.Terminal
{
	internal class Online : Screen
	{
		LLabel lbl1 = new();
		public Online()
		{
			layout = new TopBottomPanel(
				lbl1,
				new LButton(Baza.Locale.Online_Abort, btnAnuluj_Click, false)
				);

		}

		public override void OnShown()
		{
			base.OnShown();

			lbl1.Bold = true;
			lbl1.Text = Baza.Locale.Online_Searching;

			Context.Offline = false;
			Context.Invoke<IBootstrap>();

			if(Context.Offline)
			{
				GoTo<Glowny>();
				  return;
			}

			lbl1.Bold = false;

			GoTo<Glowny>();
		}

		private void btnAnuluj_Click()
		{
			Context.Offline = true;
		}
	}
}
