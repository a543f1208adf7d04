/*
 * Wraps a System.Drawing Image that can be built only through the static factories. These load it
 * from a byte array, a file, an existing Image or a manifest resource. Width and Height read
 * straight from the wrapped image.
 */
using System.Drawing;
using System.IO;
using System.Reflection;

namespace Dorvetec.Terminal.UI
{
    public class LImage
    {
        #region Properties

        internal Image Image { get; private set; }

        public int Width
        {
            get { return Image.Width; }
        }

        public int Height
        {
            get { return Image.Height; }
        }

        #endregion

        #region Constructors

        private LImage()
        {
        }

        #endregion

        #region FromContent

        /// <summary>
        /// The MemoryStream is left undisposed, and the Bitmap may keep reading from it.
        /// </summary>
        public static LImage FromContent(byte[] data)
        {
            return new LImage()
            {
                Image = new Bitmap(new MemoryStream(data))
            };
        }

        #endregion

        #region FromFile

        public static LImage FromFile(string file)
        {
            return new LImage()
            {
                Image = new Bitmap(file)
            };
        }

        #endregion

        #region FromImage

        public static LImage FromImage(Image image)
        {
            // The given Image is stored as passed, with no copy made.
            return new LImage() { Image = image };
        }

        #endregion

        #region FromResource

        public static LImage FromResource(string resourceName)
        {
            // The resource is looked up in the assembly that called FromResource, so names resolve
            // against that assembly's manifest. An unknown name yields a null stream.
            Assembly assembly = System.Reflection.Assembly.GetCallingAssembly();
            Stream stream = assembly.GetManifestResourceStream(resourceName);

            return new LImage()
            {
                Image = new Bitmap(stream)
            };
        }

        #endregion

    }
}
