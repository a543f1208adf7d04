namespace Dorvetec.Print
{
    /// <summary>
    /// PDF array holding the four point values of a rectangle.
    /// </summary>
    class PDFRectangle : PDFArray
    {
        /// <summary>
        /// Creates a new rectangle array from the specified units.
        /// </summary>
        /// <param name="x">X Coordinate</param>
        /// <param name="y">Y Coordinate</param>
        /// <param name="width">width</param>
        /// <param name="height">height</param>
        public PDFRectangle(PDFUnit x, PDFUnit y, PDFUnit width,
            PDFUnit height)
            : base()
        {
            // The values are written as given, in points. The fields are x, y, width, height, not
            // two corner points.
            Add(new PDFReal(x.Points));
            Add(new PDFReal(y.Points));
            Add(new PDFReal(width.Points));
            Add(new PDFReal(height.Points));
        }
    }
}
