using System;
using System.Collections.Generic;
using Dorvetec.RPC;
using Dorvetec.ServiceProvider;
using Dorvetec.Starter;
using Dorvetec.SystemService;

namespace DorvetecStarter
{
	/// <summary>
	/// The generic Dorvetec start as a program's whole Main; the Handlers events report its steps on the console.
	/// With the argument "console" (or "service" under a service host) it runs RpcService instead of the main window.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Handlers.InitializedCore += delegate { Console.WriteLine("core ready"); };
			Handlers.InitializedExpander += delegate(object s, EventArgs<string> e) { Console.WriteLine("expander " + e.Data); };
			Handlers.InitializedServices += delegate { Console.WriteLine("services ready"); };
			Handlers.InitializedDB += delegate { Console.WriteLine("database ready"); };
			Handlers.InitializedLicense += delegate(object s, EventArgs<ILicense> e) { Console.WriteLine("licence valid: " + e.Data.Valid); };
			Handlers.InitializeSystemServices += delegate(object s, EventArgs<List<SystemServiceBase>> e) { e.Data.Add(new RpcService()); };
			Handlers.Run += delegate { Console.WriteLine("main window"); };
			Entry.Main();
		}
	}

	/// <summary>
	/// The terminals' RPC server (settings rpc-port, rpc-udp, rpc-psk) as a system service.
	/// </summary>
	class RpcService : SystemServiceBase
	{
		AsyncSocketRPC rpc;

		public RpcService()
		{
			ServiceName = "DorvetecStarterRpc";
		}

		protected override void OnStart(string[] args)
		{
			rpc = new AsyncSocketRPC();
			rpc.InitializeService(null, Services.Get<IConfiguration>());
			Console.WriteLine("RPC serving");
		}

		protected override void OnStop()
		{
			rpc.Release();
		}
	}
}
