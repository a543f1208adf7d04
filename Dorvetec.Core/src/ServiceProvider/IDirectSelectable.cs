/*
 * Lets a type start a selected query over TBase directly.
 */
namespace Dorvetec.ServiceProvider
{
    public interface IDirectSelectable<TBase>
    {
        ISelectedQuery<TBase> Select();
    }
}
