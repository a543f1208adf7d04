// Plain stand-in for a CipherLAB CPT 8x00 data collector in its serial IR cradle (no real device here).
// It answers the protocol that Inwentaryzacja.UI.CPT8x00.Collector speaks: echo of the 15 probe, the
// 0x07 speed command, READ/GETD -> ACK + lines [marker 0-9][data][checksum lo][checksum hi] CR, each line
// confirmed by the host with ACK or NAK (NAK = send the line again), "OVER" CR ends the block; with no
// readings left it answers NAK. Readings come from a text file, one line per reading: code;quantity[;location].
// Start (a pseudo-terminal pair from socat: the program gets one end as its port, this stand-in the other):
//   socat pty,rawer,link=/tmp/cpt-app pty,rawer,link=/tmp/cpt-dev &
//   mono CipherLabCradle.exe /tmp/cpt-dev readings.txt [--bad-checksum-once]
//   gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl
//   LD_PRELOAD=$PWD/ptyshim.so mono Inwentaryzacja.exe   (collector port "/tmp/cpt-app"; ptyshim.c says why)
// --bad-checksum-once sends the first line with a wrong checksum once, so the host's NAK/retry path runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace CipherLabCradle
{
    static class Program
    {
        // Separate streams: Mono's read/write FileStream on a terminal writes read-buffered bytes back out.
        static FileStream port, wyjscie;

        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: CipherLabCradle <port> <readings file> [--bad-checksum-once]");
                return 1;
            }
            List<string> lines = new List<string>();
            foreach (string l in File.ReadAllLines(args[1]))
                if (l.Trim() != "") lines.Add(l.Trim());
            bool bad = args.Length > 2 && args[2] == "--bad-checksum-once";

            port = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            wyjscie = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            Console.WriteLine("cradle on {0}, {1} readings", args[0], lines.Count);

            StringBuilder cmd = new StringBuilder();
            while (true)
            {
                int b = port.ReadByte();
                if (b < 0) return 0;
                if (b == 15 && cmd.Length == 0) { Wyslij(new byte[] { 15 }); continue; }
                if (b == 0x07 && cmd.Length == 0) { port.ReadByte(); port.ReadByte(); continue; }
                if (b != '\r') { cmd.Append((char)b); continue; }
                string c = cmd.ToString();
                cmd.Length = 0;
                if (c != "READ" && c != "GETD") continue;
                if (lines.Count == 0 || c == "GETD")
                {
                    Thread.Sleep(200);
                    Wyslij(Encoding.ASCII.GetBytes("NAK\r"));
                    continue;
                }
                Wyslij(Encoding.ASCII.GetBytes("ACK\r"));
                for (int i = 0; i < lines.Count; i++)
                {
                    string odp;
                    do
                    {
                        Wyslij(Linia(i % 10, lines[i], bad));
                        bad = false;
                        odp = CzytajLinie();
                        Console.WriteLine("line {0}: {1}", i, odp);
                    }
                    while (odp == "NAK");
                }
                Wyslij(Encoding.ASCII.GetBytes("OVER\r"));
                Console.WriteLine("sent {0} readings", lines.Count);
                lines.Clear();
            }
        }

        static void Wyslij(byte[] dane)
        {
            wyjscie.Write(dane, 0, dane.Length);
            wyjscie.Flush();
        }

        static string CzytajLinie()
        {
            StringBuilder s = new StringBuilder();
            int b;
            while ((b = port.ReadByte()) >= 0 && b != '\r')
                s.Append((char)b);
            return s.ToString();
        }

        /// <summary>
        /// Marker, data, checksum (marker + data bytes) low byte then high byte, CR; a checksum byte
        /// equal to CR is sent as 14.
        /// </summary>
        static byte[] Linia(int marker, string dane, bool zlaSuma)
        {
            byte[] d = Encoding.ASCII.GetBytes(dane);
            byte[] r = new byte[d.Length + 4];
            int crc = marker;
            r[0] = (byte)marker;
            for (int i = 0; i < d.Length; i++) { r[i + 1] = d[i]; crc += d[i]; }
            if (zlaSuma) crc++;
            r[d.Length + 1] = (byte)(crc % 256 == 13 ? 14 : crc % 256);
            r[d.Length + 2] = (byte)(crc / 256 == 13 ? 14 : crc / 256);
            r[d.Length + 3] = 13;
            return r;
        }
    }
}
