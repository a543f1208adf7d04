/*
 * Draws on a Graphics supplied by the caller, converting LColor, LFont and LImage into their
 * System.Drawing objects on each call. Pens and brushes are created and disposed inside each
 * method; the Graphics itself is never disposed here.
 */
using System.Drawing;

namespace Dorvetec.Terminal.UI
{
    public class LGraphics
    {
        #region members

        private Graphics g;

        #endregion

        #region constructors

        public LGraphics(Graphics g)
        {
            this.g = g;
        }

        #endregion

        #region DrawRectangle

        public void DrawRectangle(LColor color, int x, int y, int w, int h)
        {
            using (Pen p = new Pen(color.Color))
            {
                g.DrawRectangle(p, x, y, w, h);
            }
        }

        #endregion

        #region FillRectangle

        public void FillRectangle(LColor color, int x, int y, int w, int h)
        {
            using (SolidBrush p = new SolidBrush(color.Color))
            {
                g.FillRectangle(p, x, y, w, h);
            }
        }

        #endregion

        #region MeasureString

        public void MeasureString(string text, LFont font, out int width, out int height)
        {
            SizeF size = g.MeasureString(text, font.Font);
            // Casting truncates toward zero, so a width of 52.8 becomes 52.
            width = (int)size.Width;
            height = (int)size.Height;
        }

        #endregion

        #region DrawString

        public void DrawString(string text, LFont font, LColor color, int x, int y)
        {
            using (SolidBrush b = new SolidBrush(color.Color))
            {
                g.DrawString(text, font.Font, b, x, y);
            }
        }

        #endregion

        #region DrawImage

        public void DrawImage(LImage image, int x, int y)
        {
            // The whole image is drawn at its own pixel size with its top-left corner at (x, y).
            g.DrawImage(image.Image, new Rectangle(x, y, image.Width, image.Height), 
                new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
        }

        public void DrawImage(LImage image, int x, int y, int w, int h)
        {
            // The whole image is scaled into a w by h rectangle.
            g.DrawImage(image.Image, new Rectangle(x, y, w, h),
                new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
        }

        #endregion
    }
}
