/*
 * Keeps the matrix form's input, output and preset name lists in step with the device, and moves
 * those names over a serial port or Ethernet. Names live in the Name_I*, Name_O* and Name_M* text
 * boxes. The Update* methods clear the source, output and preset selectors and refill them from
 * those boxes, and the combo box fills hop onto the UI thread with BeginInvoke when a worker calls
 * them. Reading runs Get_IO_Name on a worker thread: it sends a checksummed command, gathers the
 * reply and splits it into length-prefixed records through ReadNmaeAnalysis. Saving packs the
 * names by DeviceID and by RS232_Net, which picks C_Port when true and EthernetCtl when false. The
 * click handlers set IsBusy before an exchange and ignore further clicks until it is cleared.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using ConnectorTool;

namespace Matrix_Serial
{
    public partial class Matrix : Form
    {
        #region GUI
        /// <summary>
        /// Appends the current input names to SrcSel7, then a final "Mute" entry. It adds four
        /// names, or eight when DeviceID is Device5588 or Device5584. Called from a worker thread,
        /// it queues itself on the UI thread with BeginInvoke and returns without waiting, so the
        /// items appear later. It only appends, so UpdateInput_Name calls ClearSrc7_ComboBox before
        /// it.
        /// </summary>
        public void AddSrc7_ComboBox()
        {
            if (SrcSel7.InvokeRequired)
            {
                AddComboBox d = new AddComboBox(AddSrc7_ComboBox);
                this.BeginInvoke(d);
            }
            else
            {
                SrcSel7.Items.Add(Name_I1.Text);
                SrcSel7.Items.Add(Name_I2.Text);
                SrcSel7.Items.Add(Name_I3.Text);
                SrcSel7.Items.Add(Name_I4.Text);

                if (DeviceID == Device5588 || DeviceID == Device5584)
                {
                    SrcSel7.Items.Add(Name_I5.Text);
                    SrcSel7.Items.Add(Name_I6.Text);
                    SrcSel7.Items.Add(Name_I7.Text);
                    SrcSel7.Items.Add(Name_I8.Text);
                }

                // Mute always follows the inputs, so its index equals the number of inputs listed:
                // 4, or 8 for Device5588 and Device5584.
                SrcSel7.Items.Add("Mute");                
            }
        }

        /// <summary>
        /// Same fill as AddSrc7_ComboBox, for SrcSel8.
        /// </summary>
        public void AddSrc8_ComboBox()
        {
            if (SrcSel8.InvokeRequired)
            {
                AddComboBox d = new AddComboBox(AddSrc8_ComboBox);
                this.BeginInvoke(d);
            }
            else
            {
                SrcSel8.Items.Add(Name_I1.Text);
                SrcSel8.Items.Add(Name_I2.Text);
                SrcSel8.Items.Add(Name_I3.Text);
                SrcSel8.Items.Add(Name_I4.Text);

                if (DeviceID == Device5588 || DeviceID == Device5584)
                {
                    SrcSel8.Items.Add(Name_I5.Text);
                    SrcSel8.Items.Add(Name_I6.Text);
                    SrcSel8.Items.Add(Name_I7.Text);
                    SrcSel8.Items.Add(Name_I8.Text);
                }

                SrcSel8.Items.Add("Mute");
            }
        }

        /// <summary>
        /// Appends preset names M1 to M8 to SaveMapSel, plus M9 to M16 for Device5588 and
        /// Device5584. There is no Mute entry here. It marshals to the UI thread in the same way as
        /// the source boxes.
        /// </summary>
        public void AddMap_ComboBox()
        {
            if (SaveMapSel.InvokeRequired)
            {
                AddComboBox d = new AddComboBox(AddMap_ComboBox);
                this.BeginInvoke(d);
            }
            else
            {
                SaveMapSel.Items.Add(Name_M1.Text);
                SaveMapSel.Items.Add(Name_M2.Text);
                SaveMapSel.Items.Add(Name_M3.Text);
                SaveMapSel.Items.Add(Name_M4.Text);
                SaveMapSel.Items.Add(Name_M5.Text);
                SaveMapSel.Items.Add(Name_M6.Text);
                SaveMapSel.Items.Add(Name_M7.Text);
                SaveMapSel.Items.Add(Name_M8.Text);

                if (DeviceID == Device5588 || DeviceID == Device5584)
                {
                    SaveMapSel.Items.Add(Name_M9.Text);
                    SaveMapSel.Items.Add(Name_M10.Text);
                    SaveMapSel.Items.Add(Name_M11.Text);
                    SaveMapSel.Items.Add(Name_M12.Text);
                    SaveMapSel.Items.Add(Name_M13.Text);
                    SaveMapSel.Items.Add(Name_M14.Text);
                    SaveMapSel.Items.Add(Name_M15.Text);
                    SaveMapSel.Items.Add(Name_M16.Text);
                }
            }
        }

        /// <summary>
        /// Same preset list for RecallMapSel. UpdateMap_Name clears and fills this box together
        /// with SaveMapSel, so both list the same presets in the same order.
        /// </summary>
        public void AddMapRecall_ComboBox()
        {
            if (RecallMapSel.InvokeRequired)
            {
                AddComboBox d = new AddComboBox(AddMapRecall_ComboBox);
                this.BeginInvoke(d);
            }
            else
            {
                RecallMapSel.Items.Add(Name_M1.Text);
                RecallMapSel.Items.Add(Name_M2.Text);
                RecallMapSel.Items.Add(Name_M3.Text);
                RecallMapSel.Items.Add(Name_M4.Text);
                RecallMapSel.Items.Add(Name_M5.Text);
                RecallMapSel.Items.Add(Name_M6.Text);
                RecallMapSel.Items.Add(Name_M7.Text);
                RecallMapSel.Items.Add(Name_M8.Text);

                if (DeviceID == Device5588 || DeviceID == Device5584)
                {
                    RecallMapSel.Items.Add(Name_M9.Text);
                    RecallMapSel.Items.Add(Name_M10.Text);
                    RecallMapSel.Items.Add(Name_M11.Text);
                    RecallMapSel.Items.Add(Name_M12.Text);
                    RecallMapSel.Items.Add(Name_M13.Text);
                    RecallMapSel.Items.Add(Name_M14.Text);
                    RecallMapSel.Items.Add(Name_M15.Text);
                    RecallMapSel.Items.Add(Name_M16.Text);
                }
            }
        }

        /// <summary>
        /// Copies the output name typed in Name_O1 into the OutputSel1 label, queuing itself with
        /// BeginInvoke when off the UI thread. SetOut2 to SetOut8 do the same for outputs 2 to 8.
        /// </summary>
        public void SetOut1()
        {
            if (Name_O1.InvokeRequired)
            {
                SetTextNP d = new SetTextNP(SetOut1);
                this.BeginInvoke(d);
            }
            else
            {
                OutputSel1.Text = Name_O1.Text;
            }
        }

        public void SetOut2()
        {
            if (Name_O2.InvokeRequired)
            {
                SetTextNP d = new SetTextNP(SetOut2);
                this.BeginInvoke(d);
            }
            else
            {
                OutputSel2.Text = Name_O2.Text;
            }
        }

        public void SetOut3()
        {
            if (Name_O3.InvokeRequired)
            {
                SetTextNP d = new SetTextNP(SetOut3);
                this.BeginInvoke(d);
            }
            else
            {
                OutputSel3.Text = Name_O3.Text;
            }
        }

        public void SetOut4()
        {
            if (Name_O4.InvokeRequired)
            {
                SetTextNP d = new SetTextNP(SetOut4);
                this.BeginInvoke(d);
            }
            else
            {
                OutputSel4.Text = Name_O4.Text;
            }
        }

        public void SetOut5()
        {
            if (Name_O5.InvokeRequired)
            {
                SetTextNP d = new SetTextNP(SetOut5);
                this.BeginInvoke(d);
            }
            else
            {
                OutputSel5.Text = Name_O5.Text;
            }
        }

        public void SetOut6()
        {
            if (Name_O6.InvokeRequired)
            {
                SetTextNP d = new SetTextNP(SetOut6);
                this.BeginInvoke(d);
            }
            else
            {
                OutputSel6.Text = Name_O6.Text;
            }
        }

        public void SetOut7()
        {
            if (Name_O7.InvokeRequired)
            {
                SetTextNP d = new SetTextNP(SetOut7);
                this.BeginInvoke(d);
            }
            else
            {
                OutputSel7.Text = Name_O7.Text;
            }
        }

        public void SetOut8()
        {
            if (Name_O8.InvokeRequired)
            {
                SetTextNP d = new SetTextNP(SetOut8);
                this.BeginInvoke(d);
            }
            else
            {
                OutputSel8.Text = Name_O8.Text;
            }
        }
        
        /// <summary>
        /// Clear must run before add, because the Add methods only append; reversing the order
        /// would leave each name listed twice.
        /// </summary>
        private void UpdateALL_Src()
        {
            ClearALL_ComboBox();

            AddALL_ComboBox();
        }
        
        /// <summary>
        /// Pushes the text-box output names into the eight output labels, then copies names into
        /// the m_InputName and m_OutputName arrays.
        /// </summary>
        private void UpdateIO_Name()
        {
            SetOut1();
            SetOut2();
            SetOut3();
            SetOut4();
            SetOut5();
            SetOut6();
            SetOut7();
            SetOut8();

            // Only indices 0 to 3 are written here, whatever DeviceID is, so the arrays get the
            // first four input and output names.
            m_InputName[0] = Name_I1.Text;           
            m_InputName[1] = Name_I2.Text;            
            m_InputName[2] = Name_I3.Text;            
            m_InputName[3] = Name_I4.Text;

            m_OutputName[0] = Name_O1.Text;
            m_OutputName[1] = Name_O2.Text;
            m_OutputName[2] = Name_O3.Text;
            m_OutputName[3] = Name_O4.Text;
        }

        /// <summary>
        /// Rebuilds the per-output source selectors from the current input names. It clears every
        /// box before refilling any of them.
        /// </summary>
        private void UpdateInput_Name()
        {            
            ClearSrc1_ComboBox();            
            ClearSrc2_ComboBox();            
            ClearSrc3_ComboBox();            
            ClearSrc4_ComboBox();

            // The same DeviceID test guards both the clearing and the refilling, so boxes 5 to 8
            // are touched only for Device5588 and Device5584.
            if (DeviceID == Device5588 || DeviceID == Device5584)
            {
                ClearSrc5_ComboBox();
                ClearSrc6_ComboBox();
                ClearSrc7_ComboBox();
                ClearSrc8_ComboBox();
            }

            AddSrc1_ComboBox();            
            AddSrc2_ComboBox();            
            AddSrc3_ComboBox();            
            AddSrc4_ComboBox();

            if (DeviceID == Device5588 || DeviceID == Device5584)
            {
                AddSrc5_ComboBox();
                AddSrc6_ComboBox();
                AddSrc7_ComboBox();
                AddSrc8_ComboBox();
            }
        }

        /// <summary>
        /// Rebuilds both preset selectors, recall and save, from the Name_M text boxes.
        /// </summary>
        private void UpdateMap_Name()
        {
            ClearMapRecall_ComboBox();
            ClearMap_ComboBox();

            AddMapRecall_ComboBox();
            AddMap_ComboBox();
        }

        /// <summary>
        /// With On_Off true, lights the icon of the link in use: the serial icon when RS232_Net is
        /// set, otherwise the network icon. With false, it resets both. Unlike the methods above,
        /// it has no InvokeRequired check, so it must be called on the UI thread. Refresh repaints
        /// each picture at once instead of waiting for the next paint message.
        /// </summary>
        public void UpdateConnectType(bool On_Off)
        {
            if (On_Off)
            {
                if (RS232_Net)
                {
                    RS232.Image = Properties.Resources.RS_On;
                    RS232.Refresh();
                }
                else
                {
                    Net.Image = Properties.Resources.RJ_On;
                    Net.Refresh();
                }
            }
            else
            {
                RS232.Image = Properties.Resources.RS;
                RS232.Refresh();
                Net.Image = Properties.Resources.RJ;
                Net.Refresh();

            }
        }

        /// <summary>
        /// Enables or disables BN_FW_NET from any thread. The flag is passed as the BeginInvoke
        /// argument, so the queued call applies the same value.
        /// </summary>
        public void BN_FW_NET_Enable(bool enable)
        {
            if (BN_FW_NET.InvokeRequired)
            {
                SetUI_Enable d = new SetUI_Enable(BN_FW_NET_Enable);
                this.BeginInvoke(d, enable);
            }
            else
            {
                BN_FW_NET.Enabled = enable;
            }
        }

        #endregion

        #region Function
        /// <summary>
        /// Writes default names to every output, input and preset field through the SetOutName,
        /// SetInName and SetMapName helpers. Action true also rebuilds the labels and selectors
        /// from them; false only sets the fields.
        /// </summary>
        private void FactoryResetIOName(bool Action)
        {
            SetOutName1("Output1");
            SetOutName2("Output2");
            SetOutName3("Output3");
            SetOutName4("Output4");

            // Full output names for slots 5 to 8 are written only for Device5588. The input and
            // preset blocks below also accept Device5584. Other devices get single-letter
            // placeholders in the slots past the first four inputs or outputs or eight presets.
            if (DeviceID == Device5588)
            {
                SetOutName5("Output5");
                SetOutName6("Output6");
                SetOutName7("Output7");
                SetOutName8("Output8");
            }
            else
            {
                SetOutName5("o");
                SetOutName6("o");
                SetOutName7("o");
                SetOutName8("o");
            }

            SetInName1("Input1");
            SetInName2("Input2");
            SetInName3("Input3");
            SetInName4("Input4");

            if (DeviceID == Device5588 || DeviceID == Device5584)
            {
                SetInName5("Input5");
                SetInName6("Input6");
                SetInName7("Input7");
                SetInName8("Input8");
            }
            else
            {
                SetInName5("i");
                SetInName6("i");
                SetInName7("i");
                SetInName8("i");
            }

            SetMapName1("Preset1");
            SetMapName2("Preset2");
            SetMapName3("Preset3");
            SetMapName4("Preset4");
            SetMapName5("Preset5");
            SetMapName6("Preset6");
            SetMapName7("Preset7");
            SetMapName8("Preset8");

            if (DeviceID == Device5588 || DeviceID == Device5584)
            {
                SetMapName9("Preset9");
                SetMapName10("Preset10");
                SetMapName11("Preset11");
                SetMapName12("Preset12");
                SetMapName13("Preset13");
                SetMapName14("Preset14");
                SetMapName15("Preset15");
                SetMapName16("Preset16");
            }
            else
            {
                SetMapName9("p");
                SetMapName10("p");
                SetMapName11("p");
                SetMapName12("p");
                SetMapName13("p");
                SetMapName14("p");
                SetMapName15("p");
                SetMapName16("p");
            }

            // Without this refresh, the selectors keep showing the old names until some later
            // update.
            if (Action)
            {
                UpdateIO_Name();
                UpdateInput_Name();
                UpdateALL_Src();
            }
        }

        /// <summary>
        /// Decodes one length-prefixed name record starting at Data[index] and stores it in the
        /// field that TextIndex selects.
        /// </summary>
        private void ReadNmaeAnalysis(byte[] Data, int index, int TextIndex)
        {
            // Holds up to nine text bytes, which means a length byte of at most 10. A longer
            // record makes Array.Copy throw, and that name is skipped.
            byte[] TmpNmae = new byte[9];
            int TextLength = 0;

            try
            {
                // The length byte counts itself. For example, [6,'H','D','M','I','1'] has length
                // 6, so five text bytes follow and give "HDMI1". A length byte of 1 gives an empty
                // name; 0 gives -1 and makes Array.Copy throw.
                TextLength = Data[index] - 1;
                Array.Copy(Data, index + 1, TmpNmae, 0, TextLength);
            }
            catch
            {
                return;
            }

            // Decoded with Encoding.Default, so names outside ASCII depend on the code page of the
            // machine running the tool.
            string TmpString = System.Text.Encoding.Default.GetString(TmpNmae, 0, TextLength);

            // TextIndex 1 to 8 are outputs, 9 to 16 are inputs and 17 to 32 are presets 1 to 16.
            // Any other value is ignored.
            switch (TextIndex)
            {
                case 1:
                    SetOutName1(TmpString);
                    break;

                case 2:
                    SetOutName2(TmpString);
                    break;

                case 3:
                    SetOutName3(TmpString);
                    break;

                case 4:
                    SetOutName4(TmpString);
                    break;

                case 5:
                    SetOutName5(TmpString);
                    break;

                case 6:
                    SetOutName6(TmpString);
                    break;

                case 7:
                    SetOutName7(TmpString);
                    break;

                case 8:
                    SetOutName8(TmpString);
                    break;

                case 9:
                    SetInName1(TmpString);
                    break;

                case 10:
                    SetInName2(TmpString);
                    break;

                case 11:
                    SetInName3(TmpString);
                    break;

                case 12:
                    SetInName4(TmpString);
                    break;

                case 13:
                    SetInName5(TmpString);
                    break;

                case 14:
                    SetInName6(TmpString);
                    break;

                case 15:
                    SetInName7(TmpString);
                    break;

                case 16:
                    SetInName8(TmpString);
                    break;

                case 17:
                    SetMapName1(TmpString);
                    break;

                case 18:
                    SetMapName2(TmpString);
                    break;

                case 19:
                    SetMapName3(TmpString);
                    break;

                case 20:
                    SetMapName4(TmpString);
                    break;

                case 21:
                    SetMapName5(TmpString);
                    break;

                case 22:
                    SetMapName6(TmpString);
                    break;

                case 23:
                    SetMapName7(TmpString);
                    break;

                case 24:
                    SetMapName8(TmpString);
                    break;

                case 25:
                    SetMapName9(TmpString);
                    break;

                case 26:
                    SetMapName10(TmpString);
                    break;

                case 27:
                    SetMapName11(TmpString);
                    break;

                case 28:
                    SetMapName12(TmpString);
                    break;

                case 29:
                    SetMapName13(TmpString);
                    break;

                case 30:
                    SetMapName14(TmpString);
                    break;

                case 31:
                    SetMapName15(TmpString);
                    break;

                case 32:
                    SetMapName16(TmpString);
                    break;
            }
        }
        
        /// <summary>
        /// Worker-thread body that reads names from the device. Type is a boxed bool: true reads
        /// the sixteen I/O names, false reads the sixteen preset names. It clears IsBusy at each of
        /// its returns, which lets the click handlers run again.
        /// </summary>
        private void Get_IO_Name(object Type)
        {
            // Fixed command frame. CommandHeader gets it by ref before the checksum is added to
            // the last byte.
            byte[] g_IOName = new byte[] { 0x0b, 0x4d, 0x58, 0x35, 0x36, 0x34, 0x34, 0xff, 0x47, 0xf1, 0x00 };
            byte[] TmpIOName = new byte[2];
            byte[] TmpReadData = new byte[200];
            int TextIndex = 0;

            byte m_timeOut = 0;

            bool IsTimeOut = false;

            // The cast throws unless the thread was started with a bool argument.
            bool m_Action = (bool)Type;

            CommandHeader(ref g_IOName);

            FormCursorStatus(Cursors.WaitCursor);

            // Offset 9 selects what the device sends back: 0xf1 as built for I/O names, 0xf2 for
            // preset names.
            if (m_Action == false)
            {
                g_IOName[9] = 0xf2;
            }

            // Adds every byte but the last into the last one, starting from the literal's 0x00.
            // Byte addition wraps in the default unchecked context, so the checksum is the sum
            // modulo 256; bytes totalling 0x1F3 leave 0xF3.
            for (int i = 0; i < (g_IOName.Length - 1); i++)
            {
                g_IOName[10] += g_IOName[i];
            }

            SetStatusInfo("Loading......");

            // The serial path waits 0.5 s before reading and stops after two empty reads. The
            // Ethernet path waits 2.5 s and allows five.
            if (RS232_Net)
            {
                C_Port.ClearReadBuf();

                C_Port.SendData(g_IOName, 0, g_IOName.Length);
                Thread.Sleep(500);

                // The first reply byte must be 0xaa. Anything else ends the read with a timeout
                // message, including no byte at all, since TmpIOName is still zeroed.
                C_Port.ReadData(TmpIOName, 0, 1);

                if (TmpIOName[0] != 0xaa)
                {
                    FormCursorStatus(Cursors.Default);
                    SetStatusInfo("Read timeout!");
                    // IsBusy is cleared on this early exit too; otherwise the read and save
                    // buttons would keep returning at once.
                    IsBusy = false;
                    return;
                }

                // The byte after the acknowledgement is read and dropped, so record parsing starts
                // with the byte after it.
                TmpIOName[0] = 0;
                C_Port.ReadData(TmpIOName, 0, 1);

                // Collects the reply one byte at a time. Each byte read resets m_timeOut, so the
                // loop ends only after two consecutive reads that return nothing.
                while (!IsTimeOut && m_timeOut < 2)
                {
                    if (C_Port.ReadData(TmpIOName, 0, 1) == 1)
                    {
                        TmpReadData[TextIndex] = TmpIOName[0];
                        TextIndex++;
                        m_timeOut = 0;
                    }
                    else
                    {
                        m_timeOut++;
                    }
                }
            }
            else
            {
                EthernetCtl.ClearReadBuffer();

                EthernetCtl.SendData(g_IOName, 0, g_IOName.Length);
                Thread.Sleep(2500);

                EthernetCtl.ReadData(TmpIOName, 0, 1);

                if (TmpIOName[0] != 0xaa)
                {
                    FormCursorStatus(Cursors.Default);
                    SetStatusInfo("Read timeout!");
                    IsBusy = false;
                    return;
                }

                TmpIOName[0] = 0;
                EthernetCtl.ReadData(TmpIOName, 0, 1);

                while (!IsTimeOut && m_timeOut < 5)
                {
                    if (EthernetCtl.ReadData(TmpIOName, 0, 1) == 1)
                    {
                        TmpReadData[TextIndex] = TmpIOName[0];
                        TextIndex++;
                        m_timeOut = 0;
                    }
                    else
                    {
                        m_timeOut++;
                    }
                }
            }

            if (IsTimeOut)
            {
                FormCursorStatus(Cursors.Default);
                SetStatusInfo("Read timeout!");
                IsBusy = false;
                return;
            }

            // A reply that was acknowledged but empty changes no names and still reports "Load
            // Completed!".
            if (TextIndex != 0)
            {
                if (m_Action)
                {
                    // Records are found by walking their length bytes. The first starts at 0, and
                    // each following one starts where the previous length points: lengths 7 then 6
                    // put records at 0, 7 and 13.
                    TextIndex = 0;

                    ReadNmaeAnalysis(TmpReadData, TextIndex, 1);


                    // With the first call, j from 2 to 16 reads all sixteen I/O names (outputs 1
                    // to 8, then inputs 1 to 8), whatever DeviceID is.
                    for (int j = 2; j < 17; j++)
                    {
                        // A zero length byte would leave TextIndex where it is, so every later
                        // call would parse the same spot and be skipped by ReadNmaeAnalysis.
                        TextIndex += TmpReadData[TextIndex];
                        ReadNmaeAnalysis(TmpReadData, TextIndex, j);
                    }

                    // Rebuilds the labels and selectors from the new names, in the same order
                    // PB_Save_IO_Click uses after a successful save.
                    UpdateIO_Name();
                    UpdateInput_Name();
                    UpdateALL_Src();
                }
                else
                {
                    TextIndex = 0;

                    // Preset names run through the same walk, with TextIndex values 17 to 32.
                    ReadNmaeAnalysis(TmpReadData, TextIndex, 17);

                    for (int j = 18; j < 33; j++)
                    {
                        TextIndex += TmpReadData[TextIndex];
                        ReadNmaeAnalysis(TmpReadData, TextIndex, j);
                    }

                    UpdateMap_Name();
                }
            }

            FormCursorStatus(Cursors.Default);
            SetStatusInfo("Load Completed!");

            IsBusy = false;

        }

        #endregion

        #region Event Handler
        /// <summary>
        /// Flags that a source list is open; IsDropDown goes false again when it closes.
        /// </summary>
        void SrcSel_DropDown(object sender, EventArgs e)
        {
            IsDropDown = true;
        }

        void SrcSel_DropDownClosed(object sender, EventArgs e)
        {
            IsDropDown = false;
        }
        #endregion

        #region Event
        /// <summary>
        /// Cancelling the dialog keeps the previously chosen EDID path.
        /// </summary>
        private void BN_LoadFile_Click(object sender, EventArgs e)
        {
            if (openEDIDFile.ShowDialog() != DialogResult.OK)
                return;
            EDIDFileName = openEDIDFile.FileName;
            EDIDFilePath.Text = EDIDFileName;
        }

        private void ViewEDID_Click(object sender, EventArgs e)
        {
            // Does nothing unless the viewer source reads "File" and a path was picked with
            // BN_LoadFile_Click.
            if (ViewEDIDSel.Text != "File" || EDIDFileName == "")
                return;
            byte[] EDIDData = new byte[256];
            // Reads at most 256 bytes; a shorter file leaves the rest of EDIDData zero before
            // parsing.
            using (FileStream fs = new FileStream(EDIDFileName, FileMode.Open, FileAccess.Read))
            {
                fs.Read(EDIDData, 0, EDIDData.Length);
            }
            ViewEDID_Text.Text = new EDIDParserClass().EDIDParser(EDIDData);
        }

        /// <summary>
        /// Saves the sixteen preset names to the device, then rebuilds the preset selectors if the
        /// device answers 0xaa. It runs on the UI thread and blocks while it waits for the reply.
        /// </summary>
        private void PB_Save_Map_Click(object sender, EventArgs e)
        {       
            if (!DeviceOn)
            {
                SetStatusInfo("Device not connected!");
                return;
            }

            if (IsBusy)
                return;

            IsBusy = true;

            // Sixteen records of at most 18 bytes each (the size of TmpBuff), after the 10-byte
            // header and before one checksum byte, total 299, which fits in 300.
            byte[] Buff = new byte[256 + 44];
            byte[] TmpBuff = new byte[18];
            
            int TmpLen = 0;
            // Records start at offset 10, after the length byte at 0 and the fixed bytes 1 to 9.
            int Index = 10;

            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            Buff[1] = 0x4d;
            Buff[2] = 0x58;
            Buff[3] = 0x35;
            Buff[4] = 0x36;
            Buff[5] = 0x34;
            Buff[6] = 0x34;
            Buff[7] = 0xff;
            Buff[8] = 0x47;
            Buff[9] = 0xf4;

            // CommandHeader gets the frame after bytes 1 to 9 are set and before the records,
            // length and checksum go in.
            CommandHeader(ref Buff);

            if (DeviceID == Device5588 || DeviceID == Device5584)
            {
                // Indices 17 to 32 are the ones ReadNmaeAnalysis maps to presets 1 to 16.
                for (int i = 17; i <= 32; i++)
                {
                    TmpLen = GetGUI_IO_Name(ref TmpBuff, i);
                    // The length byte is written first, then Array.Copy starts at the same offset,
                    // so TmpBuff's first byte ends up in that slot. Index then moves on by TmpLen,
                    // which packs the records back to back.
                    Buff[Index] = (byte)TmpLen;
                    Array.Copy(TmpBuff, 0, Buff, Index, TmpLen);
                    Index += TmpLen;
                }

                // Buff[0] is the whole frame length, checksum included. With sixteen 7-byte
                // records, Index is 10 + 112 = 122, so Buff[0] is 123 and 123 bytes are sent.
                Buff[0] = (byte)(Index + 1);

                Buff[Index] = 0x00;

                // The checksum sums bytes 0 to Index-1 modulo 256 into Buff[Index], the byte that
                // was just zeroed.
                for (int i = 0; i < Index; i++)
                {
                    Buff[Index] += Buff[i];
                }
                if (RS232_Net)
                {
                    C_Port.ClearReadBuf();
                    C_Port.SendData(Buff, 0, Index + 1);

                    // Polls up to 50 times at 100 ms, about five seconds, for a reply byte.
                    // DoEvents lets the form handle messages while this loop holds the UI thread.
                    for (int i = 0; i < 50; i++)
                    {
                        Thread.Sleep(100);

                        if (C_Port.GetReadBufferNum >= 1)
                        {
                            break;
                        }
                        Application.DoEvents();
                    }

                    // TmpBuff is reused as the one-byte reply buffer; only 0xaa counts as success
                    // below.
                    C_Port.ReadData(TmpBuff, 0, 1);
                }
                else
                {
                    EthernetCtl.ClearReadBuffer();
                    EthernetCtl.SendData(Buff, 0, Index + 1);

                    // The Ethernet path waits a fixed second instead of polling.
                    Thread.Sleep(1000);
                    EthernetCtl.ReadData(TmpBuff, 0, 1);
                }
                

            }
            else if (DeviceID == Device5544)
            {
                // For this model, the serial path first sends an 11-byte command frame with its
                // own checksum at offset 10, then the name data separately.
                if (RS232_Net)
                {
                    // With Buff[0] at 11, the SendData below sends offsets 0 to 10 only.
                    Buff[0] = 11;
                    Buff[10] = 0;

                    for (int i = 0; i < 10; i++)
                    {
                        Buff[10] += Buff[i];
                    }

                    // Records start at offset 12, and offset 11 later holds their total byte
                    // count.
                    Index = 12;
                    for (int i = 17; i <= 32; i++)
                    {
                        TmpLen = GetGUI_IO_Name(ref TmpBuff, i);
                        Buff[Index] = (byte)TmpLen;
                        Array.Copy(TmpBuff, 0, Buff, Index, TmpLen);
                        Index += TmpLen;
                    }

                    // The count excludes itself: sixteen 7-byte records give 112.
                    Buff[11] = (byte)(Index - 12);

                    C_Port.ClearReadBuf();
                    C_Port.SendData(Buff, 0, Buff[0]);
                    Thread.Sleep(500);

                    // Clearing again drops anything that arrived after the command frame, so only
                    // a reply to the data phase is read.
                    C_Port.ClearReadBuf();

                    // Sends the count byte and every record byte one at a time, 30 ms apart. A
                    // count of 112 sends offsets 11 to 123, which is 113 bytes taking about 3.4 s.
                    for (int i = 11; i < (Buff[11] + 12); i++)
                    {
                        C_Port.SendData(Buff, i, 1);
                        Thread.Sleep(30);
                    }

                    for (int i = 0; i < 50; i++)
                    {
                        Thread.Sleep(100);

                        if (C_Port.GetReadBufferNum >= 1)
                        {
                            break;
                        }
                        Application.DoEvents();
                    }

                    C_Port.ReadData(TmpBuff, 0, 1);
                }
                else
                {
                    // Over Ethernet the names go out as separate packets. The bool result becomes
                    // the same 0xaa or 0x55 byte the serial path reads.
                    if (TCP_Save_MapNmae_4X4())
                        TmpBuff[0] = 0xaa;
                    else
                        TmpBuff[0] = 0x55;
                }
            }



            // A DeviceID matching neither branch leaves TmpBuff zeroed, which is also reported as
            // a failure.
            if (TmpBuff[0] != 0xaa)
            {
                SetStatusInfo("Set I/O name fail");
            }
            else
            {
                // The preset selectors are rebuilt from the text boxes only after the device
                // confirms.
                UpdateMap_Name();
                SetStatusInfo("Completed");
            }

            IsBusy = false;
            Cursor.Current = System.Windows.Forms.Cursors.Default;

        }

        /// <summary>
        /// Starts the I/O name read on its own thread so the form stays responsive. IsBusy is set
        /// here and cleared by Get_IO_Name at each of its returns.
        /// </summary>
        private void PB_Read_IO_Click(object sender, EventArgs e)
        {
            if (!DeviceOn)
            {
                SetStatusInfo("Device not connected!");
                return;
            }

            if (IsBusy)
                return;

            IsBusy = true;

            // The argument true selects I/O names. The thread is not marked as background, so it
            // keeps the process alive until it ends.
            Thread IO_Name = new Thread(Get_IO_Name);
            IO_Name.Start(true);
        }

        /// <summary>
        /// Sends the eight Ethernet I/O names for the four-by-four model one packet each: names 9
        /// to 12 first, then 1 to 4. It returns false when an acknowledgement other than 0xaa comes
        /// back, without sending the rest.
        /// </summary>
        private bool TCP_Save_IONmae_4X4()
        {
            byte[] Buff = new byte[30];
            byte[] TmpBuff = new byte[18];
            byte[] FB = new byte[2];

            int TmpLen;
            int length = 0;

            Buff[1] = 0x4d;
            Buff[2] = 0x58;
            Buff[3] = 0x36;
            Buff[4] = 0x35;
            Buff[5] = 0x34;
            Buff[6] = 0x34;
            Buff[7] = 0xff;
            Buff[8] = 0x47;
            Buff[9] = 0xf3;

            // Offset 10 is the group byte, 0x01 for names 9 to 12, which ReadNmaeAnalysis treats
            // as inputs 1 to 4. Offset 11 carries the slot number.
            Buff[10] = 0x01;

            for (int i = 9; i <= 12; i++)
            {
                // Subtracting 8 maps names 9 to 12 onto slots 1 to 4.
                Buff[11] = (byte)(i - 8);

                TmpLen = GetGUI_IO_Name(ref TmpBuff, i);

                // The record is copied to offset 12, and its first byte is then used as the record
                // length.
                Array.Copy(TmpBuff, 0, Buff, 12, TmpLen);

                // Frame length is 12 header bytes, plus the record, plus 1 checksum byte. A 6-byte
                // record gives Buff[0] = 19, with the checksum at offset 18 over bytes 0 to 17.
                Buff[0] = (byte)(13 + Buff[12]);

                length = Buff[0] - 1;
                Buff[length] = 0x00;

                for (int j = 0; j < length; j++)
                {
                    Buff[length] += Buff[j];
                }

                EthernetCtl.ClearReadBuffer();
                EthernetCtl.SendData(Buff, 0, Buff[0]);

                // Waits through up to ten 100 ms polls for a one-byte acknowledgement.
                for (int j = 0; j < 10; j++)
                {
                    Thread.Sleep(100);

                    if (EthernetCtl.ReadData(FB, 0, 1) == 1)
                    {
                        break;
                    }
                }

                if (FB[0] != 0xaa)
                {
                    return false;
                }

                // Short pause between packets.
                Thread.Sleep(50);
            }

            // Group 0x02 then carries names 1 to 4, which ReadNmaeAnalysis treats as outputs 1 to
            // 4, in slots 1 to 4.
            Buff[10] = 0x02;

            for (int i = 0; i < 4; i++)
            {
                Buff[11] = (byte)(i + 1);

                TmpLen = GetGUI_IO_Name(ref TmpBuff, i + 1);

                Array.Copy(TmpBuff, 0, Buff, 12, TmpLen);

                Buff[0] = (byte)(13 + Buff[12]);

                length = Buff[0] - 1;
                Buff[length] = 0x00;

                for (int j = 0; j < length; j++)
                {
                    Buff[length] += Buff[j];
                }

                EthernetCtl.ClearReadBuffer();
                EthernetCtl.SendData(Buff, 0, Buff[0]);

                for (int j = 0; j < 10; j++)
                {
                    Thread.Sleep(100);

                    if (EthernetCtl.ReadData(FB, 0, 1) == 1)
                    {
                        break;
                    }
                }

                if (FB[0] != 0xaa)
                {
                    return false;
                }
                Thread.Sleep(50);
            }

            return true;
        }

        /// <summary>
        /// Sends presets 1 to 8 (names 17 to 24) over Ethernet, one packet each. It stops with
        /// false at the first acknowledgement other than 0xaa.
        /// </summary>
        private bool TCP_Save_MapNmae_4X4()
        {
            byte[] Buff = new byte[30];
            byte[] TmpBuff = new byte[18];
            byte[] FB = new byte[2];

            int TmpLen;
            int length = 0;

            Buff[1] = 0x4d;
            Buff[2] = 0x58;
            Buff[3] = 0x36;
            Buff[4] = 0x35;
            Buff[5] = 0x34;
            Buff[6] = 0x34;
            Buff[7] = 0xff;
            Buff[8] = 0x47;
            Buff[9] = 0xf4;

            for (int i = 17; i <= 24; i++)
            {
                // Subtracting 16 gives preset slots 1 to 8. There is no group byte, so the name
                // sits at offset 11.
                Buff[10] = (byte)(i - 16);

                TmpLen = GetGUI_IO_Name(ref TmpBuff, i);

                Array.Copy(TmpBuff, 0, Buff, 11, TmpLen);

                // The header is one byte shorter than in the I/O packets: a 6-byte record gives
                // Buff[0] = 18, with the checksum at offset 17.
                Buff[0] = (byte)(12 + Buff[11]);

                length = Buff[0] - 1;
                Buff[length] = 0x00;

                for (int j = 0; j < length; j++)
                {
                    Buff[length] += Buff[j];
                }

                EthernetCtl.ClearReadBuffer();
                EthernetCtl.SendData(Buff, 0, Buff[0]);

                for (int j = 0; j < 10; j++)
                {
                    Thread.Sleep(100);

                    if (EthernetCtl.ReadData(FB, 0, 1) == 1)
                    {
                        break;
                    }
                }

                if (FB[0] != 0xaa)
                {
                    return false;
                }
                Thread.Sleep(50);
            }

            return true;

        }

        /// <summary>
        /// Saves the sixteen I/O names using the same framing as PB_Save_Map_Click, with opcode
        /// 0xf3 and names 1 to 16. On success it rebuilds labels, source selectors and the name
        /// arrays.
        /// </summary>
        private void PB_Save_IO_Click(object sender, EventArgs e)
        {
            if (!DeviceOn)
            {
                SetStatusInfo("Device not connected!");
                return;
            }

            if (IsBusy)
                return;

            IsBusy = true;

            byte[] Buff = new byte[200];
            byte[] TmpBuff = new byte[18];

            int TmpLen;
            int Index = 10;

            // Sets the form's Cursor property, where PB_Save_Map_Click sets Cursor.Current
            // instead.
            Cursor = System.Windows.Forms.Cursors.WaitCursor;

            Buff[1] = 0x4d;
            Buff[2] = 0x58;
            Buff[3] = 0x35;
            Buff[4] = 0x36;
            Buff[5] = 0x34;
            Buff[6] = 0x34;
            Buff[7] = 0xff;
            Buff[8] = 0x47;
            Buff[9] = 0xf3;

            CommandHeader(ref Buff);

            if (DeviceID == Device5588 || DeviceID == Device5584)
            {
                // Names 1 to 16 go out in order: outputs 1 to 8, then inputs 1 to 8.
                for (int i = 1; i <= 16; i++)
                {
                    TmpLen = GetGUI_IO_Name(ref TmpBuff, i);
                    Buff[Index] = (byte)TmpLen;
                    Array.Copy(TmpBuff, 0, Buff, Index, TmpLen);
                    Index += TmpLen;
                }

                // Frame length including the checksum, worked out as in PB_Save_Map_Click.
                Buff[0] = (byte)(Index + 1);

                Buff[Index] = 0x00;

                for (int i = 0; i < Index; i++)
                {
                    Buff[Index] += Buff[i];
                }

                if (RS232_Net)
                {
                    C_Port.ClearReadBuf();
                    C_Port.SendData(Buff, 0, Index + 1);

                    for (int i = 0; i < 50; i++)
                    {
                        Thread.Sleep(100);
                        if (C_Port.GetReadBufferNum >= 1)
                        {
                            break;
                        }
                        Application.DoEvents();
                    }

                    C_Port.ReadData(TmpBuff, 0, 1);
                }
                else
                {
                    EthernetCtl.ClearReadBuffer();

                    EthernetCtl.SendData(Buff, 0, Index + 1);
                    Thread.Sleep(1000);
                    EthernetCtl.ReadData(TmpBuff, 0, 1);
                }


            }
            else if (DeviceID == Device5544)
            {
                
                if (RS232_Net)
                {
                    Buff[0] = 11;
                    Buff[10] = 0;

                    for (int i = 0; i < 10; i++)
                    {
                        Buff[10] += Buff[i];
                    }

                    // This model's records go in the order outputs 1 to 4, inputs 1 to 4, outputs
                    // 5 to 8, inputs 5 to 8 (indices 1 to 4, 9 to 12, 5 to 8, 13 to 16).
                    Index = 12;
                    for (int i = 1; i <= 4; i++)
                    {
                        TmpLen = GetGUI_IO_Name(ref TmpBuff, i);
                        Buff[Index] = (byte)TmpLen;
                        Array.Copy(TmpBuff, 0, Buff, Index, TmpLen);
                        Index += TmpLen;
                    }

                    for (int i = 9; i <= 12; i++)
                    {
                        TmpLen = GetGUI_IO_Name(ref TmpBuff, i);
                        Buff[Index] = (byte)TmpLen;
                        Array.Copy(TmpBuff, 0, Buff, Index, TmpLen);
                        Index += TmpLen;
                    }

                    for (int i = 5; i <= 8; i++)
                    {
                        TmpLen = GetGUI_IO_Name(ref TmpBuff, i);
                        Buff[Index] = (byte)TmpLen;
                        Array.Copy(TmpBuff, 0, Buff, Index, TmpLen);
                        Index += TmpLen;
                    }

                    for (int i = 13; i <= 16; i++)
                    {
                        TmpLen = GetGUI_IO_Name(ref TmpBuff, i);
                        Buff[Index] = (byte)TmpLen;
                        Array.Copy(TmpBuff, 0, Buff, Index, TmpLen);
                        Index += TmpLen;
                    }

                    // Total record bytes after the count byte, which sets how many bytes the
                    // trickle loop below sends.
                    Buff[11] = (byte)(Index - 12);

                    C_Port.ClearReadBuf();
                    C_Port.SendData(Buff, 0, Buff[0]);
                    Thread.Sleep(500);

                    C_Port.ClearReadBuf();

                    for (int i = 11; i < (Buff[11] + 12); i++)
                    {
                        C_Port.SendData(Buff, i, 1);
                        Thread.Sleep(30);
                    }

                    for (int i = 0; i < 50; i++)
                    {
                        Thread.Sleep(100);

                        if (C_Port.GetReadBufferNum >= 1)
                        {
                            break;
                        }
                        Application.DoEvents();
                    }

                    C_Port.ReadData(TmpBuff, 0, 1);
                }
                else
                {
                    // Ethernet goes through per-name packets; the result is mapped onto the reply
                    // byte checked below.
                    if (TCP_Save_IONmae_4X4())
                        TmpBuff[0] = 0xaa;
                    else
                        TmpBuff[0] = 0x55;
                }
                
            }

            if (TmpBuff[0] != 0xaa)
            {
                SetStatusInfo("Set I/O name fail");
            }
            else
            {
                // Only a confirmed save refreshes the labels, source lists and name arrays.
                UpdateIO_Name();
                UpdateInput_Name();
                UpdateALL_Src();
                SetStatusInfo("Completed");
            }

            IsBusy = false;

            Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Polls the serial port up to ten times at 500 ms, about five seconds, for one byte, and
        /// stops at the first byte read. AckIsOk is true only if that byte is 0xaa; with no byte,
        /// the zeroed buffer makes it false.
        /// </summary>
        void WaitForAck()
        {
            byte[] Tmp_A_C = new byte[2];

            for (int i = 0; i < 10; i++)
            {
                Thread.Sleep(500);

                if (C_Port.ReadData(Tmp_A_C, 0, 1) == 1)
                {
                    break;
                }
            }

            if (Tmp_A_C[0] == 0xaa)
            {
                AckIsOk = true;
            }
            else
            {
                AckIsOk = false;
            }
        }

        /// <summary>
        /// Same check as WaitForAck with 200 ms polls, about two seconds in all.
        /// </summary>
        void PW_WaitForAck()
        {
            byte[] Tmp_A_C = new byte[2];

            for (int i = 0; i < 10; i++)
            {
                Thread.Sleep(200);

                if (C_Port.ReadData(Tmp_A_C, 0, 1) == 1)
                {
                    break;
                }
            }

            if (Tmp_A_C[0] == 0xaa)
            {
                AckIsOk = true;
            }
            else
            {
                AckIsOk = false;
            }
        }

        /// <summary>
        /// Ethernet version with fifteen 200 ms polls, about three seconds in all.
        /// </summary>
        void PW_WaitForAck_E()
        {
            byte[] Tmp_A_C = new byte[2];

            for (int i = 0; i < 15; i++)
            {
                Thread.Sleep(200);

                if (EthernetCtl.ReadData(Tmp_A_C, 0, 1) == 1)
                {
                    break;
                }
            }

            if (Tmp_A_C[0] == 0xaa)
            {
                AckIsOk = true;
            }
            else
            {
                AckIsOk = false;
            }
        }

        /// <summary>
        /// Acts once per start: the timer disables itself, then clears the feedback text.
        /// </summary>
        private void ClearInfo_Tick(object sender, EventArgs e)
        {
            ClearInfo.Enabled = false;
            CmdFeedback.Text = "";
        }

        /// <summary>
        /// Takes its delay boxed as an object, the shape a ParameterizedThreadStart needs. It fills
        /// the progress bar over the expected learn time, then reads a one-byte result and reports
        /// it.
        /// </summary>
        public void EDID_RecieveAck(object DelayTime)
        {
            int FB = 0;
            int TryTime = 10;              
            
            byte[] FB_A_C = new byte[2];

            int Delay = (int)DelayTime;

            this.UseWaitCursor = true;

            // Steps the bar from 0 to 99, one step per Delay milliseconds; a Delay of 50 gives
            // about five seconds before the reply is checked.
            for (int i = 0; i < 100; i++)
            {
                SetProgressBarValue(i);
                Thread.Sleep(Delay);
            }

            // Up to ten reads, stopping as soon as one returns a byte. Serial waits 100 ms after
            // each try, Ethernet 270 ms.
            while (TryTime > 0 && FB != 1)
            {
                TryTime--;

                if (RS232_Net)
                {
                    FB = C_Port.ReadData(FB_A_C, 0, 1);
                    Thread.Sleep(100);
                }
                else
                {
                    FB = EthernetCtl.ReadData(FB_A_C, 0, 1);
                    Thread.Sleep(270);
                }
            }

            this.UseWaitCursor = false;

            // FB_A_C starts zeroed, so no reply at all is reported as "Learn failed".
            if (FB_A_C[0] != 0xaa)
            {
                SetStatusInfo("Learn failed");
            }
            else
            {
                SetStatusInfo("Learn successful");
            }

            // Resets the bar once the result is shown.
            SetProgressBarValue(0);
        }

        #endregion
    }
}
