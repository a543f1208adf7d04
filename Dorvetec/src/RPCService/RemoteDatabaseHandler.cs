using System;
using System.Collections.Generic;
using System.Net;

using Dorvetec;
using Dorvetec.ServiceProvider;
using Dorvetec.Terminal;
using Dorvetec.Terminal.Protocol;

namespace Dorvetec.RPCService
	{
	/// <summary>
	/// Implements the remote database interface on the server side. Handles RPC requests.
	/// </summary>
	/// <typeparam name="TItem">
	/// An item type customized for the client-server communication.
	/// Must derive from DBItem.
	/// </typeparam>
	/// <typeparam name="TKey">
	/// A key type used by the client item.
	/// </typeparam>
	/// <typeparam name="TDBItem">
	/// A database persistence item type. Must derive from RecordBase.
	/// This type provides persistent data storage for server-side items.
	/// </typeparam>
	public abstract class RemoteDatabaseHandler<TItem, TKey, TDBItem>: IRemoteDatabaseItemTypeAccess, IRPCHandler, IRemoteDatabase<TItem, TKey>
		where TItem: DBItem<TKey>
		where TDBItem: RecordBase
		{
		/// <summary>
		/// A size of a download block in terms of database records count.
		/// Subsequent downloads ask the server for chunks of data no larger than BLOCK of TDBItem items.
		/// </summary>
		public const int BLOCK = 128;
		
		/// <summary>
		/// Snapshot loaded on block 0 and reused for later blocks, so a paged download walks one
		/// consistent list; there is one snapshot per handler instance.
		/// </summary>
		TDBItem[] itemsCache;

		/// <summary>
		/// Translates a data item to another format.
		/// </summary>
		protected abstract TItem Translate(TDBItem dbitem);

		/// <summary>
		/// Translates a data item to another format. An abstract method that must be implemented in inherited classes.
		/// </summary>
		protected abstract void Translate(TDBItem dbitem, TItem item);

		/// <summary>
		/// Gets a database field that is going to be used as item Key by client side.
		/// It allows the server side to get an item directly instead of downloading the whole database.
		/// </summary>
		protected abstract string KeyField {get;}
		#region IDatabaseItemTypeAccess Members

		public Type ItemType
			{
			get
				{
				return typeof(TItem);
				}
			}
		#endregion

		#region Events that can be overriden in inherited classes

		/// <summary>
		/// Invoked before adding the item to the database server-side.
		/// If returns <b>true</b> then the item will be added to the database, otherwise it will be skipped.
		/// </summary>
		protected virtual bool OnAdding(TDBItem item)
			{
			return true;
			}
		
		/// <summary>
		/// Invoked before deleting the item from the database server-side.
		/// If returns <b>true</b> then the item will be deleted from the database, otherwise it will be skipped.
		/// </summary>
		protected virtual bool OnDeleting(TDBItem item)
			{
			return true;
			}

		/// <summary>
		/// Invoked before modifying the item in the database server-side.
		/// If returns <b>true</b> then the item will be modified in the database, otherwise it will be skipped.
		/// </summary>
		protected virtual bool OnModifying(TDBItem item)
			{
			return true;
			}



		#endregion

		#region Fundamental operations

		public void Add(TItem item)
			{			
			using(Transaction tr = Services.BeginTransaction())
				{
				IPersistence db = tr.Get<IPersistence>();
				TDBItem row = db.New<TDBItem>();				
				// The row is filled from the client item before the OnAdding hook sees it.
				Translate(row, item);
				if(OnAdding(row))
					db.Insert(row);
				// Commit runs even when OnAdding refused the item.
				tr.Commit();
				}
			}

		public void Delete(TItem item)
			{			
			using (Transaction tr = Services.BeginTransaction())
				{
				IPersistence db = tr.Get<IPersistence>();
				TDBItem row = db.GetById<TDBItem>(item.id);
				// A missing row returns without Commit; the transaction is disposed uncommitted.
				if(row == null)
					return;
				if(OnDeleting(row))
					db.Delete(row);
				tr.Commit();
				}			
			}
		
		public void Modify(TItem item)
			{			
			using (Transaction tr = Services.BeginTransaction())
				{
				IPersistence db = tr.Get<IPersistence>();
				TDBItem row = db.GetById<TDBItem>(item.id);
				if(row == null)
					return;
				Translate(row, item);
				if(OnModifying(row))
					db.Update(row);
				tr.Commit();
				}
			}

		public TItem GetByID(long id)
			{
			using(IPersistence db = Services.Get<IPersistence>())
				{
				TDBItem row = db.GetById<TDBItem>(id);
				// TItem is a class type, so default(TItem) is null.
				if(row == null)
					return default(TItem);
				return Translate(row);
				}
			}

		public virtual TItem GetByKey(TKey key)
			{
			using(IPersistence db = Services.Get<IPersistence>())
				{
				TDBItem row = db.GetFirstBy<TDBItem>(KeyField, key);
				if(row == null)
					return default(TItem);
				return Translate(row);
				}
			}

		protected virtual TDBItem[] GetAll(Transaction tr)
			{
			return tr.Get<IPersistence>().GetAll<TDBItem>();
			}

		public TItem[] GetAll()
			{			
			using(Transaction tr = Services.BeginTransaction())
				{
				TDBItem[] items = GetAll(tr);
				return Translate(items);
				}
			}
		#endregion

		#region utility
		protected TItem[] Translate(IEnumerable<TDBItem> dbitems)
			{
			List<TItem> items = new List<TItem>();
			foreach(TDBItem dbitem in dbitems)
				{
				TItem item = Translate(dbitem);
				// Translate may return null to leave a record out of the result.
				if(item != null)
					items.Add(item);
				}	
			return items.ToArray();
			}
		#endregion

		#region Mass upload/download
		/// <summary>
		/// Applies a batch in one transaction: a negative id is a new item (skipped if already
		/// marked deleted); otherwise the row with that id is deleted or modified, and ids with no
		/// row are ignored.
		/// </summary>
		public void UploadBlock(TItem[] items)
			{
			using (Transaction tr = Services.BeginTransaction())
				{
				IPersistence db = tr.Get<IPersistence>();				
				foreach(TItem item in items)
					{
					if(item.id < 0)
						{
						if(item.deleted)
							continue;
						TDBItem row = db.New<TDBItem>();
						Translate(row, item);
						if(OnAdding(row))
							db.Insert(row);
						}
					else
						{
						TDBItem row = db.GetById<TDBItem>(item.id);
						if(row == null)
							continue;
						if(item.deleted)
							{
							if(OnDeleting(row))
								db.Delete(row);
							}
						else
							{						
							Translate(row, item);
							if(OnModifying(row))
								db.Update(row);
							}
						}					
					}
				tr.Commit();
				}
			}

		public TItem[] DownloadBlock(int block)
			{
			using(Transaction tr = Services.BeginTransaction())
				{
				// Block 0 reloads the snapshot; later blocks page through the one already loaded.
				if(itemsCache == null || block == 0)
					{				
					itemsCache = GetAll(tr);
					}
				List<TItem> result = new List<TItem>();
				// Starts at record block * 128, e.g. block 2 starts at 256, and returns up to 128
				// translated items; an empty array means the end was reached.
				int i = block * BLOCK;		
				while(i < itemsCache.Length && result.Count < BLOCK)
					{
					var c = itemsCache[i];
					TItem item = Translate(c);
					if(item != null)
						result.Add(item);
					i++;
					}
				return result.ToArray();
				}
			}
		#endregion

		/// <summary>
		/// <see cref="Dorvetec.ServiceProvider.IRPCHandler.Prepare"/>
		/// </summary>        
		public virtual void Prepare (IPEndPoint client)
			{
			
			}

		/// <summary>
		/// <see cref="Dorvetec.ServiceProvider.IRPCHandler.Cleanup"/>
		/// </summary>
		public virtual void Cleanup ()
			{
			
			}

		/// <summary>
		/// <see cref="Dorvetec.ServiceProvider.IRPCHandler.HandleException"/>
		/// </summary>
		/// <param name="exc"></param>
		public virtual Exception HandleException(Exception exc)
			{
			return exc;
			}

		#region IDisposable Members

		public virtual void Dispose ()
			{
			
			}
		#endregion
		}
	}
