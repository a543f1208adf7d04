/*
 * Wraps an int as a PDF direct object that writes its decimal text through the writer.
 */
namespace Dorvetec.Print
{
    class PDFInteger : PDFDirectObject
    {
        private int value;

        public PDFInteger(int value)
        {
            this.value = value;
        }

        internal override void Write(PDFWriter writer)
        {
            writer.Write(ToString());
        }

        public override string ToString()
        {
            // Write emits this same text, so the writer's position advances by its length.
            return value.ToString();
        }

        public static implicit operator PDFInteger(int value)
        {
            return new PDFInteger(value);
        }
    }
}
