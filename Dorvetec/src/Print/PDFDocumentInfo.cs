using System;

namespace Dorvetec.Print
{
    /// <summary>
    /// Lists metainformation about the current document, such as who created
    /// it, the topic, the title and so on.
    /// </summary>
    class PDFDocumentInfo : PDFIndirectObject
    {
        private PDFDictionary dict;

        /// <summary>
        /// Adds the author information to the document
        /// </summary>
        public string Author
        {
            // The setters only add entries. Setting a value again replaces the earlier entry,
            // because the dictionary indexer overwrites the key.
            set { dict.Add(new PDFName("Author"), new PDFString(value)); }
        }

        /// <summary>
        /// Adds a title to the document info
        /// </summary>
        public string Title
        {
            set { dict.Add(new PDFName("Title"), new PDFString(value)); }
        }

        /// <summary>
        /// Sets the creator to the document
        /// </summary>
        public string Creator
        {
            set { dict.Add(new PDFName("Creator"), new PDFString(value)); }
        }

        /// <summary>
        /// Creates a new info object and adds the specified dictionary
        /// as content stream to the info object.
        /// </summary>
        internal PDFDocumentInfo(PDFDocument document)
            : base(document)
        {
            dict = new PDFDictionary();
            // The creation date is taken from the local clock when the info object is constructed,
            // not when the file is written.
            dict.Add(new PDFName("CreationDate"), new PDFDate(DateTime.Now));
            Content = dict;
        }
    }
}
