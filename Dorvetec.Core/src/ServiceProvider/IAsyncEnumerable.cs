using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace Dorvetec.ServiceProvider {
	/// <summary>
	/// A result that may still be filling while it is enumerated; Dispose stops the producer.
	/// </summary>
	public interface IAsyncEnumerable<T> : IEnumerable<T>, IDisposable {
	}

	/// <summary>
	/// Base of the asynchronous results: Read produces items with AddItem, on a worker thread when
	/// DorvetecEnv.MultiThread is set, otherwise synchronously inside Start. The consumer blocks
	/// until the next item arrives or reading ends. Finished runs once, after reading has ended and
	/// the consumer has enumerated to the end or disposed the result or its enumerator.
	/// </summary>
	public abstract class AsyncEnumerable<T> : IAsyncEnumerable<T> {
		private readonly Queue<T> items = new Queue<T>();
		private bool readDone, finishCalled;
		private Exception error;
		private Thread worker;

		/// <summary>
		/// Set once the consumer has stopped; Read loops test it and stop early.
		/// </summary>
		protected volatile bool finished;

		protected abstract void Read();

		protected virtual void Finished() {
		}

		protected void Start() {
			if (DorvetecEnv.MultiThread) {
				worker = new Thread(Run);
				worker.IsBackground = true;
				worker.Start();
			}
			else {
				try {
					Read();
				}
				finally {
					lock (items) readDone = true;
				}
			}
		}

		private void Run() {
			try {
				Read();
			}
			catch (Exception e) {
				error = e;
			}
			finally {
				lock (items) {
					readDone = true;
					Monitor.PulseAll(items);
				}
			}
		}

		protected void AddItem(T item) {
			lock (items) {
				items.Enqueue(item);
				Monitor.PulseAll(items);
			}
		}

		public IEnumerator<T> GetEnumerator() {
			try {
				while (true) {
					T item;
					lock (items) {
						while (items.Count == 0 && !readDone)
							Monitor.Wait(items);
						if (items.Count == 0)
							break;
						item = items.Dequeue();
					}
					yield return item;
				}
				if (error != null)
					throw error;
			}
			finally {
				Dispose();
			}
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		public void Dispose() {
			finished = true;
			lock (items) {
				if (finishCalled)
					return;
				finishCalled = true;
				items.Clear();
			}
			if (worker != null && worker != Thread.CurrentThread)
				worker.Join();
			Finished();
		}
	}
}
