/*
 * Drives routing on an eight-output switch over either a serial port or a network connection, and
 * keeps the form's combos, labels and LEDs in step with it. Each command copies a template packet,
 * passes it through CommandHeader, adds a wrapping byte-sum checksum in its last byte, and is sent
 * through CommandHandle or, for power, directly through C_Port or EthernetCtl. The shared state is
 * OutputChannel, one code per output (a 1-based input number, or a code with any of the 0xC0 bits
 * set for mute), and InputSrc, one state per input. UI handlers set IsBusy, update that state and
 * start a worker thread that sends the packet and clears IsBusy; the connect worker skips its pass
 * while IsBusy is set. Connection passes count failures in ConnectCnt while connecting, and treat
 * ConnectFailCnt above 2 as a lost link once connected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Net.Sockets;
using IPAddressControlLib;
using Microsoft.Win32;
using ConnectorTool;
using RalroNor;

namespace Matrix_Serial
{
    public partial class Matrix : Form
    {
        /// <summary>
        /// Holds one single-output routing request, passed to SingleRouting through Thread.Start's
        /// object parameter, so it is boxed there and unboxed by value.
        /// </summary>
        struct RIO
        {
            /// <summary>
            /// Input code for the output: the 1-based input number from the combo box, or 0xC1 when
            /// the selection lies past MaxInput and the output is to be muted.
            /// </summary>
            public byte I_index;
            /// <summary>
            /// 1-based output number, 1 to 8; SingleRouting subtracts 1 from it to index
            /// OutputChannel.
            /// </summary>
            public byte O_index;
        };

        /// <summary>
        /// Toggles device power. It builds the power packet, flips PowerFlag and the LED image
        /// before sending, then blocks on an acknowledgement thread while pumping UI messages.
        /// Status text reports the new state only when AckIsOk is true after the wait. IsBusy is
        /// held for the whole exchange, so the connect worker skips its pass.
        /// </summary>
        private void PowerLed_Click(object sender, EventArgs e)
        {
            if (!DeviceOn)
            {
                SetStatusInfo("Device not connected!");
                return;
            }
            // Template packet. Its first byte equals the array length (0x0B = 11), as in every
            // other command template here, and the final byte starts at 0 so it can collect the
            // checksum.
            Byte[] PowerCmd = new Byte[] { 0x0B, 0x4D, 0x58, 0x35, 0x36, 0x34, 0x34, 0xFF, 0x00, 0xAA, 0x00 };
            IsBusy = true;
            // CommandHeader runs before the summing loop, so any header bytes it writes are
            // covered by the checksum.
            CommandHeader(ref PowerCmd);
            // Additive checksum: the last byte accumulates every preceding byte, wrapping modulo
            // 256 in byte arithmetic; e.g. bytes summing to 0x1A3 leave 0xA3.
            for (int i = 0; i < (PowerCmd.Length - 1); i++)
            {
                PowerCmd[PowerCmd.Length - 1] += PowerCmd[i];
            }
            // PowerFlag still holds the pre-click state here. When it is on, bytes 9 and 10 are
            // overwritten after the sum, so the packet carries 0x55 and a fixed 0x52 in the last
            // byte instead of the computed value.
            if (PowerFlag == true)
            {
                PowerCmd[9] = 0x55;
                PowerCmd[10] = 0x52;
            }

            // RS232_Net selects the serial path through C_Port; otherwise the Ethernet path
            // through EthernetCtl runs the same send-and-wait sequence.
            if (RS232_Net == true)
            {
                if (DeviceOn == true)
                {                    
                    Cursor.Current = Cursors.WaitCursor;
                    // The LED and PowerFlag flip before the send, so after the wait PowerFlag
                    // describes the requested state whether or not the device acknowledged.
                    if (PowerFlag == true)
                    {
                        PowerLed.Image = Matrix_Serial.Properties.Resources.poweroff;
                        PowerFlag = false;
                    }
                    else
                    {
                        PowerLed.Image = Matrix_Serial.Properties.Resources.poweron;
                        PowerFlag = true;
                    }
                    // AckIsOk is cleared before sending, so an acknowledgement left over from an
                    // earlier command cannot count for this one.
                    AckIsOk = false;
                    // Clearing the read buffer drops stale bytes, so the wait thread only sees
                    // what arrives after this packet.
                    C_Port.ClearReadBuf();
                    C_Port.SendData(PowerCmd, 0, PowerCmd.Length);
                    Thread waitAckThread = new Thread(PW_WaitForAck);//等待response信號量                                      
                    waitAckThread.Start();
                    // Busy-waits on the UI thread, calling Application.DoEvents so the form keeps
                    // repainting and handling input until the wait thread ends.
                    while (waitAckThread.IsAlive == true)
                    {
                        Application.DoEvents();
                    }
                }
            }
            else
            {
                Cursor.Current = Cursors.WaitCursor;
                AckIsOk = false;
                if (PowerFlag == true)
                {
                    PowerLed.Image = Matrix_Serial.Properties.Resources.poweroff;
                    PowerFlag = false;
                }
                else
                {
                    PowerLed.Image = Matrix_Serial.Properties.Resources.poweron;
                    PowerFlag = true;
                }
                EthernetCtl.ClearReadBuffer();
                EthernetCtl.SendData(PowerCmd, 0, PowerCmd.Length);
                Thread waitAckThread = new Thread(PW_WaitForAck_E);//等待response信號量
                waitAckThread.Start();
                while (waitAckThread.IsAlive == true)
                {
                    Application.DoEvents();
                }
            }

            // Without an acknowledgement no status text is set, yet PowerFlag and the LED keep the
            // toggled state.
            if (AckIsOk == true)
            {
                if (PowerFlag == true)
                {                   
                    SetStatusInfo("Power on");
                }
                else
                {
                    SetStatusInfo("Power off");
                }
            }
            Cursor.Current = Cursors.Default;
            IsBusy = false;
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread and makes one connection attempt or check per run.
        /// It reports progress 1 for success and 0 for failure; the UI work happens in
        /// BW_Connect_ProgressChanged.
        /// </summary>
        private void BW_Connect_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // Cleared at the start of every pass, so ProgressChanged refreshes the routing combos
            // only when this flag is set true again during the pass.
            ConnectUpdateFlag = false;
            // While another command holds IsBusy, the pass is skipped without reporting progress,
            // so ProgressChanged does not run for it.
            if (IsBusy == true)
            {
                return;
            }
            // Holds IsBusy through RS232Connect, so commands started from the UI do not talk to
            // the device at the same time.
            IsBusy = true;
            if (RS232Connect() == true)
            {
                worker.ReportProgress(1);   //Upgrade app status  
            }
            else
            {                
                worker.ReportProgress(0);   //Hidden app status 
            }
            IsBusy = false;
        }

        /// <summary>
        /// Runs on the UI thread for each reported pass. With Connect_Detect true it is in the
        /// connecting phase: success sets up the whole form and switches to monitoring, while
        /// failure bumps ConnectCnt for RunWorkerCompleted. With Connect_Detect false it refreshes
        /// state and declares the link lost once ConnectFailCnt exceeds 2.
        /// </summary>
        private void BW_Connect_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (Connect_Detect == true)
            {
                if (e.ProgressPercentage == 1)
                {
                    // thread_Connect is disabled while the names are read; further down it is set
                    // up again with the monitoring interval.
                    this.thread_Connect.Enabled = false;
                    // The I/O names are read only on a connection the user started: first with
                    // true, then with false, each on its own thread and waited on while pumping
                    // messages, so the second read starts only after the first ends.
                    if (UserConnection == true)
                    {
                        UserConnection = false;
                        Thread WaitGetNamethread = new Thread(Get_IO_Name);
                        WaitGetNamethread.Start(true);
                        while (WaitGetNamethread.IsAlive == true)
                        {
                            Application.DoEvents();
                        }

                        Thread WaitGetNamethread2 = new Thread(Get_IO_Name);
                        WaitGetNamethread2.Start(false);
                        while (WaitGetNamethread2.IsAlive == true)
                        {
                            Application.DoEvents();
                        }
                    }
                    // PowerStatusChange marks that PowerFlag changed during the pass. The LED
                    // image is swapped only then, and the flag is cleared in every branch.
                    if (PowerStatusChange == true)
                    {
                        if (PowerFlag == true)
                        {
                            PowerLed.Image = Matrix_Serial.Properties.Resources.poweron;
                            PowerStatusChange = false;
                        }
                        else
                        {
                            PowerLed.Image = Matrix_Serial.Properties.Resources.poweroff;
                            PowerStatusChange = false;
                        }
                    }
                    else
                    {
                        PowerStatusChange = false;
                    }
                    PowerLed.Refresh();
                    // UpdateComboBox_Routing runs before COMBOBOXALL, so it uses MuteIndex as last
                    // set; COMBOBOXALL then sets MuteIndex from DeviceID for the all-outputs box.
                    UpdateComboBox_Routing();
                    COMBOBOXALL();
                    UpdateSourceStatus();          
                    UpdateConnectType(true);
                    this.thread_Connect.Enabled = false;
                    this.ConnectStatus.BackColor = Color.Green;
                    this.ConnectStatus.Text = "Connected";
                    FormCursorStatus(Cursors.Default);
                    this.DeviceOn = true;
                    this.Connect_Detect = false;
                    // After connecting, the timer switches to the monitoring interval and is
                    // enabled only while the first tab is selected.
                    this.thread_Connect.Interval = CheckConnectionInterval;
                    if (this.tabControl1.SelectedIndex == 0)
                    {
                        this.thread_Connect.Enabled = true;
                    }
                    else
                    {
                        this.thread_Connect.Enabled = false;
                    }                                                    
                }
                else
                {
                    // Counts failed attempts; RunWorkerCompleted gives up when this count reaches
                    // 5.
                    ConnectCnt ++;
                }
            }
            else
            {
                // Monitoring pass: the combos are redrawn only when this pass set
                // ConnectUpdateFlag, while output colors are refreshed on every pass.
                if (ConnectUpdateFlag == true)
                {
                    if (PowerStatusChange == true)
                    {
                        if (PowerFlag == true)
                        {
                            PowerLed.Image = Matrix_Serial.Properties.Resources.poweron;
                            PowerStatusChange = false;
                        }
                        else
                        {
                            PowerLed.Image = Matrix_Serial.Properties.Resources.poweroff;
                            PowerStatusChange = false;
                        }
                    }
                    else
                    {
                        PowerStatusChange = false;
                    }
                    PowerLed.Refresh();
                    UpdateComboBox_Routing();
                    COMBOBOXALL();
                }
                UpdateSourceStatus();
                // Three or more failed checks (ConnectFailCnt above 2) count as a lost link. Input
                // states are zeroed, the form returns to the connecting phase with DeviceOn false,
                // and the active port is closed before the user is warned.
                if (ConnectFailCnt > 2)     //COMM link fail
                {
                    InputSrc[0] = 0; InputSrc[1] = 0; InputSrc[2] = 0; InputSrc[3] = 0;                    
                    InputSrc[4] = 0; InputSrc[5] = 0; InputSrc[6] = 0; InputSrc[7] = 0;
                    Connect_Detect = true;                                        
                    thread_Connect.Enabled = false;
                    DeviceOn = false;
                    PowerStatusChange = false;
                    if (RS232_Net == true)
                    {
                        C_Port.ClosePort();   //Close Port
                    }
                    else
                    {
                        EthernetCtl.NetClose();
                    }
                    MessageBox.Show("Connection loss.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Runs after every pass. The first failure (ConnectCnt 1) while still unconnected shows a
        /// trying message. From 5 failures on, the attempt is abandoned: the timer stops, the
        /// connect controls are reset, the power LED shows off and the port is closed.
        /// </summary>
        private void BW_Connect_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {            
            if ((Connect_Detect == true) && (DeviceOn == false) && (ConnectCnt == 1))
            {
                SetStatusInfo("Try to connect device...");
            }
            if (ConnectCnt >= 5)
            {
                FormCursorStatus(Cursors.Default);
                SetStatusInfo("Connected failed");
                thread_Connect.Enabled = false;
                UpdateConnectType(false);
                PowerStatusChange = false;
                PowerLed.Image = Matrix_Serial.Properties.Resources.poweroff;
                PowerLed.Refresh();
                if (RS232_Net == true)
                {
                    C_Port.ClosePort();   //Close Port
                }
                else
                {
                    EthernetCtl.NetClose();
                }
            }
        }
        
        /// <summary>
        /// The tooltip names the action a click would take, which is the opposite of the current
        /// PowerFlag state.
        /// </summary>
        private void PowerLed_MouseEnter(object sender, EventArgs e)
        {
            if (PowerFlag == true)
            {
                PW_toolTip.Show("Click to power off", PowerLed);
            }
            else
            {
                PW_toolTip.Show("Click to power on", PowerLed);
            }
        }

        private void PowerLed_MouseLeave(object sender, EventArgs e)
        {
            PW_toolTip.Hide(PowerLed);
        }

        /// <summary>
        /// Clamps the shared state: an output whose low nibble is 0 or above 8 becomes input 1, and
        /// any input state above 1 becomes 1. Mute codes such as 0xC1 have low nibble 1 and pass
        /// unchanged, while 0x00 and 0x09 become 1.
        /// </summary>
        public void Check_IO()
        {
            for (int i = 0; i < 8; i++)
            {
                if (((OutputChannel[i] & 0x0F) == 0) || ((OutputChannel[i] & 0x0F) > 8))
                {
                    OutputChannel[i] = 1;
                }
                if (InputSrc[i] > 1)
                {
                    InputSrc[i] = 1;
                }
            }            
        }

        /// <summary>
        /// Reads the device's current routing and input states, and copies them into OutputChannel
        /// and InputSrc when they differ from the stored ones. It returns false only when
        /// CommandHandle fails or the checksum does not match; an unchanged reply returns true
        /// without touching the form.
        /// </summary>
        public bool RecallGetMapping()
        {
            Byte[] SMappingCmd = new Byte[] { 0x0A, 0x4D, 0x58, 0x35, 0x36, 0x34, 0x34, 0xFF, 0x01, 0x00 };
            // 21 bytes: the 20 received bytes plus one spare at index 20, used as scratch for the
            // checksum.
            Byte[] RsponsePkt = new Byte[21];            
            CommandHeader(ref SMappingCmd);
            for (int i = 0; i < (SMappingCmd.Length - 1); i++)
            {
                SMappingCmd[SMappingCmd.Length - 1] += SMappingCmd[i];
            }
            if (CommandHandle(SMappingCmd, ref RsponsePkt, 20, 10) == false)
            {
                return false;
            }
            // The reply checksum is the wrapping sum of bytes 1 through 18 (byte 0 excluded),
            // compared with byte 19.
            RsponsePkt[20] = 0;
            for (int i = 1; i < (RsponsePkt.Length - 2); i++)
            {
                RsponsePkt[20] += RsponsePkt[i];
            }
            if (RsponsePkt[20] != RsponsePkt[19])
            {
                return false;
            }
            // CMP_IO_Status returns false when nothing changed, so the copy and the UI refresh are
            // skipped.
            if (CMP_IO_Status(RsponsePkt) == false)
            {                
                return true;
            }
            // Reply layout: bytes 2 to 9 are the eight output codes, and bytes 10 to 17 are the
            // eight input states.
            Array.Copy(RsponsePkt, 2, OutputChannel, 0, 8);
            Array.Copy(RsponsePkt, 10, InputSrc, 0, 8);
            // Clamps to input 1 any output whose low nibble exceeds 8 or whose whole value is 0,
            // so UpdateSourceStatus can use the low nibble minus 1 as an InputSrc index.
            for (int i = 0; i < 8; i++)
            {
                if (((OutputChannel[i] & 0x0F) > 8) || (OutputChannel[i] < 1))
                {
                    OutputChannel[i] = 1;
                }
            }
            UpdateComboBox_Routing();
            COMBOBOXALL();
            return true;
        }

        

        /// <summary>
        /// Sets each output combo from its code. Any of the 0xC0 bits selects MuteIndex; otherwise
        /// the code minus 1 gives the zero-based entry, e.g. 0x03 selects entry 2 and 0xC1 selects
        /// MuteIndex.
        /// </summary>
        public void UpdateComboBox_Routing()
        {
            if ((OutputChannel[0] & 0xC0) != 0)
            {
                SetSrcSel1(MuteIndex);
            }
            else
            {
                SetSrcSel1((byte)(OutputChannel[0] - 1));
            }
            if ((OutputChannel[1] & 0xC0) != 0)
            {
                SetSrcSel2(MuteIndex);
            }
            else
            {
                SetSrcSel2((byte)(OutputChannel[1] - 1));
            }
            if ((OutputChannel[2] & 0xC0) != 0)
            {
                SetSrcSel3(MuteIndex);
            }
            else
            {
                SetSrcSel3((byte)(OutputChannel[2] - 1));
            }
            if ((OutputChannel[3] & 0xC0) != 0)
            {
                SetSrcSel4(MuteIndex);
            }
            else
            {
                SetSrcSel4((byte)(OutputChannel[3] - 1));
            }
            if ((OutputChannel[4] & 0xC0) != 0)
            {
                SetSrcSel5(MuteIndex);
            }
            else
            {
                SetSrcSel5((byte)(OutputChannel[4] - 1));
            }
            if ((OutputChannel[5] & 0xC0) != 0)
            {
                SetSrcSel6(MuteIndex);
            }
            else
            {
                SetSrcSel6((byte)(OutputChannel[5] - 1));
            }
            if ((OutputChannel[6] & 0xC0) != 0)
            {
                SetSrcSel7(MuteIndex);
            }
            else
            {
                SetSrcSel7((byte)(OutputChannel[6] - 1));
            }
            if ((OutputChannel[7] & 0xC0) != 0)
            {
                SetSrcSel8(MuteIndex);
            }
            else
            {
                SetSrcSel8((byte)(OutputChannel[7] - 1));
            }            
        }

        /// <summary>
        /// Sets MuteIndex from DeviceID and picks the all-outputs combo entry. When the first
        /// inputAmount outputs hold the same code it picks their shared entry; otherwise it picks
        /// MuteIndex + 1 for mixed routing. An unknown DeviceID returns with MuteIndex and the
        /// combo unchanged.
        /// </summary>
        public void COMBOBOXALL()
        {
            bool isAllOuputSameAll = true;
            int inputAmount;
            if (DeviceID == Device5544)
            {                
                inputAmount = 4;
                MuteIndex = 4;
            }
            else if (DeviceID == Device5584)
            {
                inputAmount = 4;
                MuteIndex = 8;
            }
            else if (DeviceID == Device5588)
            {
                inputAmount = 8;
                MuteIndex = 8;
            }
            else
            {
                return;
            }
            
            // Only outputs 0 to inputAmount - 1 are compared. E.g. with Device5584 (inputAmount 4,
            // MuteIndex 8), outputs 0 to 3 all at 0x02 give entry 1, while one of them at 0x03
            // gives entry 9.
            for (int i = 1; i < inputAmount; i++)
            {
                if (OutputChannel[0] != OutputChannel[i])
                {
                    isAllOuputSameAll = false;
                    break;
                }
            }
            if (isAllOuputSameAll == false)
            {
                SetSrcSelAll((byte)(MuteIndex + 1));
            }
            else
            {
                // All compared outputs match here, so the first one's code decides: a mute code
                // selects MuteIndex, otherwise the code minus 1 is used.
                if ((OutputChannel[0] & 0xC0) != 0)
                {
                    SetSrcSelAll(MuteIndex);
                }
                else
                {
                    SetSrcSelAll((byte)(OutputChannel[0] - 1));
                }
            }
        }

        /// <summary>
        /// Returns true as soon as any output code (reply bytes 2 to 9) or input state (bytes 10 to
        /// 17) differs from the stored arrays, and false when all 16 match; NewData must hold at
        /// least 18 bytes.
        /// </summary>
        public bool CMP_IO_Status(byte[] NewData)
        {
            for (int i = 0; i < 8; i++)
            {
                if (OutputChannel[i] != NewData[i + 2])
                {
                    return true;
                }
                if (InputSrc[i] != NewData[i + 10])
                {
                    return true;
                }
            }
            
            return false;
        }

        /// <summary>
        /// Colors each output's label red when its routed input has a nonzero InputSrc state, and
        /// black when the output is muted or the input state is 0. The input index is the output
        /// code's low nibble minus 1, so it relies on codes 1 to 8 as Check_IO and RecallGetMapping
        /// enforce; e.g. code 0x05 reads InputSrc[4].
        /// </summary>
        public void UpdateSourceStatus()
        {
            int Input_Index;
            //0 - OK, 1 - NG
            if ((OutputChannel[0] & 0xC0) != 0)     //Muting
            {
                OutputSel1.ForeColor = Color.Black;
            }
            else
            {
                Input_Index = (OutputChannel[0] & 0x0F) - 1;
                if (InputSrc[Input_Index] != 0)
                {
                    OutputSel1.ForeColor = Color.Red;
                }
                else
                {
                    OutputSel1.ForeColor = Color.Black;
                }
            }
            //Port 2
            if ((OutputChannel[1] & 0xC0) != 0)     //Muting
            {
                OutputSel2.ForeColor = Color.Black;
            }
            else
            {
                Input_Index = (OutputChannel[1] & 0x0F) - 1;
                if (InputSrc[Input_Index] != 0)
                {
                    OutputSel2.ForeColor = Color.Red;
                }
                else
                {
                    OutputSel2.ForeColor = Color.Black;
                }
            }
            //Port 3
            if ((OutputChannel[2] & 0xC0) != 0)     //Muting
            {
                OutputSel3.ForeColor = Color.Black;
            }
            else
            {
                Input_Index = (OutputChannel[2] & 0x0F) - 1;
                if (InputSrc[Input_Index] != 0)
                {
                    OutputSel3.ForeColor = Color.Red;
                }
                else
                {
                    OutputSel3.ForeColor = Color.Black;
                }
            }
            //Port 4
            if ((OutputChannel[3] & 0xC0) != 0)     //Muting
            {
                OutputSel4.ForeColor = Color.Black;
            }
            else
            {
                Input_Index = (OutputChannel[3] & 0x0F) - 1;
                if (InputSrc[Input_Index] != 0)
                {
                    OutputSel4.ForeColor = Color.Red;
                }
                else
                {
                    OutputSel4.ForeColor = Color.Black;
                }
            }
            //Port 5
            if ((OutputChannel[4] & 0xC0) != 0)     //Muting
            {
                OutputSel5.ForeColor = Color.Black;
            }
            else
            {
                Input_Index = (OutputChannel[4] & 0x0F) - 1;
                if (InputSrc[Input_Index] != 0)
                {
                    OutputSel5.ForeColor = Color.Red;
                }
                else
                {
                    OutputSel5.ForeColor = Color.Black;
                }
            }
            //Port 6
            if ((OutputChannel[5] & 0xC0) != 0)     //Muting
            {
                OutputSel6.ForeColor = Color.Black;
            }
            else
            {
                Input_Index = (OutputChannel[5] & 0x0F) - 1;
                if (InputSrc[Input_Index] != 0)
                {
                    OutputSel6.ForeColor = Color.Red;
                }
                else
                {
                    OutputSel6.ForeColor = Color.Black;
                }
            }
            //Port 7
            if ((OutputChannel[6] & 0xC0) != 0)     //Muting
            {
                OutputSel7.ForeColor = Color.Black;
            }
            else
            {
                Input_Index = (OutputChannel[6] & 0x0F) - 1;
                if (InputSrc[Input_Index] != 0)
                {
                    OutputSel7.ForeColor = Color.Red;
                }
                else
                {
                    OutputSel7.ForeColor = Color.Black;
                }
            }
            //Port 8
            if ((OutputChannel[7] & 0xC0) != 0)     //Muting
            {
                OutputSel8.ForeColor = Color.Black;
            }
            else
            {
                Input_Index = (OutputChannel[7] & 0x0F) - 1;
                if (InputSrc[Input_Index] != 0)
                {
                    OutputSel8.ForeColor = Color.Red;
                }
                else
                {
                    OutputSel8.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Applies the same coloring as UpdateSourceStatus() to one output, index 0 to 7, and is
        /// used after a single combo change. The state is computed first, then the switch picks the
        /// matching label.
        /// </summary>
        public void UpdateSourceStatus(Int32 index)
        {
            int Input_Index;
            bool isUnlock = false;
            //0 - OK, 1 - NG
            if ((OutputChannel[index] & 0xC0) != 0)     //Muting
            {
                isUnlock = false;
            }
            else
            {
                Input_Index = (OutputChannel[index] & 0x0F) - 1;
                if (InputSrc[Input_Index] != 0)
                {
                    isUnlock = true;
                }
                else
                {
                    isUnlock = false;
                }
            }
            switch (index)
            {
                case 0:
                {
                    if (isUnlock == true)
                    {
                        OutputSel1.ForeColor = Color.Red;
                    }
                    else
                    {
                        OutputSel1.ForeColor = Color.Black;
                    }
                    break;
                }
                case 1:
                {
                    if (isUnlock == true)
                    {
                        OutputSel2.ForeColor = Color.Red;
                    }
                    else
                    {
                        OutputSel2.ForeColor = Color.Black;
                    }
                    break;
                }
                case 2:
                {
                    if (isUnlock == true)
                    {
                        OutputSel3.ForeColor = Color.Red;
                    }
                    else
                    {
                        OutputSel3.ForeColor = Color.Black;
                    }
                    break;
                }
                case 3:
                {
                    if (isUnlock == true)
                    {
                        OutputSel4.ForeColor = Color.Red;
                    }
                    else
                    {
                        OutputSel4.ForeColor = Color.Black;
                    }
                    break;
                }
                case 4:
                {
                    if (isUnlock == true)
                    {
                        OutputSel5.ForeColor = Color.Red;
                    }
                    else
                    {
                        OutputSel5.ForeColor = Color.Black;
                    }
                    break;
                }
                case 5:
                {
                    if (isUnlock == true)
                    {
                        OutputSel6.ForeColor = Color.Red;
                    }
                    else
                    {
                        OutputSel6.ForeColor = Color.Black;
                    }
                    break;
                }
                case 6:
                {
                    if (isUnlock == true)
                    {
                        OutputSel7.ForeColor = Color.Red;
                    }
                    else
                    {
                        OutputSel7.ForeColor = Color.Black;
                    }
                    break;
                }
                case 7:
                {
                    if (isUnlock == true)
                    {
                        OutputSel8.ForeColor = Color.Red;
                    }
                    else
                    {
                        OutputSel8.ForeColor = Color.Black;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Shows each input's state as an LED: green only when InputSrc is exactly 1, red for 0 or
        /// any other value. All eight LEDs are refreshed at the end so they repaint together.
        /// </summary>
        public void UpdateSrcLED()
        {
            if (InputSrc[0] == 1)
            {
                LED1.Image = Matrix_Serial.Properties.Resources.Green_LED;
            }
            else
            {
                LED1.Image = Matrix_Serial.Properties.Resources.Red_LED;
            }
            if (InputSrc[1] == 1)
            {
                LED2.Image = Matrix_Serial.Properties.Resources.Green_LED;
            }
            else
            {
                LED2.Image = Matrix_Serial.Properties.Resources.Red_LED;
            }
            if (InputSrc[2] == 1)
            {
                LED3.Image = Matrix_Serial.Properties.Resources.Green_LED;
            }
            else
            {
                LED3.Image = Matrix_Serial.Properties.Resources.Red_LED;
            }
            if (InputSrc[3] == 1)
            {
                LED4.Image = Matrix_Serial.Properties.Resources.Green_LED;
            }
            else
            {
                LED4.Image = Matrix_Serial.Properties.Resources.Red_LED;
            }
            if (InputSrc[4] == 1)
            {
                LED5.Image = Matrix_Serial.Properties.Resources.Green_LED;
            }
            else
            {
                LED5.Image = Matrix_Serial.Properties.Resources.Red_LED;
            }
            if (InputSrc[5] == 1)
            {
                LED6.Image = Matrix_Serial.Properties.Resources.Green_LED;
            }
            else
            {
                LED6.Image = Matrix_Serial.Properties.Resources.Red_LED;
            }
            if (InputSrc[6] == 1)
            {
                LED7.Image = Matrix_Serial.Properties.Resources.Green_LED;
            }
            else
            {
                LED7.Image = Matrix_Serial.Properties.Resources.Red_LED;
            }
            if (InputSrc[7] == 1)
            {
                LED8.Image = Matrix_Serial.Properties.Resources.Green_LED;
            }
            else
            {
                LED8.Image = Matrix_Serial.Properties.Resources.Red_LED;
            }
            LED1.Refresh(); LED2.Refresh(); LED3.Refresh(); LED4.Refresh(); LED5.Refresh(); LED6.Refresh(); LED7.Refresh(); LED8.Refresh(); 
        }

        /// <summary>
        /// Shared commit handler for the eight output combos and the all-outputs combo. It stores
        /// the new code in OutputChannel and recolors before the device answers, then hands the
        /// send to a worker thread, which clears IsBusy. It refuses when not connected and ignores
        /// the commit while IsBusy is set.
        /// </summary>
        private void SrcSelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox SelectedSrc = (ComboBox)sender;            
            RIO IO = new RIO();
            if (DeviceOn == false)
            {
                MessageBox.Show("Device not connected!");
                return;
            }
            if (IsBusy == true)
            {
                return;
            }
            IsBusy = true;
            if (SelectedSrc == SrcSel1)
            {
                IO.O_index = 0x01;
                // Entries past MaxInput map to the mute code 0xC1. E.g. with MaxInput 4, entry 4
                // gives 5 > 4 and so 0xC1, while entry 2 gives input 3.
                if ((SrcSel1.SelectedIndex + 1) > MaxInput)
                {
                    IO.I_index = 0xC1;
                }
                else
                {
                    IO.I_index = (byte)(SrcSel1.SelectedIndex + 1);
                }
                OutputChannel[0] = IO.I_index;
                UpdateSourceStatus(0);
            }
            else if (SelectedSrc == SrcSel2)
            {
                IO.O_index = 0x02;
                if ((SrcSel2.SelectedIndex + 1) > MaxInput)
                {
                    IO.I_index = 0xC1;
                }
                else
                {
                    IO.I_index = (byte)(SrcSel2.SelectedIndex + 1);
                }
                OutputChannel[1] = IO.I_index;
                UpdateSourceStatus(1);
            }
            else if (SelectedSrc == SrcSel3)
            {
                IO.O_index = 0x03;
                if ((SrcSel3.SelectedIndex + 1) > MaxInput)
                {
                    IO.I_index = 0xC1;
                }
                else
                {
                    IO.I_index = (byte)(SrcSel3.SelectedIndex + 1);
                }
                OutputChannel[2] = IO.I_index;
                UpdateSourceStatus(2);
            }
            else if (SelectedSrc == SrcSel4)
            {
                IO.O_index = 0x04;
                if ((SrcSel4.SelectedIndex + 1) > MaxInput)
                {
                    IO.I_index = 0xC1;
                }
                else
                {
                    IO.I_index = (byte)(SrcSel4.SelectedIndex + 1);
                }
                OutputChannel[3] = IO.I_index;
                UpdateSourceStatus(3);
            }
            else if (SelectedSrc == SrcSel5)
            {
                IO.O_index = 0x05;
                if ((SrcSel5.SelectedIndex + 1) > MaxInput)
                {
                    IO.I_index = 0xC1;
                }
                else
                {
                    IO.I_index = (byte)(SrcSel5.SelectedIndex + 1);
                }
                OutputChannel[4] = IO.I_index;
                UpdateSourceStatus(4);
            }
            else if (SelectedSrc == SrcSel6)
            {
                IO.O_index = 0x06;
                if ((SrcSel6.SelectedIndex + 1) > MaxInput)
                {
                    IO.I_index = 0xC1;
                }
                else
                {
                    IO.I_index = (byte)(SrcSel6.SelectedIndex + 1);
                }
                OutputChannel[5] = IO.I_index;
                UpdateSourceStatus(5);
            }
            else if (SelectedSrc == SrcSel7)
            {
                IO.O_index = 0x07;
                if ((SrcSel7.SelectedIndex + 1) > MaxInput)
                {
                    IO.I_index = 0xC1;
                }
                else
                {
                    IO.I_index = (byte)(SrcSel7.SelectedIndex + 1);
                }
                OutputChannel[6] = IO.I_index;
                UpdateSourceStatus(6);
            }
            else if (SelectedSrc == SrcSel8)
            {
                IO.O_index = 0x08;
                if ((SrcSel8.SelectedIndex + 1) > MaxInput)
                {
                    IO.I_index = 0xC1;
                }
                else
                {
                    IO.I_index = (byte)(SrcSel8.SelectedIndex + 1);
                }
                OutputChannel[7] = IO.I_index;
                UpdateSourceStatus(7);
            }
            else if (SelectedSrc == SrcSelAll)
            {
                byte Index;
                // The all-outputs list holds the inputs, then mute at MuteIndex, then the mixed
                // entry at MuteIndex + 1. An index above MaxInput releases IsBusy and sends
                // nothing; no selection (-1) casts to 255.
                Index = (byte)SrcSelAll.SelectedIndex;
                if (Index > MaxInput)
                {
                    IsBusy = false;
                    return;
                }
                else
                {
                    // Converts the entry to a code: MuteIndex becomes 0xC1, and any other entry
                    // becomes its 1-based input number, e.g. entry 2 becomes 3.
                    if (Index == MuteIndex)
                    {
                        Index = 0xC1;
                    }
                    else
                    {
                        Index ++;
                    }
                }
                OutputChannel[0] = Index;
                OutputChannel[1] = Index;
                OutputChannel[2] = Index;
                OutputChannel[3] = Index;
                OutputChannel[4] = Index;
                OutputChannel[5] = Index;
                OutputChannel[6] = Index;
                OutputChannel[7] = Index;
                UpdateSourceStatus();

                // The all-outputs path returns here, so only the single-output paths reach the
                // SingleRouting thread below.
                Thread AllRoutingthread = new Thread(AllRouting);
                AllRoutingthread.Start(Index);                                    
                return;
            }
            else
            {
                return;
            }
            
            Thread Routingthread = new Thread(SingleRouting);
            Routingthread.Start(IO);
        }

        /// <summary>
        /// Sends one routing change on a worker thread. It writes the output number and input code
        /// into bytes 9 and 10, sums the checksum into byte 11, and treats a first reply byte of
        /// 0xAA as acknowledgement. IsBusy is cleared on both outcomes. OutputChannel already holds
        /// the new code from the commit handler, so a failure leaves it as set.
        /// </summary>
        public void SingleRouting(object IO)
        {            
            Byte[] SRoutingCmd = new Byte[] { 0x0C, 0x4D, 0x58, 0x35, 0x36, 0x34, 0x34, 0xFF, 0x03, 0x01, 0x01, 0x00 };
            // The reply buffer starts zeroed, so the failure branch runs unless a reply writes
            // 0xAA into byte 0; the boolean result of CommandHandle is not used.
            Byte[] RsponsePkt = new Byte[2];
            int index;
            RIO SetIO = (RIO)IO;
            CommandHeader(ref SRoutingCmd);
            index = SetIO.O_index;
            SRoutingCmd[9] = SetIO.O_index;
            SRoutingCmd[10] = SetIO.I_index;
            for (int i = 0; i < (SRoutingCmd.Length - 1); i ++)
            {
                SRoutingCmd[SRoutingCmd.Length - 1] += SRoutingCmd[i];
            }
            CommandHandle(SRoutingCmd, ref RsponsePkt, 1, 10);
            if (RsponsePkt[0] == 0xAA)
            {
                OutputChannel[index - 1] = SRoutingCmd[10];
                COMBOBOXALL();

                string StatusText;
                if ((SetIO.I_index & 0xC0) != 0)
                {
                    StatusText = "Output " + SetIO.O_index.ToString() + " switch to mute.";
                }
                else
                {
                    // E.g. O_index 3 and I_index 2 produce "Output 3 switch to Src 2".
                    StatusText = "Output " + SetIO.O_index.ToString() + " switch to Src " + SetIO.I_index.ToString();
                }
                SetStatusInfo(StatusText);                 
            }
            else
            {
                SetStatusInfo("Loss ack!");
            }
            IsBusy = false;
        }

        /// <summary>
        /// Sends one code to all eight outputs on a worker thread: bytes 9 to 16 carry the code,
        /// byte 17 keeps its template value and byte 18 gets the checksum. The combos are set to
        /// the matching entry before the exchange; OutputChannel is rewritten and the result
        /// reported after it, and IsBusy is cleared at the end.
        /// </summary>
        public void AllRouting(object Index)
        {
            Byte[] ARoutingCmd = new Byte[] { 0x13, 0x4D, 0x58, 0x35, 0x36, 0x34, 0x34, 0xFF, 
                                              0x02, 0x01, 0x01, 0x01, 0x01, 0x01, 0x01, 0x01, 
                                              0x01, 0x01, 0x00 };
            Byte[] RsponsePkt = new Byte[2];
            byte SetIndex = (byte)Index;
            byte SetIndex2 = SetIndex;
            CommandHeader(ref ARoutingCmd);
            ARoutingCmd[9] = SetIndex;
            ARoutingCmd[10] = SetIndex;
            ARoutingCmd[11] = SetIndex;
            ARoutingCmd[12] = SetIndex;
            ARoutingCmd[13] = SetIndex;
            ARoutingCmd[14] = SetIndex;
            ARoutingCmd[15] = SetIndex;
            ARoutingCmd[16] = SetIndex;
            for (int i = 0; i < (ARoutingCmd.Length - 1); i++)
            {
                ARoutingCmd[ARoutingCmd.Length - 1] += ARoutingCmd[i];
            }

            // Turns the code back into a combo entry: mute codes select MuteIndex, otherwise the
            // code minus 1 is used, e.g. code 3 selects entry 2.
            if ((SetIndex2 & 0xC0) != 0)
            {
                SetIndex2 = MuteIndex;
            }
            else
            {
                SetIndex2 --;
            }
            SetSrcSel1(SetIndex2);
            SetSrcSel2(SetIndex2);
            SetSrcSel3(SetIndex2);
            SetSrcSel4(SetIndex2);
            SetSrcSel5(SetIndex2);
            SetSrcSel6(SetIndex2);
            SetSrcSel7(SetIndex2);
            SetSrcSel8(SetIndex2);

            FormCursorStatus(Cursors.WaitCursor);           
            CommandHandle(ARoutingCmd, ref RsponsePkt, 1, 10);
            if (RsponsePkt[0] == 0xAA)
            {
                OutputChannel[0] = SetIndex;
                OutputChannel[1] = SetIndex;
                OutputChannel[2] = SetIndex;
                OutputChannel[3] = SetIndex;
                OutputChannel[4] = SetIndex;
                OutputChannel[5] = SetIndex;
                OutputChannel[6] = SetIndex;
                OutputChannel[7] = SetIndex;

                SetStatusInfo("Switch all port successful");
            }
            else
            {
                SetStatusInfo("Switch all port failed");
            }
            FormCursorStatus(Cursors.Default);
            IsBusy = false;
        }

        /// <summary>
        /// Asks the device to store its current routing in the slot given by Index, which goes into
        /// byte 9 before the header and checksum. Byte 8 is 0x50 here and 0x51 in the recall
        /// command; the two templates otherwise match. It reports the result and clears the IsBusy
        /// set by SM_BN_Click.
        /// </summary>
        public void SaveMappingFun(object Index)
        {
            Byte[] SMappingCmd = new Byte[] { 0x0B, 0x4D, 0x58, 0x35, 0x36, 0x34, 0x34, 0xFF, 
                                              0x50, 0x00, 0x00 };
            Byte[] RsponsePkt = new Byte[2];
            byte SetIndex = (byte)Index;
            SMappingCmd[9] = SetIndex;
            CommandHeader(ref SMappingCmd);
            for (int i = 0; i < (SMappingCmd.Length - 1); i++)
            {
                SMappingCmd[SMappingCmd.Length - 1] += SMappingCmd[i];
            }
            CommandHandle(SMappingCmd, ref RsponsePkt, 1, 10);
            if (RsponsePkt[0] == 0xAA)
            {
                SetStatusInfo("Save mapping successful");
            }
            else
            {
                SetStatusInfo("Save mapping failed");
            }
            IsBusy = false;
        }

        /// <summary>
        /// Asks the device to load the routing stored in slot Index, passing 25 rather than 10 as
        /// CommandHandle's last argument. On acknowledgement it waits one second, then
        /// RecallGetMapping rereads the routing into the local arrays and combos; that call's
        /// result is not checked.
        /// </summary>
        public void CallMappingFun(object Index)
        {
            Byte[] CMappingCmd = new Byte[] { 0x0B, 0x4D, 0x58, 0x35, 0x36, 0x34, 0x34, 0xFF, 
                                              0x51, 0x00, 0x00 };
            Byte[] RsponsePkt = new Byte[2];
            byte SetIndex = (byte)Index;
            CMappingCmd[9] = SetIndex;
            CommandHeader(ref CMappingCmd);
            for (int i = 0; i < (CMappingCmd.Length - 1); i++)
            {
                CMappingCmd[CMappingCmd.Length - 1] += CMappingCmd[i];
            }
            FormCursorStatus(Cursors.WaitCursor);
            CommandHandle(CMappingCmd, ref RsponsePkt, 1, 25);
            if (RsponsePkt[0] == 0xAA)
            {
                Thread.Sleep(1000);
                RecallGetMapping();
                SetStatusInfo("Recall mapping successful");
            }
            else
            {
                SetStatusInfo("Recall mapping failed");
            }                
            FormCursorStatus(Cursors.Default);
            IsBusy = false;
        }        

        /// <summary>
        /// Starts a save to the slot chosen in SaveMapSel on a worker thread, which clears IsBusy
        /// when done.
        /// </summary>
        private void SM_BN_Click(object sender, EventArgs e)
        {
            if (DeviceOn == false)
            {
                SetStatusInfo("Connect Device please!");
                return;
            }
            byte Mapindex = (byte)SaveMapSel.SelectedIndex;
            // With nothing selected, SelectedIndex is -1, which casts to byte 0xFF.
            if (Mapindex == 0xFF)
            {
                SetStatusInfo("Select one mapping index,please.");
                return;
            }
            IsBusy = true;
            Thread SaveMapthread = new Thread(SaveMappingFun);
            SaveMapthread.Start(Mapindex);
        }

        /// <summary>
        /// Works like SM_BN_Click, but starts a recall through CallMappingFun using the slot from
        /// RecallMapSel.
        /// </summary>
        private void CM_BN_Click(object sender, EventArgs e)
        {
            if (DeviceOn == false)
            {
                MessageBox.Show("Device not connected!");
                return;
            }
            byte Mapindex = (byte)RecallMapSel.SelectedIndex;
            if (Mapindex == 0xFF)
            {
                SetStatusInfo("Select one mapping index,please.");
                return;
            }
            IsBusy = true;
            Thread CallMapthread = new Thread(CallMappingFun);
            CallMapthread.Start(Mapindex);
        }

        /// <summary>
        /// Opens the ISP_GUI dialog modally with m_ConnectPort and disposes it once the dialog
        /// closes.
        /// </summary>
        private void UpdateIO_Click(object sender, EventArgs e)
        {
            ISP_GUI IspForm = new ISP_GUI(m_ConnectPort);
            IspForm.ShowDialog(this);
            IspForm.Dispose();
        }

        /// <summary>
        /// Hover highlight: dark gray while the pointer is over the button, transparent again on
        /// leave, and CM_BN uses the same pattern. The color is assigned only when it differs.
        /// </summary>
        private void SM_BN_MouseEnter(object sender, EventArgs e)
        {
            if (SM_BN.BackColor != Color.FromArgb(39, 39, 39))
            {
                SM_BN.BackColor = Color.FromArgb(39, 39, 39);
            }
        }

        private void SM_BN_MouseLeave(object sender, EventArgs e)
        {
            if (SM_BN.BackColor != Color.Transparent)
            {
                SM_BN.BackColor = Color.Transparent;
            }
        }

        private void CM_BN_MouseEnter(object sender, EventArgs e)
        {
            if (CM_BN.BackColor != Color.FromArgb(39, 39, 39))
            {
                CM_BN.BackColor = Color.FromArgb(39, 39, 39);
            }
        }

        private void CM_BN_MouseLeave(object sender, EventArgs e)
        {
            if (CM_BN.BackColor != Color.Transparent)
            {
                CM_BN.BackColor = Color.Transparent;
            }
        }
    }
}
