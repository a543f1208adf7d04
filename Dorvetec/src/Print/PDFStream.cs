using System.IO;
using System.Text;
using System.IO.Compression;

namespace Dorvetec.Print
{
    /// <summary>
    /// Class that can serialize a string of text into a PDF stream.
    /// </summary>
    class PDFStream : PDFDirectObject
    {
        private StringBuilder content;
        private bool compress;

        /// <summary>
        /// Creates a new empty PDF stream.
        /// </summary>
        public PDFStream() : base()
        {
            content = new StringBuilder();
            // Compression is off and nothing here can turn it on, so the unfiltered branch below
            // is the one used.
            compress = false;
        }

        /// <summary>
        /// Appends the specified test to the stream.
        /// </summary>
        /// <param name="text">
        /// text to add to the stream as-is, no modifications are performed.
        /// </param>
        public void Append(string text)
        {
            content.Append(text);
        }

        /// <summary>
        /// Writes the stream to the file system.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Writes the stream dictionary without any other dictionary elements
        /// than Length to the stream, and then everything to endstream.
        /// Everything between stream and endstream is the content, but never
        /// includes the EOL marker immediately after stream but does include
        /// the EOL marker immediately before endstream.
        /// </para>
        /// <para>
        /// If the compress option is enabled, the property is true and the
        /// dictionary also includes the Filter field with FlateDecode as the
        /// value.
        /// </para>
        /// </remarks>
        internal override void Write(PDFWriter writer)
        {
            if (compress)
            {
                using (MemoryStream buffer = new MemoryStream())
                {
                    using (
                        DeflateStream comp = new DeflateStream(buffer,
                            CompressionMode.Compress)
                        )
                    {
                        // Compression works on the encoded bytes, so Length is a byte count that
                        // uses the writer's encoding.
                        byte[] bytes = writer.Encoding.GetBytes(content.ToString());
                        comp.Write(bytes, 0, bytes.Length);
                    }

                    // Filtered stream
                    byte[] filtered = buffer.ToArray();
                    PDFDictionary dictionary = new PDFDictionary();
                    dictionary.Add(new PDFName("Length"),
                        new PDFInteger(filtered.Length));
                    dictionary.Add(new PDFName("Filter"), new PDFName("FlateDecode"));
                    dictionary.Write(writer);
                    writer.Write("stream\n");
                    writer.WriteRaw(filtered);
                }

                writer.Write("endstream\n");
            }
            else
            {
                // Unfiltered stream
                PDFDictionary dictionary = new PDFDictionary();
                dictionary.Add(new PDFName("Length"),
                    new PDFInteger(content.Length));
                dictionary.Write(writer);
                writer.Write("stream\n");
                // The content is written right after the EOL that follows "stream". If the content
                // does not end with a newline, endstream comes straight after its last character.
                writer.Write(content.ToString());
                writer.Write("endstream\n");
            }
        }
    }
}
