/*
 * Starts the python device script on Tty for one test, waits for its READY line and ends the
 * script with SIGTERM on Dispose. The static helpers reach the same script as a second client over
 * TCP on loopback port 9760. This lets tests read back the routing and names the application set
 * through its own port. Signal sends any named signal to the script.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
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
            // The type goes out as bare hex, so 0x5588 becomes "5588".
            ProcessStartInfo info = new ProcessStartInfo("python3",
                Path.Combine(Root, "stubs", "matrix_device.py") + " --type " + type.ToString("X") + " --tty " + Tty + (silent ? " --silent" : ""));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            process = Process.Start(info);
            // ReadLine blocks until the script prints, so the test doesn't touch the tty too
            // early. If the script exits first, the null line fails the assertion.
            Assert.StartsWith("READY", process.StandardOutput.ReadLine());
        }

        public static string Root
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                // Climbs from the test binary's folder towards the root until a folder holds
                // stubs. TrimEnd makes GetDirectoryName drop the last folder name and not just a
                // trailing slash.
                while (!Directory.Exists(Path.Combine(dir, "stubs")))
                    dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                return dir;
            }
        }

        /// <summary>Asks the stand-in over TCP, as a second client: a frame with the given
        /// command bytes, then reads up to count reply bytes.</summary>
        public static byte[] Ask(int count, params byte[] command)
        {
            // The frame is eight header bytes, the command, then one checksum byte. Command 0x01
            // gives a 10-byte frame with frame[0] = 10.
            byte[] frame = new byte[command.Length + 9];
            new byte[] { (byte)frame.Length, 0x4D, 0x58, 0x36, 0x35, 0x38, 0x38, 0xFF }.CopyTo(frame, 0);
            command.CopyTo(frame, 8);
            for (int i = 0; i < frame.Length - 1; i++)
                frame[frame.Length - 1] += frame[i];
            using (TcpClient client = new TcpClient("127.0.0.1", 9760))
            {
                // A read that times out throws IOException, which ends the loop and leaves the
                // unfilled reply bytes at 0.
                client.ReceiveTimeout = 500;
                client.GetStream().Write(frame, 0, frame.Length);
                byte[] reply = new byte[count];
                int got = 0;
                try
                {
                    while (got < count)
                        got += client.GetStream().Read(reply, got, count - got);
                }
                catch (IOException)
                {
                }
                return reply;
            }
        }

        /// <summary>The device's routing: source of outputs 1-8.</summary>
        public static byte[] Routing()
        {
            byte[] status = Ask(20, 0x01);
            byte[] routing = new byte[8];
            Array.Copy(status, 2, routing, 0, 8);
            return routing;
        }

        /// <summary>The device's 16 I/O names (0xF1) or preset names (0xF2).</summary>
        public static string[] Names(byte which)
        {
            // Two leading bytes come first, then 16 entries whose first byte counts itself. For
            // example, an entry 4, 'I', 'N', '1' gives "IN1", and the next entry starts 4 bytes
            // on.
            byte[] reply = Ask(2 + 16 * 9, 0x47, which);
            string[] names = new string[16];
            for (int n = 0, i = 2; n < 16; n++, i += reply[i])
                names[n] = System.Text.Encoding.ASCII.GetString(reply, i + 1, reply[i] - 1);
            return names;
        }

        /// <summary>SIGUSR1 makes the stand-in stop (or start again) answering.</summary>
        public void Signal(string name)
        {
            Process.Start("kill", "-" + name + " " + process.Id).WaitForExit();
        }

        public void Dispose()
        {
            // Waits up to 5 s for the script to exit after SIGTERM.
            Signal("TERM");
            process.WaitForExit(5000);
        }
    }
}
