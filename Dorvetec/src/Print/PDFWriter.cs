/*
 * Sends PDF output either to a caller's stream or to a file it creates, and keeps a running
 * Position count. Start must be called before any write, because it opens the file and wraps the
 * stream in a StreamWriter with the chosen encoding. Text goes through that buffered writer, while
 * raw bytes go straight to the stream.
 */
using System;
using System.Text;
using System.IO;

namespace Dorvetec.Print
{
    public class PDFWriter : IDisposable
    {
        private StreamWriter writer;
        private int position;
        private Stream stream;
        private string filename;
        private Encoding encoding;
        internal int Position
        {
            get { return this.position; }
        }

        internal Encoding Encoding
        {
            get { return this.encoding; }
        }

        public PDFWriter(Stream stream)
        {
            this.stream = stream;
            this.position = 0;
        }

        public PDFWriter(string filename)
        {
            this.filename = filename;
            this.position = 0;
        }

        public void Dispose()
        {
            if (this.writer != null) this.writer.Dispose();
            if (this.stream != null) stream.Dispose();
        }

        internal void Start(Encoding encoding)
        {
            this.encoding = encoding;
            if (this.stream == null) this.stream = new FileStream(this.filename, FileMode.Create, FileAccess.Write);
            this.writer = new StreamWriter(this.stream, encoding);
        }

        internal void WriteRaw(byte[] bytes)
        {
            // Flushes buffered text first so the raw bytes land after it.
            this.writer.Flush();
            this.stream.Write(bytes, 0, bytes.Length);
            this.position += bytes.Length;
        }

        internal void Write(string text)
        {
            this.writer.Write(text);
            // Counts characters, not encoded bytes.
            this.position += text.Length;
        }
    }
}
