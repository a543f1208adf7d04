/*
 * Remote contract that moves item arrays to and from a store in numbered blocks.
 */
namespace Dorvetec.Terminal.Protocol
{
    public interface IOfflineDatabase<TItem, TKey> : IRemote where TItem : DBItem<TKey>
    {
        void UploadBlock(TItem[] block);

        TItem[] DownloadBlock(int block);
    }
}
