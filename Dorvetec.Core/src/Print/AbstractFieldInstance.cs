/*
 * Holds the position and size of a printed element instance and keeps anchored instances in step.
 * Setting X, Y, Width or Height to a new value raises LayoutChanged, and each instance anchored to
 * this one moves or resizes in its handler. A change made inside a handler is queued rather than
 * raised at once, so the instance that started the change raises the follow-on events after its
 * own handlers return. Subclasses supply painting and binding to a row, and Split decides which
 * side of a page break the element falls on.
 */
using System;
using System.Collections.Generic;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Print
{
	public abstract class AbstractFieldInstance: IPrintElementInstance
	{
		IPrintElement pattern;
		int x, y, width, height;
		bool suppresslayoutchange;
		/// <summary>
		/// Non-null only while a LayoutChanged round is running; an anchor handler points it at the
		/// caller's list so that the change it causes is deferred.
		/// </summary>
		List<IPrintElementInstance> queue;

		public abstract void Paint(IPrintExporter g);
		public abstract void Bind(IPersistence p, IRow row, IRow parent);

		public int X
		{
			get { return x; }
			set
			{
				int o = x;
				x = value;
				if (o != value)
					OnLayoutChanged();
			}
		}

		public int Y
		{
			get { return y; }
			set
			{
				int o = y;
				y = value;
				if (o != value)
					OnLayoutChanged();
			}
		}

		public int Width
		{
			get { return width; }
			set
			{
				int o = width;
				width = value;
				if (o != value)
					OnLayoutChanged();
			}
		}

		public int Height
		{
			get { return height; }
			set
			{
				int o = height;
				height = value;
				if (o != value)
					OnLayoutChanged();
			}
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; }
		}

		bool visible = true;

		/// <summary>
		/// When true, coordinate and size changes are stored without notifying anchored instances.
		/// </summary>
		public bool SuppressLayoutChange
		{
			get { return suppresslayoutchange; }
			set { suppresslayoutchange = value; }
		}

		public IPrintElement Pattern
		{
			get { return pattern; }
		}

		protected AbstractFieldInstance(IPrintElement pattern)
		{
			this.pattern = pattern;
		}

		public void OnLayoutChanged()
		{
			if (suppresslayoutchange)
				return;
			// A top-level change (queue null) starts a fresh list, lets handlers fill it, then has
			// each queued instance raise its own round. A change made inside a handler only adds
			// itself to the shared list.
			if (layoutchanged != null)
				if (queue == null)
				{
					queue = new List<IPrintElementInstance>();
					layoutchanged(this, queue);
					foreach (IPrintElementInstance i in queue)
						i.OnLayoutChanged();
					queue = null;
				}
				else
					queue.Add(this);
		}

		#region CHANGING LAYOUT
		IPrintElementInstance anchorLeft;
		IPrintElementInstance anchorTop;
		IPrintElementInstance anchorRight;
		IPrintElementInstance anchorBottom;

		public bool AnchoredTop
		{
			get { return anchorTop != null; }
		}

		public bool AnchoredLeft
		{
			get { return anchorLeft != null; }
		}

		public bool AnchoredRight
		{
			get { return anchorRight != null; }
		}

		public bool AnchoredBottom
		{
			get { return anchorBottom != null; }
		}

		public void AttachLeft(IPrintElementInstance other)
		{
			anchorLeft = other;
			anchorLeft.LayoutChanged += new LayoutChangedEvent(anchorLeft_LayoutChanged);
			// Passing a null queue makes this first move raise LayoutChanged at once instead of
			// deferring it.
			anchorLeft_LayoutChanged(other, null); // move immediatally
		}

		void anchorLeft_LayoutChanged(IPrintElementInstance sender, List<IPrintElementInstance> queue)
		{
			this.queue = queue;
			// Places this instance just right of the other: other X=20 and Width=30 give X=50.
			X = sender.X + sender.Width;
			this.queue = null;
		}

		public void AttachTop(IPrintElementInstance other)
		{
			anchorTop = other;
			anchorTop.LayoutChanged += new LayoutChangedEvent(anchorTop_LayoutChanged);
			anchorTop_LayoutChanged(other, null); // move immediatally
		}

		void anchorTop_LayoutChanged(IPrintElementInstance sender, List<IPrintElementInstance> queue)
		{
			this.queue = queue;
			Y = sender.Y + sender.Height;
			this.queue = null;
		}

		/// <summary>
		/// Increase size according to other rectangle
		/// </summary>
		public void AttachBottom(IPrintElementInstance other)
		{
			anchorBottom = other;
			anchorBottom.LayoutChanged += new LayoutChangedEvent(anchorBottom_LayoutChanged);
			anchorBottom_LayoutChanged(other, null); // update immediatally
		}

		void anchorBottom_LayoutChanged(IPrintElementInstance sender, List<IPrintElementInstance> queue)
		{
			this.queue = queue;
			// Moves the bottom edge to the other's bottom edge: other Y=10, Height=30 and this
			// Y=15 give Height=25.
			Height = sender.Height + sender.Y - Y;
			this.queue = null;
		}

		/// <summary>
		/// Increase size according to other rectangle
		/// </summary>
		public void AttachRight(IPrintElementInstance other)
		{
			anchorRight = other;
			anchorRight.LayoutChanged += new LayoutChangedEvent(anchorRight_LayoutChanged);
			anchorRight_LayoutChanged(other, null); // update immediatally
		}

		void anchorRight_LayoutChanged(IPrintElementInstance sender, List<IPrintElementInstance> queue)
		{
			this.queue = queue;
			// Aligns the right edge with the other's right edge, in the same way as the bottom
			// case.
			Width = sender.Width + sender.X - X;
			this.queue = null;
		}
		#endregion CHANGING LAYOUT

		event LayoutChangedEvent layoutchanged;
		public event LayoutChangedEvent LayoutChanged
		{
			add { layoutchanged += value; }
			remove { layoutchanged -= value; }
		}

		public virtual IPrintElementInstance[] Split(int splitY)
		{
			DorvetecTrace.Print.TraceVerbose(GetType().Name + "Instance.Split(" + splitY + ") height=" + Height + ", "+ ToString());
			// An element exactly as tall as splitY does not count as fitting, so it goes to the
			// second part; either way the element is returned whole.
			if (Height < splitY)
				return new IPrintElementInstance[] { this, null };
			else
				return new IPrintElementInstance[] { null, this };
		}
	}
}
