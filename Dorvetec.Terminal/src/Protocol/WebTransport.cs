using System;
using System.IO;
using System.Net;
using System.Threading;

namespace Dorvetec.Terminal.Protocol
{
	/// <summary>
	/// Implements HTTP RPC clinet.
	/// </summary>
	internal class WebTransport : Transport
	{
		private Uri url;
		private static Guid sid;

		public override bool IsActive
		{
			get { return true; }
		}

		static WebTransport()
		{
			ServicePointManager.Expect100Continue = false;
			ServicePointManager.UseNagleAlgorithm = false;
		}

		public WebTransport(Uri url)
		{
			this.url = url;
			if (sid == Guid.Empty)
				sid = Guid.NewGuid();
		}

		public override void Dispose()
		{
		}

		private WebRequest CreateRequest()
		{
			var request = (HttpWebRequest)WebRequest.Create(url);
			request.UserAgent = "Dorvetec Terminal";
			request.Method = "POST";
			request.Proxy = GlobalProxySelection.GetEmptyWebProxy();
			return request;
		}

		internal static void ForceConnect()
		{
			try {
				using (var WD = new WebTransport(new Uri("http://www.msftncsi.com/ncsi.txt"))) {
					WD.Test();
				}
			} catch {
			}
		}

		internal void Test()
		{
			var request = CreateRequest();
			request.Method = "GET";
			using (var response = request.GetResponse()) {
				using (Stream stream = response.GetResponseStream()) {
				// reading is unnecessary
				}
			}
		}

		/// <summary>
		/// process an RPC request
		/// <remarks>
		/// The output response should never be null! If an error occurs,
		/// then the method will keep trying until it succeeds.
		/// </remarks>
		/// </summary>
		/// <param name="data">input request data</param>
		/// <returns>output response data</returns>
		public byte[] Request(byte[] data)
		{
			Guid reqid = Guid.NewGuid();
			while (true) 
			{
				try {
					Context.State = State.Network_req;
					WebRequest request = CreateRequest();
					request.Headers.Add("Request-Id", reqid.ToString());
					request.Headers.Add("Session-Id", sid.ToString());
					request.ContentLength = data.Length;
					request.ContentType = "binary/octet-stream";
					using (var stream = request.GetRequestStream()) {
						stream.Write(data, 0, data.Length);
						stream.Flush();
					}
					Context.State = State.Network_resp;
					using (var response = request.GetResponse()) {
						using (Stream stream = response.GetResponseStream()) {
							var responseBytes = new byte[response.ContentLength];
							// ReadAll
							var i = 0;
							while (i < responseBytes.Length) {
								int n = stream.Read(responseBytes, i, responseBytes.Length-i);
								if (n == 0)
									break;
								i += n;
							}
							return responseBytes;
						}
					}
				} catch (IOException ex) {
					Context.Log(ex);
					Context.State = State.Network_req;
					Thread.Sleep(1000);
					Context.State = State.Network_disc;
				} catch (WebException ex) {
					Context.Log(ex);
					Context.State = State.Network_req;
					Thread.Sleep(1000);
					Context.State = State.Network_disc;
				}
			}
		}
	}
}
