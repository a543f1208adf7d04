using System;

namespace Dorvetec.Print
{
    /// <summary>
    /// PDF Object reference to a indirect object
    /// </summary>
    class PDFObjRef : PDFDirectObject
    {
        private PDFIndirectObject obj;

        /// <summary>
        /// Creates a new PDF object reference to the specified
        /// indirect object.
        /// </summary>
        public PDFObjRef(PDFIndirectObject obj)
        {
            this.obj = obj;
        }

        /// <summary>
        /// Writes the reference
        /// </summary>
        internal override void Write(PDFWriter writer)
        {
            // The generation number is always zero.
            writer.Write(obj.ObjNum.ToString());
            writer.Write(" 0 R");
        }
    }
}
