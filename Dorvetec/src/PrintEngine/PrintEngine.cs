using Dorvetec.ServiceProvider;
using Dorvetec.Print;

namespace PrintEngine
{
    /// <summary>
    /// Section alignment
    /// </summary>
    public enum SectionAlign
    {
        /// <summary>
        /// Flow places the section after the previous one; Top and Bottom pin it to the page edge.
        /// </summary>
        Flow,
        Top,
        Bottom
    }

    /// <summary>
    /// Section repetition type
    /// </summary>
    public enum SectionRepeat
    {
        /// <summary>
        /// Repeat method each page
        /// </summary>
        Each_Page,
        /// <summary>
        /// Repeat method each row
        /// </summary>
        Each_Row,
        /// <summary>
        /// Repeat method on first page only
        /// </summary>
        First_Page,
        /// <summary>
        /// Repeat method on last page only
        /// </summary>
        Last_Page
    }
}
