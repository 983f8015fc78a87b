// Stand-in devices (not product code): "mono Devices.exe <device> [arguments]" plays the named device,
// the static Run(string[]) of the class Devices.<device> in this folder.
using System;
using System.Linq;

namespace Devices
{
    static class Program
    {
        static int Main(string[] args)
        {
            Type device = args.Length > 0 ? Type.GetType("Devices." + args[0], false, true) : null;
            if (device == null)
            {
                Console.Error.WriteLine("usage: Devices <device> [arguments]");
                return 2;
            }
            device.GetMethod("Run").Invoke(null, new object[] { args.Skip(1).ToArray() });
            return 0;
        }
    }
}
