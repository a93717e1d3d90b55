namespace Matrix_Serial
{
    partial class Matrix
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_ConnectPort = new System.IO.Ports.SerialPort(this.components);
            this.thread_Connect = new System.Windows.Forms.Timer(this.components);
            this.ClearInfo = new System.Windows.Forms.Timer(this.components);
            this.PW_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.BW_Connect = new System.ComponentModel.BackgroundWorker();
            this.openEDIDFile = new System.Windows.Forms.OpenFileDialog();
            this.ComSel = new System.Windows.Forms.ComboBox();
            this.RS232 = new System.Windows.Forms.PictureBox();
            this.Net = new System.Windows.Forms.PictureBox();
            this.PowerLed = new System.Windows.Forms.PictureBox();
            this.ConnectStatus = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.Status_T = new System.Windows.Forms.Label();
            this.CmdFeedback = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.Routing_IO = new System.Windows.Forms.GroupBox();
            this.OutputSel1 = new System.Windows.Forms.Label();
            this.SrcSel1 = new System.Windows.Forms.ComboBox();
            this.LED1 = new System.Windows.Forms.PictureBox();
            this.OutputSel2 = new System.Windows.Forms.Label();
            this.SrcSel2 = new System.Windows.Forms.ComboBox();
            this.LED2 = new System.Windows.Forms.PictureBox();
            this.OutputSel3 = new System.Windows.Forms.Label();
            this.SrcSel3 = new System.Windows.Forms.ComboBox();
            this.LED3 = new System.Windows.Forms.PictureBox();
            this.OutputSel4 = new System.Windows.Forms.Label();
            this.SrcSel4 = new System.Windows.Forms.ComboBox();
            this.LED4 = new System.Windows.Forms.PictureBox();
            this.OutputSel5 = new System.Windows.Forms.Label();
            this.SrcSel5 = new System.Windows.Forms.ComboBox();
            this.LED5 = new System.Windows.Forms.PictureBox();
            this.OutputSel6 = new System.Windows.Forms.Label();
            this.SrcSel6 = new System.Windows.Forms.ComboBox();
            this.LED6 = new System.Windows.Forms.PictureBox();
            this.OutputSel7 = new System.Windows.Forms.Label();
            this.SrcSel7 = new System.Windows.Forms.ComboBox();
            this.LED7 = new System.Windows.Forms.PictureBox();
            this.OutputSel8 = new System.Windows.Forms.Label();
            this.SrcSel8 = new System.Windows.Forms.ComboBox();
            this.LED8 = new System.Windows.Forms.PictureBox();
            this.SelectAll = new System.Windows.Forms.Label();
            this.SrcSelAll = new System.Windows.Forms.ComboBox();
            this.G_SaveMap = new System.Windows.Forms.GroupBox();
            this.SaveMapSel = new System.Windows.Forms.ComboBox();
            this.SM_BN = new System.Windows.Forms.PictureBox();
            this.G_RecallMap = new System.Windows.Forms.GroupBox();
            this.RecallMapSel = new System.Windows.Forms.ComboBox();
            this.CM_BN = new System.Windows.Forms.PictureBox();
            this.LearnEDID_G = new System.Windows.Forms.GroupBox();
            this.DefaultEDID_L = new System.Windows.Forms.Label();
            this.DefaultEDIDSel = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.DefaultSrcSel = new System.Windows.Forms.ComboBox();
            this.DisplayEDID_L = new System.Windows.Forms.Label();
            this.DisplayEDIDSel = new System.Windows.Forms.ComboBox();
            this.EDIDFile_L = new System.Windows.Forms.Label();
            this.EDIDFilePath = new System.Windows.Forms.TextBox();
            this.BN_LoadFile = new System.Windows.Forms.PictureBox();
            this.EDIDProgress = new System.Windows.Forms.ProgressBar();
            this.G_ViewEDID = new System.Windows.Forms.GroupBox();
            this.ViewEDIDSel = new System.Windows.Forms.ComboBox();
            this.ViewEDID = new System.Windows.Forms.PictureBox();
            this.ViewEDID_panel = new System.Windows.Forms.Panel();
            this.ViewEDID_Text = new System.Windows.Forms.TextBox();
            this.IO_G = new System.Windows.Forms.GroupBox();
            this.O1_T = new System.Windows.Forms.Label();
            this.Name_O1 = new System.Windows.Forms.TextBox();
            this.I1_T = new System.Windows.Forms.Label();
            this.Name_I1 = new System.Windows.Forms.TextBox();
            this.O2_T = new System.Windows.Forms.Label();
            this.Name_O2 = new System.Windows.Forms.TextBox();
            this.I2_T = new System.Windows.Forms.Label();
            this.Name_I2 = new System.Windows.Forms.TextBox();
            this.O3_T = new System.Windows.Forms.Label();
            this.Name_O3 = new System.Windows.Forms.TextBox();
            this.I3_T = new System.Windows.Forms.Label();
            this.Name_I3 = new System.Windows.Forms.TextBox();
            this.O4_T = new System.Windows.Forms.Label();
            this.Name_O4 = new System.Windows.Forms.TextBox();
            this.I4_T = new System.Windows.Forms.Label();
            this.Name_I4 = new System.Windows.Forms.TextBox();
            this.O5_T = new System.Windows.Forms.Label();
            this.Name_O5 = new System.Windows.Forms.TextBox();
            this.I5_T = new System.Windows.Forms.Label();
            this.Name_I5 = new System.Windows.Forms.TextBox();
            this.O6_T = new System.Windows.Forms.Label();
            this.Name_O6 = new System.Windows.Forms.TextBox();
            this.I6_T = new System.Windows.Forms.Label();
            this.Name_I6 = new System.Windows.Forms.TextBox();
            this.O7_T = new System.Windows.Forms.Label();
            this.Name_O7 = new System.Windows.Forms.TextBox();
            this.I7_T = new System.Windows.Forms.Label();
            this.Name_I7 = new System.Windows.Forms.TextBox();
            this.O8_T = new System.Windows.Forms.Label();
            this.Name_O8 = new System.Windows.Forms.TextBox();
            this.I8_T = new System.Windows.Forms.Label();
            this.Name_I8 = new System.Windows.Forms.TextBox();
            this.Map_G = new System.Windows.Forms.GroupBox();
            this.M1_T = new System.Windows.Forms.Label();
            this.Name_M1 = new System.Windows.Forms.TextBox();
            this.M2_T = new System.Windows.Forms.Label();
            this.Name_M2 = new System.Windows.Forms.TextBox();
            this.M3_T = new System.Windows.Forms.Label();
            this.Name_M3 = new System.Windows.Forms.TextBox();
            this.M4_T = new System.Windows.Forms.Label();
            this.Name_M4 = new System.Windows.Forms.TextBox();
            this.M5_T = new System.Windows.Forms.Label();
            this.Name_M5 = new System.Windows.Forms.TextBox();
            this.M6_T = new System.Windows.Forms.Label();
            this.Name_M6 = new System.Windows.Forms.TextBox();
            this.M7_T = new System.Windows.Forms.Label();
            this.Name_M7 = new System.Windows.Forms.TextBox();
            this.M8_T = new System.Windows.Forms.Label();
            this.Name_M8 = new System.Windows.Forms.TextBox();
            this.M9_T = new System.Windows.Forms.Label();
            this.Name_M9 = new System.Windows.Forms.TextBox();
            this.M10_T = new System.Windows.Forms.Label();
            this.Name_M10 = new System.Windows.Forms.TextBox();
            this.M11_T = new System.Windows.Forms.Label();
            this.Name_M11 = new System.Windows.Forms.TextBox();
            this.M12_T = new System.Windows.Forms.Label();
            this.Name_M12 = new System.Windows.Forms.TextBox();
            this.M13_T = new System.Windows.Forms.Label();
            this.Name_M13 = new System.Windows.Forms.TextBox();
            this.M14_T = new System.Windows.Forms.Label();
            this.Name_M14 = new System.Windows.Forms.TextBox();
            this.M15_T = new System.Windows.Forms.Label();
            this.Name_M15 = new System.Windows.Forms.TextBox();
            this.M16_T = new System.Windows.Forms.Label();
            this.Name_M16 = new System.Windows.Forms.TextBox();
            this.PB_Read_IO = new System.Windows.Forms.PictureBox();
            this.PB_Save_IO = new System.Windows.Forms.PictureBox();
            this.PB_Save_Map = new System.Windows.Forms.PictureBox();
            this.G_Firmware = new System.Windows.Forms.GroupBox();
            this.BN_FW_NET = new System.Windows.Forms.Button();
            this.FW_ProgressBar = new System.Windows.Forms.ProgressBar();
            this.G_Firmware2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.UpdateIO = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.Routing_IO.SuspendLayout();
            this.G_SaveMap.SuspendLayout();
            this.G_RecallMap.SuspendLayout();
            this.LearnEDID_G.SuspendLayout();
            this.G_ViewEDID.SuspendLayout();
            this.ViewEDID_panel.SuspendLayout();
            this.IO_G.SuspendLayout();
            this.Map_G.SuspendLayout();
            this.G_Firmware.SuspendLayout();
            this.G_Firmware2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RS232)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Net)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PowerLed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SM_BN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CM_BN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BN_LoadFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewEDID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Read_IO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Save_IO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Save_Map)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ConnectPort
            // 
            this.m_ConnectPort.ReadTimeout = 500;
            // 
            // thread_Connect
            // 
            this.thread_Connect.Interval = 2000;
            this.thread_Connect.Tick += new System.EventHandler(this.thread_Connect_Tick);
            // 
            // ClearInfo
            // 
            this.ClearInfo.Interval = 5000;
            this.ClearInfo.Tick += new System.EventHandler(this.ClearInfo_Tick);
            // 
            // PW_toolTip
            // 
            // 
            // BW_Connect
            // 
            this.BW_Connect.WorkerReportsProgress = true;
            this.BW_Connect.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BW_Connect_DoWork);
            this.BW_Connect.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BW_Connect_ProgressChanged);
            this.BW_Connect.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BW_Connect_RunWorkerCompleted);
            // 
            // openEDIDFile
            // 
            // 
            // ComSel
            // 
            this.ComSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComSel.FormattingEnabled = true;
            this.ComSel.Location = new System.Drawing.Point(12, 22);
            this.ComSel.Name = "ComSel";
            this.ComSel.Size = new System.Drawing.Size(110, 23);
            this.ComSel.TabIndex = 0;
            // 
            // RS232
            // 
            this.RS232.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RS232.Image = global::Matrix_Serial.Properties.Resources.RS;
            this.RS232.Location = new System.Drawing.Point(135, 12);
            this.RS232.Name = "RS232";
            this.RS232.Size = new System.Drawing.Size(40, 40);
            this.RS232.TabIndex = 1;
            this.RS232.TabStop = false;
            this.PW_toolTip.SetToolTip(this.RS232, "RS232");
            this.RS232.Click += new System.EventHandler(this.RS_RJ);
            // 
            // Net
            // 
            this.Net.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Net.Image = global::Matrix_Serial.Properties.Resources.RJ;
            this.Net.Location = new System.Drawing.Point(185, 12);
            this.Net.Name = "Net";
            this.Net.Size = new System.Drawing.Size(40, 40);
            this.Net.TabIndex = 2;
            this.Net.TabStop = false;
            this.PW_toolTip.SetToolTip(this.Net, "Ethernet");
            this.Net.Click += new System.EventHandler(this.RS_RJ);
            // 
            // PowerLed
            // 
            this.PowerLed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PowerLed.Image = global::Matrix_Serial.Properties.Resources.poweroff;
            this.PowerLed.Location = new System.Drawing.Point(245, 12);
            this.PowerLed.Name = "PowerLed";
            this.PowerLed.Size = new System.Drawing.Size(40, 40);
            this.PowerLed.TabIndex = 3;
            this.PowerLed.TabStop = false;
            this.PowerLed.Click += new System.EventHandler(this.PowerLed_Click);
            this.PowerLed.MouseEnter += new System.EventHandler(this.PowerLed_MouseEnter);
            this.PowerLed.MouseLeave += new System.EventHandler(this.PowerLed_MouseLeave);
            // 
            // ConnectStatus
            // 
            this.ConnectStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(81)))), ((int)(((byte)(81)))));
            this.ConnectStatus.ForeColor = System.Drawing.Color.White;
            this.ConnectStatus.Location = new System.Drawing.Point(305, 22);
            this.ConnectStatus.Name = "ConnectStatus";
            this.ConnectStatus.Size = new System.Drawing.Size(100, 20);
            this.ConnectStatus.TabIndex = 4;
            this.ConnectStatus.Text = "Disconnected";
            this.ConnectStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Location = new System.Drawing.Point(12, 62);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(750, 370);
            this.tabControl1.TabIndex = 5;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.G_RecallMap);
            this.tabPage1.Controls.Add(this.G_SaveMap);
            this.tabPage1.Controls.Add(this.Routing_IO);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(742, 342);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Main";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // Routing_IO
            // 
            this.Routing_IO.Controls.Add(this.SrcSelAll);
            this.Routing_IO.Controls.Add(this.SelectAll);
            this.Routing_IO.Controls.Add(this.LED8);
            this.Routing_IO.Controls.Add(this.SrcSel8);
            this.Routing_IO.Controls.Add(this.OutputSel8);
            this.Routing_IO.Controls.Add(this.LED7);
            this.Routing_IO.Controls.Add(this.SrcSel7);
            this.Routing_IO.Controls.Add(this.OutputSel7);
            this.Routing_IO.Controls.Add(this.LED6);
            this.Routing_IO.Controls.Add(this.SrcSel6);
            this.Routing_IO.Controls.Add(this.OutputSel6);
            this.Routing_IO.Controls.Add(this.LED5);
            this.Routing_IO.Controls.Add(this.SrcSel5);
            this.Routing_IO.Controls.Add(this.OutputSel5);
            this.Routing_IO.Controls.Add(this.LED4);
            this.Routing_IO.Controls.Add(this.SrcSel4);
            this.Routing_IO.Controls.Add(this.OutputSel4);
            this.Routing_IO.Controls.Add(this.LED3);
            this.Routing_IO.Controls.Add(this.SrcSel3);
            this.Routing_IO.Controls.Add(this.OutputSel3);
            this.Routing_IO.Controls.Add(this.LED2);
            this.Routing_IO.Controls.Add(this.SrcSel2);
            this.Routing_IO.Controls.Add(this.OutputSel2);
            this.Routing_IO.Controls.Add(this.LED1);
            this.Routing_IO.Controls.Add(this.SrcSel1);
            this.Routing_IO.Controls.Add(this.OutputSel1);
            this.Routing_IO.Location = new System.Drawing.Point(6, 6);
            this.Routing_IO.Name = "Routing_IO";
            this.Routing_IO.Size = new System.Drawing.Size(330, 300);
            this.Routing_IO.TabIndex = 0;
            this.Routing_IO.TabStop = false;
            this.Routing_IO.Text = "Routing";
            // 
            // OutputSel1
            // 
            this.OutputSel1.AutoSize = true;
            this.OutputSel1.Location = new System.Drawing.Point(20, 28);
            this.OutputSel1.Name = "OutputSel1";
            this.OutputSel1.Size = new System.Drawing.Size(53, 15);
            this.OutputSel1.TabIndex = 0;
            this.OutputSel1.Text = "Output1";
            // 
            // SrcSel1
            // 
            this.SrcSel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SrcSel1.FormattingEnabled = true;
            this.SrcSel1.Items.AddRange(new object[] {
            "Input1",
            "Input2",
            "Input3",
            "Input4",
            "Input5",
            "Input6",
            "Input7",
            "Input8",
            "Mute"});
            this.SrcSel1.Location = new System.Drawing.Point(133, 24);
            this.SrcSel1.Name = "SrcSel1";
            this.SrcSel1.Size = new System.Drawing.Size(140, 23);
            this.SrcSel1.TabIndex = 1;
            this.SrcSel1.SelectionChangeCommitted += new System.EventHandler(this.SrcSelectionChangeCommitted);
            this.SrcSel1.DropDown += new System.EventHandler(this.SrcSel_DropDown);
            this.SrcSel1.DropDownClosed += new System.EventHandler(this.SrcSel_DropDownClosed);
            // 
            // LED1
            // 
            this.LED1.Location = new System.Drawing.Point(290, 27);
            this.LED1.Name = "LED1";
            this.LED1.Size = new System.Drawing.Size(16, 16);
            this.LED1.TabIndex = 2;
            this.LED1.TabStop = false;
            // 
            // OutputSel2
            // 
            this.OutputSel2.AutoSize = true;
            this.OutputSel2.Location = new System.Drawing.Point(20, 56);
            this.OutputSel2.Name = "OutputSel2";
            this.OutputSel2.Size = new System.Drawing.Size(53, 15);
            this.OutputSel2.TabIndex = 3;
            this.OutputSel2.Text = "Output2";
            // 
            // SrcSel2
            // 
            this.SrcSel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SrcSel2.FormattingEnabled = true;
            this.SrcSel2.Items.AddRange(new object[] {
            "Input1",
            "Input2",
            "Input3",
            "Input4",
            "Input5",
            "Input6",
            "Input7",
            "Input8",
            "Mute"});
            this.SrcSel2.Location = new System.Drawing.Point(133, 52);
            this.SrcSel2.Name = "SrcSel2";
            this.SrcSel2.Size = new System.Drawing.Size(140, 23);
            this.SrcSel2.TabIndex = 4;
            this.SrcSel2.SelectionChangeCommitted += new System.EventHandler(this.SrcSelectionChangeCommitted);
            this.SrcSel2.DropDown += new System.EventHandler(this.SrcSel_DropDown);
            this.SrcSel2.DropDownClosed += new System.EventHandler(this.SrcSel_DropDownClosed);
            // 
            // LED2
            // 
            this.LED2.Location = new System.Drawing.Point(290, 55);
            this.LED2.Name = "LED2";
            this.LED2.Size = new System.Drawing.Size(16, 16);
            this.LED2.TabIndex = 5;
            this.LED2.TabStop = false;
            // 
            // OutputSel3
            // 
            this.OutputSel3.AutoSize = true;
            this.OutputSel3.Location = new System.Drawing.Point(20, 84);
            this.OutputSel3.Name = "OutputSel3";
            this.OutputSel3.Size = new System.Drawing.Size(53, 15);
            this.OutputSel3.TabIndex = 6;
            this.OutputSel3.Text = "Output3";
            // 
            // SrcSel3
            // 
            this.SrcSel3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SrcSel3.FormattingEnabled = true;
            this.SrcSel3.Items.AddRange(new object[] {
            "Input1",
            "Input2",
            "Input3",
            "Input4",
            "Input5",
            "Input6",
            "Input7",
            "Input8",
            "Mute"});
            this.SrcSel3.Location = new System.Drawing.Point(133, 80);
            this.SrcSel3.Name = "SrcSel3";
            this.SrcSel3.Size = new System.Drawing.Size(140, 23);
            this.SrcSel3.TabIndex = 7;
            this.SrcSel3.SelectionChangeCommitted += new System.EventHandler(this.SrcSelectionChangeCommitted);
            this.SrcSel3.DropDown += new System.EventHandler(this.SrcSel_DropDown);
            this.SrcSel3.DropDownClosed += new System.EventHandler(this.SrcSel_DropDownClosed);
            // 
            // LED3
            // 
            this.LED3.Location = new System.Drawing.Point(290, 83);
            this.LED3.Name = "LED3";
            this.LED3.Size = new System.Drawing.Size(16, 16);
            this.LED3.TabIndex = 8;
            this.LED3.TabStop = false;
            // 
            // OutputSel4
            // 
            this.OutputSel4.AutoSize = true;
            this.OutputSel4.Location = new System.Drawing.Point(20, 112);
            this.OutputSel4.Name = "OutputSel4";
            this.OutputSel4.Size = new System.Drawing.Size(53, 15);
            this.OutputSel4.TabIndex = 9;
            this.OutputSel4.Text = "Output4";
            // 
            // SrcSel4
            // 
            this.SrcSel4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SrcSel4.FormattingEnabled = true;
            this.SrcSel4.Items.AddRange(new object[] {
            "Input1",
            "Input2",
            "Input3",
            "Input4",
            "Input5",
            "Input6",
            "Input7",
            "Input8",
            "Mute"});
            this.SrcSel4.Location = new System.Drawing.Point(133, 108);
            this.SrcSel4.Name = "SrcSel4";
            this.SrcSel4.Size = new System.Drawing.Size(140, 23);
            this.SrcSel4.TabIndex = 10;
            this.SrcSel4.SelectionChangeCommitted += new System.EventHandler(this.SrcSelectionChangeCommitted);
            this.SrcSel4.DropDown += new System.EventHandler(this.SrcSel_DropDown);
            this.SrcSel4.DropDownClosed += new System.EventHandler(this.SrcSel_DropDownClosed);
            // 
            // LED4
            // 
            this.LED4.Location = new System.Drawing.Point(290, 111);
            this.LED4.Name = "LED4";
            this.LED4.Size = new System.Drawing.Size(16, 16);
            this.LED4.TabIndex = 11;
            this.LED4.TabStop = false;
            // 
            // OutputSel5
            // 
            this.OutputSel5.AutoSize = true;
            this.OutputSel5.Location = new System.Drawing.Point(20, 140);
            this.OutputSel5.Name = "OutputSel5";
            this.OutputSel5.Size = new System.Drawing.Size(53, 15);
            this.OutputSel5.TabIndex = 12;
            this.OutputSel5.Text = "Output5";
            // 
            // SrcSel5
            // 
            this.SrcSel5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SrcSel5.FormattingEnabled = true;
            this.SrcSel5.Items.AddRange(new object[] {
            "Input1",
            "Input2",
            "Input3",
            "Input4",
            "Input5",
            "Input6",
            "Input7",
            "Input8",
            "Mute"});
            this.SrcSel5.Location = new System.Drawing.Point(133, 136);
            this.SrcSel5.Name = "SrcSel5";
            this.SrcSel5.Size = new System.Drawing.Size(140, 23);
            this.SrcSel5.TabIndex = 13;
            this.SrcSel5.SelectionChangeCommitted += new System.EventHandler(this.SrcSelectionChangeCommitted);
            this.SrcSel5.DropDown += new System.EventHandler(this.SrcSel_DropDown);
            this.SrcSel5.DropDownClosed += new System.EventHandler(this.SrcSel_DropDownClosed);
            // 
            // LED5
            // 
            this.LED5.Location = new System.Drawing.Point(290, 139);
            this.LED5.Name = "LED5";
            this.LED5.Size = new System.Drawing.Size(16, 16);
            this.LED5.TabIndex = 14;
            this.LED5.TabStop = false;
            // 
            // OutputSel6
            // 
            this.OutputSel6.AutoSize = true;
            this.OutputSel6.Location = new System.Drawing.Point(20, 168);
            this.OutputSel6.Name = "OutputSel6";
            this.OutputSel6.Size = new System.Drawing.Size(53, 15);
            this.OutputSel6.TabIndex = 15;
            this.OutputSel6.Text = "Output6";
            // 
            // SrcSel6
            // 
            this.SrcSel6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SrcSel6.FormattingEnabled = true;
            this.SrcSel6.Items.AddRange(new object[] {
            "Input1",
            "Input2",
            "Input3",
            "Input4",
            "Input5",
            "Input6",
            "Input7",
            "Input8",
            "Mute"});
            this.SrcSel6.Location = new System.Drawing.Point(133, 164);
            this.SrcSel6.Name = "SrcSel6";
            this.SrcSel6.Size = new System.Drawing.Size(140, 23);
            this.SrcSel6.TabIndex = 16;
            this.SrcSel6.SelectionChangeCommitted += new System.EventHandler(this.SrcSelectionChangeCommitted);
            this.SrcSel6.DropDown += new System.EventHandler(this.SrcSel_DropDown);
            this.SrcSel6.DropDownClosed += new System.EventHandler(this.SrcSel_DropDownClosed);
            // 
            // LED6
            // 
            this.LED6.Location = new System.Drawing.Point(290, 167);
            this.LED6.Name = "LED6";
            this.LED6.Size = new System.Drawing.Size(16, 16);
            this.LED6.TabIndex = 17;
            this.LED6.TabStop = false;
            // 
            // OutputSel7
            // 
            this.OutputSel7.AutoSize = true;
            this.OutputSel7.Location = new System.Drawing.Point(20, 196);
            this.OutputSel7.Name = "OutputSel7";
            this.OutputSel7.Size = new System.Drawing.Size(53, 15);
            this.OutputSel7.TabIndex = 18;
            this.OutputSel7.Text = "Output7";
            // 
            // SrcSel7
            // 
            this.SrcSel7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SrcSel7.FormattingEnabled = true;
            this.SrcSel7.Items.AddRange(new object[] {
            "Input1",
            "Input2",
            "Input3",
            "Input4",
            "Input5",
            "Input6",
            "Input7",
            "Input8",
            "Mute"});
            this.SrcSel7.Location = new System.Drawing.Point(133, 192);
            this.SrcSel7.Name = "SrcSel7";
            this.SrcSel7.Size = new System.Drawing.Size(140, 23);
            this.SrcSel7.TabIndex = 19;
            this.SrcSel7.SelectionChangeCommitted += new System.EventHandler(this.SrcSelectionChangeCommitted);
            this.SrcSel7.DropDown += new System.EventHandler(this.SrcSel_DropDown);
            this.SrcSel7.DropDownClosed += new System.EventHandler(this.SrcSel_DropDownClosed);
            // 
            // LED7
            // 
            this.LED7.Location = new System.Drawing.Point(290, 195);
            this.LED7.Name = "LED7";
            this.LED7.Size = new System.Drawing.Size(16, 16);
            this.LED7.TabIndex = 20;
            this.LED7.TabStop = false;
            // 
            // OutputSel8
            // 
            this.OutputSel8.AutoSize = true;
            this.OutputSel8.Location = new System.Drawing.Point(20, 224);
            this.OutputSel8.Name = "OutputSel8";
            this.OutputSel8.Size = new System.Drawing.Size(53, 15);
            this.OutputSel8.TabIndex = 21;
            this.OutputSel8.Text = "Output8";
            // 
            // SrcSel8
            // 
            this.SrcSel8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SrcSel8.FormattingEnabled = true;
            this.SrcSel8.Items.AddRange(new object[] {
            "Input1",
            "Input2",
            "Input3",
            "Input4",
            "Input5",
            "Input6",
            "Input7",
            "Input8",
            "Mute"});
            this.SrcSel8.Location = new System.Drawing.Point(133, 220);
            this.SrcSel8.Name = "SrcSel8";
            this.SrcSel8.Size = new System.Drawing.Size(140, 23);
            this.SrcSel8.TabIndex = 22;
            this.SrcSel8.SelectionChangeCommitted += new System.EventHandler(this.SrcSelectionChangeCommitted);
            this.SrcSel8.DropDown += new System.EventHandler(this.SrcSel_DropDown);
            this.SrcSel8.DropDownClosed += new System.EventHandler(this.SrcSel_DropDownClosed);
            // 
            // LED8
            // 
            this.LED8.Location = new System.Drawing.Point(290, 223);
            this.LED8.Name = "LED8";
            this.LED8.Size = new System.Drawing.Size(16, 16);
            this.LED8.TabIndex = 23;
            this.LED8.TabStop = false;
            // 
            // SelectAll
            // 
            this.SelectAll.AutoSize = true;
            this.SelectAll.Location = new System.Drawing.Point(20, 264);
            this.SelectAll.Name = "SelectAll";
            this.SelectAll.Size = new System.Drawing.Size(25, 15);
            this.SelectAll.TabIndex = 24;
            this.SelectAll.Text = "All";
            // 
            // SrcSelAll
            // 
            this.SrcSelAll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SrcSelAll.FormattingEnabled = true;
            this.SrcSelAll.Items.AddRange(new object[] {
            "Input1",
            "Input2",
            "Input3",
            "Input4",
            "Input5",
            "Input6",
            "Input7",
            "Input8",
            "Mute",
            "None"});
            this.SrcSelAll.Location = new System.Drawing.Point(133, 260);
            this.SrcSelAll.Name = "SrcSelAll";
            this.SrcSelAll.Size = new System.Drawing.Size(140, 23);
            this.SrcSelAll.TabIndex = 25;
            this.SrcSelAll.SelectionChangeCommitted += new System.EventHandler(this.SrcSelectionChangeCommitted);
            this.SrcSelAll.DropDown += new System.EventHandler(this.SrcSel_DropDown);
            this.SrcSelAll.DropDownClosed += new System.EventHandler(this.SrcSel_DropDownClosed);
            // 
            // G_SaveMap
            // 
            this.G_SaveMap.Controls.Add(this.SM_BN);
            this.G_SaveMap.Controls.Add(this.SaveMapSel);
            this.G_SaveMap.Location = new System.Drawing.Point(345, 6);
            this.G_SaveMap.Name = "G_SaveMap";
            this.G_SaveMap.Size = new System.Drawing.Size(380, 70);
            this.G_SaveMap.TabIndex = 1;
            this.G_SaveMap.TabStop = false;
            this.G_SaveMap.Text = "Save Mapping";
            // 
            // SaveMapSel
            // 
            this.SaveMapSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SaveMapSel.FormattingEnabled = true;
            this.SaveMapSel.Items.AddRange(new object[] {
            "Preset1",
            "Preset2",
            "Preset3",
            "Preset4",
            "Preset5",
            "Preset6",
            "Preset7",
            "Preset8",
            "Preset9",
            "Preset10",
            "Preset11",
            "Preset12",
            "Preset13",
            "Preset14",
            "Preset15",
            "Preset16"});
            this.SaveMapSel.Location = new System.Drawing.Point(15, 30);
            this.SaveMapSel.Name = "SaveMapSel";
            this.SaveMapSel.Size = new System.Drawing.Size(200, 23);
            this.SaveMapSel.TabIndex = 0;
            // 
            // SM_BN
            // 
            this.SM_BN.BackColor = System.Drawing.Color.Transparent;
            this.SM_BN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SM_BN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SM_BN.Location = new System.Drawing.Point(235, 26);
            this.SM_BN.Name = "SM_BN";
            this.SM_BN.Size = new System.Drawing.Size(60, 30);
            this.SM_BN.TabIndex = 1;
            this.SM_BN.TabStop = false;
            this.PW_toolTip.SetToolTip(this.SM_BN, "Save mapping");
            this.SM_BN.Click += new System.EventHandler(this.SM_BN_Click);
            this.SM_BN.MouseEnter += new System.EventHandler(this.SM_BN_MouseEnter);
            this.SM_BN.MouseLeave += new System.EventHandler(this.SM_BN_MouseLeave);
            // 
            // G_RecallMap
            // 
            this.G_RecallMap.Controls.Add(this.CM_BN);
            this.G_RecallMap.Controls.Add(this.RecallMapSel);
            this.G_RecallMap.Location = new System.Drawing.Point(345, 86);
            this.G_RecallMap.Name = "G_RecallMap";
            this.G_RecallMap.Size = new System.Drawing.Size(380, 70);
            this.G_RecallMap.TabIndex = 2;
            this.G_RecallMap.TabStop = false;
            this.G_RecallMap.Text = "Recall Mapping";
            // 
            // RecallMapSel
            // 
            this.RecallMapSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RecallMapSel.FormattingEnabled = true;
            this.RecallMapSel.Items.AddRange(new object[] {
            "Preset1",
            "Preset2",
            "Preset3",
            "Preset4",
            "Preset5",
            "Preset6",
            "Preset7",
            "Preset8",
            "Preset9",
            "Preset10",
            "Preset11",
            "Preset12",
            "Preset13",
            "Preset14",
            "Preset15",
            "Preset16"});
            this.RecallMapSel.Location = new System.Drawing.Point(15, 30);
            this.RecallMapSel.Name = "RecallMapSel";
            this.RecallMapSel.Size = new System.Drawing.Size(200, 23);
            this.RecallMapSel.TabIndex = 0;
            // 
            // CM_BN
            // 
            this.CM_BN.BackColor = System.Drawing.Color.Transparent;
            this.CM_BN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CM_BN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CM_BN.Location = new System.Drawing.Point(235, 26);
            this.CM_BN.Name = "CM_BN";
            this.CM_BN.Size = new System.Drawing.Size(60, 30);
            this.CM_BN.TabIndex = 1;
            this.CM_BN.TabStop = false;
            this.PW_toolTip.SetToolTip(this.CM_BN, "Recall mapping");
            this.CM_BN.Click += new System.EventHandler(this.CM_BN_Click);
            this.CM_BN.MouseEnter += new System.EventHandler(this.CM_BN_MouseEnter);
            this.CM_BN.MouseLeave += new System.EventHandler(this.CM_BN_MouseLeave);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.G_ViewEDID);
            this.tabPage2.Controls.Add(this.LearnEDID_G);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(742, 342);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "EDID";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // LearnEDID_G
            // 
            this.LearnEDID_G.Controls.Add(this.EDIDProgress);
            this.LearnEDID_G.Controls.Add(this.BN_LoadFile);
            this.LearnEDID_G.Controls.Add(this.EDIDFilePath);
            this.LearnEDID_G.Controls.Add(this.EDIDFile_L);
            this.LearnEDID_G.Controls.Add(this.DisplayEDIDSel);
            this.LearnEDID_G.Controls.Add(this.DisplayEDID_L);
            this.LearnEDID_G.Controls.Add(this.DefaultSrcSel);
            this.LearnEDID_G.Controls.Add(this.label2);
            this.LearnEDID_G.Controls.Add(this.DefaultEDIDSel);
            this.LearnEDID_G.Controls.Add(this.DefaultEDID_L);
            this.LearnEDID_G.Location = new System.Drawing.Point(6, 6);
            this.LearnEDID_G.Name = "LearnEDID_G";
            this.LearnEDID_G.Size = new System.Drawing.Size(725, 140);
            this.LearnEDID_G.TabIndex = 0;
            this.LearnEDID_G.TabStop = false;
            this.LearnEDID_G.Text = "EDID";
            // 
            // DefaultEDID_L
            // 
            this.DefaultEDID_L.AutoSize = true;
            this.DefaultEDID_L.Location = new System.Drawing.Point(15, 28);
            this.DefaultEDID_L.Name = "DefaultEDID_L";
            this.DefaultEDID_L.Size = new System.Drawing.Size(88, 15);
            this.DefaultEDID_L.TabIndex = 0;
            this.DefaultEDID_L.Text = "Default EDID";
            // 
            // DefaultEDIDSel
            // 
            this.DefaultEDIDSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DefaultEDIDSel.FormattingEnabled = true;
            this.DefaultEDIDSel.Location = new System.Drawing.Point(120, 24);
            this.DefaultEDIDSel.Name = "DefaultEDIDSel";
            this.DefaultEDIDSel.Size = new System.Drawing.Size(200, 23);
            this.DefaultEDIDSel.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(345, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Source";
            // 
            // DefaultSrcSel
            // 
            this.DefaultSrcSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DefaultSrcSel.FormattingEnabled = true;
            this.DefaultSrcSel.Items.AddRange(new object[] {
            "Input1",
            "Input2",
            "Input3",
            "Input4",
            "Input5",
            "Input6",
            "Input7",
            "Input8",
            "ALL"});
            this.DefaultSrcSel.Location = new System.Drawing.Point(440, 24);
            this.DefaultSrcSel.Name = "DefaultSrcSel";
            this.DefaultSrcSel.Size = new System.Drawing.Size(200, 23);
            this.DefaultSrcSel.TabIndex = 3;
            // 
            // DisplayEDID_L
            // 
            this.DisplayEDID_L.AutoSize = true;
            this.DisplayEDID_L.Location = new System.Drawing.Point(15, 62);
            this.DisplayEDID_L.Name = "DisplayEDID_L";
            this.DisplayEDID_L.Size = new System.Drawing.Size(88, 15);
            this.DisplayEDID_L.TabIndex = 4;
            this.DisplayEDID_L.Text = "Display EDID";
            // 
            // DisplayEDIDSel
            // 
            this.DisplayEDIDSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DisplayEDIDSel.FormattingEnabled = true;
            this.DisplayEDIDSel.Items.AddRange(new object[] {
            "1.Output HDMI1",
            "2.Output HDMI2",
            "3.Output HDMI3",
            "4.Output HDMI4",
            "5.Output HDMI5",
            "6.Output HDMI6",
            "7.Output HDMI7",
            "8.Output HDMI8"});
            this.DisplayEDIDSel.Location = new System.Drawing.Point(120, 58);
            this.DisplayEDIDSel.Name = "DisplayEDIDSel";
            this.DisplayEDIDSel.Size = new System.Drawing.Size(200, 23);
            this.DisplayEDIDSel.TabIndex = 5;
            // 
            // EDIDFile_L
            // 
            this.EDIDFile_L.AutoSize = true;
            this.EDIDFile_L.Location = new System.Drawing.Point(345, 62);
            this.EDIDFile_L.Name = "EDIDFile_L";
            this.EDIDFile_L.Size = new System.Drawing.Size(67, 15);
            this.EDIDFile_L.TabIndex = 6;
            this.EDIDFile_L.Text = "EDID file";
            // 
            // EDIDFilePath
            // 
            this.EDIDFilePath.Location = new System.Drawing.Point(440, 58);
            this.EDIDFilePath.ReadOnly = true;
            this.EDIDFilePath.Name = "EDIDFilePath";
            this.EDIDFilePath.Size = new System.Drawing.Size(200, 23);
            this.EDIDFilePath.TabIndex = 7;
            // 
            // BN_LoadFile
            // 
            this.BN_LoadFile.BackColor = System.Drawing.Color.Transparent;
            this.BN_LoadFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BN_LoadFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BN_LoadFile.Location = new System.Drawing.Point(655, 55);
            this.BN_LoadFile.Name = "BN_LoadFile";
            this.BN_LoadFile.Size = new System.Drawing.Size(50, 30);
            this.BN_LoadFile.TabIndex = 8;
            this.BN_LoadFile.TabStop = false;
            this.PW_toolTip.SetToolTip(this.BN_LoadFile, "Load EDID file");
            this.BN_LoadFile.Click += new System.EventHandler(this.BN_LoadFile_Click);
            // 
            // EDIDProgress
            // 
            this.EDIDProgress.Location = new System.Drawing.Point(15, 100);
            this.EDIDProgress.Name = "EDIDProgress";
            this.EDIDProgress.Size = new System.Drawing.Size(690, 20);
            this.EDIDProgress.TabIndex = 9;
            // 
            // G_ViewEDID
            // 
            this.G_ViewEDID.Controls.Add(this.ViewEDID_panel);
            this.G_ViewEDID.Controls.Add(this.ViewEDID);
            this.G_ViewEDID.Controls.Add(this.ViewEDIDSel);
            this.G_ViewEDID.Location = new System.Drawing.Point(6, 152);
            this.G_ViewEDID.Name = "G_ViewEDID";
            this.G_ViewEDID.Size = new System.Drawing.Size(725, 180);
            this.G_ViewEDID.TabIndex = 1;
            this.G_ViewEDID.TabStop = false;
            this.G_ViewEDID.Text = "View EDID";
            // 
            // ViewEDIDSel
            // 
            this.ViewEDIDSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ViewEDIDSel.FormattingEnabled = true;
            this.ViewEDIDSel.Items.AddRange(new object[] {
            "Input1",
            "Input2",
            "Input3",
            "Input4",
            "Input5",
            "Input6",
            "Input7",
            "Input8",
            "HDMI1",
            "HDMI2",
            "HDMI3",
            "HDMI4",
            "HDMI5",
            "HDMI6",
            "HDMI7",
            "HDMI8",
            "File"});
            this.ViewEDIDSel.Location = new System.Drawing.Point(15, 24);
            this.ViewEDIDSel.Name = "ViewEDIDSel";
            this.ViewEDIDSel.Size = new System.Drawing.Size(200, 23);
            this.ViewEDIDSel.TabIndex = 0;
            // 
            // ViewEDID
            // 
            this.ViewEDID.BackColor = System.Drawing.Color.Transparent;
            this.ViewEDID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ViewEDID.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ViewEDID.Location = new System.Drawing.Point(235, 20);
            this.ViewEDID.Name = "ViewEDID";
            this.ViewEDID.Size = new System.Drawing.Size(60, 30);
            this.ViewEDID.TabIndex = 1;
            this.ViewEDID.TabStop = false;
            this.PW_toolTip.SetToolTip(this.ViewEDID, "View EDID");
            this.ViewEDID.Click += new System.EventHandler(this.ViewEDID_Click);
            // 
            // ViewEDID_panel
            // 
            this.ViewEDID_panel.Controls.Add(this.ViewEDID_Text);
            this.ViewEDID_panel.Location = new System.Drawing.Point(15, 58);
            this.ViewEDID_panel.Name = "ViewEDID_panel";
            this.ViewEDID_panel.Size = new System.Drawing.Size(695, 112);
            this.ViewEDID_panel.TabIndex = 2;
            // 
            // ViewEDID_Text
            // 
            this.ViewEDID_Text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ViewEDID_Text.Location = new System.Drawing.Point(0, 0);
            this.ViewEDID_Text.Multiline = true;
            this.ViewEDID_Text.ReadOnly = true;
            this.ViewEDID_Text.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ViewEDID_Text.Name = "ViewEDID_Text";
            this.ViewEDID_Text.Size = new System.Drawing.Size(695, 112);
            this.ViewEDID_Text.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.PB_Save_Map);
            this.tabPage4.Controls.Add(this.PB_Save_IO);
            this.tabPage4.Controls.Add(this.PB_Read_IO);
            this.tabPage4.Controls.Add(this.Map_G);
            this.tabPage4.Controls.Add(this.IO_G);
            this.tabPage4.Location = new System.Drawing.Point(4, 24);
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(742, 342);
            this.tabPage4.TabIndex = 2;
            this.tabPage4.Text = "I/O Name";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // IO_G
            // 
            this.IO_G.Controls.Add(this.Name_I8);
            this.IO_G.Controls.Add(this.I8_T);
            this.IO_G.Controls.Add(this.Name_O8);
            this.IO_G.Controls.Add(this.O8_T);
            this.IO_G.Controls.Add(this.Name_I7);
            this.IO_G.Controls.Add(this.I7_T);
            this.IO_G.Controls.Add(this.Name_O7);
            this.IO_G.Controls.Add(this.O7_T);
            this.IO_G.Controls.Add(this.Name_I6);
            this.IO_G.Controls.Add(this.I6_T);
            this.IO_G.Controls.Add(this.Name_O6);
            this.IO_G.Controls.Add(this.O6_T);
            this.IO_G.Controls.Add(this.Name_I5);
            this.IO_G.Controls.Add(this.I5_T);
            this.IO_G.Controls.Add(this.Name_O5);
            this.IO_G.Controls.Add(this.O5_T);
            this.IO_G.Controls.Add(this.Name_I4);
            this.IO_G.Controls.Add(this.I4_T);
            this.IO_G.Controls.Add(this.Name_O4);
            this.IO_G.Controls.Add(this.O4_T);
            this.IO_G.Controls.Add(this.Name_I3);
            this.IO_G.Controls.Add(this.I3_T);
            this.IO_G.Controls.Add(this.Name_O3);
            this.IO_G.Controls.Add(this.O3_T);
            this.IO_G.Controls.Add(this.Name_I2);
            this.IO_G.Controls.Add(this.I2_T);
            this.IO_G.Controls.Add(this.Name_O2);
            this.IO_G.Controls.Add(this.O2_T);
            this.IO_G.Controls.Add(this.Name_I1);
            this.IO_G.Controls.Add(this.I1_T);
            this.IO_G.Controls.Add(this.Name_O1);
            this.IO_G.Controls.Add(this.O1_T);
            this.IO_G.Location = new System.Drawing.Point(60, 6);
            this.IO_G.Name = "IO_G";
            this.IO_G.Size = new System.Drawing.Size(330, 262);
            this.IO_G.TabIndex = 0;
            this.IO_G.TabStop = false;
            this.IO_G.Text = "I/O Name";
            // 
            // O1_T
            // 
            this.O1_T.AutoSize = true;
            this.O1_T.Location = new System.Drawing.Point(10, 28);
            this.O1_T.Name = "O1_T";
            this.O1_T.Size = new System.Drawing.Size(53, 15);
            this.O1_T.TabIndex = 0;
            this.O1_T.Text = "Output1";
            // 
            // Name_O1
            // 
            this.Name_O1.Location = new System.Drawing.Point(75, 24);
            this.Name_O1.MaxLength = 8;
            this.Name_O1.Name = "Name_O1";
            this.Name_O1.Size = new System.Drawing.Size(80, 23);
            this.Name_O1.TabIndex = 1;
            // 
            // I1_T
            // 
            this.I1_T.AutoSize = true;
            this.I1_T.Location = new System.Drawing.Point(170, 28);
            this.I1_T.Name = "I1_T";
            this.I1_T.Size = new System.Drawing.Size(46, 15);
            this.I1_T.TabIndex = 2;
            this.I1_T.Text = "Input1";
            // 
            // Name_I1
            // 
            this.Name_I1.Location = new System.Drawing.Point(230, 24);
            this.Name_I1.MaxLength = 8;
            this.Name_I1.Name = "Name_I1";
            this.Name_I1.Size = new System.Drawing.Size(80, 23);
            this.Name_I1.TabIndex = 3;
            // 
            // O2_T
            // 
            this.O2_T.AutoSize = true;
            this.O2_T.Location = new System.Drawing.Point(10, 56);
            this.O2_T.Name = "O2_T";
            this.O2_T.Size = new System.Drawing.Size(53, 15);
            this.O2_T.TabIndex = 4;
            this.O2_T.Text = "Output2";
            // 
            // Name_O2
            // 
            this.Name_O2.Location = new System.Drawing.Point(75, 52);
            this.Name_O2.MaxLength = 8;
            this.Name_O2.Name = "Name_O2";
            this.Name_O2.Size = new System.Drawing.Size(80, 23);
            this.Name_O2.TabIndex = 5;
            // 
            // I2_T
            // 
            this.I2_T.AutoSize = true;
            this.I2_T.Location = new System.Drawing.Point(170, 56);
            this.I2_T.Name = "I2_T";
            this.I2_T.Size = new System.Drawing.Size(46, 15);
            this.I2_T.TabIndex = 6;
            this.I2_T.Text = "Input2";
            // 
            // Name_I2
            // 
            this.Name_I2.Location = new System.Drawing.Point(230, 52);
            this.Name_I2.MaxLength = 8;
            this.Name_I2.Name = "Name_I2";
            this.Name_I2.Size = new System.Drawing.Size(80, 23);
            this.Name_I2.TabIndex = 7;
            // 
            // O3_T
            // 
            this.O3_T.AutoSize = true;
            this.O3_T.Location = new System.Drawing.Point(10, 84);
            this.O3_T.Name = "O3_T";
            this.O3_T.Size = new System.Drawing.Size(53, 15);
            this.O3_T.TabIndex = 8;
            this.O3_T.Text = "Output3";
            // 
            // Name_O3
            // 
            this.Name_O3.Location = new System.Drawing.Point(75, 80);
            this.Name_O3.MaxLength = 8;
            this.Name_O3.Name = "Name_O3";
            this.Name_O3.Size = new System.Drawing.Size(80, 23);
            this.Name_O3.TabIndex = 9;
            // 
            // I3_T
            // 
            this.I3_T.AutoSize = true;
            this.I3_T.Location = new System.Drawing.Point(170, 84);
            this.I3_T.Name = "I3_T";
            this.I3_T.Size = new System.Drawing.Size(46, 15);
            this.I3_T.TabIndex = 10;
            this.I3_T.Text = "Input3";
            // 
            // Name_I3
            // 
            this.Name_I3.Location = new System.Drawing.Point(230, 80);
            this.Name_I3.MaxLength = 8;
            this.Name_I3.Name = "Name_I3";
            this.Name_I3.Size = new System.Drawing.Size(80, 23);
            this.Name_I3.TabIndex = 11;
            // 
            // O4_T
            // 
            this.O4_T.AutoSize = true;
            this.O4_T.Location = new System.Drawing.Point(10, 112);
            this.O4_T.Name = "O4_T";
            this.O4_T.Size = new System.Drawing.Size(53, 15);
            this.O4_T.TabIndex = 12;
            this.O4_T.Text = "Output4";
            // 
            // Name_O4
            // 
            this.Name_O4.Location = new System.Drawing.Point(75, 108);
            this.Name_O4.MaxLength = 8;
            this.Name_O4.Name = "Name_O4";
            this.Name_O4.Size = new System.Drawing.Size(80, 23);
            this.Name_O4.TabIndex = 13;
            // 
            // I4_T
            // 
            this.I4_T.AutoSize = true;
            this.I4_T.Location = new System.Drawing.Point(170, 112);
            this.I4_T.Name = "I4_T";
            this.I4_T.Size = new System.Drawing.Size(46, 15);
            this.I4_T.TabIndex = 14;
            this.I4_T.Text = "Input4";
            // 
            // Name_I4
            // 
            this.Name_I4.Location = new System.Drawing.Point(230, 108);
            this.Name_I4.MaxLength = 8;
            this.Name_I4.Name = "Name_I4";
            this.Name_I4.Size = new System.Drawing.Size(80, 23);
            this.Name_I4.TabIndex = 15;
            // 
            // O5_T
            // 
            this.O5_T.AutoSize = true;
            this.O5_T.Location = new System.Drawing.Point(10, 140);
            this.O5_T.Name = "O5_T";
            this.O5_T.Size = new System.Drawing.Size(53, 15);
            this.O5_T.TabIndex = 16;
            this.O5_T.Text = "Output5";
            // 
            // Name_O5
            // 
            this.Name_O5.Location = new System.Drawing.Point(75, 136);
            this.Name_O5.MaxLength = 8;
            this.Name_O5.Name = "Name_O5";
            this.Name_O5.Size = new System.Drawing.Size(80, 23);
            this.Name_O5.TabIndex = 17;
            // 
            // I5_T
            // 
            this.I5_T.AutoSize = true;
            this.I5_T.Location = new System.Drawing.Point(170, 140);
            this.I5_T.Name = "I5_T";
            this.I5_T.Size = new System.Drawing.Size(46, 15);
            this.I5_T.TabIndex = 18;
            this.I5_T.Text = "Input5";
            // 
            // Name_I5
            // 
            this.Name_I5.Location = new System.Drawing.Point(230, 136);
            this.Name_I5.MaxLength = 8;
            this.Name_I5.Name = "Name_I5";
            this.Name_I5.Size = new System.Drawing.Size(80, 23);
            this.Name_I5.TabIndex = 19;
            // 
            // O6_T
            // 
            this.O6_T.AutoSize = true;
            this.O6_T.Location = new System.Drawing.Point(10, 168);
            this.O6_T.Name = "O6_T";
            this.O6_T.Size = new System.Drawing.Size(53, 15);
            this.O6_T.TabIndex = 20;
            this.O6_T.Text = "Output6";
            // 
            // Name_O6
            // 
            this.Name_O6.Location = new System.Drawing.Point(75, 164);
            this.Name_O6.MaxLength = 8;
            this.Name_O6.Name = "Name_O6";
            this.Name_O6.Size = new System.Drawing.Size(80, 23);
            this.Name_O6.TabIndex = 21;
            // 
            // I6_T
            // 
            this.I6_T.AutoSize = true;
            this.I6_T.Location = new System.Drawing.Point(170, 168);
            this.I6_T.Name = "I6_T";
            this.I6_T.Size = new System.Drawing.Size(46, 15);
            this.I6_T.TabIndex = 22;
            this.I6_T.Text = "Input6";
            // 
            // Name_I6
            // 
            this.Name_I6.Location = new System.Drawing.Point(230, 164);
            this.Name_I6.MaxLength = 8;
            this.Name_I6.Name = "Name_I6";
            this.Name_I6.Size = new System.Drawing.Size(80, 23);
            this.Name_I6.TabIndex = 23;
            // 
            // O7_T
            // 
            this.O7_T.AutoSize = true;
            this.O7_T.Location = new System.Drawing.Point(10, 196);
            this.O7_T.Name = "O7_T";
            this.O7_T.Size = new System.Drawing.Size(53, 15);
            this.O7_T.TabIndex = 24;
            this.O7_T.Text = "Output7";
            // 
            // Name_O7
            // 
            this.Name_O7.Location = new System.Drawing.Point(75, 192);
            this.Name_O7.MaxLength = 8;
            this.Name_O7.Name = "Name_O7";
            this.Name_O7.Size = new System.Drawing.Size(80, 23);
            this.Name_O7.TabIndex = 25;
            // 
            // I7_T
            // 
            this.I7_T.AutoSize = true;
            this.I7_T.Location = new System.Drawing.Point(170, 196);
            this.I7_T.Name = "I7_T";
            this.I7_T.Size = new System.Drawing.Size(46, 15);
            this.I7_T.TabIndex = 26;
            this.I7_T.Text = "Input7";
            // 
            // Name_I7
            // 
            this.Name_I7.Location = new System.Drawing.Point(230, 192);
            this.Name_I7.MaxLength = 8;
            this.Name_I7.Name = "Name_I7";
            this.Name_I7.Size = new System.Drawing.Size(80, 23);
            this.Name_I7.TabIndex = 27;
            // 
            // O8_T
            // 
            this.O8_T.AutoSize = true;
            this.O8_T.Location = new System.Drawing.Point(10, 224);
            this.O8_T.Name = "O8_T";
            this.O8_T.Size = new System.Drawing.Size(53, 15);
            this.O8_T.TabIndex = 28;
            this.O8_T.Text = "Output8";
            // 
            // Name_O8
            // 
            this.Name_O8.Location = new System.Drawing.Point(75, 220);
            this.Name_O8.MaxLength = 8;
            this.Name_O8.Name = "Name_O8";
            this.Name_O8.Size = new System.Drawing.Size(80, 23);
            this.Name_O8.TabIndex = 29;
            // 
            // I8_T
            // 
            this.I8_T.AutoSize = true;
            this.I8_T.Location = new System.Drawing.Point(170, 224);
            this.I8_T.Name = "I8_T";
            this.I8_T.Size = new System.Drawing.Size(46, 15);
            this.I8_T.TabIndex = 30;
            this.I8_T.Text = "Input8";
            // 
            // Name_I8
            // 
            this.Name_I8.Location = new System.Drawing.Point(230, 220);
            this.Name_I8.MaxLength = 8;
            this.Name_I8.Name = "Name_I8";
            this.Name_I8.Size = new System.Drawing.Size(80, 23);
            this.Name_I8.TabIndex = 31;
            // 
            // Map_G
            // 
            this.Map_G.Controls.Add(this.Name_M16);
            this.Map_G.Controls.Add(this.M16_T);
            this.Map_G.Controls.Add(this.Name_M15);
            this.Map_G.Controls.Add(this.M15_T);
            this.Map_G.Controls.Add(this.Name_M14);
            this.Map_G.Controls.Add(this.M14_T);
            this.Map_G.Controls.Add(this.Name_M13);
            this.Map_G.Controls.Add(this.M13_T);
            this.Map_G.Controls.Add(this.Name_M12);
            this.Map_G.Controls.Add(this.M12_T);
            this.Map_G.Controls.Add(this.Name_M11);
            this.Map_G.Controls.Add(this.M11_T);
            this.Map_G.Controls.Add(this.Name_M10);
            this.Map_G.Controls.Add(this.M10_T);
            this.Map_G.Controls.Add(this.Name_M9);
            this.Map_G.Controls.Add(this.M9_T);
            this.Map_G.Controls.Add(this.Name_M8);
            this.Map_G.Controls.Add(this.M8_T);
            this.Map_G.Controls.Add(this.Name_M7);
            this.Map_G.Controls.Add(this.M7_T);
            this.Map_G.Controls.Add(this.Name_M6);
            this.Map_G.Controls.Add(this.M6_T);
            this.Map_G.Controls.Add(this.Name_M5);
            this.Map_G.Controls.Add(this.M5_T);
            this.Map_G.Controls.Add(this.Name_M4);
            this.Map_G.Controls.Add(this.M4_T);
            this.Map_G.Controls.Add(this.Name_M3);
            this.Map_G.Controls.Add(this.M3_T);
            this.Map_G.Controls.Add(this.Name_M2);
            this.Map_G.Controls.Add(this.M2_T);
            this.Map_G.Controls.Add(this.Name_M1);
            this.Map_G.Controls.Add(this.M1_T);
            this.Map_G.Location = new System.Drawing.Point(400, 6);
            this.Map_G.Name = "Map_G";
            this.Map_G.Size = new System.Drawing.Size(200, 262);
            this.Map_G.TabIndex = 1;
            this.Map_G.TabStop = false;
            this.Map_G.Text = "Preset Name";
            // 
            // M1_T
            // 
            this.M1_T.AutoSize = true;
            this.M1_T.Location = new System.Drawing.Point(10, 28);
            this.M1_T.Name = "M1_T";
            this.M1_T.Size = new System.Drawing.Size(53, 15);
            this.M1_T.TabIndex = 0;
            this.M1_T.Text = "Preset1";
            // 
            // Name_M1
            // 
            this.Name_M1.Location = new System.Drawing.Point(80, 24);
            this.Name_M1.MaxLength = 8;
            this.Name_M1.Name = "Name_M1";
            this.Name_M1.Size = new System.Drawing.Size(100, 23);
            this.Name_M1.TabIndex = 1;
            // 
            // M2_T
            // 
            this.M2_T.AutoSize = true;
            this.M2_T.Location = new System.Drawing.Point(10, 56);
            this.M2_T.Name = "M2_T";
            this.M2_T.Size = new System.Drawing.Size(53, 15);
            this.M2_T.TabIndex = 2;
            this.M2_T.Text = "Preset2";
            // 
            // Name_M2
            // 
            this.Name_M2.Location = new System.Drawing.Point(80, 52);
            this.Name_M2.MaxLength = 8;
            this.Name_M2.Name = "Name_M2";
            this.Name_M2.Size = new System.Drawing.Size(100, 23);
            this.Name_M2.TabIndex = 3;
            // 
            // M3_T
            // 
            this.M3_T.AutoSize = true;
            this.M3_T.Location = new System.Drawing.Point(10, 84);
            this.M3_T.Name = "M3_T";
            this.M3_T.Size = new System.Drawing.Size(53, 15);
            this.M3_T.TabIndex = 4;
            this.M3_T.Text = "Preset3";
            // 
            // Name_M3
            // 
            this.Name_M3.Location = new System.Drawing.Point(80, 80);
            this.Name_M3.MaxLength = 8;
            this.Name_M3.Name = "Name_M3";
            this.Name_M3.Size = new System.Drawing.Size(100, 23);
            this.Name_M3.TabIndex = 5;
            // 
            // M4_T
            // 
            this.M4_T.AutoSize = true;
            this.M4_T.Location = new System.Drawing.Point(10, 112);
            this.M4_T.Name = "M4_T";
            this.M4_T.Size = new System.Drawing.Size(53, 15);
            this.M4_T.TabIndex = 6;
            this.M4_T.Text = "Preset4";
            // 
            // Name_M4
            // 
            this.Name_M4.Location = new System.Drawing.Point(80, 108);
            this.Name_M4.MaxLength = 8;
            this.Name_M4.Name = "Name_M4";
            this.Name_M4.Size = new System.Drawing.Size(100, 23);
            this.Name_M4.TabIndex = 7;
            // 
            // M5_T
            // 
            this.M5_T.AutoSize = true;
            this.M5_T.Location = new System.Drawing.Point(10, 140);
            this.M5_T.Name = "M5_T";
            this.M5_T.Size = new System.Drawing.Size(53, 15);
            this.M5_T.TabIndex = 8;
            this.M5_T.Text = "Preset5";
            // 
            // Name_M5
            // 
            this.Name_M5.Location = new System.Drawing.Point(80, 136);
            this.Name_M5.MaxLength = 8;
            this.Name_M5.Name = "Name_M5";
            this.Name_M5.Size = new System.Drawing.Size(100, 23);
            this.Name_M5.TabIndex = 9;
            // 
            // M6_T
            // 
            this.M6_T.AutoSize = true;
            this.M6_T.Location = new System.Drawing.Point(10, 168);
            this.M6_T.Name = "M6_T";
            this.M6_T.Size = new System.Drawing.Size(53, 15);
            this.M6_T.TabIndex = 10;
            this.M6_T.Text = "Preset6";
            // 
            // Name_M6
            // 
            this.Name_M6.Location = new System.Drawing.Point(80, 164);
            this.Name_M6.MaxLength = 8;
            this.Name_M6.Name = "Name_M6";
            this.Name_M6.Size = new System.Drawing.Size(100, 23);
            this.Name_M6.TabIndex = 11;
            // 
            // M7_T
            // 
            this.M7_T.AutoSize = true;
            this.M7_T.Location = new System.Drawing.Point(10, 196);
            this.M7_T.Name = "M7_T";
            this.M7_T.Size = new System.Drawing.Size(53, 15);
            this.M7_T.TabIndex = 12;
            this.M7_T.Text = "Preset7";
            // 
            // Name_M7
            // 
            this.Name_M7.Location = new System.Drawing.Point(80, 192);
            this.Name_M7.MaxLength = 8;
            this.Name_M7.Name = "Name_M7";
            this.Name_M7.Size = new System.Drawing.Size(100, 23);
            this.Name_M7.TabIndex = 13;
            // 
            // M8_T
            // 
            this.M8_T.AutoSize = true;
            this.M8_T.Location = new System.Drawing.Point(10, 224);
            this.M8_T.Name = "M8_T";
            this.M8_T.Size = new System.Drawing.Size(53, 15);
            this.M8_T.TabIndex = 14;
            this.M8_T.Text = "Preset8";
            // 
            // Name_M8
            // 
            this.Name_M8.Location = new System.Drawing.Point(80, 220);
            this.Name_M8.MaxLength = 8;
            this.Name_M8.Name = "Name_M8";
            this.Name_M8.Size = new System.Drawing.Size(100, 23);
            this.Name_M8.TabIndex = 15;
            // 
            // M9_T
            // 
            this.M9_T.AutoSize = true;
            this.M9_T.Location = new System.Drawing.Point(200, 28);
            this.M9_T.Name = "M9_T";
            this.M9_T.Size = new System.Drawing.Size(53, 15);
            this.M9_T.TabIndex = 16;
            this.M9_T.Text = "Preset9";
            this.M9_T.Visible = false;
            // 
            // Name_M9
            // 
            this.Name_M9.Location = new System.Drawing.Point(270, 24);
            this.Name_M9.MaxLength = 8;
            this.Name_M9.Name = "Name_M9";
            this.Name_M9.Size = new System.Drawing.Size(100, 23);
            this.Name_M9.TabIndex = 17;
            this.Name_M9.Visible = false;
            // 
            // M10_T
            // 
            this.M10_T.AutoSize = true;
            this.M10_T.Location = new System.Drawing.Point(200, 56);
            this.M10_T.Name = "M10_T";
            this.M10_T.Size = new System.Drawing.Size(60, 15);
            this.M10_T.TabIndex = 18;
            this.M10_T.Text = "Preset10";
            this.M10_T.Visible = false;
            // 
            // Name_M10
            // 
            this.Name_M10.Location = new System.Drawing.Point(270, 52);
            this.Name_M10.MaxLength = 8;
            this.Name_M10.Name = "Name_M10";
            this.Name_M10.Size = new System.Drawing.Size(100, 23);
            this.Name_M10.TabIndex = 19;
            this.Name_M10.Visible = false;
            // 
            // M11_T
            // 
            this.M11_T.AutoSize = true;
            this.M11_T.Location = new System.Drawing.Point(200, 84);
            this.M11_T.Name = "M11_T";
            this.M11_T.Size = new System.Drawing.Size(60, 15);
            this.M11_T.TabIndex = 20;
            this.M11_T.Text = "Preset11";
            this.M11_T.Visible = false;
            // 
            // Name_M11
            // 
            this.Name_M11.Location = new System.Drawing.Point(270, 80);
            this.Name_M11.MaxLength = 8;
            this.Name_M11.Name = "Name_M11";
            this.Name_M11.Size = new System.Drawing.Size(100, 23);
            this.Name_M11.TabIndex = 21;
            this.Name_M11.Visible = false;
            // 
            // M12_T
            // 
            this.M12_T.AutoSize = true;
            this.M12_T.Location = new System.Drawing.Point(200, 112);
            this.M12_T.Name = "M12_T";
            this.M12_T.Size = new System.Drawing.Size(60, 15);
            this.M12_T.TabIndex = 22;
            this.M12_T.Text = "Preset12";
            this.M12_T.Visible = false;
            // 
            // Name_M12
            // 
            this.Name_M12.Location = new System.Drawing.Point(270, 108);
            this.Name_M12.MaxLength = 8;
            this.Name_M12.Name = "Name_M12";
            this.Name_M12.Size = new System.Drawing.Size(100, 23);
            this.Name_M12.TabIndex = 23;
            this.Name_M12.Visible = false;
            // 
            // M13_T
            // 
            this.M13_T.AutoSize = true;
            this.M13_T.Location = new System.Drawing.Point(200, 140);
            this.M13_T.Name = "M13_T";
            this.M13_T.Size = new System.Drawing.Size(60, 15);
            this.M13_T.TabIndex = 24;
            this.M13_T.Text = "Preset13";
            this.M13_T.Visible = false;
            // 
            // Name_M13
            // 
            this.Name_M13.Location = new System.Drawing.Point(270, 136);
            this.Name_M13.MaxLength = 8;
            this.Name_M13.Name = "Name_M13";
            this.Name_M13.Size = new System.Drawing.Size(100, 23);
            this.Name_M13.TabIndex = 25;
            this.Name_M13.Visible = false;
            // 
            // M14_T
            // 
            this.M14_T.AutoSize = true;
            this.M14_T.Location = new System.Drawing.Point(200, 168);
            this.M14_T.Name = "M14_T";
            this.M14_T.Size = new System.Drawing.Size(60, 15);
            this.M14_T.TabIndex = 26;
            this.M14_T.Text = "Preset14";
            this.M14_T.Visible = false;
            // 
            // Name_M14
            // 
            this.Name_M14.Location = new System.Drawing.Point(270, 164);
            this.Name_M14.MaxLength = 8;
            this.Name_M14.Name = "Name_M14";
            this.Name_M14.Size = new System.Drawing.Size(100, 23);
            this.Name_M14.TabIndex = 27;
            this.Name_M14.Visible = false;
            // 
            // M15_T
            // 
            this.M15_T.AutoSize = true;
            this.M15_T.Location = new System.Drawing.Point(200, 196);
            this.M15_T.Name = "M15_T";
            this.M15_T.Size = new System.Drawing.Size(60, 15);
            this.M15_T.TabIndex = 28;
            this.M15_T.Text = "Preset15";
            this.M15_T.Visible = false;
            // 
            // Name_M15
            // 
            this.Name_M15.Location = new System.Drawing.Point(270, 192);
            this.Name_M15.MaxLength = 8;
            this.Name_M15.Name = "Name_M15";
            this.Name_M15.Size = new System.Drawing.Size(100, 23);
            this.Name_M15.TabIndex = 29;
            this.Name_M15.Visible = false;
            // 
            // M16_T
            // 
            this.M16_T.AutoSize = true;
            this.M16_T.Location = new System.Drawing.Point(200, 224);
            this.M16_T.Name = "M16_T";
            this.M16_T.Size = new System.Drawing.Size(60, 15);
            this.M16_T.TabIndex = 30;
            this.M16_T.Text = "Preset16";
            this.M16_T.Visible = false;
            // 
            // Name_M16
            // 
            this.Name_M16.Location = new System.Drawing.Point(270, 220);
            this.Name_M16.MaxLength = 8;
            this.Name_M16.Name = "Name_M16";
            this.Name_M16.Size = new System.Drawing.Size(100, 23);
            this.Name_M16.TabIndex = 31;
            this.Name_M16.Visible = false;
            // 
            // PB_Read_IO
            // 
            this.PB_Read_IO.BackColor = System.Drawing.Color.Transparent;
            this.PB_Read_IO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PB_Read_IO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PB_Read_IO.Location = new System.Drawing.Point(60, 280);
            this.PB_Read_IO.Name = "PB_Read_IO";
            this.PB_Read_IO.Size = new System.Drawing.Size(60, 30);
            this.PB_Read_IO.TabIndex = 2;
            this.PB_Read_IO.TabStop = false;
            this.PW_toolTip.SetToolTip(this.PB_Read_IO, "Read names");
            this.PB_Read_IO.Click += new System.EventHandler(this.PB_Read_IO_Click);
            // 
            // PB_Save_IO
            // 
            this.PB_Save_IO.BackColor = System.Drawing.Color.Transparent;
            this.PB_Save_IO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PB_Save_IO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PB_Save_IO.Location = new System.Drawing.Point(140, 280);
            this.PB_Save_IO.Name = "PB_Save_IO";
            this.PB_Save_IO.Size = new System.Drawing.Size(60, 30);
            this.PB_Save_IO.TabIndex = 3;
            this.PB_Save_IO.TabStop = false;
            this.PW_toolTip.SetToolTip(this.PB_Save_IO, "Save I/O names");
            this.PB_Save_IO.Click += new System.EventHandler(this.PB_Save_IO_Click);
            // 
            // PB_Save_Map
            // 
            this.PB_Save_Map.BackColor = System.Drawing.Color.Transparent;
            this.PB_Save_Map.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PB_Save_Map.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PB_Save_Map.Location = new System.Drawing.Point(400, 280);
            this.PB_Save_Map.Name = "PB_Save_Map";
            this.PB_Save_Map.Size = new System.Drawing.Size(60, 30);
            this.PB_Save_Map.TabIndex = 4;
            this.PB_Save_Map.TabStop = false;
            this.PW_toolTip.SetToolTip(this.PB_Save_Map, "Save preset names");
            this.PB_Save_Map.Click += new System.EventHandler(this.PB_Save_Map_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.G_Firmware2);
            this.tabPage5.Controls.Add(this.G_Firmware);
            this.tabPage5.Location = new System.Drawing.Point(4, 24);
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(742, 342);
            this.tabPage5.TabIndex = 3;
            this.tabPage5.Text = "Firmware";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // G_Firmware
            // 
            this.G_Firmware.Controls.Add(this.FW_ProgressBar);
            this.G_Firmware.Controls.Add(this.BN_FW_NET);
            this.G_Firmware.Location = new System.Drawing.Point(6, 6);
            this.G_Firmware.Name = "G_Firmware";
            this.G_Firmware.Size = new System.Drawing.Size(725, 90);
            this.G_Firmware.TabIndex = 0;
            this.G_Firmware.TabStop = false;
            this.G_Firmware.Text = "Firmware";
            // 
            // BN_FW_NET
            // 
            this.BN_FW_NET.Location = new System.Drawing.Point(15, 24);
            this.BN_FW_NET.Name = "BN_FW_NET";
            this.BN_FW_NET.Size = new System.Drawing.Size(90, 27);
            this.BN_FW_NET.TabIndex = 0;
            this.BN_FW_NET.Text = "Update";
            this.BN_FW_NET.UseVisualStyleBackColor = true;
            // 
            // FW_ProgressBar
            // 
            this.FW_ProgressBar.Location = new System.Drawing.Point(15, 58);
            this.FW_ProgressBar.Name = "FW_ProgressBar";
            this.FW_ProgressBar.Size = new System.Drawing.Size(690, 20);
            this.FW_ProgressBar.TabIndex = 1;
            // 
            // G_Firmware2
            // 
            this.G_Firmware2.Controls.Add(this.UpdateIO);
            this.G_Firmware2.Controls.Add(this.label1);
            this.G_Firmware2.Location = new System.Drawing.Point(6, 106);
            this.G_Firmware2.Name = "G_Firmware2";
            this.G_Firmware2.Size = new System.Drawing.Size(725, 70);
            this.G_Firmware2.TabIndex = 1;
            this.G_Firmware2.TabStop = false;
            this.G_Firmware2.Text = "Firmware";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Input/Output board";
            // 
            // UpdateIO
            // 
            this.UpdateIO.Location = new System.Drawing.Point(160, 26);
            this.UpdateIO.Name = "UpdateIO";
            this.UpdateIO.Size = new System.Drawing.Size(90, 27);
            this.UpdateIO.TabIndex = 1;
            this.UpdateIO.Text = "Update";
            this.UpdateIO.UseVisualStyleBackColor = true;
            this.UpdateIO.Click += new System.EventHandler(this.UpdateIO_Click);
            // 
            // Status_T
            // 
            this.Status_T.AutoSize = true;
            this.Status_T.Location = new System.Drawing.Point(12, 442);
            this.Status_T.Name = "Status_T";
            this.Status_T.Size = new System.Drawing.Size(60, 15);
            this.Status_T.TabIndex = 6;
            this.Status_T.Text = "Status :";
            // 
            // CmdFeedback
            // 
            this.CmdFeedback.AutoSize = true;
            this.CmdFeedback.Location = new System.Drawing.Point(70, 442);
            this.CmdFeedback.Name = "CmdFeedback";
            this.CmdFeedback.Size = new System.Drawing.Size(0, 15);
            this.CmdFeedback.TabIndex = 7;
            // 
            // Matrix
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 470);
            this.Controls.Add(this.CmdFeedback);
            this.Controls.Add(this.Status_T);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.ConnectStatus);
            this.Controls.Add(this.PowerLed);
            this.Controls.Add(this.Net);
            this.Controls.Add(this.RS232);
            this.Controls.Add(this.ComSel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Matrix";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Matrix";
            this.Load += new System.EventHandler(this.Matrix_Load);
            this.G_Firmware2.ResumeLayout(false);
            this.G_Firmware2.PerformLayout();
            this.G_Firmware.ResumeLayout(false);
            this.Map_G.ResumeLayout(false);
            this.Map_G.PerformLayout();
            this.IO_G.ResumeLayout(false);
            this.IO_G.PerformLayout();
            this.ViewEDID_panel.ResumeLayout(false);
            this.ViewEDID_panel.PerformLayout();
            this.G_ViewEDID.ResumeLayout(false);
            this.LearnEDID_G.ResumeLayout(false);
            this.LearnEDID_G.PerformLayout();
            this.G_RecallMap.ResumeLayout(false);
            this.G_SaveMap.ResumeLayout(false);
            this.Routing_IO.ResumeLayout(false);
            this.Routing_IO.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RS232)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Net)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PowerLed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LED8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SM_BN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CM_BN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BN_LoadFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewEDID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Read_IO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Save_IO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Save_Map)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox ViewEDID_Text;
    }
}
