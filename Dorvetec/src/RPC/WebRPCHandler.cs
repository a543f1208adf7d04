/*
 * Serves the WebRPC endpoint over HTTP. A GET returns a fixed HTML banner. Any other method is
 * handled as a POST: the body is one request, run at once through the WebRPC service's traced
 * handler, and the reply is written back as binary content. Replies are cached by their Request-Id
 * header, so a repeated id gets the stored reply without running the handler again.
 */
using System;
using System.Web;
using System.Net;
using Dorvetec.ServiceProvider;

namespace Dorvetec.RPC
	{
	public class WebRPCHandler: IHttpHandler
		{
		#region IHttpHandler Members

		public bool IsReusable
			{
			get { return true; }
			}

		public void ProcessRequest(HttpContext context)
			{
			if(context.Request.HttpMethod == "GET")
				HandleGetMethod(context);
			else
				HandlePostMethod(context);			
			}
		#endregion

		private void HandleGetMethod(HttpContext context)
			{
			context.Response.ClearContent();
			context.Response.ClearHeaders();
			context.Response.Write("<html><body><h1>Dorvetec WebRPC Handler.</h1><p>http://www.product-site.example/</p></body></html>");
			context.Response.Flush();
			context.Response.End();	
			}

		private void HandlePostMethod(HttpContext context)
			{
			string ridstr = context.Request.Headers["Request-Id"];
			string sidstr = context.Request.Headers["Session-Id"];
			
			context.Response.Buffer = true;
			context.Response.ClearContent();
			context.Response.ClearHeaders();

			WebRPC rpc = ((WebRPC)Services.Get<IRPC>());

			byte[] response = rpc.GetCachedResponse(ridstr);
			if(response == null)
				{
				int port = 0;
				if(!String.IsNullOrEmpty(sidstr))
					port = Math.Abs(sidstr.GetHashCode() % 65536);						
				WebRequest req = new WebRequest();
				req.Client = new IPEndPoint(IPAddress.Parse(context.Request.UserHostAddress), port);			
				req.Id = Math.Abs(ridstr.GetHashCode() % 65536);

				byte[] buffer = new byte[context.Request.ContentLength];
				context.Request.InputStream.Read(buffer, 0, buffer.Length);
				req.RequestData = buffer;
				// The handler runs synchronously on this HTTP thread, and its ResponseData becomes
				// the body.
				rpc.HandlerWithTrace(req);
				response = req.ResponseData;
				
				// Only non-null replies are cached, so a request that produced none runs again if
				// repeated.
				if(response != null)
					rpc.AddCachedResponse(ridstr, response);
				}

			context.Response.AddHeader("Content-Type", "binary/octet-stream");
			if(response == null)
				{
				context.Response.AddHeader("Content-Length", "0");				
				}
			else
				{					
				context.Response.AddHeader("Content-Length", response.Length.ToString());
				context.Response.BinaryWrite(response);
				}
			context.Response.Flush();
			}
		}
	}
