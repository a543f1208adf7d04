/*
 * Reads batches of records from a data collector over a serial port with an infrared adapter, and
 * raises DataPushed with each batch. Start launches a background thread whose DoWork loop keeps
 * calling DoWorkOnce. DoWorkOnce opens the port at 38400 baud and runs the PrepareIR handshake,
 * which switches to the configured Baud. It then loops forever, requesting data, checking each
 * record's checksum and answering ACK or NAK. Port and Baud must be set before Start, and any
 * exception tears the port down and reopens it after a short pause.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dorvetec.ServiceProvider;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace Inwentaryzacja.UI.CPT8x00
{
    public class Collector : ServiceBase, ICollector, IInstantiableService
    {
        /// <summary>
        /// Combined DataPushed subscribers; they are invoked from the worker thread, so handlers
        /// run off the UI thread.
        /// </summary>
        private DataPushedEvent m_Callback;
        private TextDelegate m_ErrorCallback;
        private TextDelegate m_StateUpdate;
        private Thread worker;

        /// <summary>
        /// Subscriptions to DataPulled are discarded, because both accessors do nothing.
        /// </summary>
        public event DataPulledEvent DataPulled { add { } remove { } }
        public event DataPushedEvent DataPushed
        {
            add { m_Callback = (DataPushedEvent)Delegate.Combine(this.m_Callback, value); }
            remove { this.m_Callback = (DataPushedEvent)Delegate.Remove(this.m_Callback, value); }
        }
        public event TextDelegate DataError
        {
            add { this.m_ErrorCallback += value; }
            remove { this.m_ErrorCallback -= value; }
        }
        public event TextDelegate StateUpdate
        {
            add { this.m_StateUpdate += value; }
            remove { this.m_StateUpdate -= value; }
        }

        public bool HasConfig
        {
            get { return true; }
        }
        public Control ConfigPanel
        {
            get
            {
                // Each access builds a new Config control bound to this collector.
                return new Config(this);
            }
        }

        internal string Port { get; set; }
        internal int Baud { get; set; }

        public override void InitializeService(Transaction tr, Dorvetec.ServiceProvider.IConfiguration configuration)
        {
            base.InitializeService(tr, configuration);
        }

        /// <summary>
        /// The read loop runs on a background thread, so it does not keep the process alive. Each
        /// call replaces worker with a new thread.
        /// </summary>
        public void Start()
        {
            worker = new Thread(DoWork);
            worker.IsBackground = true;
            worker.Start();
        }
        public override void Release()
        {
            // Stops the worker by aborting it, and the finally block in DoWorkOnce closes the port
            // as the abort unwinds. Start must have been called first so that worker is set.
            worker.Abort();
        }

        private bool PreparePort(SerialPort port)
        {
            try
            {
                port.PortName = Port;
                // The handshake runs at 38400 baud, and PrepareIR moves to Baud afterwards. The 50
                // ms read timeout bounds the echo read in PrepareIR.
                port.BaudRate = 38400; // co tam
                port.Parity = Parity.None;
                port.DataBits = 8;
                port.StopBits = StopBits.One;
                port.NewLine = "\r";
                port.Handshake = Handshake.None;
                port.ReadTimeout = 50;
                port.Encoding = Encoding.ASCII;
                port.Open();
                return true;
            }
            catch (Exception ex)
            {
                Services.Get<IErrorHandler>().Handle(ex, false, false);
                return false;
            }
        }
        private bool PrepareIR(SerialPort port)
        {
            try
            {
                port.DiscardInBuffer();
                port.DiscardOutBuffer();
                // Pulses RTS and DTR with 50 ms pauses, then sends byte 15 and requires the same
                // byte echoed back before it sets the speed.
                port.RtsEnable = true;
                port.DtrEnable = true;
                Thread.Sleep(50);
                port.RtsEnable = false;
                Thread.Sleep(50);
                port.Write(new byte[] { 15 }, 0, 1);
                int response = port.ReadByte();
                if (response != 15)
                    return false;
                Thread.Sleep(50);

                int baudrate;
                // Maps Baud to a speed index from 0 to 6; any other value ends the setup with
                // false.
                if (this.Baud == 2400) baudrate = 0;
                else if (this.Baud == 4200) baudrate = 1;
                else if (this.Baud == 9600) baudrate = 2;
                else if (this.Baud == 19200) baudrate = 3;
                else if (this.Baud == 38400) baudrate = 4;
                else if (this.Baud == 57600) baudrate = 5;
                else if (this.Baud == 115200) baudrate = 6;
                else
                    return false;

                // Sends 0x07, the index as an ASCII digit, and 'Q'. For Baud 19200 the index is 3,
                // giving 0x07, '3', 'Q'. RTS is then raised again and the local port switches to
                // the same speed.
                port.Write(new byte[] { 0x07, (byte)('0' + baudrate), (byte)'Q' }, 0, 3);
                Thread.Sleep(50);
                port.RtsEnable = true;
                Thread.Sleep(50);
                port.BaudRate = this.Baud;
                port.DiscardOutBuffer();
                return true;
            }
            catch (Exception ex)
            {
                Services.Get<IErrorHandler>().Handle(ex, false, false);
                return false;
            }
        }
        private string ReadOne(SerialPort port, int marker)
        {
            if (marker == 10) marker = 0; // this is horrible!!!
            int m = port.ReadByte();
            string v = "";
            if (m == 'O')
            {
                string cmd = port.ReadLine();
                if (cmd == "VER")
                    return "OVER";
                v = "O" + cmd;
            }
            if (m != marker)
                return null;
            int crc = marker;
            string buffer = v;
            int b = 0, b1 = 0, b2 = 0;
            do
            {
                b2 = b1;
                b1 = b;
                b = port.ReadByte();
                crc += b;
                buffer += (char)b;
            }
            while (b != 0x0D);
            crc -= b2 + b1 + 13; // soryy
            int crcLo = crc / 256;
            int crcHi = crc % 256;
            if (crcLo == 13)
                crcLo = 14;
            if (crcHi == 13)
                crcHi = 14;
            int buffCrcHi = buffer[buffer.Length - 2];
            int buffCrcLo = buffer[buffer.Length - 3];
            if (buffCrcLo != crcHi || buffCrcHi != crcLo)
            {
                if (v == "")
                {
                    port.WriteLine("NAK");
                    return ReadOne(port, marker);
                }
            }
            port.WriteLine("ACK");
            marker++;

            buffer = buffer.Substring(0, buffer.Length - 3);
            return buffer;
        }
        /// <summary>
        /// Reconnects forever: any exception from DoWorkOnce, including a timeout inside a record,
        /// is swallowed and retried after 100 ms with a fresh port.
        /// </summary>
        private void DoWork()
        {
            while (true)
            {
                try
                {
                    DoWorkOnce();
                }
                catch
                {
                    Thread.Sleep(100);
                }
            }
        }
        private void DoWorkOnce()
        {
            SerialPort port = new SerialPort();
            try
            {

                if (!PreparePort(port))
                    throw new InvalidOperationException("Serial port could not be opened.");
                PrepareIR(port);

                // Chooses between the READ and GETD requests; each NAK reply flips it before the
                // next request.
                bool oldBlock = false;
                while (true)
                {
                    // On a timeout while waiting for the reply line, the request is simply
                    // repeated. A timeout while reading record bytes escapes the method instead.
                    port.ReadTimeout = 1000;
                    port.WriteLine(oldBlock ? "GETD" : "READ");

                    string response;
                    try
                    {
                        response = port.ReadLine();
                    }
                    catch (TimeoutException)
                    {
                        continue;
                    }

                    if (response == "NAK")
                    {
                        oldBlock = !oldBlock;
                        continue;
                    }
                    // Any reply other than ACK or NAK is ignored, and the request is sent again.
                    if (response != "ACK") continue;
                    List<string[]> result = new List<string[]>();
                    // Expected sequence number of the next record, cycling from 0 to 9. It is
                    // compared with the raw first byte, not with an ASCII digit.
                    int marker = 0;
                    while (true)
                    {
                        if (marker == 10) marker = 0;
                        int m = port.ReadByte();
                        string v = "";
                        // A leading 'O' consumes the rest of its line. Because marker is never
                        // 'O', this always ends the batch, as does any other byte that does not
                        // match marker.
                        if (m == 'O')
                        {
                            string cmd = port.ReadLine();
                            if (cmd == "VER")
                                break;
                            v = "O" + cmd;
                        }
                        if (m != marker)
                            break;
                        // The checksum starts at marker and adds every byte through the CR. The
                        // two bytes before the CR and the CR itself are then subtracted, leaving
                        // marker plus the payload bytes.
                        int crc = marker;
                        string buffer = v;
                        int b = 0, b1 = 0, b2 = 0;
                        do
                        {
                            b2 = b1;
                            b1 = b;
                            b = port.ReadByte();
                            crc += b;
                            buffer += (char)b;
                        }
                        while (b != 0x0D);
                        crc -= b2 + b1 + 13; // soryy
                        // Despite the names, crcLo holds the high byte and crcHi the low byte. A
                        // value of 13 becomes 14, so a checksum byte can never be mistaken for the
                        // CR terminator.
                        int crcLo = crc / 256;
                        int crcHi = crc % 256;
                        if (crcLo == 13)
                            crcLo = 14;
                        if (crcHi == 13)
                            crcHi = 14;
                        // A record ends with the low checksum byte, the high checksum byte and CR.
                        // Example: marker 0 and payload "A" sum to 65, so the device sends 'A',
                        // 65, 0, CR and both comparisons match.
                        int buffCrcHi = buffer[buffer.Length - 2];
                        int buffCrcLo = buffer[buffer.Length - 3];
                        if (buffCrcLo != crcHi || buffCrcHi != crcLo)
                        {
                            if (v == "")
                            {
                                // On a mismatch the device is asked to resend. Marker stays
                                // unchanged, so the retransmitted record is checked against the
                                // same number.
                                port.WriteLine("NAK");
                                continue;
                            }
                        }
                        port.WriteLine("ACK");
                        marker++;

                        // Drops the two checksum bytes and the CR; the marker byte was never added
                        // to buffer. Fields are split on tab, semicolon or comma.
                        buffer = buffer.Substring(0, buffer.Length - 3);
                        result.Add(buffer.Split('\t', ';', ','));
                    }
                    // A batch is delivered once it ends, even when it holds no records.
                    if (this.m_Callback != null)
                        m_Callback(result.ToArray());
                }
            }
            finally
            {
                // Errors on close are swallowed, so the retry loop in DoWork keeps running.
                try
                {
                    if (port.IsOpen)
                        port.Close();
                }
                catch
                { }
            }
        }
    }
}
