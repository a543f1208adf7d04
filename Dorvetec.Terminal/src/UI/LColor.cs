/*
 * Wraps a System.Drawing Color. It is built either from "#RRGGBB" hex text or from the name of a
 * Color property looked up without regard to case, and an unknown name falls back to black.
 */
using System;
using System.Drawing;

namespace Dorvetec.Terminal.UI
{
    public class LColor
    {
        #region properties

        internal Color Color { get; set; }

        public static LColor Black { get; private set; }

        public static LColor Gray { get; private set; }

        #endregion

        #region constructors

        /// <summary>
        /// Black and Gray are created once and shared by all callers.
        /// </summary>
        static LColor()
        {
            Black = new LColor(Color.Black);
            Gray = new LColor(Color.LightGray);
        }

        internal LColor(Color color)
        {
            this.Color = color;
        }

        public LColor(string color)
        {
            if (color.StartsWith("#"))
            {
                // Removes every '#' and uppercases the text, then reads the first six characters
                // as three hex pairs. Example: "#ff8000" gives 15·16+15 = 255, 8·16+0 = 128 and 0.
                color = color.Replace("#", "").ToUpperInvariant();
                int r1 = "0123456789ABCDEF".IndexOf(color[0]);
                int r2 = "0123456789ABCDEF".IndexOf(color[1]);
                int g1 = "0123456789ABCDEF".IndexOf(color[2]);
                int g2 = "0123456789ABCDEF".IndexOf(color[3]);
                int b1 = "0123456789ABCDEF".IndexOf(color[4]);
                int b2 = "0123456789ABCDEF".IndexOf(color[5]);


                this.Color = Color.FromArgb((r1 << 4) + r2, (g1 << 4) + g2, (b1 << 4) + b2);
            }
            else
            {
                Type tc = typeof(Color);
                // Looks up a property of Color by name, so "red" finds Color.Red. A static
                // property is read with a null target, and no match gives Black.
                System.Reflection.PropertyInfo pi = tc.GetProperty(color, System.Reflection.BindingFlags.Public |
                    System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase);

                if (pi == null)
                    this.Color = Color.Black;
                else
                    this.Color = (Color)pi.GetValue(null, null);
            }
        }

        #endregion
    }
}
