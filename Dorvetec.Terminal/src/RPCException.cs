/*
 * Declares an exception carrying only a message, and a decoding hook whose base TryDecodeStructure
 * returns null.
 */
using System;
using Dorvetec.Terminal.Protocol;

namespace Dorvetec.Terminal
{
	public class RPCException: Exception
	{
						
		public RPCException(string message): base(message)
		{
		}
	}
	
	public class DynamicDecoder {
		public static DynamicDecoder instance;
		
		public virtual object TryDecodeStructure(Decoder decoder, string typeName) {
			return null;
		}
		
	}
}
