using System.Linq;
using System.Text;
using System.Drawing.Imaging;

namespace Gma.QrCodeNet.Encoding
{
    /// <summary>
    /// Declaration order runs from least to most recoverable, so comparing values follows the
    /// restoration percentage.
    /// </summary>
    public enum ErrorCorrectionLevel
    {
        /// <summary>
        ///  7% of codewords can be restored.
        /// </summary>
        L, //7%

        /// <summary>
        /// 15% of codewords can be restored.
        /// </summary>
        M, //15%

        /// <summary>
        /// 25% of codewords can be restored.
        /// </summary>
        Q, //25%

        /// <summary>
        /// 30% of codewords can be restored.
        /// </summary>
        H, //30%
    } ;

    /// <summary>
    /// None takes the int default, so a freshly allocated status array reads as None before
    /// anything is placed.
    /// </summary>
    public enum MatrixStatus
    {
        None = default(int),

        NoMask,

        Data,
    }
}

namespace Gma.QrCodeNet.Encoding.DataEncodation
{
    /// <summary>
    /// Possible encodings decribed in Annex A 
    /// </summary>
    public enum Mode
    {
        /// <summary>
        /// digits from 0 - 9
        /// </summary>
        Numeric = 1,

        /// <summary>
        /// digits, upper case letters, space, $%*+-./:
        /// </summary>
        Alphanumeric = 2,

        /// <summary>
        /// Unlike the other modes, this value carries no summary; it is a single-bit value like
        /// Numeric, Alphanumeric and Kanji.
        /// </summary>
        EightBitByte = 4,

        /// <summary>
        /// Shift-JIS double-byte characters extended from Idand1
        /// </summary>
        Kanji = 8
    } ;
}

namespace Gma.QrCodeNet.Encoding.Masking
{
    // Masking is Described in Section 8.8. 
    public enum MaskPatternType
    {
        /// <summary>
        /// Each value equals its pattern index, so a numeric mask reference from 0 to 7 casts
        /// straight to this enum.
        /// </summary>
        Type0 = 0,

        Type1 = 1,

        Type2 = 2,

        Type3 = 3,

        Type4 = 4,

        Type5 = 5,

        Type6 = 6,

        Type7 = 7,
    }
}

namespace Gma.QrCodeNet.Encoding.Masking.Scoring
{
    /// <summary>
    /// Values start at 1, so default(PenaltyRules) is not a named rule.
    /// </summary>
    public enum PenaltyRules
    {
        /// <summary>
        /// Rule1: Each module (in a horizontal or vertical row) contributes 3 points 
        /// to the penalty score and there is an additional penalty of one point for 
        /// blocks of five or more bits farther in the row 
        /// </summary>
        Rule01 = 1,

        /// <summary>
        /// Rule2: Each block of modules contributes m 经 (n - 1) points to the 
        /// penalty: m is the height and n is the width of the rectangle 
        /// </summary>
        Rule02 = 2,

        /// <summary>
        /// Rule3: Bit patterns such as 0000 1011 101 and its reverse are prohibited, 
        /// as they supply features associated with the finder patterns. 
        /// Rule3 is applied once for each matching bit pattern found 
        /// </summary>
        Rule03 = 3,

        /// <summary>
        /// Rule4: 5% penalty point is given for each 5% distance from 50%: 
        /// a 0%-5% or 95%-100% ratio of dark / light modules gives a penalty of 9
        /// </summary>
        Rule04 = 4,
    } ;
}

namespace Gma.QrCodeNet.Encoding.Windows.Render
{
    /// <summary>
    /// The numeric value is the quiet zone width in modules, so it can be used directly in size
    /// arithmetic.
    /// </summary>
    public enum QuietZoneModules
    {
        /// <summary>
        /// No Quiet Zone will be drawn.
        /// </summary>
        Zero = default(int),

        /// <summary>
        /// The Quiet Zone will be 2 modules wide.
        /// </summary>
        Two = 2,

        /// <summary>
        /// The Quiet Zone will be 4 modules wide.
        /// </summary>
        Four = 4,
    }

    /// <summary>
    /// Maps a matrix width in modules to the drawing size of the rendered code.
    /// </summary>
    public interface ISizeCalculation
    {
        DrawingSize GetSize(int matrixWidth);
    }
}
