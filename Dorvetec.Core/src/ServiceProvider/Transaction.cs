/*
 * Tracks a unit of work that can finish only once, by Commit or Rollback, firing its events and
 * then releasing the services registered on it. Dispose without an earlier finish commits or rolls
 * back according to AutoCommit. Non-singleton services are dropped and released when they dispose
 * themselves, and the rest are released when the transaction disposes.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Dorvetec.ServiceProvider
{
	public class Transaction : IDisposable
	{
		private static int _id = 0;
		/// <summary>
		/// Each instance takes the next value of a shared counter, starting at 1, which ToString
		/// shows.
		/// </summary>
		private int id = ++_id;

		#region Public fields

		bool autoCommit = false;
		public bool AutoCommit { set { autoCommit = value; } get { return autoCommit; } }

		bool finished = false;
		public bool Finished { set { finished = value; } get { return finished; } }

		#endregion

		#region Events

		public event TransactionEventHandler OnPreCommit;
		public event TransactionEventHandler OnCommit;
		public event TransactionEventHandler OnRollback;
		public event TransactionEventHandler OnDispose;

		#endregion

		#region Private stuff

		List<IService> services;

		#endregion

		#region Public stuff

		public TransactionContext Context { get { return new TransactionContext(this); } }

		internal Transaction()
		{
			services = new List<IService>();
		}

		internal Transaction(Transaction wrapped)
		{
			this.wrapped = wrapped;
		}

		public void Commit()
		{
			if (finished)
				throw new InvalidOperationException("Transaction already finished");

			if (OnPreCommit != null)
				OnPreCommit(this);

			if (OnCommit != null)
				OnCommit(this);

			// Marking finished before Dispose makes it skip the auto commit or rollback branch and
			// run only the release steps.
			finished = true;
			
			Dispose();
		}

		public void Rollback()
		{
			if (finished)
				throw new InvalidOperationException("Transaction already finished");

			if (OnRollback != null)
				OnRollback(this);

			finished = true;

			Dispose();
		}

		public void Dispose()
		{
			if (!finished)
			{
				// GetExceptionCode is nonzero while an exception is already propagating, in which
				// case a failing commit or rollback goes to DorvetecEnv.Break instead of being
				// rethrown.
				int ec = DorvetecEnv.Mono ? 0 : Marshal.GetExceptionCode();

				bool alreadyExcepting = ec != 0;
				try
				{
					if (autoCommit)
					{
						Commit();
					}
					else
					{
						Rollback();
					}
				}
				catch
				{
					if (alreadyExcepting)
						DorvetecEnv.Break();
					else
						throw;
				} 

				// Commit or Rollback has already run the dispose steps once.
				if (finished)
					return;
			}

			if (OnDispose != null)
				OnDispose(this);

			// The list is set to null after the first release, so later Dispose calls release
			// nothing again.
			if (services != null)
			{
				foreach (IService service in services)
				{
					service.Release();
				}
				services = null;
			}
		}

		#endregion

		public T Get<T>()
			where T : IService
		{
			return Services.Get<T>(this);
		}

		internal T GetInstanced<T>()
			where T : IService
		{
			foreach (IService service in services)
			{
				if (service is T)
					return (T)service;
			}
			return default(T);
		}

		internal Transaction Wrapped
		{
			get { return wrapped; }
		}

		internal void RegisterService<T>(IService instance, bool singleton)
			where T : IService
		{
			// An instance is listed once, and only non-singletons subscribe to their own OnDispose
			// for early removal.
			if (!services.Contains(instance))
				services.Add(instance);

			if (singleton)
			{
				// Released in Transaction.Dispose
			}
			else
			{
				instance.OnDispose += new DisposeEvent(instance_OnDispose);
			}
		}

		void instance_OnDispose(IService service)
		{
			// Ignores services that dispose after the transaction has already released its list.
			if (services == null)
				return;

			services.Remove(service);
			service.Release();
		}

		public override string ToString()
		{
			string str = "Transaction " + id;
			if( Finished )
				str += " (F)";
			if( AutoCommit )
				str += " (AC)";
			return str;
		}

		#region Private stuff

		private Transaction wrapped;

		#endregion
	}
}
