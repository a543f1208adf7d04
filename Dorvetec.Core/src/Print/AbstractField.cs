/*
 * Provides the shared base for print fields that are laid out as WinForms controls on a design
 * surface. The control's location, size, tab index and visibility are exposed through
 * IPrintElement, and the border, attach and shrink settings are stored as properties the designer
 * can edit. Subclasses supply CreateInstance, which builds the IPrintElementInstance the print
 * engine runs, and may override RunPrintDone. Every border setter calls Invalidate so the designer
 * repaints after each change, while the base OnPaint only draws a placeholder frame that
 * subclasses can paint over.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Print
{
    /// <summary>
    /// 列印欄位的抽象基底
    /// </summary>
    public abstract class AbstractField : UserControl , IPrintElement
    {

        #region 建構函數
        /// <summary>
        /// 初始化一個抽象欄位
        /// </summary>
        public AbstractField()
        {
            // InitializeComponent creates the components container that Dispose later releases.
            InitializeComponent();
            // Padding and margin are cleared so the control adds no spacing of its own around the
            // field.
            Padding = new Padding(0);
            Margin = new Padding(0);
            this.BackColor = Color.Transparent;
            // All four border colours start black, but the border widths default to 0, and
            // ImageFieldInstance draws a side only when its width is nonzero.
            BorderTopColor = Color.Black;
            BorderLeftColor = Color.Black;
            BorderRightColor = Color.Black;
            BorderBottomColor = Color.Black;
            // Matches the DefaultValue on Attach, so the designer treats Top|Left as the unchanged
            // value.
            Attach = AnchorStyles.Top | AnchorStyles.Left;
        }



        #endregion

        #region override
        /// <summary>
        /// Draws the design-time placeholder: a white fill and a grey dashed outline. It ignores
        /// BackColor and every border setting, and it does not call base.OnPaint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.White, 0, 0, this.Width, this.Height);
            Pen p = new Pen(Color.Gray);
            p.DashStyle = DashStyle.Dash;
            // Width - 1 and Height - 1 keep the right and bottom edges of the outline inside the
            // client area, because DrawRectangle covers one pixel more than the given size.
            e.Graphics.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);
        }

        #endregion

        /// <summary>
        /// 建立執行實體供列印引擎執行
        /// </summary>
        public abstract IPrintElementInstance CreateInstance();

        #region 基本位置屬性實做
        /// <summary>
        /// X and Y are read from Location, so they give the control's position relative to its
        /// parent.
        /// </summary>
        public int X
        {
            get { return this.Location.X; }
        }

        public int Y
        {
            get { return this.Location.Y; }
        }
        #endregion

        #region IPrintElement 成員

        int IPrintElement.Width
        {
            get { return Width; }
        }

        int IPrintElement.Height
        {
            get { return Height; }
        }

        /// <summary>
        /// The order value handed out is simply the TabIndex the designer assigns to the control.
        /// </summary>
        public int PrintOrder
        {
            get
            {
                return TabIndex;
            }
        }

        /// <summary>
        /// Passes through the control's own Visible flag. VisibleForPrinting below is a separate
        /// setting with its own default of true.
        /// </summary>
        bool IPrintElement.Visible
        {
            get { return this.Visible; }
        }

        private bool visibleForPrinting = true;

        public bool VisibleForPrinting
        {
            get { return visibleForPrinting; }
            set { visibleForPrinting = value; }
        }
        #endregion

        #region Field Attach fixed
        /// <summary>
        /// Only stored here; the value is never copied to the control's own Anchor.
        /// </summary>
        private AnchorStyles attach;

        [Category("Layout")]
        [DefaultValue(AnchorStyles.Left|AnchorStyles.Top)]
        public AnchorStyles Attach
        {
            get { return attach; }
            set { attach = value; }
        }

        #endregion

        #region Border Attributes
        /// <summary>
        /// 左邊格線的實線類型
        /// </summary>
        private DashStyle borderLeftStyle;
        /// <summary>
        /// 右邊格線的實線類型
        /// </summary>
        private DashStyle borderRightStyle;
        /// <summary>
        /// 上邊格線的實線類型
        /// </summary>
        private DashStyle borderTopStyle;
        /// <summary>
        /// 下邊格線的實線類型
        /// </summary>
        private DashStyle borderBottomStyle;
        /// <summary>
        /// Each style setter stores the value and invalidates the control. The backing fields start
        /// at DashStyle.Solid, the enum's zero value, which matches DefaultValue.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(DashStyle.Solid)]
        public DashStyle BorderLeftStyle
        {
            get { return borderLeftStyle; }
            set
            {
                borderLeftStyle = value;
                Invalidate();
            }
        }
        [Category("Appearance")]
        [DefaultValue(DashStyle.Solid)]
        public DashStyle BorderRightStyle
        {
            get { return borderRightStyle; }
            set
            {
                borderRightStyle = value;
                Invalidate();
            }
        }
        [Category("Appearance")]
        [DefaultValue(DashStyle.Solid)]
        public DashStyle BorderTopStyle
        {
            get { return borderTopStyle; }
            set
            {
                borderTopStyle = value;
                Invalidate();
            }
        }
        [Category("Appearance")]
        [DefaultValue(DashStyle.Solid)]
        public DashStyle BorderBottomStyle
        {
            get { return borderBottomStyle; }
            set
            {
                borderBottomStyle = value;
                Invalidate();
            }
        }
        /// <summary>
        /// 左邊格線寬度
        /// </summary>
        private int borderLeftWidth;
        /// <summary>
        /// 右邊格線寬度
        /// </summary>
        private int borderRightWidth;
        /// <summary>
        /// 上邊格線寬度
        /// </summary>
        private int borderTopWidth;
        /// <summary>
        /// 下邊格線寬度
        /// </summary>
        private int borderBottomWidth;
        /// <summary>
        /// Widths are plain ints with no range check. The default of 0 means ImageFieldInstance
        /// skips that side.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(0)]
        public int BorderLeftWidth
        {
            get { return borderLeftWidth; }
            set
            {
                borderLeftWidth = value;
                Invalidate();
            }
        }
        [Category("Appearance")]
        [DefaultValue(0)]
        public int BorderRightWidth
        {
            get { return borderRightWidth; }
            set
            {
                borderRightWidth = value;
                Invalidate();
            }
        }
        [Category("Appearance")]
        [DefaultValue(0)]
        public int BorderTopWidth
        {
            get { return borderTopWidth; }
            set
            {
                borderTopWidth = value;
                Invalidate();
            }
        }
        [Category("Appearance")]
        [DefaultValue(0)]
        public int BorderBottomWidth
        {
            get { return borderBottomWidth; }
            set
            {
                borderBottomWidth = value;
                Invalidate();
            }
        }
        /// <summary>
        /// 左邊格線顏色
        /// </summary>
        private Color borderLeftColor;
        /// <summary>
        /// 右邊格線顏色
        /// </summary>
        private Color borderRightColor;
        /// <summary>
        /// 上邊格線顏色
        /// </summary>
        private Color borderTopColor;
        /// <summary>
        /// 下邊格線顏色
        /// </summary>
        private Color borderBottomColor;
        /// <summary>
        /// The colour properties carry no DefaultValue attribute; the constructor sets each of them
        /// to black.
        /// </summary>
        [Category("Appearance")]
        public Color BorderLeftColor
        {
            get { return borderLeftColor; }
            set
            {
                borderLeftColor = value;
                Invalidate();
            }
        }
        [Category("Appearance")]
        public Color BorderRightColor
        {
            get { return borderRightColor; }
            set
            {
                borderRightColor = value;
                Invalidate();
            }
        }
        [Category("Appearance")]
        public Color BorderTopColor
        {
            get { return borderTopColor; }
            set
            {
                borderTopColor = value;
                Invalidate();
            }
        }
        [Category("Appearance")]
        public Color BorderBottomColor
        {
            get { return borderBottomColor; }
            set
            {
                borderBottomColor = value;
                Invalidate();
            }
        }
        #endregion

        #region Field shrink attribute
        /// <summary>
        /// 此列在隱藏時是否要收縮
        /// </summary>

        private bool shrinkWhenHidden = false;

        #region 隱藏時是否要收縮的屬性
        /// <summary>
        /// A plain flag with no Invalidate, and nothing in this class reads it.
        /// </summary>
        [Category("Appearance")]
        public bool ShrinkWhenHidden
        {
            get { return shrinkWhenHidden; }
            set { shrinkWhenHidden = value; }
        }

        #endregion
        #endregion


        #region 元件設計工具
        //Required designer variable.
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// An empty virtual hook that receives an instance; subclasses may override it, and the
        /// base does nothing.
        /// </summary>
        public virtual void RunPrintDone(IPrintElementInstance instance)
        {

        }
        /// <summary>
        /// Disposes the container created by InitializeComponent before the base control is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
        #endregion


    }


}
