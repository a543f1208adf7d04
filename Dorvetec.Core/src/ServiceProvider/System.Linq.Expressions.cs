/*
 * Provides small runtime helpers: methodof turns a delegate into its MethodInfo, create turns an
 * explicit cast into ServicesHelper.Create, and Parallel and Task run work on the ThreadPool.
 * Parallel.For spreads an index range over pool threads plus the calling thread through one shared
 * ForWorker, which hands out indices atomically and keeps the result with the lowest index.
 * Task<T> runs a function in the background or holds a ready result. Join waits on the task's
 * monitor until DoWork sets finished and pulses. Exceptions thrown by the work are stored and
 * rethrown, wrapped, when the result is requested.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using System.Runtime;

namespace Dorvetec.ServiceProvider
{
	/// <summary>
	/// Wraps a delegate and converts it implicitly to the MethodInfo of the method it refers to.
	/// </summary>
	public class methodof<T>
	{
		private MethodInfo method;

		public methodof(T func)
		{
			var del = (Delegate)(Object)func; //We don't check that this will actually succeed because of CLR programming restrictions
			method = del.Method;
		}

		//Shortcuts

		public static implicit operator methodof<T>(T methodof)
		{
			return new methodof<T>(methodof);
		}

		public static implicit operator MethodInfo(methodof<T> methodof)
		{
			return methodof.method;
		}
	}

	/// <summary>
	/// Factory trick like methodof: (X)default(create&lt;X&gt;) gives ServicesHelper.Create&lt;X&gt;().
	/// </summary>
	public struct create<T>
	{
		public static explicit operator T(create<T> c)
		{
			return ServicesHelper.Create<T>();
		}
	}

	public static class Parallel
	{
		public static TResult For<TResult>(int from, int to, Func<int, TResult> body)
		{
			var fw = new ForWorker<TResult>(from, to, body);
			// With 8 processors and the range 0..3, tcount is cut from 7 to 3 pool workers.
			// Together with the caller that makes four workers, and the wait loop below then waits
			// four times.
			int tcount = Environment.ProcessorCount - 1;
			if (to - from < tcount)
				tcount = to - from;

			for (int i = 0; i < tcount; i++)
			{
				ThreadPool.QueueUserWorkItem(fw.DoWork);
			}
			fw.DoWork(null);

			// The bound is inclusive because the caller's own DoWork also releases the semaphore
			// once.
			for (int i = 0; i <= tcount; i++)
			{
				fw.WaitForWorker();
			}

			return fw.Result;
		}

		public static Task<int> DoAsync(EmptyDelegate task)
		{
			return new Task<int>(task.WithResult(0));
		}

		public static Task<T> DoAsync<T>(NoArgFunc<T> task)
		{
			return new Task<T>(task);
		}

		

		public static Task<TResult> DoAsync<T, TResult>(Func<T, TResult> task, T arg)
		{
			return new Task<TResult>(task.WithArg(arg));
		}

		public static Task<TResult> DoSynchronous<T, TResult>(Func<T, TResult> task, T arg)
		{
			// The task runs immediately on the calling thread and an already finished Task is
			// returned, so any exception propagates directly.
			return new Task<TResult>(task(arg));
		}
	
	}

	/// <summary>
	/// Represents an asynchronous task execution.
	/// </summary>
	public class Task<T>
	{
		private T result;
		private Exception exc;
		private bool finished;
		private NoArgFunc<T> task;

		public bool Finished {
			get { return finished; } 
		}

		/// <summary>
		/// Blocks until the task is finished, and returns its result value.
		/// If the task has already finished, this function returns immediatelly.
		/// </summary>
		public T Result
		{
			get
			{
				Join();
				return result;
			}
		}

		internal Task(NoArgFunc<T> task)
		{
			this.task = task;
			int ready,tmp;
			ThreadPool.GetAvailableThreads(out ready, out tmp);
			// When no pool worker thread is free, the work runs inline and the constructor returns
			// only after it has finished.
			if (ready == 0)
			{
				DorvetecTrace.Multithread.TraceWarning("AsyncTask\tThreadPool full\t" + ready);
				DoWork(null);
			}
			else
			{
				ThreadPool.QueueUserWorkItem(DoWork);
			}
            
		}

		internal Task(T result)
		{
			this.result = result;
			finished = true;
		}

		public Task<T> Join()
		{
			// A fast path without the lock; a stored exception is rethrown below under the lock.
			if (finished && exc == null)
				return this;
			
			// Checking finished and waiting under the same lock that DoWork holds while setting it
			// means the pulse cannot be missed. A stored exception is rethrown on every Join and
			// every Result access.
			lock (this)
			{
				if (!finished)
				{
					var sw = System.Diagnostics.Stopwatch.StartNew();
					System.Threading.Monitor.Wait(this);
					sw.Stop();
					DorvetecTrace.Multithread.TraceInformation("AsyncTask\tWaitTime\t" + sw.ElapsedMilliseconds);
				}
				if (exc != null)
					throw new Exception("Background operation failed.", exc);
			}
			return this;
		}

		private void DoWork(object state)
		{
			var sw = System.Diagnostics.Stopwatch.StartNew();
			try
			{
				result = task();
			}
			catch (Exception inner)
			{
				exc = inner;
			}
			finally
			{
				// This runs in finally so that waiters wake even when the task throws.
				lock (this)
				{
					finished = true;
                    System.Threading.Monitor.PulseAll(this);
					sw.Stop();
					DorvetecTrace.Multithread.TraceInformation("AsyncTask\tRunTime\t" + sw.ElapsedMilliseconds);
				}
			}
		}

		
	}

	class ForWorker<TResult>
	{
		private int to;
		private int idx;
		private Func<int, TResult> body;
		private object sync;
		private volatile bool abort;
		private TResult result;
		private int resultItem;
		private Exception error;

		System.Threading.Semaphore workersFinished;

		public TResult Result
		{
			get
			{
				if (error != null)
					throw new Exception("Parallel operation failed.", error);
				return result;
			}
		}

		public ForWorker(int from, int to, Func<int, TResult> body)
		{
			this.sync = new object();
			idx = from;
			this.to = to;
			this.body = body;
			// Starting at Int32.MaxValue means the first non-null result is always accepted.
			this.resultItem = Int32.MaxValue;
			this.workersFinished = new System.Threading.Semaphore(0, 128);
		}

		public void WaitForWorker()
		{
			workersFinished.WaitOne();
		}

		public void DoWork(object ignored)
		{
			var sw = TraceStopwatch.StartNew();
			int iterationCount = 0;
			try
			{
				while (!abort)
				{
					// Increment returns the new value, so subtracting one gives the index this
					// worker claimed. Starting from idx 0, the first call yields workidx 0. Each
					// index goes to exactly one worker.
					var workidx = Interlocked.Increment(ref idx);
					workidx--;
					if (workidx >= to)
						break;
					++iterationCount;
					var workResult = body(workidx);
					// Indices are handed out in increasing order, so a lower index was already
					// claimed when a higher one wins. Setting abort stops further claims, while
					// in-flight lower indices can still replace the result.
					if (workResult != null)
					{
						lock (sync)
						{
							if (resultItem > workidx)
							{
								resultItem = workidx;
								result = workResult;
								abort = true;
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				// Only the first exception is kept, and abort stops the other workers from
				// claiming new indices.
				lock (sync)
				{
					if (error == null)
						error = e;
				}
				abort = true;
			}
			finally
			{
				// This is released in finally so the caller's count of WaitForWorker calls still
				// matches when the body throws.
				workersFinished.Release();
				sw.Stop();
				DorvetecTrace.Multithread.TraceInformation(
					"ForWorker\t" + iterationCount + "\t" + sw.ElapsedMilliseconds + "ms");
			}

		}

		

	}
    
}
