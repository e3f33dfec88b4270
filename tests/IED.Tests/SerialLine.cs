using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace IED.Tests
{
    /// <summary>
    /// Two pseudo-terminals joined by socat: the code under test opens AppPath, the device
    /// stand-in DevicePath.
    /// </summary>
    public sealed class SerialLine : IDisposable
    {
        private readonly string directory = Path.Combine(Path.GetTempPath(), "sv120-" + Guid.NewGuid().ToString("N"));
        private readonly Process socat;

        public string AppPath { get { return Path.Combine(directory, "app"); } }
        public string DevicePath { get { return Path.Combine(directory, "dev"); } }

        static SerialLine()
        {
            // SerialPort raises DataReceived on the thread pool. A test host whose few pool
            // threads are busy would hold a reply back past SV120Modbus's reply timeout.
            ThreadPool.SetMinThreads(32, 32);
        }

        public SerialLine()
        {
            Directory.CreateDirectory(directory);
            socat = Process.Start("socat", string.Format("pty,raw,echo=0,link={0} pty,raw,echo=0,link={1}", AppPath, DevicePath));
            for (int i = 0; i < 100 && !(File.Exists(AppPath) && File.Exists(DevicePath)); i++)
                Thread.Sleep(50);
        }

        public void Dispose()
        {
            socat.Kill();
            socat.WaitForExit();
            Directory.Delete(directory, true);
        }
    }
}
