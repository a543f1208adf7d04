/*
 * Wraps a Tahoma font of the given point size, either bold or regular.
 */
using System.Drawing;

namespace Dorvetec.Terminal.UI
{
    public class LFont
    {
        #region properties

        internal Font Font { get; private set; }

        #endregion

        #region constructors

        public LFont(int size, bool bold)
        {
            Font = new Font("Tahoma", size, bold ? FontStyle.Bold : FontStyle.Regular);
        }

        #endregion
    }
}
