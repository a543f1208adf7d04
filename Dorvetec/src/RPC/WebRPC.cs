using System;
using System.Collections.Generic;

using Dorvetec.ServiceProvider;

namespace Dorvetec.RPC
	{
	internal class HandlerInfo
		{
		public IRPCHandler handler;
		public System.Reflection.MethodInfo method;
		}

	/// <summary>
	/// This RPC implementation uses HTTP/POST as the transport. No protocol specific code should be required.
	/// The service must be accessible from the web via .ashx file !!!
	/// </summary>
	public class WebRPC: AbstractRPC
		{			
		/// <summary>
		/// Responses keyed by the client request id, so a retried request gets the same answer
		/// without running its handler again.
		/// </summary>
		Dictionary<string, CachedResponse> cache;			

		public override void InitializeService (Transaction tr, IConfiguration configuration)
			{			
			cache = new Dictionary<string, CachedResponse>();
			base.InitializeService (tr, configuration);
			}

		#region async mode

		/// <summary>
		/// An entry with the same id is replaced.
		/// </summary>
		public void AddCachedResponse(string rid, byte[] data)
			{
			CachedResponse resp = new CachedResponse();
			resp.RequestId = rid;
			resp.RequestTime = DateTime.Now;
			resp.Response = data;			
			lock(cache)
				cache[rid] = resp;
			}

		/// <summary>
		/// Returns a response packet for a duplicate request or null for a new request.
		/// </summary>
		public byte[] GetCachedResponse(string rid)
			{			
			lock(cache)
				{
				if(cache.ContainsKey(rid))
					return cache[rid].Response;			
				
				// Entries older than 5 minutes are dropped, but only when a lookup misses.
				List<string> stale = new List<string>();
				foreach(CachedResponse resp in cache.Values)
					{
					if((DateTime.Now - resp.RequestTime).TotalMinutes > 5)
						stale.Add(resp.RequestId);
					}
				foreach(string rid2 in stale)
					cache.Remove(rid2);
				}
			return null;
			}

		#endregion
		}

	class CachedResponse
		{
		public string RequestId {get;set;}
		public DateTime RequestTime {get;set;}
		public byte[] Response {get;set;}
		}
	}
