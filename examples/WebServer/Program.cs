using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Web;
using System.Web.Hosting;
using Dorvetec.RPC;
using Dorvetec.ServiceProvider;
using Inwentaryzacja;
using Inwentaryzacja.RPC;

namespace InwentaryzacjaWebServer
{
	/// <summary>
	/// The stand-in for the web server that serves WebRPC to terminals (hint "http://127.0.0.1:PORT/WebRPC.ashx"):
	/// ASP.NET's own hosting makes the web application of the folder above the exe's bin, whose web.config maps
	/// WebRPCHandler.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main()
		{
			string folder = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
			WebApplication app = (WebApplication)ApplicationHost.CreateApplicationHost(typeof(WebApplication), "/", folder);
			app.Run();
		}
	}

	/// <summary>
	/// The web application's side, in the domain ASP.NET makes for the folder (no entry assembly there, so the
	/// program's data folder is App_Data).
	/// </summary>
	public class WebApplication : MarshalByRefObject
	{
		/// <summary>
		/// The program's own start up to and through its licence check (an invalid licence shows the message and
		/// ends the process), WebRPC as its IRPC, then the requests on the loopback port "web-port".
		/// </summary>
		public void Run()
		{
			new Bootstrap().Load().Initialize();
			RegisterWebRPC();
			Serve(Listen(Services.Get<IConfiguration>().GetInt("web-port", 29080)));
		}

		/// <summary>
		/// WebRPC in place of the SocketRPC that RPCExpander registers, with the same script and handlers.
		/// </summary>
		public static void RegisterWebRPC()
		{
			Services.Unregister<IRPC>();
			Services.Register<WebRPC>();
			RPCExpander.AddHandlers(Services.Get<IRPC>());
		}

		public static HttpListener Listen(int port)
		{
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			return listener;
		}

		/// <summary>
		/// Hands each request to ASP.NET.
		/// </summary>
		public static void Serve(HttpListener listener)
		{
			while (true)
				HttpRuntime.ProcessRequest(new ListenerWorkerRequest(listener.GetContext()));
		}
	}

	/// <summary>
	/// A request of HttpListener as ASP.NET reads it: SimpleWorkerRequest carries no method, headers or body, so
	/// these pass them on, and the answer goes back through the listener's response.
	/// </summary>
	public class ListenerWorkerRequest : SimpleWorkerRequest
	{
		HttpListenerContext context;

		public ListenerWorkerRequest(HttpListenerContext context)
			: base(context.Request.Url.AbsolutePath.Substring(1), context.Request.Url.Query.TrimStart('?'), null)
		{
			this.context = context;
		}

		public override string GetHttpVerbName()
		{
			return context.Request.HttpMethod;
		}

		public override string GetKnownRequestHeader(int index)
		{
			return context.Request.Headers[GetKnownRequestHeaderName(index)];
		}

		public override string[][] GetUnknownRequestHeaders()
		{
			List<string[]> headers = new List<string[]>();
			foreach (string name in context.Request.Headers.AllKeys)
				if (GetKnownRequestHeaderIndex(name) < 0)
					headers.Add(new string[] { name, context.Request.Headers[name] });
			return headers.ToArray();
		}

		public override int ReadEntityBody(byte[] buffer, int size)
		{
			return context.Request.InputStream.Read(buffer, 0, size);
		}

		public override void SendStatus(int statusCode, string statusDescription)
		{
			context.Response.StatusCode = statusCode;
		}

		public override void SendKnownResponseHeader(int index, string value)
		{
			if (index == HeaderContentLength)
				context.Response.ContentLength64 = long.Parse(value);
			else
				SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
		}

		public override void SendUnknownResponseHeader(string name, string value)
		{
			context.Response.AddHeader(name, value);
		}

		public override void SendResponseFromMemory(byte[] data, int length)
		{
			context.Response.OutputStream.Write(data, 0, length);
		}

		public override void EndOfRequest()
		{
			context.Response.Close();
		}
	}
}
