using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace MatrixSerial.Tests
{
    /// <summary>Runs stubs/matrix_device.py, the device stand-in, for one test.</summary>
    sealed class Device : IDisposable
    {
        public const string Tty = "/dev/ttyS40";
        readonly Process process;

        public Device(int type, bool silent = false)
        {
            ProcessStartInfo info = new ProcessStartInfo("python3",
                Path.Combine(Root, "stubs", "matrix_device.py") + " --type " + type.ToString("X") + " --tty " + Tty + (silent ? " --silent" : ""));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            process = Process.Start(info);
            Assert.StartsWith("READY", process.StandardOutput.ReadLine());
        }

        public static string Root
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "stubs")))
                    dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                return dir;
            }
        }

        /// <summary>SIGUSR1 makes the stand-in stop (or start again) answering.</summary>
        public void Signal(string name)
        {
            Process.Start("kill", "-" + name + " " + process.Id).WaitForExit();
        }

        public void Dispose()
        {
            Signal("TERM");
            process.WaitForExit(5000);
        }
    }
}
