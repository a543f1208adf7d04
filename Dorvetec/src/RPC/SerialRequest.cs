/*
 * Answers a request on the serial port it arrived on: it writes a 4-byte length in BitConverter's
 * machine byte order, then the response bytes.
 */
using System;
using System.Text;
using System.IO.Ports;

namespace Dorvetec.RPC {
	internal class SerialRequest : Request {

		SerialPort port;

		public SerialRequest(SerialPort port) {
			this.port = port;
		}

		internal override void SendResponse() {
			byte[] rspLen = BitConverter.GetBytes(this.ResponseData.Length);
			this.port.Write(rspLen, 0, rspLen.Length);
			this.port.Write(this.ResponseData, 0, this.ResponseData.Length);
		}
	}
}
