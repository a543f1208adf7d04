using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace Dorvetec.ServiceProvider {
	/// <summary>
	/// A sidebar entry; PerformClick calls its handler, for a logged-in user only when a role its
	/// [RequiredRole] marks name is his (with no user, as before the first account, every item
	/// works). Changes of Name, Image, Enabled and Visible raise SidebarStateChanged.
	/// </summary>
	public class Item : IItem {
		private string name;
		private Image image;
		private bool enabled = true, visible = true;
		private readonly SidebarItemClickedEvent clicked;
		private readonly EmptyDelegate action;

		public Item(string name, Image image, SidebarItemClickedEvent clicked) {
			this.name = name;
			this.image = image;
			this.clicked = clicked;
		}

		public Item(string name, Image image, EmptyDelegate action) {
			this.name = name;
			this.image = image;
			this.action = action;
		}

		public string Name { get { return name; } set { name = value; Changed(); } }
		public Image Image { get { return image; } set { image = value; Changed(); } }
		public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
		public bool Visible { get { return visible; } set { visible = value; Changed(); } }

		public event EmptyDelegate SidebarStateChanged;

		public void PerformClick() {
			System.Delegate handler = clicked != null ? (System.Delegate)clicked : action;
			if (handler != null && DorvetecEnv.IUser != null && !ServicesHelper.PermissionCheck(handler.Method))
				throw new System.Security.SecurityException(DorvetecLocale.Current.Authentication_NotInRole);
			if (clicked != null) clicked(this);
			if (action != null) action();
		}

		private void Changed() {
			if (SidebarStateChanged != null) SidebarStateChanged();
		}
	}

	/// <summary>
	/// A group of sidebar items; Items is live, and any change of it or of an item raises
	/// SidebarStateChanged.
	/// </summary>
	public class Group : IGroup {
		private string name;
		private readonly StateList<IItem> items;

		public Group(string name, params IItem[] items) {
			this.name = name;
			this.items = new StateList<IItem>(Changed, delegate(IItem i, bool add) {
				if (add) i.SidebarStateChanged += Changed; else i.SidebarStateChanged -= Changed;
			});
			foreach (IItem i in items)
				this.items.Add(i);
		}

		public string Name { get { return name; } set { name = value; Changed(); } }
		public IList<IItem> Items { get { return items; } }

		public event EmptyDelegate SidebarStateChanged;

		private void Changed() {
			if (SidebarStateChanged != null) SidebarStateChanged();
		}
	}

	/// <summary>
	/// The sidebar model: groups, one of them expanded (the first one until another is chosen).
	/// </summary>
	public class Sidebar : ISidebar {
		private readonly StateList<IGroup> groups;
		private IGroup selected;

		public Sidebar(params IGroup[] groups) {
			this.groups = new StateList<IGroup>(Changed, delegate(IGroup g, bool add) {
				if (add) g.SidebarStateChanged += Changed; else g.SidebarStateChanged -= Changed;
			});
			foreach (IGroup g in groups)
				Add(g);
		}

		public IList<IGroup> Groups { get { return groups; } }

		public IGroup SelectedGroup {
			get { return selected != null && groups.Contains(selected) ? selected : (groups.Count > 0 ? groups[0] : null); }
			set { selected = value; Changed(); }
		}

		public event EmptyDelegate SidebarStateChanged;

		public void Add(IGroup group) {
			groups.Add(group);
		}

		private void Changed() {
			if (SidebarStateChanged != null) SidebarStateChanged();
		}
	}

	/// <summary>
	/// A list that reports every change and attaches/detaches its elements.
	/// </summary>
	internal class StateList<T> : Collection<T> {
		private readonly EmptyDelegate changed;
		private readonly Attach attach;

		internal delegate void Attach(T item, bool add);

		internal StateList(EmptyDelegate changed, Attach attach) {
			this.changed = changed;
			this.attach = attach;
		}

		protected override void InsertItem(int index, T item) {
			base.InsertItem(index, item);
			attach(item, true);
			changed();
		}

		protected override void SetItem(int index, T item) {
			attach(this[index], false);
			base.SetItem(index, item);
			attach(item, true);
			changed();
		}

		protected override void RemoveItem(int index) {
			attach(this[index], false);
			base.RemoveItem(index);
			changed();
		}

		protected override void ClearItems() {
			foreach (T item in this)
				attach(item, false);
			base.ClearItems();
			changed();
		}
	}
}
