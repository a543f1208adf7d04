/*
 * Wraps text as a PDF literal string, escaping the characters that would end or alter it and
 * writing the result inside parentheses.
 */
using System;

namespace Dorvetec.Print
{
    class PDFString : PDFDirectObject
    {
        private string content;

        public PDFString(string content)
        {
            this.content = content;
        }

        internal override void Write(PDFWriter writer)
        {
            writer.Write(ToString());
        }
        
        public override string ToString()
        {
            // A null content is written as empty parentheses.
            string p = content ?? "";
            // Backslashes are doubled first so that the backslashes added for parentheses are not
            // doubled again, and ( and ) become octal escapes.
            p = p.Replace("\\", "\\\\").Replace("(", "\\050").Replace(")", "\\051");
            return "(" + p + ")";
        }

        public static implicit operator PDFString(string content)
        {
            return new PDFString(content);
        }
    }
}
