/*
 * Runs CALLENEX Flash's private file parsing and sending code on the test thread by reflection,
 * against a fake unit on a background thread. Flash writes the records to a temp file, shows the
 * form, starts the unit and sets the form's private address and port fields. It then parses the
 * file with ProcessHexFile or ProcessSRecord and calls flashBW_DoWork directly, so the sending
 * runs synchronously; the status text comes back in the DoWorkEventArgs result. The last test acts
 * as a running unit: it announces itself over UDP and reads the form's 8-byte command over TCP.
 */
extern alias Flash;

using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Flash::CALLENEX_Flash;
using Xunit;

namespace TargetTrack.Tests
{
    // CALLENEX Flash's own file reading and sending code (FlashForm's worker, run on the test thread) with the unit
    // found as discovery leaves it: at 127.0.0.1, firmware 3, so chunks go to port 9008. The form holds UDP 9007.
    [Collection("Windows Forms")]
    public class FlashTests
    {
        static readonly string[] IntelHex = { ":020000040000FA", ":0400000000010203F6", ":0400040004050607E2",
            ":020000040001F9", ":0400000008090A0BD6", ":00000001FF" };

        [Theory]
        [InlineData(".hex")]
        [InlineData(".srec")]
        public void Flash_DeliversEveryRecordInOrder(string extension)
        {
            // The S-record case is a header record followed by 16 data records at addresses 0, 4,
            // … 60.
            string[] records = extension == ".hex" ? IntelHex : new[] { "S00400007487" }
                .Concat(Enumerable.Range(0, 16).Select(i => SRecord(4 * i))).ToArray();
            string received = Path.GetTempFileName();

            // The unit thread runs Devices.BootLoader with the temp file it writes; the test then
            // reads that file as lines.
            string result = Flash(records, extension, () => Devices.BootLoader.Run(new[] { received }));

            Assert.StartsWith("Successful", result);
            // Every S-record file gets the programmer's own S7 record at its end.
            Assert.Equal(extension == ".hex" ? records : records.Concat(new[] { "S7058000007B" }), File.ReadAllLines(received));
        }

        [Fact]
        public void Flash_SendsARefusedChunkAgain()
        {
            List<string> chunks = new List<string>();
            // The test binds port 9008 itself and plays the unit.
            using (UdpClient unit = new UdpClient(new IPEndPoint(IPAddress.Loopback, 9008)))
            {
                // The unit refuses (0x15) the first chunk it gets and acknowledges (0x06) the rest.
                string result = Flash(IntelHex, ".hex", () =>
                {
                    IPEndPoint from = null;
                    string chunk;
                    // Each datagram is one chunk of ASCII text; the loop ends at the done marker,
                    // which is not recorded.
                    while ((chunk = Encoding.ASCII.GetString(unit.Receive(ref from))) != "CALLENEX_FLASH_DONE")
                    {
                        chunks.Add(chunk);
                        // The reply is two bytes; only the first byte differs between refusal and
                        // acknowledgement.
                        unit.Send(new byte[] { (byte)(chunks.Count == 1 ? 0x15 : 0x06), 0 }, 2, from);
                    }
                });

                Assert.StartsWith("Successful", result);
            }
            string first = string.Concat(IntelHex.Take(3)), second = string.Concat(IntelHex.Skip(3));
            // The chunk break falls after the third record, and the refused first chunk is sent
            // twice, giving three chunks.
            Assert.Equal(new[] { first, first, second }, chunks);
        }

        [Fact]
        public void Flash_SendsCommandFFToARunningUnit()
        {
            // Port 0 lets the system pick a free port, which is read back and put into the
            // announcement.
            TcpListener unit = new TcpListener(IPAddress.Loopback, 0);
            unit.Start();
            int port = ((IPEndPoint)unit.LocalEndpoint).Port;
            // The running program's 27-byte announcement: its 15-character name, IP (last octet first), port, MAC.
            byte[] announcement = Encoding.ASCII.GetBytes("Galtebex DDF628")
                .Concat(new byte[] { 1, 0, 0, 127, (byte)port, (byte)(port >> 8), 0, 1, 2, 3, 4, 5 }).ToArray();
            byte[] command = new byte[8];
            using (FlashForm form = new FlashForm())
            using (UdpClient udp = new UdpClient())
            {
                form.Show();
                udp.Send(announcement, announcement.Length, "127.0.0.1", 9007);
                // The socket events come through this thread's message loop.
                Socket link = null;
                Stopwatch waited = Stopwatch.StartNew();
                // Pumps messages until a connection has been accepted and 8 bytes are waiting, or
                // 5 s pass; Pending keeps AcceptSocket from blocking.
                while ((link == null || link.Available < 8) && waited.ElapsedMilliseconds < 5000)
                {
                    Application.DoEvents();
                    if (link == null && unit.Pending())
                        link = unit.AcceptSocket();
                }
                // When nothing arrived, command stays all zeros and the assertion below fails.
                if (link != null && link.Available >= 8)
                    link.Receive(command);
                form.Close();
            }
            unit.Stop();
            Assert.Equal(new byte[] { 0x02, 0x02, 0x00, 0xFF, 0x00, 0x40, 0x48, 0x03 }, command);
        }

        static string SRecord(int address)
        {
            // Byte count 7 covers the 2 address bytes, 4 data bytes and the checksum; the high
            // address byte is 0, so addresses must fit in one byte.
            byte[] body = { 7, 0, (byte)address, (byte)address, (byte)(address + 1), (byte)(address + 2), (byte)(address + 3) };
            // The checksum is the low byte of the body's sum, inverted: for address 4 the body
            // sums to 33 (0x21), so the record is "S107000404050607DE".
            return "S1" + string.Concat(body.Select(b => b.ToString("X2"))) + ((byte)~body.Sum(b => b)).ToString("X2");
        }

        // The unit is started after the form is shown, so no announcement waits for the form's message loop.
        static string Flash(string[] records, string extension, ThreadStart unit)
        {
            // The extension chosen here also picks the parser that is called below.
            string file = Path.GetTempFileName() + extension;
            File.WriteAllLines(file, records);
            using (FlashForm form = new FlashForm())
            {
                form.Show();
                // A background thread will not keep the process alive if the unit hangs; the Join
                // below allows it 5 s.
                Thread device = new Thread(unit) { IsBackground = true };
                device.Start();
                // These fields are set to what discovery would leave: the loopback address and
                // chunk port 9008.
                Set(form, "dfIPAddress", "127.0.0.1");
                Set(form, "flashWritePort", 9008);
                using (StreamReader reader = new StreamReader(file))
                    Call(form, extension == ".hex" ? "ProcessHexFile" : "ProcessSRecord", reader);
                // DoWork is called directly rather than through the BackgroundWorker, so Result
                // holds the status text once it returns.
                DoWorkEventArgs work = new DoWorkEventArgs(null);
                Call(form, "flashBW_DoWork", null, work);
                form.Close();
                Assert.True(device.Join(5000));
                return (string)work.Result;
            }
        }

        static void Set(FlashForm form, string field, object value)
        {
            typeof(FlashForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
        }

        static void Call(FlashForm form, string method, params object[] args)
        {
            typeof(FlashForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }
    }
}
