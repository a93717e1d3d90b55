using System;
using System.Net;
using System.Net.Sockets;

namespace ConnectorTool
{
    /// <summary>
    /// The device's TCP line: the same calls as SerialConnector, with ReadTimeout in
    /// milliseconds for each wait in ReadData.
    /// </summary>
    public class Netconnector
    {
        private const int ConnectTimeout = 3000;
        private TcpClient m_Client;

        public int ReadTimeout = 1000;

        public bool NetConnect(IPAddress IP, int Port)
        {
            m_Client = new TcpClient();
            try
            {
                if (m_Client.ConnectAsync(IP, Port).Wait(ConnectTimeout))
                    return true;
            }
            catch (AggregateException)
            {
            }
            NetClose();
            return false;
        }

        public bool IsConnected()
        {
            return m_Client != null && m_Client.Connected;
        }

        public void NetClose()
        {
            if (m_Client != null)
            {
                m_Client.Close();
                m_Client = null;
            }
        }

        public void SendData(byte[] Buffer, int Offset, int Count)
        {
            try
            {
                m_Client.Client.Send(Buffer, Offset, Count, SocketFlags.None);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns how many of the Count bytes came: all of them, a part when ReadTimeout ran out
        /// first, or 0 when nothing came or the line is closed.
        /// </summary>
        public int ReadData(byte[] Buffer, int Offset, int Count)
        {
            int Num = 0;
            try
            {
                while (Num < Count && m_Client.Client.Poll(ReadTimeout * 1000, SelectMode.SelectRead))
                {
                    int Got = m_Client.Client.Receive(Buffer, Offset + Num, Count - Num, SocketFlags.None);
                    if (Got == 0)
                        break;
                    Num += Got;
                }
            }
            catch (Exception)
            {
            }
            return Num;
        }

        public int DataAvailable()
        {
            try
            {
                return m_Client.Client.Available;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public void ClearReadBuffer()
        {
            byte[] Tmp = new byte[256];
            while (DataAvailable() > 0)
            {
                ReadData(Tmp, 0, Math.Min(DataAvailable(), Tmp.Length));
            }
        }
    }
}
