/*
 * Wraps a WinForms PictureBox that stretches its image to the control's size. The chosen LImage is
 * kept in img and pushed to the box on the form's thread through InvokeHelper. MaxHeight follows
 * the image height, so GridPanel caps the row at the picture's natural size.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Dorvetec.Terminal.UI
{
    public class LPictureBox : LControl
    {
        #region members

        /// <summary>
        /// Kept apart from the control so that MaxHeight and later updates can read it.
        /// </summary>
        private LImage img;
        
        #endregion

        #region Control

        protected PictureBox Control
        {
	        get {return base.Control as PictureBox;}
        }

        #endregion

        #region Image

        public LImage Image
        {
            get { return img; }
            set 
            { 
                img = value;
                // Stores the image first, then applies it to the box on the UI thread.
                InvokeHelper.Invoke(Control, UpdateImage);
            }
        }

        #endregion

        #region MaxHeight

        public override int MaxHeight
        {
            get
            {
                // With an image, the row is capped at the image's pixel height; without one, the
                // base value applies.
                return img == null ? base.MaxHeight : img.Height;
            }
        }

        #endregion

        #region constructors

        public LPictureBox()
        {
        }

        public LPictureBox(LImage img)
        {
            this.img = img;
        }

        #endregion

        #region Instantiate

        protected override Control Instantiate()
        {
            TrackInstantiation();
            PictureBox box = new PictureBox();
            // StretchImage scales the picture to whatever size GridPanel gives the box.
            box.SizeMode = PictureBoxSizeMode.StretchImage;
            UpdateImage();
            return box;
        }

        #endregion

        #region UpdateImage

        private void UpdateImage()
        {
            // A null image returns early, so the box keeps whatever picture it already shows.
            if (img == null)
                return;

            PictureBox box = Control;
            box.Image = img.Image;
        }

        #endregion
    }
}
