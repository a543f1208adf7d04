using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Dorvetec.Designer
{
	/// <summary>
	/// Etykieta: główny komponent projektu i jej powierzchnia na pulpicie (rozmiar w milimetrach)
	/// </summary>
	[Designer(typeof(DesignerRootDesigner), typeof(IRootDesigner))]
	public class DesignerRoot : Control
	{
		private bool changed, nieSkaluj, nieObracaj;

		public DesignerRoot()
		{
			BackColor = Color.White;
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			Size = new Size(DesignerItem.DoPikseli(100), DesignerItem.DoPikseli(50));
		}

		[Browsable(false)]
		public bool Changed
		{
			get { return changed; }
			set { changed = value; }
		}

		[LDesigner]
		[GlobalizedProperty("Designer_Width")]
		public int Szerokość
		{
			get { return DesignerItem.DoMilimetrów(Width); }
			set { Width = Math.Max(1, DesignerItem.DoPikseli(value)); Changed = true; }
		}

		[LDesigner]
		[GlobalizedProperty("Designer_Height")]
		public int Wysokość
		{
			get { return DesignerItem.DoMilimetrów(Height); }
			set { Height = Math.Max(1, DesignerItem.DoPikseli(value)); Changed = true; }
		}

		/// <summary>
		/// Nie skaluj etykiety do rozmiaru papieru
		/// </summary>
		[LDesigner]
		[DefaultValue(false)]
		[GlobalizedProperty("Designer_DontScale")]
		public bool NieSkaluj
		{
			get { return nieSkaluj; }
			set { nieSkaluj = value; Changed = true; }
		}

		/// <summary>
		/// Nie obracaj etykiety, gdy papier ma inną orientację
		/// </summary>
		[LDesigner]
		[DefaultValue(false)]
		[GlobalizedProperty("Designer_DontRotate")]
		public bool NieObracaj
		{
			get { return nieObracaj; }
			set { nieObracaj = value; Changed = true; }
		}

		/// <summary>
		/// Draws a dashed frame around every selected element (the frame lies just outside the element).
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			ISelectionService s = Site == null ? null : (ISelectionService)Site.GetService(typeof(ISelectionService));
			if (s == null) return;
			using (Pen p = new Pen(Color.SteelBlue))
			{
				p.DashStyle = DashStyle.Dash;
				foreach (object o in s.GetSelectedComponents())
				{
					Control c = o as Control;
					if (c != null && c.Parent == this)
					{
						e.Graphics.DrawRectangle(p, c.Left - 2, c.Top - 2, c.Width + 3, c.Height + 3);
						e.Graphics.FillRectangle(Brushes.SteelBlue, c.Right - 2, c.Bottom - 2, 5, 5);
					}
				}
			}
		}
	}

	/// <summary>
	/// Projektant etykiety: widokiem jest przewijany panel z etykietą
	/// </summary>
	internal class DesignerRootDesigner : ComponentDesigner, IRootDesigner
	{
		private DesignView view;

		public ViewTechnology[] SupportedTechnologies
		{
			get { return new ViewTechnology[] { ViewTechnology.Default }; }
		}

		public object GetView(ViewTechnology technology)
		{
			if (view == null)
				view = new DesignView((DesignerRoot)Component);
			return view;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && view != null)
			{
				view.Controls.Clear();
				view.Dispose();
			}
			base.Dispose(disposing);
		}

		private class DesignView : Panel
		{
			public DesignView(DesignerRoot root)
			{
				AutoScroll = true;
				BackColor = SystemColors.AppWorkspace;
				SetStyle(ControlStyles.Selectable, true);
				TabStop = true;
				root.Location = new Point(10, 10);
				Controls.Add(root);
				root.MouseDown += delegate { Focus(); };
			}

			protected override void OnMouseDown(MouseEventArgs e)
			{
				Focus();
				base.OnMouseDown(e);
			}

			protected override bool IsInputKey(Keys keyData)
			{
				return (keyData & Keys.KeyCode) == Keys.Delete || (keyData & Keys.KeyCode) == Keys.Escape || base.IsInputKey(keyData);
			}
		}
	}
}
