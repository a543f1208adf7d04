/*
 * Holds the per-print state of one ImageField. The pattern supplies the borders, the colours and
 * the GetImage hook, while Width, Height and Image belong to the instance. Bind chooses the image
 * for a row, and Paint draws the fill, image and borders through an IPrintExporter.
 */
using System.Drawing;
using System.Data.SqlClient;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Print
{
    public class ImageFieldInstance : AbstractFieldInstance , IPrintImageFieldInstance
    {
        public Image Image
        {
            get { return image; }
            set { image = value; }
        }
        public ImageFieldInstance(ImageField pattern)
            : base(pattern)
        {
            this.pattern = pattern;
        }

        private ImageField pattern;
        private Image image;

        private void DoLayout(Graphics g)
        {
            if (pattern.AutoSize && pattern.Image!=null)
            {
                Width = pattern.Image.Width;
                Height = pattern.Image.Height;
            }        
        }

        /// <summary>
        /// The order matters: the back colour is filled first, the image is drawn over it, and each
        /// border with a nonzero width goes on top, so the image never hides a border.
        /// </summary>
        public override void Paint(IPrintExporter g)
        {
            Rectangle rect = new Rectangle(0, 0, Width, Height);
            g.FillRect(0.5,0.5, Width-1, Height-1, pattern.BackColor);
            if (Image != null)
            {
                g.DrawImage(0, 0, Width, Height, Image);
            }
            // Lines sit half a unit inside the edges; with Height 64, the bottom border runs along
            // y 63.5.
            if (pattern.BorderTopWidth != 0) g.DrawLine(0.5, 0.5, Width - 0.5, 0.5, pattern.BorderTopColor, pattern.BorderTopWidth, pattern.BorderTopStyle);
            if (pattern.BorderBottomWidth != 0) g.DrawLine(0.5, Height-0.5, Width - 0.5, Height-0.5, pattern.BorderBottomColor, pattern.BorderBottomWidth, pattern.BorderBottomStyle);
            if (pattern.BorderLeftWidth != 0) g.DrawLine(0.5, 0.5, 0.5, Height - 0.5, pattern.BorderLeftColor, pattern.BorderLeftWidth, pattern.BorderLeftStyle);
            if (pattern.BorderRightWidth != 0) g.DrawLine(Width - 0.5, 0.5, Width - 0.5, Height - 0.5, pattern.BorderRightColor, pattern.BorderRightWidth, pattern.BorderRightStyle);
        
        
        }

        /// <summary>
        /// A fixed pattern Image takes precedence. Only when it is null is GetImage raised with the
        /// row and its parent, and that yields null if no handler is attached.
        /// </summary>
        public override void Bind(IPersistence p, IRow row, IRow parent)
        {
            if (pattern.Image == null)
            {
                Image = pattern.RunGetImage(this, row, parent);
            }
            else
            {
                Image = pattern.Image;
            }
        }
    }
}
