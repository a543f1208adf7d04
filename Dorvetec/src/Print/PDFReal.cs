namespace Dorvetec.Print
{
    /// <summary>
    /// Class for serializing PDF reals
    /// </summary>
    class PDFReal : PDFDirectObject
    {
        private decimal value;

        /// <summary>
        /// Creates a new real instance from a decimal value.
        /// </summary>
        /// <param name="value">value</param>
        public PDFReal(decimal value)
            : base()
        {
            this.value = value;
        }

        /// <summary>
        /// Serializes the real to the stream. Uses the invariant culture
        /// to get the decimal sign byte.
        /// </summary>
        internal override void Write(PDFWriter writer)
        {
            writer.Write(ToString());
        }

        /// <summary>
        /// Returns a string representation of the real.
        /// </summary>
        public override string ToString()
        {
            // The format always has at least one decimal and at most five. For example, 2 becomes
            // "2.0" and 0.501960784 becomes "0.50196". The invariant culture keeps the decimal
            // separator a period on any locale.
            return value.ToString("#0.0####",
                System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts a decimal value into a real
        /// </summary>
        /// <param name="value">value</param>
        public static implicit operator PDFReal(decimal value)
        {
            return new PDFReal(value);
        }
    }
}
