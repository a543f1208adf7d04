/*
 * Holds a typed packet as a list of payload chunks and converts it to and from the wire form. That
 * form is one type byte, the joined payload, then four checksum bytes computed over the payload
 * only.
 */
using System;
using System.Collections.Generic;

namespace Dorvetec.Terminal.Protocol
{
	public class UdpPacket
	{
		private UdpPacketType type;
		private List<byte[]> payload;
		
		public UdpPacketType Type {
			get { return type; }
		}
		
		public UdpPacket(UdpPacketType type)
		{
			this.type = type;
			payload = new List<byte[]>();
		}
		
		public void AppendPayload(byte[] data) {
			payload.Add(data);
		}
		
		public byte[] GetPayload() {
			if (payload.Count == 1) { //special case for no copy
				// The returned array is the stored chunk itself, so changing it changes the
				// packet.
				return payload[0];
			}
			
			int total_len = 0;
			for (int i = 0; i < payload.Count; i ++) total_len += payload[i].Length;
			
			byte[] ret = new byte[total_len];
			int pos = 0;
			for (int i = 0; i < payload.Count; i ++) {
				System.Array.Copy(payload[i], 0, ret, pos, payload[i].Length);
				pos += payload[i].Length;
			}
			
			return ret;
		}
		
		public byte[] ToBytes() {
			byte[] pld = GetPayload();
			byte[] cs = Protocol.CRC32.GetChecksum(pld, 0, pld.Length);
			
			byte[] ret = new byte[pld.Length + cs.Length + 1];
			
			ret[0] = (byte)type;
			System.Array.Copy(pld, 0, ret, 1, pld.Length);
			System.Array.Copy(cs, 0, ret, 1 + pld.Length, cs.Length);
			
			return ret;
		}
		
		public static UdpPacket FromBytes(byte[] buffer) {
			// Expects at least five bytes. The checksum covers everything between the type byte
			// and the last four bytes, and any mismatch yields null; a three-byte payload arrives
			// as eight bytes.
			byte[] cs = Protocol.CRC32.GetChecksum(buffer, 1, buffer.Length - 1 - 4);
			if (cs[0] != buffer[buffer.Length - 4]) return null;
			if (cs[1] != buffer[buffer.Length - 3]) return null;
			if (cs[2] != buffer[buffer.Length - 2]) return null;
			if (cs[3] != buffer[buffer.Length - 1]) return null;
			
			
			UdpPacket packet = new UdpPacket((UdpPacketType)buffer[0]);
			
			byte[] rest = new byte[buffer.Length - 1 - 4];
			System.Array.Copy(buffer, 1, rest, 0, rest.Length);
			
			packet.AppendPayload(rest);
			
			return packet;
		}
	}
}
