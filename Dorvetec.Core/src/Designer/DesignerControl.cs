/*
 * A Windows Forms control that hosts a component designer surface: placed items sit on a root
 * component, with a toolbox list, a combo of placed components and a property grid beside it. The
 * constructor lays out the UI, sets the localized captions and then calls Initialize, which wires
 * a service container, host, toolbox, menu commands and the root designer's view into pnlContent.
 * The host's add and remove events keep the item list and the combo in step. Selection changes
 * flow into the grid and the combo, and picks in the combo flow back into the selection. Design
 * swaps the item set and root settings, and the key handlers move, resize, deselect or delete the
 * primary selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Dorvetec.Designer {

    public class DesignerControl : UserControl, Dorvetec.ServiceProvider.ISkipStyling {

        /// <summary>
        /// Changed only by the host event handlers, and the Design getter hands out this same list
        /// instance.
        /// </summary>
        private List<DesignerItem> items = new List<DesignerItem>();
        /// <summary>
        /// Maps a caption shown by the grid to the value written in its place by
        /// pgProperties_PropertyValueChanged. It starts empty and is exposed through Fields for
        /// callers to fill, so no caption is rewritten until entries exist.
        /// </summary>
        private Dictionary<string, string> fields = new Dictionary<string, string>();
        /// <summary>
        /// Set once in Initialize and registered with the host before the event handlers are
        /// attached.
        /// </summary>
        private Dorvetec.Designer.DesignerRoot root;
        private Dorvetec.Designer.DesignerHost host;
        private ServiceContainer serviceContainer;
        /// <summary>
        /// Kept in a field because rootView_KeyDown invokes the Delete command through it.
        /// </summary>
        private MenuCommandService menuService;

        public DesignerControl() {
            InitializeComponent();
            // Overrides the "Nazwa" display member set in InitializeComponent.
            cbSelected.DisplayMember = "Name";
            // The property grid shows only properties marked with LDesignerAttribute.
            pgProperties.BrowsableAttributes = new AttributeCollection(new LDesignerAttribute());
            pgProperties.PropertyValueChanged += new PropertyValueChangedEventHandler(pgProperties_PropertyValueChanged);
            grpPrzybornik.Text = Dorvetec.ServiceProvider.DorvetecLocale.Current.Designer_Toolbox;
            grpWybrany.Text = Dorvetec.ServiceProvider.DorvetecLocale.Current.Designer_Selected;
            grpWlasciwosci.Text = Dorvetec.ServiceProvider.DorvetecLocale.Current.Designer_Properties;
            // Replaces the placeholder entry with the localized "none" tool, which stays first
            // ahead of types added by AddItemType.
            lstTools.Items.Clear();
            lstTools.Items.Add(Dorvetec.ServiceProvider.DorvetecLocale.Current.Designer_None);
            // Must run after InitializeComponent, because it hands lstTools and pnlContent to the
            // services and adds the root view to pnlContent.
            Initialize();
        }
        /// <summary>
        /// Called only from Dispose. The handlers and the Design property read serviceContainer,
        /// host and root, and these are null afterwards.
        /// </summary>
        private void MyDispose() {
            if (serviceContainer != null)
                serviceContainer.Dispose();
            serviceContainer = null;
            root = null;
            host = null;
        }
        /// <summary>
        /// Hidden from property grids, so a grid showing this control does not list it.
        /// </summary>
        [Browsable(false)]
        public Design Design {
            // The returned Design holds the live items list and root rather than copies, so later
            // edits in the designer show through it.
            get { return new Design() { root = this.root, items = this.items }; }
            set {
                // Only these four root properties are copied; the root of the incoming Design is
                // not attached, and this control keeps its own root.
                root.Wysokość = value.root.Wysokość;
                root.Szerokość = value.root.Szerokość;
                root.NieSkaluj = value.root.NieSkaluj;
                root.NieObracaj = value.root.NieObracaj;
                // The snapshot is taken before items.Clear. When value came from this control's
                // own getter, value.items is the same list, and clearing it would otherwise empty
                // the source too.
                DesignerItem[] newItems = value.items.ToArray();
                // Iterates over a copy because host.Remove raises ComponentRemoved, whose handler
                // removes the item from this same list during the loop.
                foreach (DesignerItem item in items.ToArray()) {
                    root.Controls.Remove(item);
                    host.Remove(item);
                }
                // The removals above already trim both lists through host_ComponentRemoved; these
                // clears also drop any entries the handler did not match.
                cbSelected.Items.Clear();
                items.Clear();
                foreach (DesignerItem item in newItems) {
                    // host.Add raises ComponentAdded, which refills items and cbSelected, so
                    // value.items is not appended here directly.
                    host.Add(item);
                    root.Controls.Add(item);
                    // Each item is raised above those added before it, so for newItems [A, B], B
                    // ends on top.
                    item.BringToFront();
                }
            }
        }
        public Dictionary<string, string> Fields { get { return fields; } }
        /// <summary>
        /// A type not listed below keeps the default display name from ToolboxItem.
        /// </summary>
        public void AddItemType(Type itemType) {
            // ToolboxItem records the type so the toolbox can create an instance of it on the
            // design surface.
            ToolboxItem ti = new ToolboxItem(itemType);
            if (itemType == typeof(KodKreskowy)) ti.DisplayName = Dorvetec.ServiceProvider.DorvetecLocale.Current.Designer_Tool_Barcode;
            if (itemType == typeof(PoleTekstowe)) ti.DisplayName = Dorvetec.ServiceProvider.DorvetecLocale.Current.Designer_Tool_Text;
            if (itemType == typeof(Obrazek)) ti.DisplayName = Dorvetec.ServiceProvider.DorvetecLocale.Current.Designer_Tool_Image;
            if (itemType == typeof(Prostokąt)) ti.DisplayName = Dorvetec.ServiceProvider.DorvetecLocale.Current.Designer_Tool_Rectangle;
            if (itemType == typeof(Linia)) ti.DisplayName = Dorvetec.ServiceProvider.DorvetecLocale.Current.Designer_Tool_Line;
            lstTools.Items.Add(ti);
        }
        /// <summary>
        /// Builds the designer in a fixed order: services, then host, toolbox and menu service,
        /// then the root and its view, and the event subscriptions last.
        /// </summary>
        public void Initialize() {
            // Initialize services...
            serviceContainer = new ServiceContainer();
            serviceContainer.AddService(typeof(System.ComponentModel.Design.Serialization.INameCreationService), new NameCreationService());
            serviceContainer.AddService(typeof(System.Windows.Forms.Design.IUIService), new UIService(this));
            host = new DesignerHost(serviceContainer, this);
            // The list control itself is the toolbox service, and the panel it is given is the
            // design panel.
            serviceContainer.AddService(typeof(System.Drawing.Design.IToolboxService), lstTools);
            lstTools.designPanel = this.pnlContent;
            menuService = new MenuCommandService(serviceContainer);
            serviceContainer.AddService(typeof(IMenuCommandService), menuService);
            // Add the root component...
            root = new DesignerRoot();
            // The root is added while no ComponentAdded handler is attached yet.
            host.Add(root);
            // The root's designer supplies the editing surface, which fills pnlContent and
            // receives the Escape and Delete key handling.
            IRootDesigner rd = (IRootDesigner)host.GetDesigner(root);
            Control dv = (Control)rd.GetView(ViewTechnology.Default);
            dv.Dock = DockStyle.Fill;
            dv.KeyDown += new System.Windows.Forms.KeyEventHandler(rootView_KeyDown);
            pnlContent.Controls.Add(dv);
            ISelectionService s = (ISelectionService)serviceContainer.GetService(typeof(ISelectionService));
            s.SelectionChanged += new EventHandler(OnSelectionChanged);
            // Subscribed only after the root was added, so the root never appears in items or
            // cbSelected. Any added component that is not a DesignerItem is stored in items as
            // null.
            host.ComponentAdded += new ComponentEventHandler(host_ComponentAdded);
            host.ComponentRemoved += new ComponentEventHandler(host_ComponentRemoved);
            // Called after all wiring, so the activated host already has its view and handlers in
            // place.
            host.Activate();
        }
        private void rootView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            ISelectionService s = (ISelectionService)serviceContainer.GetService(typeof(ISelectionService));
            Control c = s.PrimarySelection as Control;
            // Escape clears the selection. Delete goes through the menu command service so the
            // standard delete command handles it.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape) {
                s.SetSelectedComponents(new IComponent[] { });
                e.Handled = true;
            } else if (e.KeyCode == System.Windows.Forms.Keys.Delete) {
                // Unlike Escape, Delete is not marked handled.
                menuService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.Delete);
            }
        }
        /// <summary>
        /// Arrow keys act on the primary selection. Shift resizes and plain arrows move. The step
        /// is 10 pixels, or 1 with Alt, so Alt+Shift+Left narrows by 1.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData) {
            ISelectionService s = (ISelectionService)serviceContainer.GetService(typeof(ISelectionService));
            Control c = s.PrimarySelection as Control;
            // With Alt held the step drops to 1. So Alt+Left moves a control at (50, 30) to (49,
            // 30), and plain Left moves it to (40, 30).
            int diff = 10;
            if ((keyData & System.Windows.Forms.Keys.Alt) == System.Windows.Forms.Keys.Alt) {
                diff = 1;
            }
            if ((keyData & System.Windows.Forms.Keys.Shift) == System.Windows.Forms.Keys.Shift) {
                // Strips the modifiers so the arrow comparisons match. The stripped value is what
                // is passed to the base call below.
                keyData = keyData & System.Windows.Forms.Keys.KeyCode;
                if (keyData == System.Windows.Forms.Keys.Left && c != null) {
                    c.Width -= diff;
                } else if (keyData == System.Windows.Forms.Keys.Right && c != null) {
                    c.Width += diff;
                } else if (keyData == System.Windows.Forms.Keys.Up && c != null) {
                    c.Height -= diff;
                } else if (keyData == System.Windows.Forms.Keys.Down && c != null) {
                    c.Height += diff;
                }
            } else {
                // Modifiers are stripped in this branch too, so Ctrl+Right still moves the
                // control.
                keyData = keyData & System.Windows.Forms.Keys.KeyCode;
                if (keyData == System.Windows.Forms.Keys.Left && c != null) {
                    c.Location = new Point(c.Location.X - diff, c.Location.Y);
                } else if (keyData == System.Windows.Forms.Keys.Right && c != null) {
                    c.Location = new Point(c.Location.X + diff, c.Location.Y);
                } else if (keyData == System.Windows.Forms.Keys.Up && c != null) {
                    c.Location = new Point(c.Location.X, c.Location.Y - diff);
                } else if (keyData == System.Windows.Forms.Keys.Down && c != null) {
                    // With no primary selection, or a selection that is not a Control, c is null
                    // and nothing moves.
                    c.Location = new Point(c.Location.X, c.Location.Y + diff);
                }
            }
            // Always forwarded to the base, even after a move or resize, so other handling of
            // these keys still runs.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// For a component that is not a DesignerItem, the cast yields null, and List.Remove(null)
        /// drops the first null entry.
        /// </summary>
        private void host_ComponentRemoved(object sender, ComponentEventArgs e) {
            cbSelected.Items.Remove(e.Component);
            items.Remove(e.Component as DesignerItem);
        }
        /// <summary>
        /// The combo receives every added component, including ones that are not DesignerItems.
        /// </summary>
        private void host_ComponentAdded(object sender, ComponentEventArgs e) {
            cbSelected.Items.Add(e.Component);
            items.Add(e.Component as DesignerItem);
        }
        private void OnSelectionChanged(object sender, EventArgs e) {
            ISelectionService s = (ISelectionService)serviceContainer.GetService(typeof(ISelectionService));
            if (s == null) return;
            if (s.SelectionCount == 0) pgProperties.SelectedObject = null;
            else {
                // GetSelectedComponents returns an ICollection, but SelectedObjects takes an
                // array. With several components selected, the grid edits them all at once.
                object[] objs = new object[s.SelectionCount];
                s.GetSelectedComponents().CopyTo(objs, 0);
                pgProperties.SelectedObjects = objs;
            }
            // A Form as primary selection is treated like no selection, so the combo is cleared.
            if (s.PrimarySelection == null || s.PrimarySelection is System.Windows.Forms.Form) {
                cbSelected.SelectedItem = null;
            } else {
                IComponent ic = (IComponent)s.PrimarySelection;
                // Setting SelectedItem raises cbSelected_SelectedIndexChanged. That handler sees
                // the item already equals PrimarySelection and does nothing, which stops a
                // selection loop.
                cbSelected.SelectedItem = ic;
            }
        }

        /// <summary>
        /// Mono's property grid stores a field's caption picked from PoleConverter's list as it is, without
        /// ConvertFrom: the caption is turned into the field's name here, as ConvertFrom does.
        /// </summary>
        private void pgProperties_PropertyValueChanged(object s, PropertyValueChangedEventArgs e) {
            string caption = e.ChangedItem.Value as string;
            // Only a string value that is a key in fields triggers the rewrite. With
            // fields["Caption"] = "field1", picking "Caption" writes "field1" to every selected
            // object, and unknown captions are left as stored.
            if (e.ChangedItem.PropertyDescriptor.Converter is PoleConverter && caption != null && fields.ContainsKey(caption))
                foreach (object item in pgProperties.SelectedObjects)
                    e.ChangedItem.PropertyDescriptor.SetValue(item, fields[caption]);
        }

        /// <summary>
        /// Runs when the user picks a component in the combo, and makes that component the only
        /// selection.
        /// </summary>
        private void cbSelected_SelectedIndexChanged(object sender, EventArgs e) {
            ISelectionService s = (ISelectionService)serviceContainer.GetService(typeof(ISelectionService));
            // Null is ignored, so clearing the combo from OnSelectionChanged does not also clear
            // the selection.
            if (cbSelected.SelectedItem != null && cbSelected.SelectedItem != s.PrimarySelection) {
                s.SetSelectedComponents(new IComponent[] { (IComponent)cbSelected.SelectedItem });
            }
        }
        /// <summary>
        /// Lays out a left content panel and a right panel of fixed width. The right panel is split
        /// into the toolbox at the top, at fixed height, and the selection combo and property grid
        /// below it. The bracketed captions and the single placeholder tool are replaced by the
        /// constructor.
        /// </summary>
        private void InitializeComponent() {
                this.pnlContent = new System.Windows.Forms.Panel();
                this.cbSelected = new System.Windows.Forms.ComboBox();
                this.pgProperties = new System.Windows.Forms.PropertyGrid();
                this.splitContainer1 = new System.Windows.Forms.SplitContainer();
                this.splitContainer2 = new System.Windows.Forms.SplitContainer();
                this.grpPrzybornik = new System.Windows.Forms.GroupBox();
                this.lstTools = new Dorvetec.Designer.ToolboxService();
                this.grpWybrany = new System.Windows.Forms.GroupBox();
                this.grpWlasciwosci = new System.Windows.Forms.GroupBox();
                this.splitContainer1.Panel1.SuspendLayout();
                this.splitContainer1.Panel2.SuspendLayout();
                this.splitContainer1.SuspendLayout();
                this.splitContainer2.Panel1.SuspendLayout();
                this.splitContainer2.Panel2.SuspendLayout();
                this.splitContainer2.SuspendLayout();
                this.grpPrzybornik.SuspendLayout();
                this.grpWybrany.SuspendLayout();
                this.grpWlasciwosci.SuspendLayout();
                this.SuspendLayout();
                // 
                // pnlContent
                // 
                this.pnlContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
                this.pnlContent.BackColor = System.Drawing.SystemColors.Window;
                this.pnlContent.Location = new System.Drawing.Point(3, 3);
                this.pnlContent.Name = "pnlContent";
                this.pnlContent.Size = new System.Drawing.Size(332, 390);
                this.pnlContent.TabIndex = 0;
                // 
                // cbSelected
                // 
                this.cbSelected.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
                this.cbSelected.DisplayMember = "Nazwa";
                this.cbSelected.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cbSelected.FormattingEnabled = true;
                this.cbSelected.Location = new System.Drawing.Point(6, 19);
                this.cbSelected.Name = "cbSelected";
                this.cbSelected.Size = new System.Drawing.Size(192, 21);
                this.cbSelected.TabIndex = 3;
                this.cbSelected.SelectedIndexChanged += new System.EventHandler(this.cbSelected_SelectedIndexChanged);
                // 
                // pgProperties
                // 
                this.pgProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
                this.pgProperties.Location = new System.Drawing.Point(6, 19);
                this.pgProperties.Name = "pgProperties";
                this.pgProperties.Size = new System.Drawing.Size(192, 154);
                this.pgProperties.TabIndex = 0;
                // 
                // splitContainer1
                // 
                this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
                this.splitContainer1.Location = new System.Drawing.Point(0, 0);
                this.splitContainer1.Name = "splitContainer1";
                // 
                // splitContainer1.Panel1
                // 
                this.splitContainer1.Panel1.Controls.Add(this.pnlContent);
                // 
                // splitContainer1.Panel2
                // 
                this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
                this.splitContainer1.Size = new System.Drawing.Size(552, 396);
                this.splitContainer1.SplitterDistance = 338;
                this.splitContainer1.TabIndex = 2;
                // 
                // splitContainer2
                // 
                this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
                this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
                this.splitContainer2.Location = new System.Drawing.Point(0, 0);
                this.splitContainer2.Name = "splitContainer2";
                this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
                // 
                // splitContainer2.Panel1
                // 
                this.splitContainer2.Panel1.Controls.Add(this.grpPrzybornik);
                // 
                // splitContainer2.Panel2
                // 
                this.splitContainer2.Panel2.Controls.Add(this.grpWybrany);
                this.splitContainer2.Panel2.Controls.Add(this.grpWlasciwosci);
                this.splitContainer2.Size = new System.Drawing.Size(210, 396);
                this.splitContainer2.SplitterDistance = 150;
                this.splitContainer2.TabIndex = 0;
                // 
                // grpPrzybornik
                // 
                this.grpPrzybornik.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
                this.grpPrzybornik.Controls.Add(this.lstTools);
                this.grpPrzybornik.Location = new System.Drawing.Point(3, 3);
                this.grpPrzybornik.Name = "grpPrzybornik";
                this.grpPrzybornik.Size = new System.Drawing.Size(204, 144);
                this.grpPrzybornik.TabIndex = 6;
                this.grpPrzybornik.TabStop = false;
                this.grpPrzybornik.Text = "[Designer_Toolbox]";
                // 
                // lstTools
                // 
                this.lstTools.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
                this.lstTools.FormattingEnabled = true;
                this.lstTools.Items.AddRange(new object[] {
            "[Designer_None]"});
                this.lstTools.Location = new System.Drawing.Point(6, 18);
                this.lstTools.Name = "lstTools";
                this.lstTools.SelectedCategory = null;
                this.lstTools.Size = new System.Drawing.Size(192, 121);
                this.lstTools.TabIndex = 2;
                // 
                // grpWybrany
                // 
                this.grpWybrany.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
                this.grpWybrany.Controls.Add(this.cbSelected);
                this.grpWybrany.Location = new System.Drawing.Point(3, 3);
                this.grpWybrany.Name = "grpWybrany";
                this.grpWybrany.Size = new System.Drawing.Size(204, 51);
                this.grpWybrany.TabIndex = 5;
                this.grpWybrany.TabStop = false;
                this.grpWybrany.Text = "[Designer_Selected]";
                // 
                // grpWlasciwosci
                // 
                this.grpWlasciwosci.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
                this.grpWlasciwosci.Controls.Add(this.pgProperties);
                this.grpWlasciwosci.Location = new System.Drawing.Point(3, 60);
                this.grpWlasciwosci.Name = "grpWlasciwosci";
                this.grpWlasciwosci.Size = new System.Drawing.Size(204, 179);
                this.grpWlasciwosci.TabIndex = 4;
                this.grpWlasciwosci.TabStop = false;
                this.grpWlasciwosci.Text = "[Designer_Properties]";
                // 
                // DesignerControl
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.Controls.Add(this.splitContainer1);
                this.Name = "DesignerControl";
                this.Size = new System.Drawing.Size(552, 396);
                this.splitContainer1.Panel1.ResumeLayout(false);
                this.splitContainer1.Panel2.ResumeLayout(false);
                this.splitContainer1.ResumeLayout(false);
                this.splitContainer2.Panel1.ResumeLayout(false);
                this.splitContainer2.Panel2.ResumeLayout(false);
                this.splitContainer2.ResumeLayout(false);
                this.grpPrzybornik.ResumeLayout(false);
                this.grpWybrany.ResumeLayout(false);
                this.grpWlasciwosci.ResumeLayout(false);
                this.ResumeLayout(false);

            }
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // Runs whether or not disposing is true, dropping the service container, host and
            // root.
            MyDispose();
            // MyDispose runs before the base disposal, so the service container is released while
            // the child controls still exist.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Holds the root designer's view, which is docked to fill it, and is also handed to
        /// lstTools as its design panel.
        /// </summary>
        private System.Windows.Forms.Panel pnlContent;
        /// <summary>
        /// Shows only properties carrying LDesignerAttribute, and is given every selected component
        /// at once.
        /// </summary>
        private System.Windows.Forms.PropertyGrid pgProperties;
        /// <summary>
        /// Lists every component added through the host after the root. Its selection mirrors the
        /// primary selection, and a pick in it becomes the selection.
        /// </summary>
        private System.Windows.Forms.ComboBox cbSelected;
        /// <summary>
        /// Registered as the IToolboxService, so this one list is both the visible toolbox and the
        /// service the designer queries. Its first entry is the "none" tool.
        /// </summary>
        private ToolboxService lstTools;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.GroupBox grpPrzybornik;
        private System.Windows.Forms.GroupBox grpWybrany;
        private System.Windows.Forms.GroupBox grpWlasciwosci;
    }
}
