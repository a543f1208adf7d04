/*
 * Keyed item store: add, delete, modify, and look up by numeric ID, by key, or all.
 */
namespace Dorvetec.Terminal.Protocol
{
    public interface IDatabase<TItem, TKey> where TItem : DBItem<TKey>
    {
        void Add(TItem item);

        void Delete(TItem item);

        void Modify(TItem item);

        TItem GetByID(long id);

        TItem GetByKey(TKey key);

        TItem[] GetAll();
    }
}
