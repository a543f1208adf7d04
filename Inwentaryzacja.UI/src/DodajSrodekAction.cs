/*
 * Builds the insert action of the fixed-asset browser as a group of sub-actions, one for each kind
 * of asset that can be added. RegisterActions chooses the sub-actions. When the WlasneRodzaje
 * module is on, it reads every RodzajWlasny record inside a transaction and adds one
 * DodajSrodekWlasnyAction per record. Otherwise it adds three fixed-kind actions. Each sub-action
 * overrides PrepareRecord to take the record built by the base class and stamp its kind on it.
 */
using System.Drawing;
using Inwentaryzacja.DB;
using Inwentaryzacja.Localization;
using Dorvetec.Core.Resources;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using System.Windows.Forms.Layout;
using System.Windows.Forms;


namespace Inwentaryzacja.UI
{
	public class DodajSrodekAction : BrowserActionGroup<SrodekTrwaly>
	{
		public override string Description
		{
			get { return DorvetecLocale.Current.Browser_Insert_Hint; }
		}

		public override bool Global
		{
			get { return true; }
		}

		public override Image Icon
		{
			get { return Icons.insert; }
		}

		public override bool Multi
		{
			get { return false; }
		}

		public override string Name
		{
			get { return DorvetecLocale.Current.Browser_Insert; }
		}

		public override bool ReadOnly
		{
			get { return false; }
		}

		protected override void RegisterActions()
		{
			// The module flag decides whether user-defined kinds replace the three built-in kinds.
			if( Modules.Current.WlasneRodzaje )
			{
				// The transaction only covers reading the kinds and is disposed once the actions
				// are registered.
				using( Transaction tr = Services.BeginTransaction() )
				{
					RodzajWlasny[] rodzaje = tr.Get<IPersistence>().GetAll<RodzajWlasny>();
					// With no user-defined kinds, only the plain fixed-asset insert is offered, so
					// the group never ends up empty.
					if( rodzaje.Length == 0 )
					{
						base.AddAction<DodajSrodekSTAction>();
					}
					else
					{
						foreach( RodzajWlasny rw in rodzaje )
						{
							// Each kind gets its own instance that carries its RodzajWlasny, so
							// three stored kinds give three entries, each named after its kind.
							DodajSrodekWlasnyAction action = new DodajSrodekWlasnyAction();
							action.RodzajWlasny = rw;
							base.AddAction<DodajSrodekWlasnyAction>( action );
						}
					}
				}
			}
			else
			{
				base.AddAction<DodajSrodekSTAction>();
				base.AddAction<DodajSrodekNCAction>();
				base.AddAction<DodajSrodekWNiPAction>();
			}
		}

		protected override bool IsShortcut( KeyEventArgs e )
		{
			// Insert opens the group, and every other key is left to the base check.
			if( e.KeyCode == Keys.Insert )
				return true;
			else
				return base.IsShortcut( e );
		}
	}

	/// <summary>
	/// Name and Description both read RodzajWlasny.Nazwa, so RodzajWlasny must be set before the
	/// action is shown or they throw a NullReferenceException.
	/// </summary>
	public class DodajSrodekWlasnyAction : BrowserInsert<SrodekTrwaly, SrodekTrwalyForm>
	{
		public override string Description
		{
			get { return RodzajWlasny.Nazwa; }
		}

		public override string Name
		{
			get { return RodzajWlasny.Nazwa; }
		}

		public override Image Icon
		{
			get { return Icons.insert; }
		}

		public RodzajWlasny RodzajWlasny { get; set; }

		protected override SrodekTrwaly PrepareRecord( Transaction tr )
		{
			SrodekTrwaly r = base.PrepareRecord( tr );
			// Only RodzajWlasny is set here, and Rodzaj keeps whatever the base record gives it.
			r.RodzajWlasny = RodzajWlasny;
			return r;
		}
	}

	public class DodajSrodekSTAction : BrowserInsert<SrodekTrwaly, SrodekTrwalyForm>
	{
		public override string Description
		{
			get { return Locale.Current.Asset_Kind_Asset; }
		}

		public override string Name
		{
			get { return Locale.Current.Asset_Kind_Asset; }
		}

		public override Image Icon
		{
			get { return Icons.insert; }
		}

		protected override SrodekTrwaly PrepareRecord( Transaction tr )
		{
			SrodekTrwaly r = base.PrepareRecord( tr );
			// Records from this action are always created with the built-in fixed-asset kind.
			r.Rodzaj = STRodzaj.ŚrodekTrwały;
			return r;
		}
	}

	public class DodajSrodekNCAction : BrowserInsert<SrodekTrwaly, SrodekTrwalyForm>
	{
		public override string Description
		{
			get { return Locale.Current.Asset_Kind_LowValue; }
		}

		public override string Name
		{
			get { return Locale.Current.Asset_Kind_LowValue; }
		}

		public override Image Icon
		{
			get { return Icons.insert; }
		}

		protected override SrodekTrwaly PrepareRecord( Transaction tr )
		{
			SrodekTrwaly r = base.PrepareRecord( tr );
			r.Rodzaj = STRodzaj.Niskocenny;
			return r;
		}
	}

	public class DodajSrodekWNiPAction : BrowserInsert<SrodekTrwaly, SrodekTrwalyForm>
	{
		public override string Description
		{
			get { return Locale.Current.Asset_Kind_Intangible; }
		}

		public override string Name
		{
			get { return Locale.Current.Asset_Kind_Intangible; }
		}

		public override Image Icon
		{
			get { return Icons.insert; }
		}

		protected override SrodekTrwaly PrepareRecord( Transaction tr )
		{
			SrodekTrwaly r = base.PrepareRecord( tr );
			r.Rodzaj = STRodzaj.WNiP;
			return r;
		}
	}
}
