/*
 * Names Type1 font families and their style variants, with Times and Normal as zero.
 */
using System.Drawing.Printing;
using System.Drawing.Text;

namespace Dorvetec.Print
{
    internal enum Type1Font {
        Times = 0,
        Helvetica,
        Courier
    }
    internal enum Type1FontKind {
        Normal = 0,
        Bold, Italic
    }
}
