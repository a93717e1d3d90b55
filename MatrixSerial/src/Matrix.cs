/*
 * Drives a routing device with up to eight inputs and outputs, over either a serial port or a
 * network socket, and adapts the form to a device type code passed to the constructor.
 * DeviceGUISetting shows or hides channel controls and EDID choices, and sets the per-device
 * counts that other methods read. A two-second timer starts a background worker. RS232Connect does
 * one status exchange through CommandHandle: it checks the 20-byte reply's checksum and copies
 * routing and power state into OutputChannel, InputSrc and PowerFlag. RS232_Net picks the
 * transport for each exchange, and AutoDisconnect resets that state and closes both transports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

#region Define object
#endregion
namespace Matrix_Serial
{
    public partial class Matrix :  System.Windows.Forms.Form
    {
        #region Define variables
        #region const variables
        /// <summary>
        /// These codes are compared with the DeviceType given to the constructor. RS232Connect maps
        /// the device-check reply byte Ack[1] values 0x01, 0x02 and 0x03 onto Device5588,
        /// Device5584 and Device5544 respectively.
        /// </summary>
        private const int Device5588 = 0x5588;
        private const int Device5584 = 0x5584;
        private const int Device5544 = 0x5544;
        private const string softVersion = " Software version: 8x8_SW_2.95";
        #endregion
        #region private variables
        /// <summary>
        /// When true, CommandHandle and RecieveHandle go through the serial connector; when false,
        /// through EthernetCtl. RS_RJ sets it from the clicked picture box before it calls
        /// ConnectProcess, which branches on it.
        /// </summary>
        private bool RS232_Net = true;
        //I/O Data
        private byte[] OutputChannel = new byte[8];
        /// <summary>
        /// Holds the last accepted status reply together with OutputChannel, one byte per channel:
        /// reply bytes 2–9 go to OutputChannel and bytes 10–17 go here. AutoDisconnect zeroes all
        /// eight entries.
        /// </summary>
        private byte[] InputSrc = new byte[8];
        //Connect detect function
        private bool Connect_Detect = true;
        private const int CheckConnectionInterval = 8000;
        //Login Thread
        internal Thread LoginThread;

        //Active Port Tx receive
        private ConnectorTool.SerialConnector C_Port;
        /// <summary>
        /// Can be null after a failed network connect, because EthernetConnectThread clears it
        /// then. EthernetConnectThread and AutoDisconnect both recreate it before calling into it.
        /// </summary>
        private ConnectorTool.Netconnector EthernetCtl;

        public byte[] ConnectIP_Byte = new byte[] { 192, 168, 1, 111 };
        /// <summary>
        /// EthernetConnectThread parses this string with IPAddress.Parse, so it must hold a valid
        /// address text.
        /// </summary>
        public string ConnectIP = "192.168.1.111";
        public bool UserConnection = false;
        private String EDIDFileName = "";
        //FW update
        private byte[] data;
        private bool FW_UP_Flag = false;
        public string NetFileName;  //This for net firmware update function. when Load file from "net"
        public string NetFileLen;
        public string Net_FW_IP;
        public int Net_FW_Port;
        public System.Net.Sockets.Socket m_Winsock;         //Socket Use as stream
        public bool m_Abort = false;
        public byte[] m_pBuf;
        public int m_Len;
        //add for check device
        public bool DeviceCheckFlag = false;
        /// <summary>
        /// Device type code from the constructor. DeviceGUISetting, CommandHeader and RS232Connect
        /// all branch on it.
        /// </summary>
        private int DeviceID = 0;
        #endregion
        #endregion
        #region Other private methods
        private String[] m_InputName = { "Input1", "Input2", "Input3", "Input4", "Input5", "Input6", "Input7", "Input8" };
        private String[] m_OutputName = { "Output1", "Output2", "Output3", "Output4", "Output5", "Output6", "Output7", "Output8" };
        /// <summary>
        /// These defaults fit the eight-input, eight-output device. DeviceGUISetting overwrites
        /// them for the smaller types.
        /// </summary>
        int MaxInput = 8;
        int EDID_MaxInput = 8;
        int EDID_HDMIOutput = 8;
        /// <summary>
        /// In each DeviceGUISetting branch this equals EDID_MaxInput plus EDID_HDMIOutput: 4+4=8
        /// for Device5544, 8+4=12 for Device5584 and 8+8=16 for Device5588.
        /// </summary>
        int EDID_MaxOutput = 16;
        /// <summary>
        /// DeviceGUISetting sets this to the device's input count, 4 for Device5544 and 8 for the
        /// others.
        /// </summary>
        byte MuteIndex = 8;

        public Matrix(int DeviceType) {
            // InitializeComponent has to run first, because every later call here touches
            // designer-created controls. C_Port is then bound to the designer's serial port
            // component.
            InitializeComponent();
            this.Text = "BRINOFEN-Tools";
            C_Port = new ConnectorTool.SerialConnector();
            EthernetCtl = new ConnectorTool.Netconnector();
            C_Port.SetSerialItem(m_ConnectPort);
            // DeviceID is stored before DeviceGUISetting reads it. For a code matching none of the
            // three constants, that method changes nothing and the field defaults stay.
            DeviceID = DeviceType;
            FactoryResetIOName(false);
            DeviceGUISetting();
        }

        private void DeviceGUISetting() {
            // These are independent checks, not else-if. Each code matches at most one of the
            // first three blocks, and the two shared blocks below add layout common to pairs. For
            // example, Device5584 gets EDID counts 8/4/12 from its own block, hides selectors 5–8
            // along with Device5544, and shows map slots 9–16 along with Device5588.
            if (DeviceID == Device5544) {
                MaxInput = 4;
                MuteIndex = 4;
                EDID_MaxInput = 4;
                EDID_HDMIOutput = 4;
                EDID_MaxOutput = 8;
                G_Firmware.Visible = false;
                G_Firmware2.Visible = true;
            }
            if (DeviceID == Device5584) {
                EDID_MaxInput = 8;
                EDID_HDMIOutput = 4;
                EDID_MaxOutput = 12;
                MuteIndex = 8;
                G_Firmware.Visible = true;
                G_Firmware2.Visible = false;
            }
            if (DeviceID == Device5588) {
                MuteIndex = 8;
                EDID_MaxInput = 8;
                EDID_HDMIOutput = 8;
                EDID_MaxOutput = 16;
                G_Firmware.Visible = true;
                G_Firmware2.Visible = false;
            }
            if (DeviceID == Device5544 || DeviceID == Device5584) {
                OutputSel5.Visible = false;
                OutputSel6.Visible = false;
                OutputSel7.Visible = false;
                OutputSel8.Visible = false;
                SrcSel5.Visible = false;
                SrcSel6.Visible = false;
                SrcSel7.Visible = false;
                SrcSel8.Visible = false;
                // Moves the select-all label and combo box up into the space left by hiding rows
                // five to eight.
                SelectAll.Left = 20;
                SelectAll.Top = 168;
                SrcSelAll.Left = 133;
                SrcSelAll.Top = 164;
                UpdateInput_Name();
                UpdateALL_Src();

                if (DeviceID == Device5544) {
                    // Only Device5544 rebuilds the default-source list, with four inputs plus an
                    // ALL entry; the other types keep the designer's items.
                    DefaultSrcSel.Items.Clear();
                    DefaultSrcSel.Items.Add("Input1");
                    DefaultSrcSel.Items.Add("Input2");
                    DefaultSrcSel.Items.Add("Input3");
                    DefaultSrcSel.Items.Add("Input4");
                    DefaultSrcSel.Items.Add("ALL");
                }

                //EDID Setting
                DisplayEDIDSel.Items.Clear();
                // Both EDID lists are rebuilt. The display list gets four HDMI outputs. The view
                // list gets four inputs, or eight for Device5584, then the four HDMI entries, with
                // File as the last item.
                DisplayEDIDSel.Items.Add("1.Output HDMI1");
                DisplayEDIDSel.Items.Add("2.Output HDMI2");
                DisplayEDIDSel.Items.Add("3.Output HDMI3");
                DisplayEDIDSel.Items.Add("4.Output HDMI4");
                ViewEDIDSel.Items.Clear();
                ViewEDIDSel.Items.Add("Input1");
                ViewEDIDSel.Items.Add("Input2");
                ViewEDIDSel.Items.Add("Input3");
                ViewEDIDSel.Items.Add("Input4");
                if (DeviceID == Device5584) {
                    ViewEDIDSel.Items.Add("Input5");
                    ViewEDIDSel.Items.Add("Input6");
                    ViewEDIDSel.Items.Add("Input7");
                    ViewEDIDSel.Items.Add("Input8");
                }
                ViewEDIDSel.Items.Add("HDMI1");
                ViewEDIDSel.Items.Add("HDMI2");
                ViewEDIDSel.Items.Add("HDMI3");
                ViewEDIDSel.Items.Add("HDMI4");
                ViewEDIDSel.Items.Add("File");


                //Show & hide name
                if (DeviceID == Device5544) {
                    O5_T.Visible = false;
                    O6_T.Visible = false;
                    O7_T.Visible = false;
                    O8_T.Visible = false;
                    Name_I5.Visible = false;
                    Name_I6.Visible = false;
                    Name_I7.Visible = false;
                    Name_I8.Visible = false;
                }

                // Input labels 5–8 and output name boxes 5–8 are hidden on both smaller types.
                // Output labels 5–8 and input name boxes 5–8 stay visible on Device5584 and were
                // hidden above only for Device5544.
                I5_T.Visible = false;
                I6_T.Visible = false;
                I7_T.Visible = false;
                I8_T.Visible = false;
                Name_O5.Visible = false;
                Name_O6.Visible = false;
                Name_O7.Visible = false;
                Name_O8.Visible = false;


            }
            if (DeviceID == Device5588 || DeviceID == Device5584) {
                // On Device5588 and Device5584 the map group is moved and widened, and slots 9–16
                // are shown. Each map combo box is cleared before it is refilled.
                IO_G.Left = 5;
                Map_G.Left = 340;
                Map_G.Width = 389;
                M9_T.Visible = true;
                M10_T.Visible = true;
                M11_T.Visible = true;
                M12_T.Visible = true;
                M13_T.Visible = true;
                M14_T.Visible = true;
                M15_T.Visible = true;
                M16_T.Visible = true;
                Name_M9.Visible = true;
                Name_M10.Visible = true;
                Name_M11.Visible = true;
                Name_M12.Visible = true;
                Name_M13.Visible = true;
                Name_M14.Visible = true;
                Name_M15.Visible = true;
                Name_M16.Visible = true;
                ClearMapRecall_ComboBox();
                AddMapRecall_ComboBox();
                ClearMap_ComboBox();
                AddMap_ComboBox();
            }
        }
        private void Matrix_Load(object sender, EventArgs e) {
            //Under Mono a control without a handle answers InvokeRequired false on every thread;
            //creating them all here lets the worker threads hand the hidden tabs' controls to this thread too
            CreateHandles(this);
            // Lists the port names the system reports. With none, SelectedIndex -1 leaves nothing
            // chosen, and ConnectProcess takes the port name from ComSel.Text.
            ComSel.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames()); //Get Port
            if (ComSel.Items.Count != 0) {
                ComSel.SelectedIndex = 0;
            } else {
                ComSel.SelectedIndex = -1;
            }
            DefaultEDIDSel.SelectedIndex = -1;
            DefaultSrcSel.SelectedIndex = 0;
            DisplayEDIDSel.SelectedIndex = -1;
            ViewEDIDSel.SelectedIndex = 0;
            RecallMapSel.SelectedIndex = -1;
            SaveMapSel.SelectedIndex = -1;
        }
        private void CreateHandles(Control Parent) {
            foreach (Control Child in Parent.Controls) {
                // Reading Handle forces the child's window handle to be created, so this test is
                // what builds each handle. The recursion then walks that child's own controls,
                // which reaches controls on every tab page.
                if (Child.Handle != IntPtr.Zero) {
                    CreateHandles(Child);
                }
            }
        }

        //RS232 handle
        private Boolean CommandHandle(byte[] Cmd, ref byte[] Buffer, int Count, int TimeoutCnt) {
            // Sends Cmd and, unless Count is zero, polls every 100 ms for up to TimeoutCnt rounds
            // until exactly Count bytes are buffered, then reads Count bytes into Buffer. The read
            // buffer is cleared before sending, so bytes left from an earlier exchange are not
            // taken as this reply. With TimeoutCnt 10 the wait is about one second.
            int cnt;
            cnt = TimeoutCnt;
            if (RS232_Net) {
                C_Port.ClearReadBuf();
                C_Port.SendData(Cmd, 0, Cmd.Length);
                if (Count == 0) {
                    return true;
                }
                while (cnt > 0) {
                    Thread.Sleep(100);
                    if (C_Port.GetReadBufferNum == Count) {
                        break;
                    }
                    cnt--;
                }
                // The read runs whether the loop broke early or ran out of rounds. The result is
                // false unless ReadData returns exactly Count.
                if (C_Port.ReadData(Buffer, 0, Count) != Count) {
                    return false;
                }

            } else { //Net
                EthernetCtl.ClearReadBuffer();
                EthernetCtl.SendData(Cmd, 0, Cmd.Length);
                if (Count == 0) {
                    return true;
                }
                while (cnt > 0) {
                    Thread.Sleep(100);

                    if (EthernetCtl.DataAvailable() == Count) {

                        break;
                    }
                    cnt--;
                }
                if (EthernetCtl.ReadData(Buffer, 0, Count) != Count) {

                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Same wait and read as CommandHandle, but nothing is sent. Bytes already buffered when it
        /// is called are discarded by the clear, so only data arriving afterwards counts toward
        /// Count.
        /// </summary>
        private Boolean RecieveHandle(ref byte[] Buffer, int Count, int TimeoutCnt) {
            int cnt;
            cnt = TimeoutCnt;
            if (RS232_Net) {
                C_Port.ClearReadBuf();
                if (Count == 0) {
                    return true;
                }
                while (cnt > 0) {
                    Thread.Sleep(100);
                    if (C_Port.GetReadBufferNum == Count) {
                        break;
                    }
                    cnt--;
                }
                if (C_Port.ReadData(Buffer, 0, Count) != Count) {
                    return false;
                }

            } else { //Net
                EthernetCtl.ClearReadBuffer();
                if (Count == 0) {
                    return true;
                }
                while (cnt > 0) {
                    Thread.Sleep(100);

                    if (EthernetCtl.DataAvailable() == Count) {

                        break;
                    }
                    cnt--;
                }
                if (EthernetCtl.ReadData(Buffer, 0, Count) != Count) {

                    return false;
                }
            }

            return true;
        }
        #region Main page
        /// <summary>
        /// Runs on LoginThread. ShowDialog blocks this thread until the login dialog closes, and
        /// the dialog is then disposed.
        /// </summary>
        public void MainControlThread() {
            Login Lo = new Login();
            Lo.ShowDialog();
            Lo.Dispose();
        }
        public void CommandHeader(ref byte[] cmd) {
            // Bytes 3–6 of the caller's array are overwritten in place. For Device5544, bytes 5
            // and 6 keep the template's values. This must run before the checksum is summed,
            // because the checksum covers these bytes.
            cmd[3] = 0x36; //'6'
            cmd[4] = 0x35; //'5'
            if (DeviceID == Device5584) {
                cmd[5] = 0x38; //'8'
                cmd[6] = 0x34; //'4'
            } else if (DeviceID == Device5588) {
                cmd[5] = 0x38; //'8'
                cmd[6] = 0x38; //'8'
            }
        }

        bool DeviceOn = false;
        private bool ConnectModeChange = false;
        private Byte ConnectCnt = 0;
        private Byte ConnectFailCnt = 0;
        public bool IsBusy = false;
        public bool IsDropDown = false;
        //Run when Connecting
        public bool RS232Connect() {
            // Performs one status exchange. Until a type check succeeds, it first confirms that
            // the hardware's reported type matches DeviceID; after that, DeviceCheckFlag skips the
            // check. Each failure adds one to ConnectFailCnt and shows a status message, and a
            // reply whose checksum matches resets the count. The result is true for a reply that
            // passes the checksum, even when nothing changed.
            byte[] StatusCmd = new byte[] { 0x0A, 0x4D, 0x58, 0x35, 0x36, 0x34, 0x34, 0xFF, 0x01, 0x00 };
            byte[] DeviceCheckCmd = new byte[] { 0x0A, 0x4D, 0x58, 0x35, 0x36, 0x34, 0x34, 0xFF, 0x80, 0x00 };



            byte i;
            // Holds 21 bytes: the status reply fills indexes 0–19 and index 20 is scratch for the
            // recomputed checksum. The type check reads only two bytes into it.
            byte[] Ack = new byte[21];

            // The two templates differ only at byte 8. Both get the same header bytes, and byte 9
            // starts at zero so the loop below can add into it.
            CommandHeader(ref StatusCmd);
            CommandHeader(ref DeviceCheckCmd);
            // Sums bytes 0–8 of each command into byte 9, modulo 256. For example, a byte total of
            // 0x2F3 leaves 0xF3.
            for (i = 0; i < (StatusCmd.Length - 1); i++) {
                StatusCmd[9] = (byte)((StatusCmd[9] + StatusCmd[i]) & 0xFF);
                DeviceCheckCmd[9] = (byte)((DeviceCheckCmd[9] + DeviceCheckCmd[i]) & 0xFF);
            }
            if (DeviceCheckFlag == false) {
                //Device Type Check when first init connect
                bool DeviceTypeCheckFlag = false;
                // Expects a two-byte reply within ten 100 ms polls: byte 0 must be 0xAA and byte 1
                // carries the type code.
                if (CommandHandle(DeviceCheckCmd, ref Ack, 2, 10) == false) {
                    ConnectFailCnt++;
                    SetStatusInfo("Data loss");
                    return false;
                }
                //When no Ack, mean error
                if (Ack[0] != 0xAA) {
                    ConnectFailCnt++;
                    SetStatusInfo("Ack error");
                    return false;
                }
                // Any Ack[1] outside 1–3, or one that names a different type from DeviceID, leaves
                // the flag false.
                if (Ack[1] == 0x01 && DeviceID == Device5588) {
                    DeviceTypeCheckFlag = true;
                } else if (Ack[1] == 0x02 && DeviceID == Device5584) {
                    DeviceTypeCheckFlag = true;
                } else if (Ack[1] == 0x03 && DeviceID == Device5544) {
                    DeviceTypeCheckFlag = true;
                } else {
                    DeviceTypeCheckFlag = false;                    
                }

                if (DeviceTypeCheckFlag == false) {
                    if (Ack[1] == 0x01) {
                        SetStatusInfo("Detect the device type is BRINOFEN-6588.");
                    } else if (Ack[1] == 0x02) {
                        SetStatusInfo("Detect the device type is BRINOFEN-6584.");
                    } else if (Ack[1] == 0x03) {
                        SetStatusInfo("Detect the device type is BRINOFEN-6544.");
                    }
                    // Only a recognised but different code shows the detected type first; an
                    // unknown code goes straight to the question. Answering Yes closes this form
                    // and reopens the login dialog.
                    if (DialogResult.Yes == MessageBox.Show("Current device type is not same as your choice.\r\nDo you want select other devicetype?", "Warning Message", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)) {
                        //Return to login form
                        AutoDisconnect();
                        // The login dialog gets its own thread, set to STA, the apartment model
                        // WinForms UI threads run in. Invoke runs Close on the thread that owns
                        // the form, and LoginThread starts only after that call returns.
                        LoginThread = new Thread(new ThreadStart(MainControlThread));
                        LoginThread.SetApartmentState(ApartmentState.STA);
                        Invoke(new MethodInvoker(Close));
                        LoginThread.Start();
                    }
                    // Returns false whichever answer was given, so DeviceCheckFlag stays false and
                    // the next call repeats the type check.
                    return false;
                }
                DeviceCheckFlag = true;
            }
            //'Send query io command and i/o status
            if (CommandHandle(StatusCmd, ref Ack, 0x14, 10) == false) {
                ConnectFailCnt++;
                SetStatusInfo("Data loss");
                return false;
            }
            // Recomputes the reply checksum in the spare slot: the sum of bytes 1–18 modulo 256
            // must equal byte 19. Byte 0 is left out of the sum.
            Ack[20] = 0;
            for (i = 1; i < 19; i++) {
                Ack[20] = (byte)((Ack[20] + Ack[i]) & 0xFF);
            }
            //'Verify data
            if (Ack[20] != Ack[19]) {
                ConnectFailCnt++;
                SetStatusInfo("Checksum error");
                return false;
            }
            //'Ack is OK
            ConnectFailCnt = 0;
            // Byte 18 carries power state, and PowerStatusChange is true when it differs from the
            // previous PowerFlag. For example, PowerFlag true with byte 18 = 0 counts as a change
            // and PowerFlag becomes false. A value other than 0 or 1 always counts as a change and
            // also leaves PowerFlag false.
            if ((Ack[18] == 0x01) && (PowerFlag == true)) {
                PowerStatusChange = false;
            } else if ((Ack[18] == 0x00) && (PowerFlag == false)) {
                PowerStatusChange = false;
            } else {
                PowerStatusChange = true;
            }
            if (Ack[18] == 0x01) {
                PowerFlag = true;
            } else {
                PowerFlag = false;
            }
            //'Compare IO Status
            if (CMP_IO_Status(Ack) == false) {
                //no_change
                return true;
            }
            // Reached only when CMP_IO_Status reports a difference. Otherwise the stored routing
            // stays as it was and the method has already returned true.
            Array.Copy(Ack, 2, OutputChannel, 0, 8);
            Array.Copy(Ack, 10, InputSrc, 0, 8);
            //''Set I/O and Mute status
            Check_IO();

            //''Update main page status
            ConnectUpdateFlag = true;
            // ConnectUpdateFlag is raised here only on a reply that changed the routing.
            return true;
        }
        public bool ConnectUpdateFlag = false;
        public bool AckIsOk = false;
        public bool PowerFlag = false;
        public bool PowerStatusChange = false;   //To check power status change false/true
        #endregion Main page end
        #region RS232
        /// <summary>
        /// Set to 0 before an attempt, 1 after EthernetConnectThread connects and 2 after it fails.
        /// ConnectProcess reads it once that thread has ended.
        /// </summary>
        public byte EportOpenStatus = 0;
        #endregion
        #endregion
        
        #region Connect GUI
        private void thread_Connect_Tick(object sender, EventArgs e) {
            // RunWorkerAsync throws InvalidOperationException while the worker is running, so a
            // tick that arrives mid-run is dropped.
            if (BW_Connect.IsBusy) {
                return;
            }

            if (Connect_Detect) {
                BW_Connect.RunWorkerAsync();
            } else {
                if(IsDropDown) {
                    return;
                } else {
                    if (!IsBusy) {
                            BW_Connect.RunWorkerAsync();
                    }
                }
            }
        }
        //'Connect Function
        private void ConnectProcess () {
            // ConnectCnt is zeroed on each attempt. The serial path and the network path both end
            // by enabling the timer and starting the worker once at once, so the first exchange
            // does not wait a full interval.
            ConnectCnt = 0;
            if (RS232_Net == true) {
                //At this mode, open port
                if (C_Port.IsOpen()) {    //Ensure com not in used
                    // A port that is already open is closed so it can be reopened under the name
                    // now in ComSel.
                    C_Port.ClosePort();
                }
                C_Port.PortName = ComSel.Text;          //Set port name
                // Opens at 9600 baud. If opening fails, the user sees the message and neither the
                // timer nor the worker is started.
                if( !C_Port.OpenPort(9600)) {             //When open failed, return.                    
                    MessageBox.Show(C_Port.PortName + " open failed.");
                    return;
                }

                //Whatever open successfully, Change Cursor and Label
                FormCursorStatus(Cursors.WaitCursor);
                ConnectStatus.BackColor = Color.FromArgb(81, 81, 81);
                ConnectStatus.Text = "Connecting";
                //'******* Open Threader *******
                ConnectFailCnt = 0;
                thread_Connect.Interval = 2000;
                thread_Connect.Enabled = true;
                BW_Connect.RunWorkerAsync();
                return;
            } else {

                
                // The address dialog must return OK; any other result leaves the connection state
                // untouched.
                EthernetIP EthernetIPADD = new EthernetIP();
                EthernetIPADD.Owner = this;
                if (EthernetIPADD.ShowDialog(this) != DialogResult.OK) {
                    EthernetIPADD.Dispose();
                    return;
                }
                EthernetIPADD.Dispose();
                Cursor = Cursors.WaitCursor;
                // Cleared before the thread starts, so a result from an earlier attempt is not
                // read.
                EportOpenStatus = 0;
                Thread EthernetConnectThread = new Thread(new ThreadStart(this.EthernetConnectThread));
                EthernetConnectThread.Start();
                // The connect runs on its own thread while this loop pumps window messages,
                // keeping the form responsive. The method does not go on until that thread has
                // finished.
                while (EthernetConnectThread.IsAlive) {
                    Application.DoEvents();
                }
                // On failure the thread has already set EthernetCtl to null, and the timer stays
                // as it was.
                if (EportOpenStatus == 2) {
                    SetStatusInfo("IP may be not correct.");
                    Cursor = Cursors.Default;
                    return;
                }
                EthernetCtl.ReadTimeout = 1000;
                ConnectStatus.BackColor = Color.Yellow;
                ConnectStatus.Text = "Connecting";
                Cursor = Cursors.Default;
                //'******* Open Threader *******
                ConnectFailCnt = 0;
                thread_Connect.Interval = 2000;
                thread_Connect.Enabled = true;
                BW_Connect.RunWorkerAsync();
            }
        }
        private void EthernetConnectThread() {
            System.Net.IPAddress IP_ADD = System.Net.IPAddress.Parse(ConnectIP);
            if (EthernetCtl == null) {
                EthernetCtl = new ConnectorTool.Netconnector();
            }
            if (EthernetCtl.IsConnected()) {
                EthernetCtl.NetClose();
            }
            // Connects to TCP port 9760. On failure the connector is dropped and status 2 is
            // reported; AutoDisconnect recreates it when it next runs.
            if( !EthernetCtl.NetConnect(IP_ADD, 9760)) {
                EportOpenStatus = 2;
                EthernetCtl = null;
                return;
            }
            EportOpenStatus = 1;
        }

        private void AutoDisconnect()
        {
            // Does nothing unless DeviceOn. The connector is recreated when null because a failed
            // network attempt leaves it null, and IsConnected is called on it below.
            if (DeviceOn)
            {
                if (EthernetCtl == null)
                {
                    EthernetCtl = new ConnectorTool.Netconnector();
                }
                InputSrc[0] = 0;
                InputSrc[1] = 0;
                InputSrc[2] = 0;
                InputSrc[3] = 0;
                InputSrc[4] = 0;
                InputSrc[5] = 0;
                InputSrc[6] = 0;
                InputSrc[7] = 0;
                // Restores Connect_Detect and stops the timer, so the timer starts no further
                // status exchanges.
                Connect_Detect = true;
                thread_Connect.Enabled = false;
                UpdateConnectType(false);
                PowerLed.Image = Matrix_Serial.Properties.Resources.poweroff;
                PowerLed.Refresh();
                UpdateSourceStatus();
                // Checks both transports, not only the current one. RS_RJ switches RS232_Net
                // before calling here, so the old link still gets closed.
                if (C_Port.IsOpen())
                {
                    C_Port.ClosePort();
                }
                if (EthernetCtl.IsConnected())
                {
                    EthernetCtl.NetClose();
                }
                DeviceOn = false;
            }

        }
        private void RS_RJ(object sender, EventArgs e)
        {

            PictureBox Bn;
            Bn = (PictureBox)sender;
            ConnectModeChange = false;
            // Example: connected over serial and Net is clicked, so ConnectModeChange becomes
            // true, the link drops and ConnectProcess reconnects over the network. Clicking RS232
            // while on serial only disconnects. When not connected, either click connects with the
            // chosen transport.
            if (Bn == RS232)
            {
                if (DeviceOn && RS232_Net == false)
                {
                    ConnectModeChange = true;
                }
                RS232_Net = true;
            }
            else
            {
                if (DeviceOn && RS232_Net)
                {
                    ConnectModeChange = true;
                }
                RS232_Net = false;
            }
            if (!DeviceOn)
            {
                ConnectProcess();
                UserConnection = true;
            }
            else
            {
                // Cleared before disconnecting, so the first good reply after a reconnect reports
                // a power change when the device is on.
                PowerFlag = false;
                AutoDisconnect();
                if (ConnectModeChange)
                {
                    ConnectProcess();
                }
                ConnectModeChange = false;
            }

        }
        #region private object
        private IContainer components;
        /// <summary>
        /// Handed to C_Port through SetSerialItem in the constructor.
        /// </summary>
        private System.IO.Ports.SerialPort m_ConnectPort;
        private System.Windows.Forms.ComboBox ComSel;
        /// <summary>
        /// Its tick handler starts BW_Connect. ConnectProcess sets a 2000 ms interval and enables
        /// it, and AutoDisconnect disables it.
        /// </summary>
        private System.Windows.Forms.Timer thread_Connect;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox Routing_IO;
        private System.Windows.Forms.ComboBox SrcSelAll;
        private System.Windows.Forms.Label SelectAll;
        private System.Windows.Forms.ComboBox SrcSel4;
        private System.Windows.Forms.Label OutputSel4;
        private System.Windows.Forms.ComboBox SrcSel3;
        private System.Windows.Forms.Label OutputSel3;
        private System.Windows.Forms.ComboBox SrcSel2;
        private System.Windows.Forms.Label OutputSel2;
        private System.Windows.Forms.ComboBox SrcSel1;
        private System.Windows.Forms.Label OutputSel1;
        private System.Windows.Forms.Label ConnectStatus;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox G_SaveMap;
        private System.Windows.Forms.ContextMenuStrip SrcMenu;
        private System.Windows.Forms.ToolStripMenuItem Src1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Src2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem src3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem src4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem muteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mapping6ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mapping7ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mapping8ToolStripMenuItem;
        private System.Windows.Forms.ComboBox SaveMapSel;
        private System.Windows.Forms.Label CmdFeedback;
        private System.Windows.Forms.Label Status_T;
        private System.Windows.Forms.Timer ClearInfo;
        private System.Windows.Forms.Label CM_To;
        private System.Windows.Forms.PictureBox LED1;
        private System.Windows.Forms.PictureBox LED4;
        private System.Windows.Forms.PictureBox LED3;
        private System.Windows.Forms.PictureBox LED2;
        private System.Windows.Forms.GroupBox LearnEDID_G;
        private System.Windows.Forms.Label DefaultEDID_L;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox DefaultEDIDSel;
        private System.Windows.Forms.ComboBox DefaultSrcSel;
        private System.Windows.Forms.Label EDIDFile_L;
        private System.Windows.Forms.Label DisplayEDID_L;
        private System.Windows.Forms.ComboBox DisplayEDIDSel;
        private System.Windows.Forms.ProgressBar EDIDProgress;
        private System.Windows.Forms.OpenFileDialog openEDIDFile;
        private System.Windows.Forms.GroupBox G_ViewEDID;
        private System.Windows.Forms.ComboBox ViewEDIDSel;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox Ethernet_L;
        private System.Windows.Forms.Label Mask_L;
        private IPAddressControlLib.IPAddressControl Mask;
        private System.Windows.Forms.Label Gateway_L;
        private IPAddressControlLib.IPAddressControl Gateway;
        private System.Windows.Forms.Label IP_L;
        private IPAddressControlLib.IPAddressControl IPAddress_;
        private System.Windows.Forms.PictureBox Reset;
        private System.Windows.Forms.GroupBox G_FR;
        private System.Windows.Forms.PictureBox VR_Info;
        private System.Windows.Forms.PictureBox SM_BN;
        private System.Windows.Forms.PictureBox CM_BN;
        private System.Windows.Forms.ComboBox SrcSel8;
        private System.Windows.Forms.ComboBox SrcSel7;
        private System.Windows.Forms.ComboBox SrcSel6;
        private System.Windows.Forms.ComboBox SrcSel5;
        private System.Windows.Forms.Label OutputSel8;
        private System.Windows.Forms.Label OutputSel7;
        private System.Windows.Forms.Label OutputSel6;
        private System.Windows.Forms.Label OutputSel5;
        private System.Windows.Forms.Label CM_from;
        private System.Windows.Forms.PictureBox LED8;
        private System.Windows.Forms.PictureBox LED7;
        private System.Windows.Forms.PictureBox LED6;
        private System.Windows.Forms.PictureBox LED5;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TextBox Name_O1;
        private System.Windows.Forms.Label O8_T;
        private System.Windows.Forms.Label O7_T;
        private System.Windows.Forms.Label O6_T;
        private System.Windows.Forms.Label O5_T;
        private System.Windows.Forms.Label O4_T;
        private System.Windows.Forms.Label O3_T;
        private System.Windows.Forms.Label O2_T;
        private System.Windows.Forms.Label O1_T;
        private System.Windows.Forms.TextBox Name_O8;
        private System.Windows.Forms.TextBox Name_O7;
        private System.Windows.Forms.TextBox Name_O6;
        private System.Windows.Forms.TextBox Name_O5;
        private System.Windows.Forms.TextBox Name_O4;
        private System.Windows.Forms.TextBox Name_O3;
        private System.Windows.Forms.TextBox Name_O2;
        private System.Windows.Forms.GroupBox IO_G;
        private System.Windows.Forms.TextBox Name_I8;
        private System.Windows.Forms.TextBox Name_I7;
        private System.Windows.Forms.TextBox Name_I6;
        private System.Windows.Forms.TextBox Name_I5;
        private System.Windows.Forms.TextBox Name_I4;
        private System.Windows.Forms.TextBox Name_I3;
        private System.Windows.Forms.TextBox Name_I2;
        private System.Windows.Forms.TextBox Name_I1;
        private System.Windows.Forms.Label I8_T;
        private System.Windows.Forms.Label I7_T;
        private System.Windows.Forms.Label I6_T;
        private System.Windows.Forms.Label I5_T;
        private System.Windows.Forms.Label I4_T;
        private System.Windows.Forms.Label I3_T;
        private System.Windows.Forms.Label I2_T;
        private System.Windows.Forms.Label I1_T;
        private System.Windows.Forms.GroupBox Map_G;
        private System.Windows.Forms.TextBox Name_M8;
        private System.Windows.Forms.TextBox Name_M7;
        private System.Windows.Forms.TextBox Name_M6;
        private System.Windows.Forms.TextBox Name_M5;
        private System.Windows.Forms.TextBox Name_M4;
        private System.Windows.Forms.TextBox Name_M3;
        private System.Windows.Forms.TextBox Name_M2;
        private System.Windows.Forms.TextBox Name_M1;
        private System.Windows.Forms.Label M7_T;
        private System.Windows.Forms.Label M6_T;
        private System.Windows.Forms.Label M5_T;
        private System.Windows.Forms.Label M4_T;
        private System.Windows.Forms.Label M3_T;
        private System.Windows.Forms.Label M2_T;
        private System.Windows.Forms.Label M1_T;
        /// <summary>
        /// RS_RJ compares its sender with this box and treats any other sender as a request for the
        /// network transport.
        /// </summary>
        private System.Windows.Forms.PictureBox RS232;
        private System.Windows.Forms.PictureBox Net;
        private System.Windows.Forms.Label M8_T;
        private System.Windows.Forms.PictureBox PowerLed;
        private System.Windows.Forms.Panel ViewEDID_panel;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Started by thread_Connect_Tick, which checks IsBusy first, and once directly by
        /// ConnectProcess after each connect.
        /// </summary>
        private System.ComponentModel.BackgroundWorker BW_Connect;
        private System.Windows.Forms.RadioButton StaticMode;
        private System.Windows.Forms.RadioButton DHCP;
        private System.Windows.Forms.ToolTip PW_toolTip;
        private System.Windows.Forms.GroupBox G_RecallMap;
        private System.Windows.Forms.ComboBox RecallMapSel;
        private System.Windows.Forms.PictureBox BN_Write_IP;
        private System.Windows.Forms.PictureBox BN_Read_IP;
        private System.Windows.Forms.PictureBox PB_Read_Map;
        private System.Windows.Forms.PictureBox PB_Save_Map;
        private System.Windows.Forms.PictureBox PB_Save_IO;
        private System.Windows.Forms.PictureBox PB_Read_IO;
        private System.Windows.Forms.PictureBox ViewEDID;
        private System.Windows.Forms.PictureBox BN_LoadFile;
        private System.Windows.Forms.TextBox EDIDFilePath;
        private System.Windows.Forms.PictureBox BN_EDID_Learn;
        private System.Windows.Forms.Label M16_T;
        private System.Windows.Forms.Label M15_T;
        private System.Windows.Forms.Label M14_T;
        private System.Windows.Forms.Label M13_T;
        private System.Windows.Forms.Label M12_T;
        private System.Windows.Forms.Label M11_T;
        private System.Windows.Forms.Label M10_T;
        private System.Windows.Forms.Label M9_T;
        private System.Windows.Forms.TextBox Name_M16;
        private System.Windows.Forms.TextBox Name_M15;
        private System.Windows.Forms.TextBox Name_M14;
        private System.Windows.Forms.TextBox Name_M13;
        private System.Windows.Forms.TextBox Name_M12;
        private System.Windows.Forms.TextBox Name_M11;
        private System.Windows.Forms.TextBox Name_M10;
        private System.Windows.Forms.TextBox Name_M9;
        private System.Windows.Forms.PictureBox BN_Auto_EDID;
        private System.Windows.Forms.Label AutoEDID_Text;
        private System.Windows.Forms.GroupBox G_Cloud;
        private System.Windows.Forms.PictureBox GET_AssCode;
        private System.Windows.Forms.Label ASSCode;
        private System.Windows.Forms.TextBox CloudAssCode;
        private System.Windows.Forms.PictureBox BN_ResetCloud;
        private System.Windows.Forms.Label ResetCloud;
        private IPAddressControlLib.IPAddressControl DNS2;
        private System.Windows.Forms.Label DNS2_L;
        private IPAddressControlLib.IPAddressControl DNS1;
        private System.Windows.Forms.Label DNS1_L;
        private System.Windows.Forms.OpenFileDialog OpenFWFile;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.GroupBox G_Firmware;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button BN_FW_NET;
        private System.Windows.Forms.TextBox NetFilePath_L;
        private System.Windows.Forms.Button NetLoadfile;
        private System.Windows.Forms.Label FW_Net_Text;
        private System.Windows.Forms.Button BN_FW_USB;
        private System.Windows.Forms.Label FW_USB_Text;
        private System.Windows.Forms.Button BN_FW_Abort;
        private System.Windows.Forms.TextBox FW_Port;
        private System.Windows.Forms.Label FW_Port_Text;
        private System.Windows.Forms.Label FW_IP_Text;
        private IPAddressControlLib.IPAddressControl FW_IP;
        private System.Windows.Forms.RadioButton AutoEdid_Off;
        private System.Windows.Forms.RadioButton AutoEdid_On;
        private System.Windows.Forms.Button AutoEdidStatus;
        private System.Windows.Forms.ProgressBar FW_ProgressBar;
        private System.Windows.Forms.PictureBox PIC_LOGO;
        private System.Windows.Forms.GroupBox G_Firmware2;
        private System.Windows.Forms.Button UpdateIO;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button UpdateFP;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button UpdateMB;
        private System.Windows.Forms.Label label6;
        #region Connect function
        #endregion
        #endregion
        #endregion
        #region Firmware Update
        #endregion
    }
}
