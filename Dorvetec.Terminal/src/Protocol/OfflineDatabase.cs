using System;
using System.Collections.Generic;
using System.IO;

namespace Dorvetec.Terminal.Protocol
{
	public abstract class OfflineDatabase<TItem,TKey,TInstance,TProxy> : IDatabase<TItem,TKey>
		where TInstance:OfflineDatabase<TItem, TKey, TInstance, TProxy>, new()
		where TItem:DBItem<TKey>
		where TProxy:IOfflineDatabase<TItem,TKey>
	{
		private const int BUFFERSIZE = 512*1024;

		public const int BLOCK = 16;
		public readonly string DATAFILE;
		public readonly string CHANGEFILE;

		public Index<TItem, TKey, long> indexID;
		public Index<TItem, TKey, TKey> indexKey;
		private List<Index<TItem, TKey>> indices;
		private static TInstance instance;

		public static TInstance Instance
		{
			get 
			{
				if (instance == null)
					instance = new TInstance();
				return instance;
			}
		}

		public DateTime LastChange
		{
			get
			{
				if (File.Exists(CHANGEFILE))
					return File.GetLastWriteTime(CHANGEFILE);
				return DateTime.MinValue;
			}
		}

		public DateTime LastDownload
		{
			get
			{
				if (File.Exists(DATAFILE))
					return File.GetLastWriteTime(DATAFILE);
				return DateTime.MinValue;
			}
		}

		private long lastlocid = 0;

		protected OfflineDatabase()
		{
			DATAFILE = Context.Dir + typeof(TItem).Name + ".db";
			CHANGEFILE = Context.Dir + typeof(TItem).Name + ".xdb";
			indices = new List<Index<TItem, TKey>>();
			CreateIndices();
			Load();
		}

		protected Index<TItem, TKey, TIndexKey> CreateIndex<TIndexKey>(string suffix, KeySelector<TItem, TKey, TIndexKey> selector)
		{
			var index = new Index<TItem, TKey, TIndexKey>(suffix, selector);
			indices.Add(index);
			return index;
		}

		protected virtual void CreateIndices()
		{
			indexID = CreateIndex("idb", item => item.id);
			indexKey = CreateIndex("kdb", item => item.Key);
		}

		protected void Load()
		{
			try {
				ReadIndices();
			} catch {
				LoadInternal(DATAFILE, false);
			}
			LoadInternal(CHANGEFILE, true);
		}

		private void AddToCache(int offset, TItem item)
		{
			Cache.Instance.Put(offset, item);
		}

		private TItem GetFromCache(int offset)
		{
			return Cache.Instance.Get<TItem>(offset);
		}

		private void LoadInternal(string file, bool changeFile)
		{
			if (File.Exists(file))
			{
				using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read, BUFFERSIZE))
				{
					var decoder = new Decoder(stream);
					var lut = new List<TItem>();
					while (stream.Position < stream.Length)
					{
						var offset = (int)stream.Position;
						var item = decoder.DecodeValue(typeof(TItem));
						if (item is TItem) {
							var obj = item as TItem;
							foreach (var index in indices) {
								index.Load(obj, offset, changeFile);
							}
							if (obj.id < lastlocid)
								lastlocid = obj.id;
							if (!changeFile && obj.id >= 0)
								AddToCache(offset, obj);
						}
					}
				}
			}
		}

		public void Append(string file, IEnumerable<TItem> items, bool changeFile)
		{
			using (var fw = new FileStream(file, FileMode.Append))
			{
				var ms = new MemoryStream();
				var encoder = new Encoder(ms);
				var start = (int)fw.Position;
				int offset;
				foreach (var item in items) 
				{
					offset = (int)(start + ms.Position);
					encoder.EncodeValue(item);
					// encoding won't touch the old stream
					if (!changeFile && item.id >= 0)
						AddToCache(offset, item);
					foreach (var index in indices) {
						index.Load(item, offset, changeFile);
					}
				}
				var data = ms.ToArray();
				fw.Write(data, 0, data.Length);
			}
		}

		public void Clear(string file, bool changeFile)
		{
			using (new FileStream(file, FileMode.Create)) {}
			foreach (var index in indices) {
				index.Clear(changeFile);
			}
		}

		/// <summary>
		/// Retrieves a record
		/// </summary>
		/// <param name="file">file to read from</param>
		/// <param name="offset">current offset of record</param>
		/// <returns>record, a deleted one with its deleted flag set.</returns>
		public TItem Retrieve(string file, int offset, bool useCache)
		{
			TItem result;
			if (useCache) {
				result = GetFromCache(offset);
				if (result != null)
					return result;
			}
			var fr = new FileStream(file, FileMode.Open);
			try {
				fr.Position = offset;
				var decoder = new Decoder(fr);
				var obj = decoder.DecodeValue(typeof(TItem));
				if (obj is TItem) {
					result = obj as TItem;
					if (useCache && result.id >= 0)
						AddToCache(offset, result);
					return result;
				} else {
					return null;
				}
			} finally {
				if (fr != null) fr.Dispose();
			}
		}

		public void Add(TItem item)
		{
			Add(new TItem[]{ item });
		}

		public void Add(IEnumerable<TItem> items)
		{
			// a negative id indicates a loca item.
			// to prevent LIDs of zero, decrement.
			foreach (var item in items) {
				lastlocid--;
				item.id = lastlocid;
			}
			Append(CHANGEFILE, items, true);
		}

		public void Delete(TItem item)
		{
			item.deleted = true;
			Append(CHANGEFILE, new TItem[]{ item }, true);
		}

		/// <summary>
		/// Modify a record.
		/// </summary>
		/// <param name="item">modified record</param>
		public void Modify(TItem item)
		{
			Append(CHANGEFILE, new TItem[]{ item }, true);
		}

		private TItem GetOne<TValue>(TValue value, string file, Index<TItem, TKey, TValue> index, bool changeFile, bool useCache)
		{
			var offset = index.Retrieve(value, changeFile);
			if (offset == -1)
				return default(TItem);
			var item = Retrieve(file, offset, useCache);
			return item;
		}

		private TItem GetOne<TValue>(TValue value, Index<TItem,TKey,TValue> index)
		{
			var item = GetOne(value, CHANGEFILE, index, true, false);
			if (item != default(TItem))
				return item.deleted ? default(TItem) : item;
			// If not created/modified recently, the CHANGEFILE does not contain the item.
			item = GetOne(value, DATAFILE, index, false, true);
			return item;
		}

		public TItem GetByID(long id)
		{
			return GetBy(indexID, id);
		}

		public TItem GetByKey(TKey key)
		{
			return GetBy(indexKey, key);
		}

		public TItem GetBy<TIndexKey>(Index<TItem, TKey, TIndexKey> index, TIndexKey value)
		{
			var item = GetOne(value, index);
			return item;
		}

		public TItem[] GetAll()
		{
			return GetWhere(null);
		}

		public TItem[] GetWhere(Filter<TItem> filter)
		{
			var lookup = new Dictionary<long, TItem>();
			ForEach(delegate(TItem item) {
				if (filter == null || filter(item)) {
					lookup[item.id] = item;
				}
			});
			var keyids = new List<long>();
			foreach (var id in lookup.Keys)
				keyids.Add(id);
			keyids.Sort();
			var results = new List<TItem>();
			foreach (var id in keyids) {
				if (id >= 0)
					results.Add(lookup[id]);
			}
			foreach (var id in keyids) {
				if (id < 0)
					results.Add(lookup[id]);
			}
			return results.ToArray();
		}

		public void ForEach(Scanner<TItem> scanner)
		{
			using (var stream = new FileStream(DATAFILE, FileMode.Open, FileAccess.Read, FileShare.Read, BUFFERSIZE)) {
				var decoder = new Decoder(stream);
				while (stream.Position < stream.Length) {
					var obj = decoder.DecodeValue(typeof(TItem));
					var item = obj as TItem;
					if (item == null)
						continue;
					var changeOffset = indexID.Retrieve(item.id, true);
					// The CHANGEFILE has an override item
					if (changeOffset != -1)
						continue;
					scanner(item);
				}
			}
			if (File.Exists(CHANGEFILE))
			{
				using (var stream = new FileStream(CHANGEFILE, FileMode.Open, FileAccess.Read, FileShare.Read, BUFFERSIZE)) {
					var decoder = new Decoder(stream);
					while (stream.Position < stream.Length) {
						var offset = (int)stream.Position;
						var obj = decoder.DecodeValue(typeof(TItem));
						var item = obj as TItem;
						if (item == null)
							continue;
						if (item.deleted)
							continue;
						// a later change to the same item supersedes this one
						if (indexID.Retrieve(item.id, true) != offset)
							continue;
						scanner(item);
					}
				}
			}
		}

		public void UploadChanges(ProgressNotify progress)
		{
			List<TItem> block = null;
			var cur = 0;
			var end = indexID.ChangeCount;
			if (progress != null)
				progress(cur, end);
			foreach (var id in indexID.ChangeKeys) {
				if (block == null)
					block = new List<TItem>();
				// the offset index contains the file offset of the
				// changes to the item, not the original item
				var offset = indexID.Retrieve(id, true);
				var item = Retrieve(CHANGEFILE, offset, false);
				if (item == null)
					continue;
				block.Add(item);
				cur++;
				// transmit fixed number of changes at a time
				if (block.Count == BLOCK) {
					UploadBlock(block.ToArray());
					if (progress != null)
						progress(cur, end);
					block = null;
				}
			}
			// send whatever is left that did not fill a complete block
			if (block != null) {
				UploadBlock(block.ToArray());
				if (progress != null)
					progress(cur, end);
			}
			// finish progress bar if all changes were sent
			// does not matter that last block was not full
			if (progress != null)
				progress(end, end);
			// truncate the changes file. includes the write-file
			// for indices, so the changes are committed.
			Clear(CHANGEFILE, true);
		}

		public void WriteIndices()
		{
			foreach (var index in indices) {
				index.Write();
			}
		}

		private void ReadIndices()
		{
			foreach (var index in indices) {
				index.Read();
			}
		}

		public void DownloadData(ProgressNotify progress)
		{
			DownloadDataBinary(progress);
		}

		public void DownloadDataItems(ProgressNotify progress)
		{
			var curBlock = 0;
			var count = 0;
			if (progress != null)
				progress(count, -1);
			var firstTime = true;
			// Fetch using blocks until the next expected block number is empty.
			while (true) {
				TItem[] response = null;
				response = DownloadBlockItems(curBlock);
				// Dump local datafile and cache if data is here.
				if (firstTime) {
					firstTime = false;
					Clear(DATAFILE, false);
					Cache.Instance.Flush();
				}
				// There are no more blocks, so end.
				if (response.Length == 0) {
					break;
				}
				Append(DATAFILE, response, false);
				count += response.Length;
				if (progress != null)
					progress(count, -1);
				curBlock++;
			}
			// Commit indices to disk.
			WriteIndices();
			if (progress != null)
				progress(count, count);
		}

		private TItem[] DownloadBlockItems(int num)
		{
			var proxy = Context.Invoke<TProxy>();
			var response = proxy.DownloadBlock(num);
			return response;
		}

		public void DownloadDataBinary(ProgressNotify progress)
		{
			var curBlock = 0;
			var count = 0;
			if (progress != null)
				progress(count, -1);
			var firstTime = true;
			// Retrieve the data as a stream into a file.
			FileStream fw;
			// Request the first block before the datafile is truncated.
			var firstResponse = DownloadBlockBinary(curBlock);
			using (fw = new FileStream(DATAFILE, FileMode.Create, FileAccess.Write, FileShare.None, BUFFERSIZE))
			{
				// Fetch using blocks until the next expected block number is empty.
				while (true) {
					var response = firstTime ? firstResponse : DownloadBlockBinary(curBlock);
					// Dump local datafile and cache if data is here.
					if (firstTime) {
						firstTime = false;
						foreach (var index in indices) {
							index.Clear(false);
						}
						Cache.Instance.Flush();
					}
					// Assume response data is encoded.
					var ms = new MemoryStream(response);
					var decoder = new Decoder(ms);
					var type = decoder.DecodeType();
					if (type == typeof(RPCException)) {
						// Remote exception
						var exception = decoder.DecodeException();
						throw exception;
					}
					// Get a count of items
					var len = decoder.DecodeInt32();
					var start = (int)ms.Position;
					// There are no more blocks, so end.
					if (len == 0) {
						break;
					}
					var TITEM = typeof(TItem);
					for (var i = 0; i < len; i++) {
						var position = (int)(fw.Position + ms.Position - start);
						// decodes while increasing stream position
						var item = (TItem)decoder.DecodeValue(TITEM);
						if (item.id >= 0)
							AddToCache(position, item);
						foreach (var index in indices) {
							index.Load(item, position, false);
						}
					}
					ms.Position = start;
					var data = new byte[ms.Length - ms.Position];
					ms.Read(data, 0, data.Length);
					fw.Write(data, 0, data.Length);
					count += len;
					if (progress != null)
						progress(count, -1);
					curBlock++;
				}
			}
			// Commit indices to disk.
			WriteIndices();
			if (progress != null)
				progress(count, count);
		}

		private byte[] DownloadBlockBinary(int num)
		{
			var proxy = (RPCProxy)(object)Context.Invoke<TProxy>();
			var response = proxy.InvokeNoDecode(
				typeof(TProxy).Name + ".DownloadBlock",
				num
				);
			return response;
		}

		private void UploadBlock(TItem[] block)
		{
			Context.Invoke<TProxy>().UploadBlock(block);
		}
	}
}
