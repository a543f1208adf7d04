/*
 * Defines an image print field whose picture comes from the Image property or, when that is null,
 * from GetImage handlers at bind time. CreateInstance and the design-time OnPaint both build an
 * ImageFieldInstance from the control's size and image. As a result, the designer preview is drawn
 * by the same Paint code used for printing, through a GraphicsExporter that wraps the control's
 * Graphics.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Dorvetec.ServiceProvider;
using System.Drawing.Drawing2D;
using System.ComponentModel;


namespace Dorvetec.Print
{
    /// <summary>
    /// The second Designer attribute swaps in ImageFieldDesigner, which narrows the property grid.
    /// DefaultEvent makes GetImage the event the designer opens on a double-click.
    /// </summary>
    [Designer("System.Windows.Forms.Design.UserControlDocumentDesigner, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.ComponentModel.Design.IRootDesigner))]
    [Designer(typeof(ImageFieldDesigner))]
    [DefaultEvent("GetImage")]
    public class ImageField : AbstractField,IPrintImageField
    {
        public ImageField()
        {
            InitializeComponent();
            // A new field starts at 64 by 64.
            Width = 64;
            Height = 64;
        }

        #region Field Image
        private Image image;
        [Category("Appearance")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Image Image
        {
            get { return image; }
            set { image = value; Invalidate (); }
        }
        #endregion

        #region Field AutoSize
        /// <summary>
        /// Stored without Invalidate, so changing it does not repaint the control.
        /// </summary>
        private bool autoSize;
        [Category("Appearance")]
        public bool AutoSize
        {
            get { return autoSize; }
            set { autoSize = value; }
        }
       #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // A fresh instance is built on every paint. base.OnPaint draws the placeholder frame
            // first, and the instance's fill and image then cover it.
            ImageFieldInstance instance = new ImageFieldInstance(this);
            instance.Width = Width;
            instance.Height = Height;
            instance.Image = this.Image;
            using (GraphicsExporter x = new GraphicsExporter(e.Graphics))
            {
                instance.Paint(x);
            }
        }

        #region Event GetImage
        public event GetImageEvent GetImage;
        /// <summary>
        /// Returns the handler's image, or null when nobody handles GetImage. If several handlers
        /// are attached, the value returned by the last one wins.
        /// </summary>
        internal Image RunGetImage(IPrintImageFieldInstance instance, IRow row, IRow parent)
        {
            if (GetImage != null) return GetImage(this, instance, row, parent);
            return null;
        }
        #endregion

        #region AbstractField 成員

        /// <summary>
        /// Copies size and image at creation time; the instance's Bind may later replace Image.
        /// </summary>
        public override IPrintElementInstance CreateInstance()
        {
            return new ImageFieldInstance(this)
                {
                Width=Width,
                Height=Height,
                Image=Image
                };
        }

        #endregion

        #region Component Designer generated code
        //Required designer variable.
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
