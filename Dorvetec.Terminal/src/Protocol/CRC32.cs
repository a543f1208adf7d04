/*
 * Computes a four-byte table-driven checksum over a byte range, using a 256-entry table that the
 * static constructor builds once, before any call.
 */
using System;
using System.Text;

namespace Dorvetec.Terminal.Protocol
{
	class CRC32
	{
		private static uint[] table;
		
		public static byte[] GetChecksum(byte[] data, int start, int len) {
			uint checksum = 0xFFFFFFFF;
			
			for (int i = start; i < start + len; i++) {
				byte index = (byte)((checksum & 0xff) ^ data[i]);
				checksum = (checksum >> 8) ^ table[index];
			}
		
			// The final register is inverted and returned in the machine's byte order.
			return BitConverter.GetBytes(~checksum);
		}
		
		static CRC32() {
			uint poly = 0xedb88320;
			table = new uint[256];
			uint temp = 0;
			for (uint i = 0; i < table.Length; ++i)  {
				temp = (uint)i;
				for (int j = 8; j > 0; --j) {
					if ((temp & 1)==1) {
						temp = (uint)((temp >> 1) ^ poly);
					} else {
						temp >>= 1;
					}
				}
				table[i] = temp;
			}
		}
	}
}
