/*
 * Exposes a read-only title for a content item.
 */
namespace Dorvetec.ServiceProvider
{
    public interface IContentItemWithTitle
    {
        string Title { get; }
    }
}
