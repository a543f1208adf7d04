namespace Dorvetec.Terminal.Protocol
{
    /// <summary>
    /// A server-side store the terminal works on remotely and syncs in blocks.
    /// </summary>
    public interface IRemoteDatabase<TItem, TKey> : IDatabase<TItem, TKey>, IOfflineDatabase<TItem, TKey> where TItem : DBItem<TKey>
    {
    }
}
