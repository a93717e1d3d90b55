using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Matrix_Serial;
using Xunit;

namespace MatrixSerial.Tests
{
    /// <summary>The checks the main window's jobs rest on: replies missing, late or wrong.</summary>
    public class MatrixRuleTests
    {
        [Fact]
        public void ConnectWithNoDeviceBehindThePortEndsInTheProgramsOwnMessage()
        {
            Ui.Run(() =>
            {
                using (new Device(0x5588, silent: true))
                {
                    Matrix matrix = MatrixJobTests.Open(0x5588);
                    Ui.Get<ComboBox>(matrix, "ComSel").SelectedItem = Device.Tty;
                    Ui.Click(matrix, "RS_RJ", "RS232");
                    Assert.True(MatrixJobTests.WaitStatus(matrix, "Data loss", 5000));
                    Assert.True(MatrixJobTests.WaitStatus(matrix, "Connected failed", 30000));
                    // After a failed connect the label is left at "Connecting", not reset.
                    Assert.Equal("Connecting", Ui.Get<Label>(matrix, "ConnectStatus").Text);
                    matrix.Close();
                }
            });
        }

        [Fact]
        public void JobsReportADeviceThatStoppedAnswering()
        {
            Ui.Run(() =>
            {
                using (Device device = new Device(0x5588))
                using (new Dialogs())
                {
                    Matrix matrix = MatrixJobTests.Connected(0x5588, true);
                    // Stops the connection check, so the jobs below meet the silent device
                    // themselves instead of the window dropping the session first.
                    Ui.Get<System.Windows.Forms.Timer>(matrix, "thread_Connect").Enabled = false;
                    device.Signal("USR1");
                    Ui.Get<ComboBox>(matrix, "SrcSel1").SelectedIndex = 2;
                    Ui.Click(matrix, "SrcSelectionChangeCommitted", "SrcSel1");
                    Assert.True(MatrixJobTests.WaitStatus(matrix, "Loss ack!"));
                    Ui.Get<ComboBox>(matrix, "SrcSelAll").SelectedIndex = 2;
                    Ui.Click(matrix, "SrcSelectionChangeCommitted", "SrcSelAll");
                    Assert.True(MatrixJobTests.WaitStatus(matrix, "Switch all port failed"));
                    Ui.Get<ComboBox>(matrix, "SaveMapSel").SelectedIndex = 0;
                    Ui.Click(matrix, "SM_BN_Click", "SM_BN");
                    Assert.True(MatrixJobTests.WaitStatus(matrix, "Save mapping failed"));
                    Ui.Get<ComboBox>(matrix, "RecallMapSel").SelectedIndex = 0;
                    Ui.Click(matrix, "CM_BN_Click", "CM_BN");
                    Assert.True(MatrixJobTests.WaitStatus(matrix, "Recall mapping failed"));
                    Ui.Click(matrix, "PB_Read_IO_Click", "PB_Read_IO");
                    Assert.True(MatrixJobTests.WaitStatus(matrix, "Read timeout!"));
                    Ui.Click(matrix, "PB_Save_IO_Click", "PB_Save_IO");
                    // The I/O name save finishes inside the click, so its failure is read at once.
                    Assert.Equal("Set I/O name fail", MatrixJobTests.Status(matrix));
                    matrix.Close();
                }
            });
        }

        /// <summary>
        /// A device on 127.0.0.1:9760 that answers the device check with ack and the status query
        /// with status, whatever they are set to at the time.
        /// </summary>
        sealed class ScriptedDevice
        {
            /// <summary>
            /// Volatile, so replies swapped by the test thread are seen by the serving thread.
            /// </summary>
            public volatile byte[] Ack, Status;
            readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 9760);

            public ScriptedDevice()
            {
                listener.Start();
                new Thread(Serve) { IsBackground = true }.Start();
            }

            /// <summary>
            /// Serves a single accepted connection. The first byte of each request gives the
            /// frame's total length, and the rest is read after it; a request whose ninth byte is
            /// 0x80 gets Ack and every other request gets Status. The loop ends when the client
            /// closes.
            /// </summary>
            void Serve()
            {
                using (Socket socket = listener.AcceptSocket())
                {
                    byte[] frame = new byte[64];
                    while (socket.Receive(frame, 0, 1, SocketFlags.None) == 1)
                    {
                        socket.Receive(frame, 1, frame[0] - 1, SocketFlags.None);
                        socket.Send(frame[8] == 0x80 ? Ack : Status);
                    }
                }
            }

            public void Stop()
            {
                listener.Stop();
            }
        }

        [Fact]
        public void ConnectRejectsAWrongAckAndAWrongStatusChecksum()
        {
            Ui.Run(() =>
            {
                ScriptedDevice device = new ScriptedDevice();
                // A wrong first ack byte makes the connect fail with an ack error; the window
                // keeps retrying, so the ack swapped in later gets past the check to the status
                // reply.
                device.Ack = new byte[] { 0x55, 0x01 };
                // Zeros with a 1 in the last byte, which the window must reject with a checksum
                // error.
                byte[] status = new byte[20];
                status[19] = 0x01;
                device.Status = status;
                using (new Dialogs())
                {
                    Matrix matrix = MatrixJobTests.Open(0x5588);
                    Ui.Click(matrix, "RS_RJ", "Net");
                    Assert.True(MatrixJobTests.WaitStatus(matrix, "Ack error", 5000));
                    device.Ack = new byte[] { 0xAA, 0x01 };
                    Assert.True(MatrixJobTests.WaitStatus(matrix, "Checksum error", 8000));
                    Assert.NotEqual("Connected", Ui.Get<Label>(matrix, "ConnectStatus").Text);
                    matrix.Close();
                }
                device.Stop();
            });
        }
    }
}
