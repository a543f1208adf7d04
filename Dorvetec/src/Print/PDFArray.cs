using System.Text;
using System.Collections.Generic;

namespace Dorvetec.Print
{
    /// <summary>
    /// Class that serializes PDF Arrays.
    /// </summary>
    internal class PDFArray : PDFDirectObject
    {
        private IList<PDFDirectObject> list;

        /// <summary>
        /// The number of items in the array.
        /// </summary>
        public int Count
        {
            get { return list.Count; }
        }

        /// <summary>
        /// Creates a new empty array.
        /// </summary>
        public PDFArray() : base()
        {
            list = new List<PDFDirectObject>();
        }

        /// <summary>
        /// Adds a new element to the array.
        /// </summary>
        /// <param name="element">element to add</param>
        public void Add(PDFDirectObject element)
        {
            list.Add(element);
        }

        /// <summary>
        /// Serializes the PDF array to the stream.
        /// </summary>
        /// <remarks>
        /// The order and all elements are always written
        /// and the separator between array items
        /// is always a space.
        /// </remarks>
        internal override void Write(PDFWriter writer)
        {
            // Elements are separated by single spaces with no padding at the brackets, so an empty
            // array is written as "[]". SetDash depends on this for a solid line.
            writer.Write("[");
            bool first = true;
            foreach (PDFObject obj in list)
            {
                if (first)
                {
                    first = false;
                }
                else
                {
                    writer.Write(" ");
                }

                obj.Write(writer);
            }
            writer.Write("]");
        }

        /// <summary>
        /// Returns the string representation of the array.
        /// </summary>
        public override string ToString()
        {
            // This produces the same text as Write, so the array can be put straight into the
            // content stream with ToString.
            StringBuilder buffer = new StringBuilder();
            buffer.Append("[");
            bool first = true;
            foreach (PDFObject item in list)
            {
                if (first)
                {
                    first = false;
                }
                else
                {
                    buffer.Append(" ");
                }

                buffer.Append(item.ToString());
            }
            buffer.Append("]");
            return buffer.ToString();
        }
    }
}
