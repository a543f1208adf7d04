using System.Windows.Forms;
using System.Collections.Generic;

namespace Dorvetec.Terminal.UI
{
	public abstract class LPanel : LControl
	{
		List<LControl> controls;
		protected abstract void DoLayout(Panel p);
		public IList<LControl> Controls { get { return controls; } }

		/// <summary>
		/// Pobiera lub ustawia odstęp od krawędzi pojemnika (w pikselach)
		/// </summary>
		public int Margin { get { return margin; } set { margin = value; } }
		/// <summary>
		/// Pobiera lub ustawia odstęp od kolejnej kontrolki (w pikselach)
		/// </summary>
		public int Spacing { get { return spacing; } set { spacing = value; } }
		int margin = 0;
		int spacing = 1;

		/// <summary>
		/// Setting Root is passed down to every child, so the whole subtree points to the same
		/// screen.
		/// </summary>
		public override Screen Root
		{
			get
			{
				return base.Root;
			}
			set
			{
				base.Root = value;
				foreach (LControl lc in controls) lc.Root = value;
			}
		}

		/// <summary>
		/// Tworzy bezargumentowy panel
		/// </summary>
		public LPanel() : base()
		{
			controls = new List<LControl>();
		}

		/// <summary>
		/// Tworzy panel z wyliczonym składem podkomponentów
		/// </summary>
		/// <param name="controls">Lista podkomponentów</param>
		public LPanel(params LControl[] controls) : this()
		{
			foreach (LControl ctl in controls)
			{
				ctl.Parent = this;
				this.controls.Add(ctl);
			}
		}

		public void Add(LControl ctl)
		{
			ctl.Parent = this;
			controls.Add(ctl);
		}

		bool doingLayout = false;

		/// <summary>
		/// Creating the panel forces every child's control to be created and added, so children
		/// added later are not part of it.
		/// </summary>
		protected override Control Instantiate()
		{
			TrackInstantiation();
			Panel p = new Panel();
			p.BackColor = MainForm.BACKGROUND;
			foreach (LControl ch in Controls)
			{
				Control x = ch.Control;
				p.Controls.Add(x);
			}
			return p;
		}
		
		protected internal override void DoLayout()
		{
			// Stops re-entry when layout changes, such as visibility, set off another DoLayout;
			// the flag is cleared in finally even if layout throws.
			if (doingLayout) return;
			doingLayout = true;
			try
			{
				DoLayout(Control as Panel);
			}
			finally
			{
				doingLayout = false;
			}
		}
		
		/// <summary>
		/// Focus goes to the first child, in list order, that accepts it.
		/// </summary>
		public override bool Focus()
		{
			foreach (LControl ctl in Controls) if (ctl.Focus()) return true;
			return false;
		}
	}
}
