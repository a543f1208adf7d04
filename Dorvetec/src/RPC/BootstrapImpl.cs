/*
 * The bootstrap RPC handler lets a client fetch, at startup, what it needs to talk to the server:
 * generated proxy assemblies for named handler interfaces, plus the bytes and module name of the
 * configured script assembly. It also offers a no-op ping and the server's local time. The
 * IRPCHandler members bracket each request: Prepare makes fresh builders, Cleanup and Dispose do
 * nothing, and HandleException passes the exception on unchanged.
 */
using System;
using System.Net;
using System.IO;

using Dorvetec.Terminal;
using Dorvetec.ServiceProvider;

namespace Dorvetec.RPC
	{	
	class BootstrapImpl: IBootstrap, IRPCHandler
		{		
		ProxyBuilder proxyBuilder;
		DecoderBuilder decoderBuilder;

		#region IRemote Members

		/// <summary>
		/// Called before handling any request. We prepare the builders.
		/// </summary>
		public void Prepare(IPEndPoint client)
			{
			proxyBuilder = new ProxyBuilder();
			decoderBuilder = new DecoderBuilder();
			}

		/// <summary>
		/// Throws RPCException when no handler type is registered under the name. Otherwise it
		/// returns the raw bytes of a freshly built proxy assembly for that type.
		/// </summary>
		public byte[] GetProxy(string type)
			{
			AbstractRPC rpc = Services.Get<IRPC>() as AbstractRPC;
			Type handler = rpc.GetHandler(type);
			if(handler == null)
				throw new RPCException(DorvetecLocale.Current.RPC_NoHandler.F(type));			
			byte[] asm = proxyBuilder.BuildFor(handler);						
			return asm;
			}
		
		#region IBootstrap Members
		public byte[] GetScript()
			{
			AbstractRPC service = Services.Get<IRPC>() as AbstractRPC;
			if(service.Script == null)
				return null;
			// Sends the whole script assembly file read from its location on disk, or null when no
			// script is configured.
			byte[] type = File.ReadAllBytes(service.Script.Location);
			return type;
			}

		public byte[] GetDecoders()
			{
			return null;
			}

		public string GetScriptName()
			{
			AbstractRPC service = Services.Get<IRPC>() as AbstractRPC;
			if(service.Script == null)
				return null;
			return service.Script.GetModules()[0].Name;			
			}

		public void Ping()
			{
			
			}

		public DateTime GetCurrentDateTime()
			{
			return DateTime.Now;
			}
		#endregion


			#region IRemote members

		/// <summary>
		/// Invoked after serving a request. Nothing to do.
		/// </summary>
		public void Cleanup()
			{
		
			}

		/// <summary>
		/// Nothing to do, just refer the exception is to be rethrown.
		/// </summary>
		public Exception HandleException(Exception exc)
			{
			return exc;
			}
		#endregion

		#region IDisposable Members

		public void Dispose ()
			{
			}       
		#endregion
		#endregion
		}
	}
