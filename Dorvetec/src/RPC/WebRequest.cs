/*
 * HTTP requests reply through the handler's response body, so SendResponse is empty.
 */
namespace Dorvetec.RPC
	{
	class WebRequest: Request
		{		
		#region implemented abstract members of Request
		internal override void SendResponse ()
			{
			}
		#endregion
		}
	}
