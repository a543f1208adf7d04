/*
 * A TCP listener thread accepts connections and starts one background thread per client, recording
 * each thread and its client. Each client thread sends a 4-byte zero acknowledgement. It then
 * reads frames, each a 4-byte length followed by that many bytes, and enqueues each frame as a
 * TcpRequest, which replies on the same connection. Dispose raises the aborting flag, stops the
 * listener, closes every recorded client to end its blocking reads, then sleeps one second.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using Dorvetec.ServiceProvider;

namespace Dorvetec.RPC
	{
	class TcpServer: IDisposable
		{
		Thread networkThread;
		TcpListener tcp;
		bool aborting;
		IRequestQueue queue;
		Dictionary<Thread, TcpClient> threads;
		/// <summary>
		/// The counter is shared by all client threads and gives each enqueued request its Id.
		/// </summary>
		int reqId;

		public TcpServer(IRequestQueue queue, int port)
			{
			DorvetecTrace.RPC.TraceInformation("TCP\tStarting");
			this.queue = queue;
			threads = new Dictionary<Thread, TcpClient>();

			tcp = new TcpListener(IPAddress.Any, port);			
			tcp.Start();			
			networkThread = new Thread(NetworkLoop);
			networkThread.IsBackground = true;
			networkThread.Start();
			DorvetecTrace.RPC.TraceInformation("TCP\tStarted");
			}

		public void Dispose()
			{
			DorvetecTrace.RPC.TraceInformation("TCP\tStopping");
			aborting = true;
			tcp.Stop();
			foreach(Thread thread in threads.Keys)
				{
				TcpClient client = threads[thread];
				DorvetecTrace.RPC.TraceInformation("TCP\tStopping: terminating " + client.Client.RemoteEndPoint);
				client.Close();
				}
			DorvetecTrace.RPC.TraceInformation("TCP\tStopped");
			Thread.Sleep(1000);
			}

		void NetworkLoop()
			{			
			while(!aborting)
				{
				TcpClient client;
				try
					{
					client = tcp.AcceptTcpClient();
					}
				catch(SocketException exc)
					{
					// Stopping the listener interrupts the blocking accept, and the loop then
					// checks the aborting flag again. Other socket errors end the listener thread.
					if(exc.SocketErrorCode == SocketError.Interrupted)
						continue;
					throw;
					}

				Thread thread = new Thread(ClientThread);
				lock(threads)
					threads[thread] = client;
				thread.IsBackground = true;
				thread.Start(client);
				}
			}

		void ClientThread(object param)
			{
			TcpClient client = param as TcpClient;
			IPEndPoint ip = client.Client.RemoteEndPoint as IPEndPoint;
			DorvetecTrace.RPC.TraceInformation("Starting TCP session for " + ip);
			try
				{
				// Ten minutes without any data ends the session through the catch below.
				client.ReceiveTimeout = 600000; // 10 mins, a safety measure
				NetworkStream ns = client.GetStream();
				
				// send an ack packet
				byte[] ack = BitConverter.GetBytes(0);                
				client.Client.Send(ack);

				while(!aborting)
					{
					byte[] data = ReadExact(ns, 4);
					if(data == null)
						{
						// A TCP connection lost
						break;
						}			
					// The length comes from BitConverter in the machine's byte order. A negative
					// value makes ReadExact return null, which ends the session like a lost
					// connection.
					int len = BitConverter.ToInt32(data, 0);				
					data = ReadExact(ns, len);
					if(data == null)
						{
						// A TCP connection lost
						break;
						}			
		
					// enqueues the request
					TcpRequest req = new TcpRequest(client);
					req.Id = reqId++;
					req.Client = ip;
					req.RequestData = data;
					queue.Enqueue(req);
					}
				}
			catch(Exception exc)
				{
				exc.Handle(true);
				}
			finally
				{
				try{((IDisposable)client).Dispose();} catch{};
				// During shutdown the entry stays in the map for Dispose, which walks its keys.
				if(!aborting)
					{
					lock(threads)
						threads.Remove(Thread.CurrentThread);
					}
				DorvetecTrace.RPC.TraceInformation("Finished TCP session for " + ip);
				}			
			}

		byte[] ReadExact(NetworkStream stream, int len)
			{	
			if(len < 0)
				return null;
			// the buffer grows with the data actually received instead of trusting the announced length up front
			byte[] buffer = new byte[Math.Min(len, 65536)];
			int readBytes = 0;
			while(readBytes < len)
				{
				// Example: for len 200000 the buffer starts at 65536 bytes, then grows to 131072
				// and then to min(200000, 262144) = 200000. The long arithmetic keeps the doubling
				// from overflowing int.
				if(readBytes == buffer.Length)
					Array.Resize(ref buffer, (int)Math.Min((long)len, (long)buffer.Length * 2));
				try
					{
					int s = stream.Read(buffer, readBytes, buffer.Length - readBytes);
					// A zero-byte read means the peer closed the connection, so the partial frame
					// is discarded.
					if(s == 0)
						return null;
					readBytes += s;
					}
				catch(System.IO.IOException)
					{
					// client disconnected ungracefully
					return null;
					}
				catch(SocketException)
					{					
					// client disconnected ungracefully
					return null;
					}
				}
			return buffer;
			}		
		}
	}
