using System;
using System.IO;
using System.IO.Ports;

namespace ConnectorTool
{
    /// <summary>
    /// Wraps the SerialPort that the form hands in; every call returns quietly when the port is
    /// closed or the line fails, and ReadData waits up to the port's ReadTimeout for its bytes.
    /// </summary>
    public class SerialConnector
    {
        private SerialPort m_SerialPort;

        public void SetSerialItem(SerialPort port)
        {
            m_SerialPort = port;
        }

        public string PortName
        {
            get { return m_SerialPort.PortName; }
            set { m_SerialPort.PortName = value; }
        }

        public bool OpenPort(int BaudRate)
        {
            try
            {
                m_SerialPort.BaudRate = BaudRate;
                m_SerialPort.Open();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public bool IsOpen()
        {
            return m_SerialPort.IsOpen;
        }

        public void ClosePort()
        {
            try
            {
                if (m_SerialPort.IsOpen)
                    m_SerialPort.Close();
            }
            catch (IOException)
            {
            }
        }

        public void SendData(byte[] Buffer, int Offset, int Count)
        {
            try
            {
                m_SerialPort.Write(Buffer, Offset, Count);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns how many of the Count bytes came: all of them, a part when the time-out ran
        /// out first, or 0 when nothing came.
        /// </summary>
        public int ReadData(byte[] Buffer, int Offset, int Count)
        {
            int Num = 0;
            try
            {
                while (Num < Count)
                {
                    Num += m_SerialPort.Read(Buffer, Offset + Num, Count - Num);
                }
            }
            catch (Exception)
            {
            }
            return Num;
        }

        public void ClearReadBuf()
        {
            try
            {
                m_SerialPort.DiscardInBuffer();
            }
            catch (Exception)
            {
            }
        }

        public int GetReadBufferNum
        {
            get
            {
                try
                {
                    return m_SerialPort.BytesToRead;
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }
    }
}
