/*
 * Content contract with boolean hooks called before hiding or showing.
 */
namespace Dorvetec.ServiceProvider
{
    public interface IContentItem
    {
        bool AboutToHide();
        bool AboutToShow();
    }
}
