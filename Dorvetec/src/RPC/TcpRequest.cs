/*
 * Writes a reply on the request's own connection as a 4-byte length prefix from BitConverter,
 * followed by the payload. Send errors go to Handle and are not thrown.
 */
using System;
using System.Net.Sockets;
using System.Text;

using Dorvetec.ServiceProvider;

namespace Dorvetec.RPC
	{
	class TcpRequest: Request
		{		
		TcpClient client;

		public TcpRequest(TcpClient client)
			{
			this.client = client;
			}
		#region implemented abstract members of Request
		internal override void SendResponse ()
			{
			try
				{
				byte[] size = BitConverter.GetBytes(ResponseData.Length);
				client.Client.Send(size);
				client.Client.Send(ResponseData);
				}
			catch(Exception exc)
				{
				exc.Handle(true);
				}
			}
		#endregion
		}
	}
