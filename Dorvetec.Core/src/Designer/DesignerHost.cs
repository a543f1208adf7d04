using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Dorvetec.Designer
{
	/// <summary>
	/// Host projektanta etykiet: kontener komponentów z witrynami w trybie projektowania, usługa wyboru,
	/// powiadomienia o zmianach oraz obsługa myszy (wstawianie z przybornika, przesuwanie, zmiana rozmiaru).
	/// </summary>
	public class DesignerHost : Container, IDesignerHost, IComponentChangeService
	{
		private readonly ServiceContainer serviceContainer;
		internal DesignerControl designerControl;
		private readonly Dictionary<IComponent, IDesigner> designers = new Dictionary<IComponent, IDesigner>();
		private readonly SelectionService selection = new SelectionService();
		private IComponent rootComponent;
		private Point dragStart;
		private bool dragging, resizing;

		public DesignerHost(ServiceContainer sc, DesignerControl dc)
		{
			serviceContainer = sc;
			designerControl = dc;
			sc.AddService(typeof(IDesignerHost), this);
			sc.AddService(typeof(IContainer), this);
			sc.AddService(typeof(IComponentChangeService), this);
			sc.AddService(typeof(ISelectionService), selection);
			selection.SelectionChanged += delegate { if (rootComponent is Control) ((Control)rootComponent).Invalidate(); };
		}

		public event ComponentEventHandler ComponentAdded, ComponentAdding, ComponentRemoved, ComponentRemoving;
		public event ComponentChangedEventHandler ComponentChanged;
		public event ComponentChangingEventHandler ComponentChanging;
		public event ComponentRenameEventHandler ComponentRename;
		public event EventHandler Activated, Deactivated, LoadComplete;
		public event DesignerTransactionCloseEventHandler TransactionClosed, TransactionClosing;
		public event EventHandler TransactionOpened, TransactionOpening;

		public override void Add(IComponent component, string name)
		{
			if (component == null) return;
			if (string.IsNullOrEmpty(name))
			{
				INameCreationService ns = (INameCreationService)GetService(typeof(INameCreationService));
				name = ns != null ? ns.CreateName(this, component.GetType()) : null;
			}
			if (ComponentAdding != null) ComponentAdding(this, new ComponentEventArgs(component));
			base.Add(component, name);
			if (rootComponent == null)
			{
				rootComponent = component;
				IDesigner designer = TypeDescriptor.CreateDesigner(component, typeof(IRootDesigner));
				if (designer != null)
				{
					designer.Initialize(component);
					designers[component] = designer;
				}
				Control rc = component as Control;
				if (rc != null) rc.MouseDown += root_MouseDown;
			}
			else if (component is Control)
			{
				Control c = (Control)component;
				c.Name = name;
				c.MouseDown += item_MouseDown;
				c.MouseMove += item_MouseMove;
				c.MouseUp += delegate { dragging = resizing = false; };
			}
			if (ComponentAdded != null) ComponentAdded(this, new ComponentEventArgs(component));
		}

		public override void Remove(IComponent component)
		{
			if (component == null || component.Site == null || component.Site.Container != this) return;
			if (ComponentRemoving != null) ComponentRemoving(this, new ComponentEventArgs(component));
			IDesigner designer;
			if (designers.TryGetValue(component, out designer))
			{
				designers.Remove(component);
				designer.Dispose();
			}
			Control c = component as Control;
			if (c != null)
			{
				c.MouseDown -= item_MouseDown;
				c.MouseMove -= item_MouseMove;
			}
			ArrayList sel = new ArrayList(selection.GetSelectedComponents());
			if (sel.Contains(component))
			{
				sel.Remove(component);
				selection.SetSelectedComponents(sel);
			}
			base.Remove(component);
			if (component == rootComponent) rootComponent = null;
			if (ComponentRemoved != null) ComponentRemoved(this, new ComponentEventArgs(component));
		}

		protected override ISite CreateSite(IComponent component, string name)
		{
			return new DesignSite(this, component, name);
		}

		protected override object GetService(Type service)
		{
			if (service == typeof(IDesignerHost) || service == typeof(IContainer) || service == typeof(IComponentChangeService))
				return this;
			return serviceContainer.GetService(service);
		}

		object IServiceProvider.GetService(Type serviceType)
		{
			return GetService(serviceType);
		}

		public IDesigner GetDesigner(IComponent component)
		{
			IDesigner designer;
			return component != null && designers.TryGetValue(component, out designer) ? designer : null;
		}

		/// <summary>
		/// Adds the Delete command (removes the selected elements) and raises Activated.
		/// </summary>
		public void Activate()
		{
			IMenuCommandService mcs = (IMenuCommandService)GetService(typeof(IMenuCommandService));
			if (mcs != null && mcs.FindCommand(StandardCommands.Delete) == null)
				mcs.AddCommand(new MenuCommand(delegate { DeleteSelected(); }, StandardCommands.Delete));
			if (Activated != null) Activated(this, EventArgs.Empty);
		}

		private void DeleteSelected()
		{
			foreach (object o in new ArrayList(selection.GetSelectedComponents()))
			{
				IComponent c = o as IComponent;
				if (c != null && c != rootComponent)
					DestroyComponent(c);
			}
		}

		public IComponent CreateComponent(Type componentClass)
		{
			return CreateComponent(componentClass, null);
		}

		public IComponent CreateComponent(Type componentClass, string name)
		{
			IComponent c = (IComponent)Activator.CreateInstance(componentClass);
			Add(c, name);
			return c;
		}

		public void DestroyComponent(IComponent component)
		{
			Control c = component as Control;
			if (c != null && c.Parent != null) c.Parent.Controls.Remove(c);
			Remove(component);
			component.Dispose();
		}

		public IContainer Container { get { return this; } }
		public bool InTransaction { get { return false; } }
		public bool Loading { get { return false; } }
		public IComponent RootComponent { get { return rootComponent; } }
		public string RootComponentClassName { get { return rootComponent == null ? null : rootComponent.GetType().FullName; } }
		public string TransactionDescription { get { return null; } }

		public DesignerTransaction CreateTransaction() { return CreateTransaction(null); }
		public DesignerTransaction CreateTransaction(string description) { return new HostTransaction(description); }

		public Type GetType(string typeName) { return Type.GetType(typeName); }

		public void AddService(Type serviceType, object serviceInstance) { serviceContainer.AddService(serviceType, serviceInstance); }
		public void AddService(Type serviceType, object serviceInstance, bool promote) { serviceContainer.AddService(serviceType, serviceInstance, promote); }
		public void AddService(Type serviceType, ServiceCreatorCallback callback) { serviceContainer.AddService(serviceType, callback); }
		public void AddService(Type serviceType, ServiceCreatorCallback callback, bool promote) { serviceContainer.AddService(serviceType, callback, promote); }
		public void RemoveService(Type serviceType) { serviceContainer.RemoveService(serviceType); }
		public void RemoveService(Type serviceType, bool promote) { serviceContainer.RemoveService(serviceType, promote); }

		public void OnComponentChanged(object component, MemberDescriptor member, object oldValue, object newValue)
		{
			if (ComponentChanged != null) ComponentChanged(this, new ComponentChangedEventArgs(component, member, oldValue, newValue));
		}

		public void OnComponentChanging(object component, MemberDescriptor member)
		{
			if (ComponentChanging != null) ComponentChanging(this, new ComponentChangingEventArgs(component, member));
		}

		/// <summary>
		/// A click on the empty label puts the selected toolbox item there, or selects the label itself.
		/// </summary>
		private void root_MouseDown(object sender, MouseEventArgs e)
		{
			Control root = (Control)sender;
			IToolboxService tb = (IToolboxService)GetService(typeof(IToolboxService));
			ToolboxItem ti = tb == null ? null : tb.GetSelectedToolboxItem(this);
			if (ti == null)
			{
				selection.SetSelectedComponents(new IComponent[] { rootComponent });
				return;
			}
			IComponent[] created = ti.CreateComponents(this);
			foreach (IComponent c in created)
			{
				Control ctl = c as Control;
				if (ctl == null) continue;
				ctl.Location = e.Location;
				root.Controls.Add(ctl);
				ctl.BringToFront();
			}
			tb.SelectedToolboxItemUsed();
			selection.SetSelectedComponents(created);
		}

		/// <summary>
		/// Selects the element (Ctrl adds to the selection); a press on its bottom-right corner starts a resize, elsewhere a move.
		/// </summary>
		private void item_MouseDown(object sender, MouseEventArgs e)
		{
			Control c = (Control)sender;
			if (c.Parent != null && c.Parent.Parent != null) c.Parent.Parent.Focus();
			if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
				selection.SetSelectedComponents(new object[] { c }, SelectionTypes.Toggle);
			else if (!selection.GetComponentSelected(c))
				selection.SetSelectedComponents(new object[] { c });
			else
				selection.SetSelectedComponents(new object[] { c }, SelectionTypes.Primary);
			if (e.Button != MouseButtons.Left) return;
			resizing = e.X >= c.Width - 6 && e.Y >= c.Height - 6;
			dragging = !resizing;
			dragStart = e.Location;
		}

		private void item_MouseMove(object sender, MouseEventArgs e)
		{
			Control c = (Control)sender;
			c.Cursor = e.X >= c.Width - 6 && e.Y >= c.Height - 6 ? Cursors.SizeNWSE : Cursors.SizeAll;
			if (e.Button != MouseButtons.Left) return;
			if (resizing)
			{
				c.Size = new Size(Math.Max(4, e.X), Math.Max(4, e.Y));
			}
			else if (dragging)
			{
				int dx = e.X - dragStart.X, dy = e.Y - dragStart.Y;
				foreach (object o in selection.GetSelectedComponents())
				{
					Control s = o as Control;
					if (s != null && s != rootComponent)
						s.Location = new Point(s.Left + dx, s.Top + dy);
				}
			}
			if (c.Parent != null) c.Parent.Invalidate();
		}

		private class DesignSite : ISite, IDictionaryService
		{
			private readonly DesignerHost host;
			private readonly IComponent component;
			private string name;
			private readonly Hashtable dictionary = new Hashtable();

			public DesignSite(DesignerHost host, IComponent component, string name)
			{
				this.host = host;
				this.component = component;
				this.name = name;
			}

			public IComponent Component { get { return component; } }
			public IContainer Container { get { return host; } }
			public bool DesignMode { get { return true; } }

			public string Name
			{
				get { return name; }
				set
				{
					string old = name;
					name = value;
					if (host.ComponentRename != null) host.ComponentRename(host, new ComponentRenameEventArgs(component, old, value));
				}
			}

			public object GetService(Type serviceType)
			{
				if (serviceType == typeof(IDictionaryService)) return this;
				return host.GetService(serviceType);
			}

			public object GetKey(object value)
			{
				foreach (DictionaryEntry e in dictionary)
					if (Equals(e.Value, value)) return e.Key;
				return null;
			}

			public object GetValue(object key) { return dictionary[key]; }

			public void SetValue(object key, object value) { dictionary[key] = value; }
		}

		private class SelectionService : ISelectionService
		{
			private readonly ArrayList selected = new ArrayList();

			public event EventHandler SelectionChanged, SelectionChanging;

			public object PrimarySelection { get { return selected.Count > 0 ? selected[0] : null; } }
			public int SelectionCount { get { return selected.Count; } }

			public bool GetComponentSelected(object component) { return selected.Contains(component); }

			public ICollection GetSelectedComponents() { return selected.ToArray(); }

			public void SetSelectedComponents(ICollection components) { SetSelectedComponents(components, SelectionTypes.Replace); }

			public void SetSelectedComponents(ICollection components, SelectionTypes selectionType)
			{
				if (SelectionChanging != null) SelectionChanging(this, EventArgs.Empty);
				if (components == null) components = new object[0];
				if ((selectionType & SelectionTypes.Toggle) == SelectionTypes.Toggle)
				{
					foreach (object o in components)
						if (selected.Contains(o)) selected.Remove(o); else selected.Add(o);
				}
				else if ((selectionType & SelectionTypes.Primary) == SelectionTypes.Primary)
				{
					foreach (object o in components)
					{
						selected.Remove(o);
						selected.Insert(0, o);
					}
				}
				else
				{
					selected.Clear();
					selected.AddRange(components);
				}
				if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
			}
		}

		private class HostTransaction : DesignerTransaction
		{
			public HostTransaction(string description) : base(description ?? "") { }
			protected override void OnCancel() { }
			protected override void OnCommit() { }
		}
	}
}
