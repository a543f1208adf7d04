/*
 * Delegates for progress reports, item filters, key selection over DBItem types, and per-item
 * scanning.
 */
namespace Dorvetec.Terminal.Protocol
{
    public delegate void ProgressNotify(int current, int max);

    public delegate bool Filter<TItem>(TItem item);

    public delegate TKey KeySelector<TItem, TItemKey, TKey>(TItem item) where TItem : DBItem<TItemKey>;

    public delegate void Scanner<TItem>(TItem item);
}
