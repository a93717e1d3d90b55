/*
 * Gathers up to three firmware images, turns Intel HEX text into flat bytes, pads each image to
 * whole 512-byte blocks and starts a worker thread on an ISPUpdate object whose p is this form.
 * Start_Click copies the bank checkboxes into BankSelect, the chosen port button into
 * m_radio_index, and the padded images and their lengths into m_pBuf_Analysis/m_Len,
 * m_pBuf_Analysis1/m_Len1 and m_pBuf_Analysis2/m_Len2, so these fields are filled before the
 * thread starts. Verify_Click starts ISPUpdate.Verify on whatever those fields already hold. The
 * Set* methods let another thread change controls by posting to the UI thread, and GetCRC and
 * appendEscaped are public byte helpers.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Threading;
using ConnectorTool;

namespace RalroNor
{
    public partial class ISP_GUI : Form
    {
        public SerialConnector m_Port;
        public bool m_bStop;
        /// <summary>
        /// Scratch buffer for the file being read; each checked bank reuses it in turn, so only the
        /// m_pBuf_Analysis arrays keep the per-bank images.
        /// </summary>
        public byte[] m_pBuf;
        public byte[] m_cmd = new byte[8];
        public bool[] BankSelect = new bool[3];

        /// <summary>
        /// Lengths of the three bank images; after Start_Click each is a multiple of 512 that
        /// matches its m_pBuf_Analysis array.
        /// </summary>
        public long m_Len, m_Len1, m_Len2;
        public byte[] m_pBuf_Analysis, m_pBuf_Analysis1, m_pBuf_Analysis2;

        /// <summary>
        /// Set from the radio buttons: 1–4 for Input1–Input4, 5–8 for Output1–Output4, 9 for All
        /// Input, 10 for All Output.
        /// </summary>
        public byte m_radio_index;

        /// <summary>
        /// Abort only sets this flag and Start and Verify clear it before a new worker thread
        /// starts; the form itself never reads it.
        /// </summary>
        public bool AbortFlag;

        /// <summary>
        /// Lookup table for GetCRC; the running value's bits 8–15 XORed with the next byte pick the
        /// entry.
        /// </summary>
        UInt64[] table = new UInt64[256]{0x0000UL, 0x1021UL, 0x2042UL, 0x3063UL, 0x4084UL, 0x50a5UL, 0x60c6UL, 0x70e7UL,
           0x8108UL, 0x9129UL, 0xa14aUL, 0xb16bUL, 0xc18cUL, 0xd1adUL, 0xe1ceUL, 0xf1efUL,
           0x1231UL, 0x0210UL, 0x3273UL, 0x2252UL, 0x52b5UL, 0x4294UL, 0x72f7UL, 0x62d6UL,
           0x9339UL, 0x8318UL, 0xb37bUL, 0xa35aUL, 0xd3bdUL, 0xc39cUL, 0xf3ffUL, 0xe3deUL,
           0x2462UL, 0x3443UL, 0x0420UL, 0x1401UL, 0x64e6UL, 0x74c7UL, 0x44a4UL, 0x5485UL,
           0xa56aUL, 0xb54bUL, 0x8528UL, 0x9509UL, 0xe5eeUL, 0xf5cfUL, 0xc5acUL, 0xd58dUL,
           0x3653UL, 0x2672UL, 0x1611UL, 0x0630UL, 0x76d7UL, 0x66f6UL, 0x5695UL, 0x46b4UL,
           0xb75bUL, 0xa77aUL, 0x9719UL, 0x8738UL, 0xf7dfUL, 0xe7feUL, 0xd79dUL, 0xc7bcUL,
           0x48c4UL, 0x58e5UL, 0x6886UL, 0x78a7UL, 0x0840UL, 0x1861UL, 0x2802UL, 0x3823UL,
           0xc9ccUL, 0xd9edUL, 0xe98eUL, 0xf9afUL, 0x8948UL, 0x9969UL, 0xa90aUL, 0xb92bUL,
           0x5af5UL, 0x4ad4UL, 0x7ab7UL, 0x6a96UL, 0x1a71UL, 0x0a50UL, 0x3a33UL, 0x2a12UL,
           0xdbfdUL, 0xcbdcUL, 0xfbbfUL, 0xeb9eUL, 0x9b79UL, 0x8b58UL, 0xbb3bUL, 0xab1aUL,
           0x6ca6UL, 0x7c87UL, 0x4ce4UL, 0x5cc5UL, 0x2c22UL, 0x3c03UL, 0x0c60UL, 0x1c41UL,
           0xedaeUL, 0xfd8fUL, 0xcdecUL, 0xddcdUL, 0xad2aUL, 0xbd0bUL, 0x8d68UL, 0x9d49UL,
           0x7e97UL, 0x6eb6UL, 0x5ed5UL, 0x4ef4UL, 0x3e13UL, 0x2e32UL, 0x1e51UL, 0x0e70UL,
           0xff9fUL, 0xefbeUL, 0xdfddUL, 0xcffcUL, 0xbf1bUL, 0xaf3aUL, 0x9f59UL, 0x8f78UL,
           0x9188UL, 0x81a9UL, 0xb1caUL, 0xa1ebUL, 0xd10cUL, 0xc12dUL, 0xf14eUL, 0xe16fUL,
           0x1080UL, 0x00a1UL, 0x30c2UL, 0x20e3UL, 0x5004UL, 0x4025UL, 0x7046UL, 0x6067UL,
           0x83b9UL, 0x9398UL, 0xa3fbUL, 0xb3daUL, 0xc33dUL, 0xd31cUL, 0xe37fUL, 0xf35eUL,
           0x02b1UL, 0x1290UL, 0x22f3UL, 0x32d2UL, 0x4235UL, 0x5214UL, 0x6277UL, 0x7256UL,
           0xb5eaUL, 0xa5cbUL, 0x95a8UL, 0x8589UL, 0xf56eUL, 0xe54fUL, 0xd52cUL, 0xc50dUL,
           0x34e2UL, 0x24c3UL, 0x14a0UL, 0x0481UL, 0x7466UL, 0x6447UL, 0x5424UL, 0x4405UL,
           0xa7dbUL, 0xb7faUL, 0x8799UL, 0x97b8UL, 0xe75fUL, 0xf77eUL, 0xc71dUL, 0xd73cUL,
           0x26d3UL, 0x36f2UL, 0x0691UL, 0x16b0UL, 0x6657UL, 0x7676UL, 0x4615UL, 0x5634UL,
           0xd94cUL, 0xc96dUL, 0xf90eUL, 0xe92fUL, 0x99c8UL, 0x89e9UL, 0xb98aUL, 0xa9abUL,
           0x5844UL, 0x4865UL, 0x7806UL, 0x6827UL, 0x18c0UL, 0x08e1UL, 0x3882UL, 0x28a3UL,
           0xcb7dUL, 0xdb5cUL, 0xeb3fUL, 0xfb1eUL, 0x8bf9UL, 0x9bd8UL, 0xabbbUL, 0xbb9aUL,
           0x4a75UL, 0x5a54UL, 0x6a37UL, 0x7a16UL, 0x0af1UL, 0x1ad0UL, 0x2ab3UL, 0x3a92UL,
           0xfd2eUL, 0xed0fUL, 0xdd6cUL, 0xcd4dUL, 0xbdaaUL, 0xad8bUL, 0x9de8UL, 0x8dc9UL,
           0x7c26UL, 0x6c07UL, 0x5c64UL, 0x4c45UL, 0x3ca2UL, 0x2c83UL, 0x1ce0UL, 0x0cc1UL,
           0xef1fUL, 0xff3eUL, 0xcf5dUL, 0xdf7cUL, 0xaf9bUL, 0xbfbaUL, 0x8fd9UL, 0x9ff8UL,
           0x6e17UL, 0x7e36UL, 0x4e55UL, 0x5e74UL, 0x2e93UL, 0x3eb2UL, 0x0ed1UL, 0x1ef0UL};

        #region Constructor
        /// <summary>
        /// The serial port passed in is wrapped in a new SerialConnector, so m_Port is ready before
        /// any worker thread can use it.
        /// </summary>
        public ISP_GUI(SerialPort port)
        {
            this.InitializeComponent();
            this.m_Port = new SerialConnector();
            m_Port.SetSerialItem(port);
        }

        /// <summary>
        /// Rewrites Data in place from Intel HEX text to a flat image and sets DataLength to one
        /// past the highest address written. Every byte is first set to 0xff, so gaps between
        /// records read as 0xff. Returns true when the end-of-file record (type 1) is reached.
        /// </summary>
        public bool hexTobin(ref byte[] Data, ref long DataLength)
        {
            bool bConverFlag = true;
            int ByteCount;

            char[] InputBin = new char[255];
            string Temp;

            // j starts at 1 to skip the first ':'; each pass then collects the characters up to
            // the next ':'.
            int CharCount, j = 1;
            int nAdr;
            char[] pInput;
            int nAdrOffset = 0;
            // One extra slot holds a '\0' end marker, so the record scan can read
            // pInput[InDataSize] without going past the array.
            pInput = new char[DataLength + 1];
            long InDataSize = DataLength;

            System.Array.Copy(Data, pInput, DataLength);
            for (int t = 0; t < InDataSize; t++)
            {
                Data[t] = 0xff;
            }

            pInput[DataLength] = '\0';
            DataLength = 0;
            while (bConverFlag && j < InDataSize)
            {
                // InputBin is rebuilt on every pass with ':' at index 0, so the fields sit at
                // fixed places: [1..2] byte count, [3..6] address, [7..8] record type, data from
                // [9].
                InputBin[0] = ':';
                CharCount = 1;
                Temp = "";
                while (pInput[j] != ':' && j < InDataSize)
                {
                    InputBin[CharCount++] = pInput[j++];
                }
                j++;

                // Only the second type digit is checked, so '0' means a data record, '4' an
                // extended linear address, '2' an extended segment address and '1' end of file.
                if (InputBin[8] == '0')
                {
                    //get address
                    Temp = Temp + InputBin[3];
                    Temp = Temp + InputBin[4];
                    Temp = Temp + InputBin[5];
                    Temp = Temp + InputBin[6];
                    nAdr = Convert.ToInt32(Temp , 16);
                    if (nAdr == 58960)
                    {
                        nAdr = 58960;
                    }
                    // Data records are copied only when their address passes these three mask
                    // tests; any other record is passed over without writing data.
                    if ((nAdr & 0xfff8) != 0xfff8 && (nAdr & 0xfffa) != 0xfffa && (nAdr & 0xfffd) != 0xfffb)
                    {
                        //get Byte count
                        InputBin[CharCount - 4] = '\0';
                        Temp = "";
                        Temp = Temp + InputBin[1];
                        Temp = Temp + InputBin[2];
                        ByteCount = Convert.ToInt32(Temp, 16);

                        //get Data
                        int lpos = 0, i1 = 0;
                        for (i1 = 0; i1 < ByteCount; i1++)
                        {
                            Temp = "";
                            Temp = Temp + InputBin[9 + lpos++];
                            Temp = Temp + InputBin[9 + lpos++];

                            // Example: ":10010000…" gives ByteCount 0x10 = 16 and nAdr 0x0100 =
                            // 256, so with nAdrOffset 0 bytes land at Data[256..271] and
                            // DataLength becomes 272.
                            Data[nAdr + nAdrOffset + i1] = (byte)Convert.ToInt32(Temp, 16);
                        }
                        if ((nAdr + nAdrOffset + i1) > DataLength)
                        {
                            DataLength = nAdr + nAdrOffset + i1;
                        }
                    }
                }
                else if (InputBin[8] == '4')
                {
                    Temp = Temp + InputBin[9];
                    Temp = Temp + InputBin[10];
                    Temp = Temp + InputBin[11];
                    Temp = Temp + InputBin[12];
                    // Type 4 takes the four data digits as the upper 16 address bits: "0001" makes
                    // nAdrOffset 0x10000 for the records that follow.
                    nAdrOffset = Convert.ToInt32(Temp, 16) << 16;
                }
                else if (InputBin[8] == '2')
                {
                    Temp = Temp + InputBin[9];
                    Temp = Temp + InputBin[10];
                    Temp = Temp + InputBin[11];
                    Temp = Temp + InputBin[12];
                    // Type 2 takes a segment value times 16: "1000" gives 0x1000 << 4 = 0x10000.
                    nAdrOffset = Convert.ToInt32(Temp, 16) << 4;
                }
                else if (InputBin[8] == '1')
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Table-driven checksum over the first len bytes. Each byte shifts the running value left
        /// by 8 and XORs in the table entry picked by bits 8–15 of the old value XOR the byte.
        /// Starting from 0, a single byte b gives table[b]. The result is never trimmed to 16 bits.
        /// </summary>
        public UInt64 GetCRC(byte[] Byte, UInt64 len)
        {
            UInt32 i = 0;
            UInt64 crc = 0;

            for (i = 0; i < len; i++)
            {
                crc = (table[((crc >> 8) ^ Byte[i]) & 0xff] ^ (crc << 8));
            }
            return crc;
        }
        /// <summary>
        /// Puts 0x05 before every 0x0f, 0x04 or 0x05 byte, adds a closing 0x04, writes the result
        /// back over In and returns its length. Example: {0x01, 0x04, 0x02} becomes {0x01, 0x05,
        /// 0x04, 0x02, 0x04} and the method returns 5. In must have room for the returned length.
        /// </summary>
        public int appendEscaped(byte[] In, UInt32 len)
        {
            long i = 0;
            int j = 0;
            byte[] Buf = new byte[len * 2 + 1];

            for (i = 0; i < len; i++)
            {
                if (In[i] == 0x0f || In[i] == 0x04 || In[i] == 0x05)
                {
                    Buf[j++] = 0x05;
                }
                Buf[j++] = In[i];
            }
            Buf[j++] = 0x04;
            System.Array.Copy(Buf, In, j);
            return j;
        }
        #endregion

        #region Delegate And Invoke Responsing
        public delegate void SetText(string text);
        /// <summary>
        /// Called from the worker thread: BeginInvoke queues the same method on the UI thread and
        /// returns at once, so the label may change after the caller moves on. The other Set*
        /// methods below follow the same pattern.
        /// </summary>
        public void SetStatusInfo(string text)
        {
            if (StatusInfo.InvokeRequired)
            {
                SetText stCallback = new SetText(SetStatusInfo);
                this.BeginInvoke(stCallback, new object[] { text });
                return;
            }
            StatusInfo.Text = text;
        }

        public void SetVersionInfo(string text)
        {
            if (FW_Version.InvokeRequired)
            {
                SetText stCallback = new SetText(SetVersionInfo);
                this.BeginInvoke(stCallback, new object[] { text });
                return;
            }
            FW_Version.Text = text;
        }

        public void SetINOUTInfo(string text)
        {
            if (INOUTInfo.InvokeRequired)
            {
                SetText stCallback = new SetText(SetINOUTInfo);
                this.BeginInvoke(stCallback, new object[] { text });
                return;
            }
            INOUTInfo.Text = text;
        }

        public delegate void SetProgressBarMax(int Max);
        public void SetProgressBarMaxNum(int Max)
        {
            if (FW_ProgressBar.InvokeRequired)
            {
                SetProgressBarMax stCallback = new SetProgressBarMax(SetProgressBarMaxNum);
                this.BeginInvoke(stCallback, new object[] { Max });
                return;
            }
            // Setting Maximum below the current Value makes the bar lower Value to match, so
            // callers set the maximum before sending progress.
            FW_ProgressBar.Maximum = Max;
        }

        public delegate void SetProgressBarValue(int Value);
        public void SetBarValue(int Value)
        {
            if (FW_ProgressBar.InvokeRequired)
            {
                SetProgressBarValue stCallback = new SetProgressBarValue(SetBarValue);
                this.BeginInvoke(stCallback, new object[] { Value });
                return;
            }
            // ProgressBar throws if Value is outside Minimum..Maximum, so SetProgressBarMaxNum has
            // to run first.
            FW_ProgressBar.Value = Value;
        }

        public delegate void SetButtonEnable(bool Enable);
        /// <summary>
        /// Start_Click and Verify_Click turn the Start and verify buttons off before starting a
        /// worker so that a second one can't start on the same shared buffers.
        /// </summary>
        public void SetStartBn(bool Enable)
        {
            if (Start.InvokeRequired)
            {
                SetButtonEnable stCallback = new SetButtonEnable(SetStartBn);
                this.BeginInvoke(stCallback, new object[] { Enable });
                return;
            }
            Start.Enabled = Enable;
            Verify.Enabled = Enable;
        }
        #endregion

        /// <summary>
        /// Validates the selection, loads and pads each checked bank, then starts ISPUpdate.Excute
        /// on a new thread. If a file fails HEX conversion, the method returns before the thread
        /// starts and the Start button stays enabled.
        /// </summary>
        private void Start_Click(object sender, EventArgs e)
        {
            long nSourLen = 0;
            // BankSelect is a copy of the checkboxes taken now, so a box changed while the worker
            // runs does not change the copy.
            if (CB_BANK0.Checked)
            {
                BankSelect[0] = true;
            }
            else
            {
                BankSelect[0] = false;
            }
            if (CB_BANK1.Checked)
            {
                BankSelect[1] = true;
            }
            else
            {
                BankSelect[1] = false;
            }
            if (CB_BANK2.Checked)
            {
                BankSelect[2] = true;
            }
            else
            {
                BankSelect[2] = false;
            }
            if (CB_BANK0.Checked && FilePath_L.Text == "")
            {
                MessageBox.Show("Load firmware file of bank0.");
                return;
            }
            if (CB_BANK1.Checked && FilePath1_L.Text == "")
            {
                MessageBox.Show("Load firmware file of bank1.");
                return;
            }
            if (CB_BANK2.Checked && FilePath2_L.Text == "")
            {
                MessageBox.Show("Load firmware file of bank2.");
                return;
            }
            // If no radio button is checked, m_radio_index keeps its previous value.
            if (radioButton1.Checked == true)
            {
                m_radio_index = 1;
            }
            else if (radioButton2.Checked == true)
            {
                m_radio_index = 2;
            }
            else if (radioButton3.Checked == true)
            {
                m_radio_index = 3;
            }
            else if (radioButton4.Checked == true)
            {
                m_radio_index = 4;
            }
            else if (radioButton5.Checked == true)
            {
                m_radio_index = 5;
            }
            else if (radioButton6.Checked == true)
            {
                m_radio_index = 6;
            }
            else if (radioButton7.Checked == true)
            {
                m_radio_index = 7;
            }
            else if (radioButton8.Checked == true)
            {
                m_radio_index = 8;
            }
            else if (radioButton9.Checked == true)
            {
                m_radio_index = 9;
            }
            else if (radioButton10.Checked == true)
            {
                m_radio_index = 10;
            }
            if (CB_BANK0.Checked)
            {
                using (FileStream fs = new FileStream(FilePath_L.Text, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    this.m_Len = fs.Length;
                    if (m_pBuf != null)
                        m_pBuf = null;
                    BinaryReader br = new BinaryReader(fs);
                    m_pBuf = new byte[this.m_Len];
                    this.m_pBuf = br.ReadBytes((int)this.m_Len);
                    fs.Close();
                }
                // 0x3a is ':', the first character of an Intel HEX file; any other first byte
                // means the file is used as raw binary.
                if (m_pBuf[0] == 0x3a)
                {
                    if (!this.hexTobin(ref m_pBuf, ref this.m_Len))
                    {
                        this.m_pBuf = null;
                        SetStatusInfo("Fail to convert the input from hex to bin!");
                        return;
                    }
                }
                if (m_pBuf_Analysis != null)
                    m_pBuf_Analysis = null;
                nSourLen = m_Len;
                // Always rounds up to the next 512-byte block and adds a whole block when the
                // length is already a multiple: 1000 becomes 1024, and 1024 becomes 1536.
                m_Len = (m_Len / 512 + 1) * 512;
                m_pBuf_Analysis = new byte[m_Len];
                // Padding is filled with 0xff before the copy, so the tail past nSourLen matches
                // the gap fill hexTobin uses.
                for (int i = 0; i < m_Len; i++)
                {
                    m_pBuf_Analysis[i] = 0xff;
                }
                System.Array.Copy(m_pBuf, m_pBuf_Analysis, nSourLen);
            }

            if (CB_BANK1.Checked)
            {
                // Same load, convert and pad steps as bank 0, with its own length and image
                // fields.
                using (FileStream fs = new FileStream(FilePath1_L.Text, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    this.m_Len1 = fs.Length;
                    if (m_pBuf != null)
                        m_pBuf = null;
                    BinaryReader br = new BinaryReader(fs);
                    m_pBuf = new byte[this.m_Len1];
                    this.m_pBuf = br.ReadBytes((int)this.m_Len1);
                    fs.Close();
                }
                if (m_pBuf[0] == 0x3a)
                {
                    if (!this.hexTobin(ref m_pBuf, ref this.m_Len1))
                    {
                        this.m_pBuf = null;
                        SetStatusInfo("Fail to convert the input from hex to bin!");
                        return;
                    }
                }
                if (m_pBuf_Analysis1 != null)
                    m_pBuf_Analysis1 = null;
                nSourLen = m_Len1;
                m_Len1 = (m_Len1 / 512 + 1) * 512;
                m_pBuf_Analysis1 = new byte[m_Len1];
                for (int i = 0; i < m_Len1; i++)
                {
                    m_pBuf_Analysis1[i] = 0xff;
                }
                System.Array.Copy(m_pBuf, m_pBuf_Analysis1, nSourLen);
            }

            if (CB_BANK2.Checked)
            {
                // Same steps again for bank 2.
                using (FileStream fs = new FileStream(FilePath2_L.Text, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    this.m_Len2 = fs.Length;
                    if (m_pBuf != null)
                        m_pBuf = null;
                    BinaryReader br = new BinaryReader(fs);
                    m_pBuf = new byte[this.m_Len2];
                    this.m_pBuf = br.ReadBytes((int)this.m_Len2);
                    fs.Close();
                }
                if (m_pBuf[0] == 0x3a)
                {
                    if (!this.hexTobin(ref m_pBuf, ref this.m_Len2))
                    {
                        this.m_pBuf = null;
                        SetStatusInfo("Fail to convert the input from hex to bin!");
                        return;
                    }
                }
                if (m_pBuf_Analysis2 != null)
                    m_pBuf_Analysis2 = null;
                nSourLen = m_Len2;
                m_Len2 = (m_Len2 / 512 + 1) * 512;
                m_pBuf_Analysis2 = new byte[m_Len2];
                for (int i = 0; i < m_Len2; i++)
                {
                    m_pBuf_Analysis2[i] = 0xff;
                }
                System.Array.Copy(m_pBuf, m_pBuf_Analysis2, nSourLen);
            }

            SetStartBn(false);
            AbortFlag = false;
            ISPUpdate update = new ISPUpdate();
            update.p = this;
            // The worker reaches the form through update.p and reads the fields set above.
            Thread updateThrd = new Thread(new ThreadStart(update.Excute));
            updateThrd.Start();
        }

        /// <summary>
        /// Loads bank 0 from a dialog and picks up sibling files that share its base name: choosing
        /// "fw.h00" strips four characters to "fw", then "fw.h01" and "fw.h02" fill banks 1 and 2
        /// if they exist.
        /// </summary>
        private void MBLoadfile_Click(object sender, EventArgs e)
        {
            OpenFWFile.Filter = "Hex File(*.h00)|*.h00|BIN (*.bin)|*.bin|All Files (*.*)|*.*";

            OpenFWFile.CheckFileExists = true;
            OpenFWFile.CheckPathExists = false;
            DialogResult dr = OpenFWFile.ShowDialog();
            string FileNameStr = "";
            string FileNameStr1 = "";


            if (DialogResult.OK == dr)
            {
                // The file is opened only to read its length; a file of 256 bytes or less draws a
                // warning but is still kept.
                using (System.IO.FileStream fs = new FileStream(OpenFWFile.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    FilePath_L.Text = OpenFWFile.FileName;

                    FileNameStr = FilePath_L.Text;
                    FileNameStr = FileNameStr.Substring(0, FileNameStr.Length - 4);

                    if (fs.Length <= 256)
                    {
                        MessageBox.Show("You may choose the wrong file!");
                    }
                    CB_BANK0.Checked = true;
                   
                    fs.Close();
                }
                FileNameStr1 = FileNameStr + ".h01";
                // When a sibling file is missing, that bank's path and checkbox keep their old
                // values.
                if (File.Exists(FileNameStr1))
                {
                    FilePath1_L.Text = FileNameStr1;
                    CB_BANK1.Checked = true;

                }
                FileNameStr1 = FileNameStr + ".h02";
                if (File.Exists(FileNameStr1))
                {
                    FilePath2_L.Text = FileNameStr1;
                    CB_BANK2.Checked = true;
                }
            }

        }

        private void DropFilePanel_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get an effect; anything else keeps the default None and the panel
            // refuses it.
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                e.Effect = DragDropEffects.All;
            }
        }

        /// <summary>
        /// Each dropped file is routed by its extension, and only all-lowercase or all-uppercase
        /// forms match. If several files map to one bank, the last one wins.
        /// </summary>
        private void DropFilePanel_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);

            foreach (string file in files)
            {
                string ex = Path.GetExtension(file);
                string filename = Path.GetFileNameWithoutExtension(file);
                // ".hex" and ".h00" fill the bank 0 path but leave CB_BANK0 unchanged, while
                // ".h01" and ".h02" also check their boxes.
                if (ex == ".hex" || ex == ".HEX")
                {
                    // Opening the stream throws if the file can't be opened, so the path is shown
                    // only after the open succeeds.
                    using (FileStream fs2 = new FileStream(file, FileMode.Open, FileAccess.Read))
                    {
                        FilePath_L.Text = file;
                        fs2.Close();
                    }
                }
                else if (ex == ".h00" || ex == ".H00")
                {
                    using (FileStream fs2 = new FileStream(file, FileMode.Open, FileAccess.Read))
                    {
                        FilePath_L.Text = file;
                        fs2.Close();
                    }
                }
                if (ex == ".h01" || ex == ".H01")
                {
                    using (FileStream fs2 = new FileStream(file, FileMode.Open, FileAccess.Read))
                    {
                        CB_BANK1.Checked = true;
                        FilePath1_L.Text = file;
                        fs2.Close();
                    }
                }
                if (ex == ".h02" || ex == ".H02")
                {
                    using (FileStream fs2 = new FileStream(file, FileMode.Open, FileAccess.Read))
                    {
                        CB_BANK2.Checked = true;
                        FilePath2_L.Text = file;
                        fs2.Close();
                    }
                }
            }
        }

        private void Abort_Click(object sender, EventArgs e)
        {
            AbortFlag = true;
        }

        private void DropFilePanel_MouseEnter(object sender, EventArgs e)
        {
            FileToolTip.ToolTipTitle = "";
            FileToolTip.IsBalloon = false;
            FileToolTip.UseFading = true;
            FileToolTip.Show("Drag file(.h00 .h01 .h02) in blue area or click FILE to load", DropFilePanel);
        }

        /// <summary>
        /// Starts ISPUpdate.Verify using the images, lengths and m_radio_index left by the last
        /// Start_Click. Only BankSelect is refreshed here, and no file is reloaded or checked.
        /// </summary>
        private void Verify_Click(object sender, EventArgs e)
        {
            if (CB_BANK0.Checked)
            {
                BankSelect[0] = true;
            }
            else
            {
                BankSelect[0] = false;
            }
            if (CB_BANK1.Checked)
            {
                BankSelect[1] = true;
            }
            else
            {
                BankSelect[1] = false;
            }
            if (CB_BANK2.Checked)
            {
                BankSelect[2] = true;
            }
            else
            {
                BankSelect[2] = false;
            }
            SetStartBn(false);
            AbortFlag = false;
            ISPUpdate verify =new ISPUpdate();
            verify.p = this;
            Thread verifyThrd = new Thread(new ThreadStart(verify.Verify));
            verifyThrd.Start();
        }
    }
}
