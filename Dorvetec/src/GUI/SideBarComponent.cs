/*
 * Draws a collapsible sidebar from an ISidebar model: one header button per group and, under the
 * selected group only, a button and a sunken separator for each visible item. Each time the model
 * is replaced, raises SidebarStateChanged, or SelectedIndex is set, RebuildLayout throws away
 * every child control and builds the whole layout again. Header clicks only set the model's
 * selected group, so the redraw then comes from the model's state-changed event. Item clicks run
 * the item's PerformClick, and the pin button toggles the collapsed state and raises
 * SidebarCollapsed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;


using Dorvetec.ServiceProvider;



namespace Dorvetec.GUI {
    /// <summary>
    /// Summary description for SideBarComponent.
    /// </summary>
    public class SideBarComponent : System.Windows.Forms.UserControl {
        /// <summary>
        /// Layout sizes in pixels. For example, four groups with three visible items in the
        /// selected one stack to 4*35 + 3*(64+2) = 338 px.
        /// </summary>
        private const int GROUP_HEIGHT = 35;
        private const int ITEM_HEIGHT = 64;
        private const int ICON_HEIGHT = 32;
        private const int SEPARATOR_HEIGHT = 2;

        /// <summary>
        /// May be null; then the sidebar shows only the pin button.
        /// </summary>
        private ISidebar model;
        /// <summary>
        /// When true, RebuildLayout leaves out the content panel so that only the pin button stays.
        /// </summary>
        private bool hidden = false;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set to the first item button made during a rebuild, focused at its end, then cleared so
        /// the next rebuild picks again.
        /// </summary>
        private System.Windows.Forms.Control newFocusOwner;

        public event EventHandler SidebarCollapsed;

        public ISidebar Model {
            get {
                return model;
            }
            // The layout is rebuilt first, and the handler is attached afterwards so that later
            // changes to the model redraw the sidebar.
            set {
                model = value;
                RebuildLayout();
                if (model != null) model.SidebarStateChanged += new EmptyDelegate(model_SidebarStateChanged);
            }
        }

        void model_SidebarStateChanged() {
            RebuildLayout();
        }

        public int SelectedIndex {
            get {
                // Returns -1 when there is no model or nothing is selected, otherwise the selected
                // group's position in Groups.
                if (model == null || model.SelectedGroup == null) return -1;
                else return model.Groups.IndexOf(model.SelectedGroup);
            }
            set {
                if (model == null) return;

                // Any out-of-range value clears the selection. With three groups, both -1 and 3
                // select none.
                model.SelectedGroup = value < 0 || value >= model.Groups.Count ? null : model.Groups[value];
                // Rebuilds directly rather than waiting on the model's event.
                RebuildLayout();
            }
        }

        public SideBarComponent() {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            this.AutoSize = true;
        }

        /// <summary>
        /// A null image becomes a blank 1x1 bitmap, an image taller than 32 px is scaled to 32 px
        /// high with its aspect ratio kept, and a smaller image is returned unchanged.
        /// </summary>
        private Image PrepareImage(Image img) {
            if (img == null) {
                return new Bitmap(1, 1);
            } else if (img.Height > ICON_HEIGHT) {
                
                // Multiplying before dividing keeps integer precision. A 64x48 image gives
                // 64*32/48 = 42, so it is redrawn at 42x32.
                int newWidth = img.Width * ICON_HEIGHT / img.Height;

                Bitmap b = new Bitmap(newWidth, ICON_HEIGHT);
                using (Graphics g = Graphics.FromImage(b)) {
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                    g.DrawImage(img, 0, 0, b.Width, b.Height);
                }

                return b;
            } else {
                return img;
            }
        }

        public void RebuildLayout() {
            // Panel for content
            Panel content = new Panel();
            content.Width = this.Width;
            content.Height = this.Height;
            content.Dock = DockStyle.Fill;
            content.BackColor = this.BackColor;

            if (model != null) {

                // Running y position; each header, item and separator is placed at it and then
                // advances it by its own height.
                int top = 0;

                var groups = model.Groups;
                var selectedGroup = model.SelectedGroup;

                // Draw sidebar
                for (int j=0; j<groups.Count; j++){
                    IGroup group = groups[j];

                    // Add group
                    Button header = new Button();
                    header.Name = "Sidebar.Header." + group.Name;
                    header.BackColor = Style.ButtonLightColor;
                    header.Text = group.Name;
                    header.Width = this.Width;
                    header.Height = GROUP_HEIGHT;
                    header.Location = new System.Drawing.Point(0, top);
                    header.Tag = group;
                    header.Click += new EventHandler(btnHeader_Click);
                    header.BringToFront();
                    header.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;

                    // Add all items of this group
                    top += header.Height;
                    content.Controls.Add(header);
                    // Only the selected group is expanded, so every other group shows just its
                    // header.
                    if (selectedGroup == group) {
                        header.Font = new Font(header.Font, System.Drawing.FontStyle.Bold);

                        foreach (IItem item in selectedGroup.Items) {
                            // Hidden items take no space, while disabled items are still drawn but
                            // cannot be clicked.
                            if (!item.Visible) continue;

                            Button itemButton = new HoverButton();
                            itemButton.Name = "Sidebar.Item." + item.Name;
                            itemButton.Enabled = item.Enabled;

                            itemButton.Text = item.Name;
                            itemButton.Image = PrepareImage(item.Image);
                            itemButton.Width = this.Width;
                            itemButton.Height = ITEM_HEIGHT;
                            itemButton.Location = new System.Drawing.Point(0, top);
                            itemButton.Tag = item;

                            itemButton.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
                            itemButton.Click += new EventHandler(btnItem_Click);

                            itemButton.SendToBack();
                            
                            top += itemButton.Height;

                            // A thin Fixed3D-bordered label serves as the dividing line under each
                            // item.
                            Label sep = new Label();
                            sep.AutoSize = false;
                            sep.Width = Width;
                            sep.Height = SEPARATOR_HEIGHT;
                            sep.Location = new Point(0, top);
                            sep.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
                            sep.BorderStyle = BorderStyle.Fixed3D;

                            top += sep.Height;


                            content.Controls.Add(itemButton);
                            content.Controls.Add(sep);

                            // Only the first visible item of the selected group is focused after
                            // the rebuild.
                            if (newFocusOwner == null) newFocusOwner = itemButton;
                        }
                    }
                }
            }

            // Pin button
            Button pinButton = new Button();
            // Arrows point right while collapsed and left while open, and the line breaks stack
            // them vertically on the narrow button.
            pinButton.Text = hidden ? ">\n\n>\n\n>" : "<\n\n<\n\n<";
            pinButton.FlatStyle = FlatStyle.Flat;
            pinButton.Width = 20;
            pinButton.Dock = DockStyle.Right;
            pinButton.Padding = Padding.Empty;
            pinButton.Margin = Padding.Empty;
            pinButton.Click += new EventHandler(btnPin_Click);

            // Add all
            Controls.Clear();
            // Clearing first removes the previous panel and pin button; while hidden, only the new
            // pin button is added back.
            if (!hidden)
                Controls.Add(content);
            Controls.Add(pinButton);

            if (newFocusOwner != null) newFocusOwner.Focus();
            newFocusOwner = null;
        }

        void btnPin_Click(object sender, EventArgs e) {
            // The layout is rebuilt before SidebarCollapsed fires, so listeners see the new state.
            hidden = !hidden;
            RebuildLayout();

            if (SidebarCollapsed != null) SidebarCollapsed(this, EventArgs.Empty);
        }

        void btnItem_Click(object sender, EventArgs e) {
            Button btn = sender as Button;
            // The button's Tag holds the item it was built for in RebuildLayout.
            Item item = btn.Tag as Item;

            item.PerformClick();
        }

        void btnHeader_Click(object sender, EventArgs e) {
            Button btn = sender as Button;
            Group group = btn.Tag as Group;

            // No rebuild here; the header appears selected only after the model raises
            // SidebarStateChanged.
            model.SelectedGroup = group;
        }







        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Only designer components are disposed here; the rest is left to the base class.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // SideBarComponent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SideBarComponent";
            this.Size = new System.Drawing.Size(140, 325);
            this.ResumeLayout(false);
        }
        #endregion



    }
}
