/*
 * Builds a group of browser actions on fixed assets that offers one print action for each stored
 * print template, loading the templates from persistence when the group registers its actions.
 */
using Inwentaryzacja.DB;
using Inwentaryzacja.Prints;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using System.Drawing;

namespace Inwentaryzacja.UI.Wydruki
{
	internal class SzablonyWydrukowAction : BrowserActionGroup<SrodekTrwaly>
	{
		public override string Description
		{
			get
			{
				return "Lista dostępnych własnych szablonów wydruków.";
			}
		}

		public override Image Icon
		{
			get
			{
				return Dorvetec.Core.Resources.Icons.print;
			}
		}

		public override string Name
		{
			get
			{
				return "Własne wydruki";
			}
		}

		protected override void RegisterActions()
		{
			// The persistence service is disposed when this block ends, after all the templates
			// have been read.
			using (IPersistence persistence = Services.Get<IPersistence>())
			{
				SzablonWydruku[] objects = persistence.GetAll<SzablonWydruku>();
				SzablonWydruku[] array = objects;
				// Each stored template gets exactly one action, so with no templates the group has
				// no actions.
				foreach (SzablonWydruku szablon in array)
				{
					DrukujSzablonWydrukuAction akcja = ServicesHelper.Create<DrukujSzablonWydrukuAction>();
					akcja.Szablon = szablon;
					AddAction<DrukujSzablonWydrukuAction>(akcja);
				}
			}
		}
	}
}
