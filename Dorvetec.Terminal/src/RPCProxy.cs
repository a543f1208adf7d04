/*
 * A call is encoded as the method name, the argument count and each argument, written through the
 * PSK-keyed encoder and sent over the assigned Session. When a PSK is set, the reply is decrypted
 * before it is decoded. Session must be assigned before the first call.
 */
using System;
using System.Linq;
using Dorvetec.Terminal.Protocol;
using System.Windows.Forms;
using System.IO;
using Dorvetec.Terminal.UI;

namespace Dorvetec.Terminal
{
	public abstract class RPCProxy : IRemote
	{
		private Session session;

		internal Session Session
		{
			get { return session; }
			set { session = value; }
		}

		protected internal object Invoke(string method, params object[] args)
		{
			byte[] re = InvokeNoDecode(method, args);
			if (re == null) return null;
			MemoryStream ms = new MemoryStream(re);
			Decoder d = new Decoder(ms);
			object res = d.Decode();
			// A remote error arrives as a value rather than as a thrown exception: it is reported
			// to the current screen and still returned to the caller.
			if (res is RPCException)
			{
				Context.Form.CurrentScreen.OnRPCError((RPCException)res);
			}
			return res;
		}

		protected internal byte[] InvokeNoDecode(string method, params object[] args)
		{
			if (Context.Offline) throw new RPCException("To polecenie nie jest dostępne w trybie offline.");
			MemoryStream target = new MemoryStream();
			using (Stream proxy = Crypto.CreateEncoder(target, Context.PSK))
			{
				Encoder encoder = new Encoder(proxy);
				encoder.Encode(method);
				encoder.Encode(args.Length);
				for (int i = 0; i < args.Length; i++) encoder.Encode(args[i]);
			}
			byte[] req = target.ToArray();
			byte[] response;
			// Locking on the session's syncroot lets only one request at a time use the session.
			lock (session.syncroot)
			{
				response = session.Request(req);
			}
			if (Context.PSK == null)
			{
				return response;
			}
			else
			{
				// The buffer is sized to the encrypted reply. Reads go on until the decoder
				// returns 0, and the result is trimmed to the bytes read.
				byte[] buf = new byte[response.Length];
				Stream input = new MemoryStream(response);
				int pos, n;
				using (Stream decoder = input = Crypto.CreateDecoder(input, Context.PSK))
				{
					for (pos = 0; ; ) {
						n = input.Read(buf, pos, buf.Length - pos);
						if (n == 0) {
							break;
						}
						pos += n;
					}
					response = new byte[pos];
					Array.Copy(buf, response, pos);
					return response;
				}
			}
		}
	}
}
