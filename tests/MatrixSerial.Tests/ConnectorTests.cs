/*
 * Checks each connector's ReadData against a live far end: Netconnector against a loopback
 * TcpListener, and SerialConnector against the process that Device starts on Device.Tty. Each test
 * reads all it asks for, then a part once the time-out runs out, then nothing. Each ends by
 * checking that connecting or opening fails once the far end is gone.
 */
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using ConnectorTool;
using Xunit;

namespace MatrixSerial.Tests
{
    public class ConnectorTests
    {
        [Fact]
        public void NetconnectorReadsAllOrPartOrNothingWithinTheTimeout()
        {
            Ui.Run(() =>
            {
                // Port 0 lets the system choose a free port, which the next lines read back.
                TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                Netconnector net = new Netconnector();
                // Poll waits ReadTimeout × 1000 microseconds, so each short read below ends after
                // about 300 ms.
                net.ReadTimeout = 300;
                Assert.True(net.NetConnect(IPAddress.Loopback, port));
                using (Socket peer = listener.AcceptSocket())
                {
                    peer.Send(new byte[] { 1, 2, 3 });
                    // Waiting until all 3 bytes are queued keeps the reads below free of arrival
                    // timing. They get 2 of 3, then 1 of the 2 asked once the poll runs out, then
                    // 0.
                    Assert.True(Ui.WaitFor(() => net.DataAvailable() == 3, 2000));
                    byte[] buf = new byte[4];
                    Assert.Equal(2, net.ReadData(buf, 0, 2));
                    Assert.Equal(1, net.ReadData(buf, 2, 2));
                    Assert.Equal(0, net.ReadData(buf, 0, 1));
                    // buf[3] was never written, and the empty read left buf[0] as it was.
                    Assert.Equal(new byte[] { 1, 2, 3, 0 }, buf);
                }
                net.NetClose();
                listener.Stop();
                // With the listener stopped the connect fails, so NetConnect closes its client and
                // returns false.
                Assert.False(net.NetConnect(IPAddress.Loopback, port));
            });
        }

        [Fact]
        public void SerialConnectorReadsAllOrPartOrNothingWithinTheTimeout()
        {
            Ui.Run(() =>
            {
                using (new Device(0x5588))
                {
                    SerialPort port = new SerialPort(Device.Tty);
                    port.ReadTimeout = 300;
                    SerialConnector serial = new SerialConnector();
                    serial.SetSerialItem(port);
                    Assert.True(serial.OpenPort(9600));
                    // This has the layout of a Device.Ask frame with command 0x80. The first byte
                    // is the frame length, 10, and the last byte is the wrapping byte sum of the
                    // nine before it.
                    byte[] check = { 0x0A, 0x4D, 0x58, 0x36, 0x35, 0x38, 0x38, 0xFF, 0x80, 0 };
                    for (int i = 0; i < 9; i++)
                        check[9] += check[i];
                    serial.SendData(check, 0, check.Length);
                    byte[] buf = new byte[3];
                    // Two reply bytes are expected: 1 of 1, then 1 of 2 after the port's 300 ms
                    // time-out, then 0.
                    Assert.Equal(1, serial.ReadData(buf, 0, 1));
                    Assert.Equal(1, serial.ReadData(buf, 1, 2));
                    Assert.Equal(0, serial.ReadData(buf, 0, 1));
                    Assert.Equal(new byte[] { 0xAA, 0x01, 0 }, buf);
                    serial.ClosePort();
                    serial.PortName = "/dev/ttyS_none";
                    Assert.False(serial.OpenPort(9600));
                }
            });
        }
    }
}
