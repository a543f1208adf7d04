/*
 * Represents a PDF name that is written as a slash plus the name, with each space escaped as #20.
 * Equality and hashing both use the raw, unescaped name, so equal names hash alike.
 */
using System;

namespace Dorvetec.Print
{
    class PDFName : PDFDirectObject
    {
        private string name;

        public PDFName(string name)
        {
            this.name = name;
        }
        internal override void Write(PDFWriter writer)
        {
            writer.Write(ToString());
        }

        public static implicit operator PDFName(string name)
        {
            return new PDFName(name);
        }

        public override bool Equals(object obj)
        {
            if (obj is PDFName)
            {
                // Compares the raw names case-sensitively, before any escaping is applied.
                return name.Equals((obj as PDFName).name);
            }
            else return false;
        }

        public override int GetHashCode()
        {
            return name.GetHashCode();
        }
        public override string ToString()
        {
            // For example, "Page Count" becomes /Page#20Count, and all other characters pass
            // through unchanged.
            return "/" + name.Replace(" ", "#20");
        }
    }
}
