using System;

namespace Dorvetec.Print
{
    /// <summary>
    /// Class for representing a unit with sub- and conversion
    /// operations.
    /// </summary>
    /// <remarks>
    /// Created to clarify unit meaning with coordinates across methods.
    /// </remarks>
    struct PDFUnit
    {
        /// <summary>
        /// Points per millimeter: approximately 72 / 25.4
        /// </summary>
        private static readonly decimal PointsPerMM =
            2.83465M;

        /// <summary>
        /// Points per inch: 1 inch = 72 points
        /// </summary>
        private static readonly decimal PointsPerInch = 72.0M;

        /// <summary>
        /// Default DPI for Graphics object
        /// </summary>
        internal static readonly decimal GDIDPI = 96m;

        /// <summary>
        /// Zero unit.
        /// </summary>
        public static readonly PDFUnit ZERO =
            new PDFUnit(0.0M);

        /// <summary>
        /// The value is in points.
        /// </summary>
        private decimal value;

        /// <summary>
        /// Returns how many points the unit is worth.
        /// </summary>
        public decimal Points
        {
            get { return value; }
        }

        /// <summary>
        /// Returns how many millimeters the unit is worth.
        /// </summary>
        public decimal MMs
        {
            get { return value/PointsPerMM; }
        }

        /// <summary>
        /// Returns how many inches the unit is worth.
        /// </summary>
        public decimal Inches
        {
            get { return value/PointsPerInch; }
        }

        /// <summary>
        /// Constructs a new unit with the specified number of points.
        /// </summary>
        /// <param name="points">point value</param>
        private PDFUnit(decimal points)
        {
            this.value = points;
        }

        /// <summary>
        /// Returns a string representation of the unit.
        /// </summary>
        /// <remarks>
        /// Delegates to PDFReal serialization, which means formatting
        /// to at most 5 decimal places.
        /// </remarks>
        public override string ToString()
        {
            // The value is rounded to five decimals only when written. Comparisons use the full
            // decimal.
            return ((PDFReal) this.value).ToString();
        }

        /// <summary>
        /// Creates a unit from points.
        /// </summary>
        /// <param name="points">points</param>
        public static PDFUnit FromPoints(decimal points)
        {
            return new PDFUnit(points);
        }
        
        /// <summary>
        /// Creates a unit from millimeters.
        /// </summary>
        /// <param name="mm">millimeters</param>
        public static PDFUnit FromMM(decimal mm)
        {
            return new PDFUnit(mm*PointsPerMM);
        }
        
        /// <summary>
        /// Creates a unit from inches.
        /// </summary>
        /// <param name="inch">inches</param>
        public static PDFUnit FromInch(decimal inch)
        {
            return new PDFUnit(inch*PointsPerInch);
        }

        /// <summary>
        /// Creates a PDF unit from pixels used as coordinates in the
        /// 96 dpi screen based GDI programming interface.
        /// </summary>
        /// <remarks>
        /// Converts the pixel value of 96dpi to 72 dpi, so one will require
        /// the exact same number of points (i.e. PDF) to hold the drawing
        /// operations.
        /// </remarks>
        /// <param name="px">pixels, e. g. x1 or y2</param>
        public static PDFUnit FromGDI(double px)
        {
            // For example, 96 px becomes 96/96 × 72 = 72 pt, and 10 px becomes 7.5 pt. Converting
            // a double that is NaN, infinite or larger than the decimal range throws an
            // OverflowException.
            return new PDFUnit((decimal) px/GDIDPI*PointsPerInch);
        }

        /// <summary>
        /// Overloaded addition operator for adding two units.
        /// </summary>
        /// <param name="a">first unit to add</param>
        /// <param name="b">second unit to add</param>
        /// <returns>unit with sum of left and right side</returns>
        public static PDFUnit operator +(PDFUnit a, PDFUnit b)
        {
            return new PDFUnit(a.value + b.value);
        }

        /// <summary>
        /// Overloaded subtraction operator for subtracting a unit from another unit.
        /// </summary>
        /// <param name="a">first unit to subtract from</param>
        /// <param name="b">unit to subtract</param>
        /// <returns>difference</returns>
        public static PDFUnit operator -(PDFUnit a, PDFUnit b)
        {
            return new PDFUnit(a.value - b.value);
        }

        /// <summary>
        /// Overloaded multiplication operator for multiplying a unit and
        /// a factor.
        /// </summary>
        /// <param name="a">first operand</param>
        /// <param name="b">second operand</param>
        /// <returns>multiplication result</returns>
        public static PDFUnit operator *(PDFUnit a, decimal b)
        {
            return new PDFUnit(a.value*b);
        }

        /// <summary>
        /// Overloaded unary negation operator.
        /// </summary>
        /// <param name="u">unit to negate</param>
        /// <returns>negated unit</returns>
        public static PDFUnit operator -(PDFUnit u)
        {
            return new PDFUnit(-u.value);
        }

        /// <summary>
        /// Equality comparison for two units
        /// </summary>
        /// <param name="a">left operand</param>
        /// <param name="b">right operand</param>
        /// <returns>true if equal, false otherwise</returns>
        public static bool operator ==(PDFUnit a, PDFUnit b)
        {
            // Equality is exact on the decimal, so values that print the same after rounding can
            // still compare as unequal.
            return UnitEquals(a, b);
        }

        /// <summary>
        /// Inequality comparison for two units
        /// </summary>
        /// <param name="a">left operand</param>
        /// <param name="b">right operand</param>
        /// <returns>true if NOT equal, false otherwise</returns>
        public static bool operator !=(PDFUnit a, PDFUnit b)
        {
            return !UnitEquals(a, b);
        }

        /// <summary>
        /// Object comparison function
        /// </summary>
        private static bool UnitEquals(object a, object b)
        {
            if (!(a is PDFUnit))
            {
                return false;
            }

            if (!(b is PDFUnit))
            {
                return false;
            }

            PDFUnit ua = (PDFUnit)a;
            PDFUnit ub = (PDFUnit)b;
            return (ua.value == ub.value);
        }

        /// <summary>
        /// Object comparison, delegates to other one.
        /// </summary>
        public override bool Equals(object obj)
        {
            return UnitEquals(this, obj);
        }

        /// <summary>
        /// Returns the hash code which is just the integer version
        /// of the point value.
        /// </summary>
        public override int GetHashCode()
        {
            // Decimal.ToInt32 truncates toward zero, so equal values always hash alike. It throws
            // an OverflowException outside the Int32 range.
            return Decimal.ToInt32(value);
        }
    }
}
