using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

// The tests share fixed pty names, the real-time SourceBucket, static settings and Mono's form driver: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TargetTrack.Tests
{
    /// <summary>A serial cable stand-in: socat joins two pseudo-terminals linked as the given /dev/ttyUSB9x names.
    /// SerialPort.Open on them needs the process started with LD_PRELOAD of stubs/SerialPty/libptyshim.so.</summary>
    sealed class PtyPair : IDisposable
    {
        readonly Process socat;
        readonly string near, far;

        public PtyPair(string nearPort, string farPort)
        {
            near = nearPort;
            far = farPort;
            var psi = new ProcessStartInfo("socat", "pty,link=" + nearPort + ",raw,echo=0 pty,link=" + farPort + ",raw,echo=0")
            { UseShellExecute = false };
            psi.EnvironmentVariables.Remove("LD_PRELOAD");
            socat = Process.Start(psi);
            for (int i = 0; i < 100 && !(File.Exists(nearPort) && File.Exists(farPort)); i++)
            {
                if (socat.HasExited) throw new InvalidOperationException("socat exited with " + socat.ExitCode);
                Thread.Sleep(50);
            }
            if (!File.Exists(nearPort) || !File.Exists(farPort)) { Dispose(); throw new TimeoutException("socat made no " + nearPort); }
        }

        public void Dispose()
        {
            if (!socat.HasExited) { socat.Kill(); socat.WaitForExit(2000); }
            socat.Dispose();
            File.Delete(near);
            File.Delete(far);
        }
    }
}
