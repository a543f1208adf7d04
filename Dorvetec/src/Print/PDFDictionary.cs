using System.Collections.Generic;

namespace Dorvetec.Print
{
    /// <summary>
    /// Class to serialize simple or multi-line dictionaries.
    /// </summary>
    class PDFDictionary : PDFDirectObject
    {
        private IDictionary<PDFName, PDFDirectObject> dictionary;

        /// <summary>
        /// Creates a new empty dictionary.
        /// </summary>
        public PDFDictionary() : base()
        {
            dictionary =
                new Dictionary<PDFName, PDFDirectObject>();
        }

        /// <summary>
        /// Add a new key / value to the dictionary.
        /// </summary>
        /// <param name="key">key of the the value</param>
        /// <param name="value">value to add</param>
        public void Add(PDFName key, PDFDirectObject value)
        {
            // Assigning through the indexer means a duplicate key replaces the earlier value
            // instead of throwing.
            dictionary[key] = value;
        }

        /// <summary>
        /// Check whether the dictionary contains an element with the given key.
        /// </summary>
        /// <param name="key">key to check</param>
        /// <returns>true if contains</returns>
        public bool ContainsKey(PDFName key)
        {
            return dictionary.ContainsKey(key);
        }

        /// <summary>
        /// Writes the dictionary to the stream.
        /// </summary>
        /// <remarks>
        /// It it starts and ends with dictionary delimiters, every key starts on
        /// a new line and there is exactly one space between the key and the value.
        /// </remarks>
        internal override void Write(PDFWriter writer)
        {
            // With one entry the output is "<< /K v >>". With two or more, a newline follows the
            // first entry, and every later entry ends with a newline. The entry order follows the
            // dictionary's enumeration order.
            writer.Write("<< ");
            int count = 0;
            foreach (
                KeyValuePair<PDFName, PDFDirectObject> pair in dictionary
                )
            {
                count++;
                // The newline is written before the second key, so the first entry ends up on the
                // opening line.
                if (count == 2)
                {
                    writer.Write("\n");
                }

                pair.Key.Write(writer);
                writer.Write(" ");
                pair.Value.Write(writer);
                if (count >= 2)
                {
                    writer.Write("\n");
                }
            }
            // One trailing space pads a single entry before the closing delimiter. An empty
            // dictionary writes "<< >>".
            if (count == 1)
            {
                writer.Write(" ");
            }

            writer.Write(">>\n");
        }
    }
}
