// Stand-in for the DF unit's boot loader (a device, not product code), the unit CALLENEX Flash programs.
// It announces itself from 127.0.0.1:9008 to the programmer on 127.0.0.1:9007 (the v2 GUID, FPGA 1.0, firmware 3.0,
// so chunks come to port 9008), acknowledges (0x06) every chunk it receives and writes the records received, one a
// line, to the file named on its command line. It stops at CALLENEX_FLASH_DONE.
//   mono Devices.exe BootLoader <file for the records received>
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace Devices
{
    public static class BootLoader
    {
        const string Guid = "635859DB-67BD-474D-989F-60E3BD6ACC7A";

        public static void Run(string[] args)
        {
            IPEndPoint programmer = new IPEndPoint(IPAddress.Loopback, 9007);
            // After the GUID: FPGA minor, FPGA major, firmware minor, firmware major.
            byte[] announcement = Encoding.ASCII.GetBytes(Guid).Concat(new byte[] { 0, 1, 0, 3 }).ToArray();
            int records = 0;
            using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 9008)))
            using (StreamWriter received = new StreamWriter(args[0]))
            {
                udp.Client.ReceiveTimeout = 1000;
                bool answered = false;
                Console.WriteLine("BootLoader: announcing from 127.0.0.1:9008 to 127.0.0.1:9007 every second");
                while (true)
                {
                    // Announce every second until the programmer answers or sends a chunk.
                    if (!answered)
                        udp.Send(announcement, announcement.Length, programmer);
                    IPEndPoint from = null;
                    byte[] data;
                    try
                    {
                        data = udp.Receive(ref from);
                    }
                    catch (SocketException)
                    {
                        continue;
                    }
                    answered = true;
                    string text = Encoding.ASCII.GetString(data);
                    if (text == "CALLENEX_FLASH_DONE")
                        break;
                    if (text.Contains(Guid))
                    {
                        Console.WriteLine("BootLoader: answered by " + from);
                        continue;
                    }
                    // A chunk is records joined without separators. Intel HEX records start with ':' and
                    // S-records with 'S'; neither character occurs inside a record.
                    foreach (string record in Regex.Split(text, "(?=[:S])").Where(r => r.Length > 0))
                    {
                        received.WriteLine(record);
                        records++;
                    }
                    received.Flush();
                    udp.Send(new byte[] { 0x06, 0x00 }, 2, from);
                }
            }
            Console.WriteLine("BootLoader: CALLENEX_FLASH_DONE, {0} records written to {1}", records, args[0]);
        }
    }
}
