using System;
using Dorvetec.Terminal.Protocol;
using System.Windows.Forms;

namespace Dorvetec.Terminal {
	/// <summary>
	/// Each method sends its name and arguments through Invoke and casts the decoded reply. An as
	/// cast turns a reply of another type, such as an RPCException, into null, while the direct
	/// DateTime cast throws instead.
	/// </summary>
	public class IBootstrapProxy : RPCProxy, IBootstrap
	{
		public byte[] GetProxy(string type)
		{
			return Invoke("GetProxy", new object[] { type }) as byte[];
		}

		public byte[] GetScript()
		{
			return Invoke("GetScript", new object[] {}) as byte[];
		}

		public string GetScriptName()
		{
			return Invoke("GetScriptName", new object[] {}) as string;
		}

		public byte[] GetDecoders()
		{
			return null;
		}

		public void Ping()
		{
			Invoke("Ping", new object[] {});
		}

		public DateTime GetCurrentDateTime()
		{
			return (DateTime)Invoke("GetCurrentDateTime", new object[] {});
		}
	}
}
