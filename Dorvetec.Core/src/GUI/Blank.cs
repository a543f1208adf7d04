/*
 * Exposes a Value property that always reads as empty and ignores every assignment.
 */
namespace Dorvetec.GUI
{
    class Blank
    {
        public string Value
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        public Blank()
        {
        }
    }
}
