using System;
using System.Collections.Generic;
using System.IO;

namespace Dorvetec.Terminal.Protocol
{
	public abstract class Index<TItem, TItemKey> where TItem : DBItem<TItemKey>
	{
		public abstract void Load(TItem item, int pos, bool changeFile);

		public abstract void Clear(bool changeFile);

		public abstract void Write();

		public abstract void Read();
	}

	public class Index<TItem,TItemKey,TIndexKey> : Index<TItem,TItemKey> where TItem : DBItem<TItemKey>
	{
		private Dictionary<TIndexKey, int> dataOffsets;
		private Dictionary<TIndexKey, int> changeOffsets;
		private readonly string INDEX_FILE;
		private KeySelector<TItem, TItemKey, TIndexKey> selector;

		public int OriginalCount
		{
			get { return dataOffsets.Count; }
		}

		public int ChangeCount
		{
			get { return changeOffsets.Count; }
		}

		public IEnumerable<TIndexKey> ChangeKeys
		{
			get { return changeOffsets.Keys; }
		}

		public Index(string suffix, KeySelector<TItem,TItemKey,TIndexKey> selector)
		{
			this.selector = selector;
			dataOffsets = new Dictionary<TIndexKey, int>();
			changeOffsets = new Dictionary<TIndexKey, int>();
			INDEX_FILE = Context.Dir + typeof(TItem).Name + "." + suffix;
		}

		public override void Load(TItem item, int pos, bool changeFile)
		{
			var id = selector(item);
			if (id == null)
				return ;
			if (changeFile)
				changeOffsets[id] = pos;
			else
				dataOffsets[id] = pos;
		}

		public override void Clear(bool changeFile)
		{
			if (changeFile)
				changeOffsets.Clear();
			else
				dataOffsets.Clear();
		}

		/// <summary>
		/// Searches for a record offset by key.
		/// </summary>
		/// <param name="value">index key</param>
		/// <returns>record offset or -1 if not found</returns>
		private int Retrieve(TIndexKey value, Dictionary<TIndexKey, int> offsets)
		{
			if (offsets.ContainsKey(value))
			{
				int offset = offsets[value];
				return offset;
			} else
				return -1;
		}

		public int Retrieve(TIndexKey value, bool changeFile)
		{
			if (changeFile)
				return Retrieve(value, changeOffsets);
			else
				return Retrieve(value, dataOffsets);
		}

		public override void Write()
		{
			using (var fw = new FileStream(INDEX_FILE, FileMode.Create))
			{
				var ms = new MemoryStream(32100);
				var encoder = new Encoder(ms);
				foreach (TIndexKey id in dataOffsets.Keys) {
					encoder.EncodeValue(id);
					encoder.EncodeValue(dataOffsets[id]);
					if (ms.Length > 32000)
					{
						var data2 = ms.ToArray();
						fw.Write(data2, 0, data2.Length);
						ms = new MemoryStream(32100);
						encoder = new Encoder(ms);
					}
				}
				var data = ms.ToArray();
				fw.Write(data, 0, data.Length);
			}
		}

		public override void Read()
		{
			using (var fr = new FileStream(INDEX_FILE, FileMode.Open))
			{
				var data = new byte[fr.Length];
				var offset = 0;
				while (offset < data.Length)
				{
					var count = fr.Read(data, offset, data.Length - offset);
					offset += count;
				}
				var ms = new MemoryStream(data);
				var decoder = new Decoder(ms);
				while (ms.Position < ms.Length) {
					var id = (TIndexKey)decoder.DecodeValue(typeof(TIndexKey));
					offset = decoder.DecodeInt32();
					dataOffsets[id] = offset;
				}
			}
		}
	}
}
