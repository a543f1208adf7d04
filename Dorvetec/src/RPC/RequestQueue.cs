/*
 * Two queues hand each incoming Request to a handler delegate, then send the reply when the
 * handler left ResponseData set. AsyncRequestQueue runs every request on the thread pool, so
 * requests may run concurrently and out of order. RequestQueue runs them one at a time in arrival
 * order on a single background worker thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Dorvetec.RPC
	{	
	class AsyncRequestQueue: IRequestQueue
		{
		RequestDelegate handler;

		public AsyncRequestQueue(RequestDelegate handler)
			{
			this.handler = handler;
			}		
		#region IRequestQueue implementation
		public void Enqueue (Request request)
			{
			ThreadPool.QueueUserWorkItem(ExecuteOne, request);
			}

		private void ExecuteOne(object _request)
			{
			Request request = (Request)_request;
			handler(request);
			if(request.ResponseData != null)
				request.SendResponse();
			}
		#endregion	
		
		#region IDisposable implementation

		public void Dispose()
			{
						
			}
		#endregion
		}

	class RequestQueue: IRequestQueue
		{
		Queue<Request> workQueue;
		AutoResetEvent requestAvailable;
		RequestDelegate handler;
		Thread workerThread;
		bool aborting;

		public RequestQueue(RequestDelegate handler)
			{		
			this.handler = handler;		
			workQueue = new Queue<Request>();
			workQueue = new Queue<Request>();
			requestAvailable = new AutoResetEvent(false);

			workerThread = new Thread(WorkerLoop);	
			workerThread.IsBackground = true;
			workerThread.Start();
			}
		#region IDisposable implementation

		/// <summary>
		/// Setting the event after the flag wakes a worker blocked in WaitOne so it can see the
		/// flag and exit. Join then waits for the request in progress to finish.
		/// </summary>
		public void Dispose()
			{
			aborting = true;
			requestAvailable.Set();
			workerThread.Join();
			}
		#endregion

		#region IRequestQueue implementation

		public void Enqueue(Request request)
			{
			lock(workQueue)
				workQueue.Enqueue(request);
			// The AutoResetEvent wakes the worker once per signal.
			requestAvailable.Set();
			}
		#endregion

		void WorkerLoop()
			{
			while(!aborting)
				{
				requestAvailable.WaitOne();
				if(aborting)
					return;                
				Request request;
				lock(workQueue)
					{
					if(workQueue.Count == 0)
						continue;
					request = workQueue.Dequeue();
					// Several quick Enqueue calls can collapse into one signal, so the event is
					// raised again while items remain. This keeps the next wait from blocking with
					// work pending.
					if(workQueue.Count > 0)
						requestAvailable.Set();
					}
				ExecuteOne(request);
				}
			}

		void ExecuteOne(Request request)
			{			
			handler(request);
			if(request.ResponseData != null)
				request.SendResponse();
			}
		}
	}
