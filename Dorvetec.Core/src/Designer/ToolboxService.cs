using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Dorvetec.Designer
{
	/// <summary>
	/// Przybornik: lista narzędzi (pierwsza pozycja "brak"). Wybrane narzędzie jest wstawiane kliknięciem
	/// na etykiecie albo przeciągnięciem z listy na pulpit.
	/// </summary>
	public class ToolboxService : ListBox, IToolboxService
	{
		internal Control designPanel;
		private string selectedCategory;
		private bool panelHooked;

		public string SelectedCategory
		{
			get { return selectedCategory; }
			set { selectedCategory = value; }
		}

		CategoryNameCollection IToolboxService.CategoryNames
		{
			get { return new CategoryNameCollection(new string[] { selectedCategory ?? "" }); }
		}

		private System.Drawing.Rectangle dragBox = System.Drawing.Rectangle.Empty;

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			System.Drawing.Size d = SystemInformation.DragSize;
			dragBox = new System.Drawing.Rectangle(e.X - d.Width / 2, e.Y - d.Height / 2, d.Width, d.Height);
		}

		/// <summary>
		/// Dragging a tool out of the list (past the system drag distance) drops it on the design panel.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			ToolboxItem ti = SelectedItem as ToolboxItem;
			if (ti == null || e.Button != MouseButtons.Left || designPanel == null || dragBox.IsEmpty || dragBox.Contains(e.X, e.Y)) return;
			dragBox = System.Drawing.Rectangle.Empty;
			if (!panelHooked) HookDesignPanel();
			DoDragDrop(ti, DragDropEffects.Copy);
		}

		/// <summary>
		/// The label on the design panel accepts a dragged tool and creates it where it is dropped.
		/// </summary>
		private void HookDesignPanel()
		{
			Control root = FindRoot(designPanel);
			if (root == null) return;
			panelHooked = true;
			root.AllowDrop = true;
			root.DragEnter += delegate (object s, DragEventArgs e) { if (e.Data.GetDataPresent(typeof(ToolboxItem))) e.Effect = DragDropEffects.Copy; };
			root.DragDrop += delegate (object s, DragEventArgs e)
			{
				ToolboxItem ti = (ToolboxItem)e.Data.GetData(typeof(ToolboxItem));
				if (ti == null) return;
				IDesignerHost host = (IDesignerHost)root.Site.GetService(typeof(IDesignerHost));
				IComponent[] created = ti.CreateComponents(host);
				foreach (IComponent c in created)
				{
					Control ctl = c as Control;
					if (ctl == null) continue;
					ctl.Location = root.PointToClient(new System.Drawing.Point(e.X, e.Y));
					root.Controls.Add(ctl);
					ctl.BringToFront();
				}
				SelectedToolboxItemUsed();
				ISelectionService sel = (ISelectionService)root.Site.GetService(typeof(ISelectionService));
				if (sel != null) sel.SetSelectedComponents(created);
			};
		}

		private static Control FindRoot(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				if (c is DesignerRoot && c.Site != null) return c;
				Control found = FindRoot(c);
				if (found != null) return found;
			}
			return null;
		}

		public ToolboxItem GetSelectedToolboxItem() { return SelectedItem as ToolboxItem; }
		public ToolboxItem GetSelectedToolboxItem(IDesignerHost host) { return GetSelectedToolboxItem(); }

		public void SetSelectedToolboxItem(ToolboxItem toolboxItem)
		{
			if (toolboxItem == null) SelectedIndex = Items.Count > 0 ? 0 : -1;
			else SelectedItem = toolboxItem;
		}

		/// <summary>
		/// After a tool is used the selection goes back to the "none" entry.
		/// </summary>
		public void SelectedToolboxItemUsed() { SetSelectedToolboxItem(null); }

		public ToolboxItemCollection GetToolboxItems()
		{
			ArrayList list = new ArrayList();
			foreach (object o in Items)
				if (o is ToolboxItem) list.Add(o);
			return new ToolboxItemCollection((ToolboxItem[])list.ToArray(typeof(ToolboxItem)));
		}

		public ToolboxItemCollection GetToolboxItems(string category) { return GetToolboxItems(); }
		public ToolboxItemCollection GetToolboxItems(IDesignerHost host) { return GetToolboxItems(); }
		public ToolboxItemCollection GetToolboxItems(string category, IDesignerHost host) { return GetToolboxItems(); }

		public void AddToolboxItem(ToolboxItem toolboxItem) { Items.Add(toolboxItem); }
		public void AddToolboxItem(ToolboxItem toolboxItem, string category) { Items.Add(toolboxItem); }
		public void AddLinkedToolboxItem(ToolboxItem toolboxItem, IDesignerHost host) { Items.Add(toolboxItem); }
		public void AddLinkedToolboxItem(ToolboxItem toolboxItem, string category, IDesignerHost host) { Items.Add(toolboxItem); }
		public void RemoveToolboxItem(ToolboxItem toolboxItem) { Items.Remove(toolboxItem); }
		public void RemoveToolboxItem(ToolboxItem toolboxItem, string category) { Items.Remove(toolboxItem); }

		public bool IsToolboxItem(object serializedObject) { return serializedObject is ToolboxItem; }
		public bool IsToolboxItem(object serializedObject, IDesignerHost host) { return serializedObject is ToolboxItem; }
		public ToolboxItem DeserializeToolboxItem(object serializedObject) { return serializedObject as ToolboxItem; }
		public ToolboxItem DeserializeToolboxItem(object serializedObject, IDesignerHost host) { return serializedObject as ToolboxItem; }
		public object SerializeToolboxItem(ToolboxItem toolboxItem) { return toolboxItem; }

		public bool IsSupported(object serializedObject, IDesignerHost host) { return serializedObject is ToolboxItem; }
		public bool IsSupported(object serializedObject, ICollection filterAttributes) { return serializedObject is ToolboxItem; }

		public void AddCreator(ToolboxItemCreatorCallback creator, string format) { }
		public void AddCreator(ToolboxItemCreatorCallback creator, string format, IDesignerHost host) { }
		public void RemoveCreator(string format) { }
		public void RemoveCreator(string format, IDesignerHost host) { }

		public bool SetCursor()
		{
			if (GetSelectedToolboxItem() == null) return false;
			Cursor.Current = Cursors.Cross;
			return true;
		}

		void IToolboxService.Refresh() { Refresh(); }
	}
}
