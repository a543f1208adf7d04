using System;

namespace Dorvetec.Print
{
	/// <summary>
	/// Objects that have an object number and a position in the document file and that are referenced by
	/// indirect references from other objects are called indirect objects. These objects are part of the PDF document structure
	/// and can modified, moved in the file, and renumbered.
	/// </summary>
	internal abstract class PDFIndirectObject: PDFObject
	{
		private int objnum;
		private int position;
		private PDFDirectObject content;
		private PDFObjRef objref;
		private PDFDocument document;

		/// <summary>
		/// Gets the object nr.
		/// </summary>
		/// <value>The obj num.</value>
		public int ObjNum 
		{
			get { return objnum; }
		}

		/// <summary>
		/// Gets the object reference.
		/// </summary>
		/// <value>The ref.</value>
		public PDFObjRef Ref 
		{
			get { return objref; }
		}

		/// <summary>
		/// Gets the position in the document stream.
		/// </summary>
		/// <value>The position.</value>
		public int Position 
		{
			get { return position; }
		}

		/// <summary>
		/// Gets or sets the content.
		/// </summary>
		/// <value>The content.</value>
		protected PDFDirectObject Content 
		{
			get { return content; }
			set { content = value; }
		}

		/// <summary>
		/// Gets the document.
		/// </summary>
		/// <value>The document.</value>
		protected PDFDocument Document 
		{
			get { return document; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PDFIndirectObject"/> class.
		/// </summary>
		/// <param name="document">Document.</param>
		protected PDFIndirectObject(PDFDocument document)
		{
			this.document = document;
			// The document assigns the object number at construction, so every instance is
			// registered even if it is never written.
			objnum = document.AddIndirectObject(this);
			// Built after objnum is set, because the reference is created from this object and its
			// number.
			objref = new PDFObjRef(this);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PDFIndirectObject"/> class.
		/// </summary>
		/// <param name="document">Document.</param>
		/// <param name="content">Content.</param>
		public PDFIndirectObject(PDFDocument document, PDFDirectObject content): this(document)
		{
			this.content = content;
		}

		/// <summary>
		/// Write the specified writer.
		/// </summary>
		/// <param name="writer">Writer.</param>
		internal override void Write(PDFWriter writer)
		{
			// Record the byte offset before anything is written, so the cross-reference table
			// points at the start of the "N 0 obj" header; Position stays 0 until Write runs.
			position = writer.Position;

			writer.Write(objnum.ToString());
			// The generation number is always 0; objects are never written with a later
			// generation.
			writer.Write(" 0 obj\n");
			content.Write(writer);
			writer.Write("endobj\n");
		}

		/// <summary>
		/// Write the specified writer and byte image.
		/// </summary>
		/// <param name="writer">Writer.</param>
		/// <param name="byteImage">Byte image.</param>
		internal void Write(PDFWriter writer, byte[] byteImage)
		{
			position = writer.Position;

			writer.Write(objnum.ToString());
			writer.Write(" 0 obj\n");
			content.Write(writer);

			// The content written above must be the stream dictionary; the raw bytes follow the
			// "stream" keyword unchanged.
			writer.Write("stream\n");
			writer.WriteRaw(byteImage);
			// The newline separates the data from "endstream" and is not part of the stream bytes.
			writer.Write("\n");

			writer.Write("endstream\n");
			writer.Write("endobj\n");
		}
	}
}
