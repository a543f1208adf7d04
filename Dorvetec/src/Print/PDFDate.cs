/*
 * Turns a DateTime into PDF date text, converting it to UTC and marking it with a trailing Z.
 */
using System;

namespace Dorvetec.Print
{
    class PDFDate : PDFString
    {
        public PDFDate(DateTime value)
            : base("D:" + value.ToUniversalTime().ToString("yyyyMMddHHmmss") + "Z")
        { }
        public static implicit operator PDFDate(DateTime value)
        {
            return new PDFDate(value);
        }
    }
}
