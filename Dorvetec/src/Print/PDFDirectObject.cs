namespace Dorvetec.Print
{
    /// <remarks>
    /// Base class of all direct PDF objects. It has no
    /// public members.
    /// </remarks>
    internal abstract class PDFDirectObject : PDFObject
    {
        /// <summary>
        /// Required for subclasses.
        /// </summary>
        protected PDFDirectObject()
            : base()
        {
        }
    }
}
