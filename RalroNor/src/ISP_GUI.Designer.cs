namespace RalroNor
{
    partial class ISP_GUI
    {
        
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ISP_GUI));
            this.FW_ProgressBar = new System.Windows.Forms.ProgressBar();
            this.StatusInfo = new System.Windows.Forms.Label();
            this.Status = new System.Windows.Forms.Label();
            this.Arm_Group = new System.Windows.Forms.GroupBox();
            this.DropFilePanel = new System.Windows.Forms.Panel();
            this.radioButton10 = new System.Windows.Forms.RadioButton();
            this.radioButton9 = new System.Windows.Forms.RadioButton();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.Loadfile_Bank2 = new System.Windows.Forms.Button();
            this.Loadfile_Bank1 = new System.Windows.Forms.Button();
            this.FilePath2_L = new System.Windows.Forms.TextBox();
            this.FilePath1_L = new System.Windows.Forms.TextBox();
            this.CB_BANK1 = new System.Windows.Forms.CheckBox();
            this.CB_BANK2 = new System.Windows.Forms.CheckBox();
            this.CB_BANK0 = new System.Windows.Forms.CheckBox();
            this.Abort = new System.Windows.Forms.Button();
            this.Start = new System.Windows.Forms.Button();
            this.FilePath_L = new System.Windows.Forms.TextBox();
            this.MBLoadfile = new System.Windows.Forms.Button();
            this.OpenFWFile = new System.Windows.Forms.OpenFileDialog();
            this.FW_Version = new System.Windows.Forms.TextBox();
            this.FileToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.INOUTInfo = new System.Windows.Forms.Label();
            this.Verify = new System.Windows.Forms.Button();
            this.Arm_Group.SuspendLayout();
            this.DropFilePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // FW_ProgressBar
            // 
            this.FW_ProgressBar.Location = new System.Drawing.Point(16, 242);
            this.FW_ProgressBar.Name = "FW_ProgressBar";
            this.FW_ProgressBar.Size = new System.Drawing.Size(659, 23);
            this.FW_ProgressBar.TabIndex = 23;
            // 
            // StatusInfo
            // 
            this.StatusInfo.AutoSize = true;
            this.StatusInfo.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatusInfo.ForeColor = System.Drawing.Color.Black;
            this.StatusInfo.Location = new System.Drawing.Point(78, 277);
            this.StatusInfo.Name = "StatusInfo";
            this.StatusInfo.Size = new System.Drawing.Size(0, 19);
            this.StatusInfo.TabIndex = 22;
            // 
            // Status
            // 
            this.Status.AutoSize = true;
            this.Status.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Status.ForeColor = System.Drawing.Color.Black;
            this.Status.Location = new System.Drawing.Point(17, 277);
            this.Status.Name = "Status";
            this.Status.Size = new System.Drawing.Size(57, 19);
            this.Status.TabIndex = 21;
            this.Status.Text = "Status :";
            // 
            // Arm_Group
            // 
            this.Arm_Group.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Arm_Group.Controls.Add(this.DropFilePanel);
            this.Arm_Group.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Arm_Group.Location = new System.Drawing.Point(12, 13);
            this.Arm_Group.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Arm_Group.Name = "Arm_Group";
            this.Arm_Group.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Arm_Group.Size = new System.Drawing.Size(663, 222);
            this.Arm_Group.TabIndex = 20;
            this.Arm_Group.TabStop = false;
            this.Arm_Group.Text = "Firmware Update";
            // 
            // DropFilePanel
            // 
            this.DropFilePanel.AllowDrop = true;
            this.DropFilePanel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.DropFilePanel.Controls.Add(this.Verify);
            this.DropFilePanel.Controls.Add(this.radioButton10);
            this.DropFilePanel.Controls.Add(this.radioButton9);
            this.DropFilePanel.Controls.Add(this.radioButton8);
            this.DropFilePanel.Controls.Add(this.radioButton7);
            this.DropFilePanel.Controls.Add(this.radioButton6);
            this.DropFilePanel.Controls.Add(this.radioButton5);
            this.DropFilePanel.Controls.Add(this.radioButton4);
            this.DropFilePanel.Controls.Add(this.radioButton3);
            this.DropFilePanel.Controls.Add(this.radioButton2);
            this.DropFilePanel.Controls.Add(this.radioButton1);
            this.DropFilePanel.Controls.Add(this.Loadfile_Bank2);
            this.DropFilePanel.Controls.Add(this.Loadfile_Bank1);
            this.DropFilePanel.Controls.Add(this.FilePath2_L);
            this.DropFilePanel.Controls.Add(this.FilePath1_L);
            this.DropFilePanel.Controls.Add(this.CB_BANK1);
            this.DropFilePanel.Controls.Add(this.CB_BANK2);
            this.DropFilePanel.Controls.Add(this.CB_BANK0);
            this.DropFilePanel.Controls.Add(this.Abort);
            this.DropFilePanel.Controls.Add(this.Start);
            this.DropFilePanel.Controls.Add(this.FilePath_L);
            this.DropFilePanel.Controls.Add(this.MBLoadfile);
            this.DropFilePanel.Location = new System.Drawing.Point(4, 16);
            this.DropFilePanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DropFilePanel.Name = "DropFilePanel";
            this.DropFilePanel.Size = new System.Drawing.Size(655, 206);
            this.DropFilePanel.TabIndex = 18;
            this.DropFilePanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.DropFilePanel_DragDrop);
            this.DropFilePanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.DropFilePanel_DragEnter);
            this.DropFilePanel.MouseEnter += new System.EventHandler(this.DropFilePanel_MouseEnter);
            // 
            // radioButton10
            // 
            this.radioButton10.AutoSize = true;
            this.radioButton10.Location = new System.Drawing.Point(317, 9);
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.Size = new System.Drawing.Size(80, 18);
            this.radioButton10.TabIndex = 26;
            this.radioButton10.Text = "All Output";
            this.radioButton10.UseVisualStyleBackColor = true;
            // 
            // radioButton9
            // 
            this.radioButton9.AutoSize = true;
            this.radioButton9.Location = new System.Drawing.Point(12, 9);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.Size = new System.Drawing.Size(72, 18);
            this.radioButton9.TabIndex = 25;
            this.radioButton9.Text = "All Input";
            this.radioButton9.UseVisualStyleBackColor = true;
            // 
            // radioButton8
            // 
            this.radioButton8.AutoSize = true;
            this.radioButton8.Location = new System.Drawing.Point(572, 33);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(68, 18);
            this.radioButton8.TabIndex = 24;
            this.radioButton8.Text = "Output4";
            this.radioButton8.UseVisualStyleBackColor = true;
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Location = new System.Drawing.Point(489, 33);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(68, 18);
            this.radioButton7.TabIndex = 23;
            this.radioButton7.Text = "Output3";
            this.radioButton7.UseVisualStyleBackColor = true;
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Location = new System.Drawing.Point(402, 33);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(68, 18);
            this.radioButton6.TabIndex = 22;
            this.radioButton6.Text = "Output2";
            this.radioButton6.UseVisualStyleBackColor = true;
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new System.Drawing.Point(317, 33);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(68, 18);
            this.radioButton5.TabIndex = 21;
            this.radioButton5.Text = "Output1";
            this.radioButton5.UseVisualStyleBackColor = true;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(238, 33);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(60, 18);
            this.radioButton4.TabIndex = 20;
            this.radioButton4.Text = "Input4";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(160, 33);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(60, 18);
            this.radioButton3.TabIndex = 19;
            this.radioButton3.Text = "Input3";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(84, 33);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(60, 18);
            this.radioButton2.TabIndex = 18;
            this.radioButton2.Text = "Input2";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(12, 33);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(60, 18);
            this.radioButton1.TabIndex = 17;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Input1";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // Loadfile_Bank2
            // 
            this.Loadfile_Bank2.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Loadfile_Bank2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.Loadfile_Bank2.Location = new System.Drawing.Point(595, 118);
            this.Loadfile_Bank2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Loadfile_Bank2.Name = "Loadfile_Bank2";
            this.Loadfile_Bank2.Size = new System.Drawing.Size(48, 25);
            this.Loadfile_Bank2.TabIndex = 16;
            this.Loadfile_Bank2.Text = "FILE";
            this.Loadfile_Bank2.UseVisualStyleBackColor = true;
            this.Loadfile_Bank2.Visible = false;
            // 
            // Loadfile_Bank1
            // 
            this.Loadfile_Bank1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Loadfile_Bank1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.Loadfile_Bank1.Location = new System.Drawing.Point(595, 91);
            this.Loadfile_Bank1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Loadfile_Bank1.Name = "Loadfile_Bank1";
            this.Loadfile_Bank1.Size = new System.Drawing.Size(48, 25);
            this.Loadfile_Bank1.TabIndex = 15;
            this.Loadfile_Bank1.Text = "FILE";
            this.Loadfile_Bank1.UseVisualStyleBackColor = true;
            this.Loadfile_Bank1.Visible = false;
            // 
            // FilePath2_L
            // 
            this.FilePath2_L.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FilePath2_L.ForeColor = System.Drawing.Color.Black;
            this.FilePath2_L.Location = new System.Drawing.Point(80, 119);
            this.FilePath2_L.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.FilePath2_L.Name = "FilePath2_L";
            this.FilePath2_L.ReadOnly = true;
            this.FilePath2_L.Size = new System.Drawing.Size(509, 22);
            this.FilePath2_L.TabIndex = 14;
            // 
            // FilePath1_L
            // 
            this.FilePath1_L.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FilePath1_L.ForeColor = System.Drawing.Color.Black;
            this.FilePath1_L.Location = new System.Drawing.Point(80, 92);
            this.FilePath1_L.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.FilePath1_L.Name = "FilePath1_L";
            this.FilePath1_L.ReadOnly = true;
            this.FilePath1_L.Size = new System.Drawing.Size(509, 22);
            this.FilePath1_L.TabIndex = 13;
            // 
            // CB_BANK1
            // 
            this.CB_BANK1.AutoSize = true;
            this.CB_BANK1.Checked = true;
            this.CB_BANK1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CB_BANK1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_BANK1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.CB_BANK1.Location = new System.Drawing.Point(11, 95);
            this.CB_BANK1.Name = "CB_BANK1";
            this.CB_BANK1.Size = new System.Drawing.Size(63, 18);
            this.CB_BANK1.TabIndex = 12;
            this.CB_BANK1.Text = "BANK 1";
            this.CB_BANK1.UseVisualStyleBackColor = true;
            // 
            // CB_BANK2
            // 
            this.CB_BANK2.AutoSize = true;
            this.CB_BANK2.Checked = true;
            this.CB_BANK2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CB_BANK2.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_BANK2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.CB_BANK2.Location = new System.Drawing.Point(11, 121);
            this.CB_BANK2.Name = "CB_BANK2";
            this.CB_BANK2.Size = new System.Drawing.Size(63, 18);
            this.CB_BANK2.TabIndex = 11;
            this.CB_BANK2.Text = "BANK 2";
            this.CB_BANK2.UseVisualStyleBackColor = true;
            // 
            // CB_BANK0
            // 
            this.CB_BANK0.AutoSize = true;
            this.CB_BANK0.Checked = true;
            this.CB_BANK0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CB_BANK0.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_BANK0.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.CB_BANK0.Location = new System.Drawing.Point(11, 69);
            this.CB_BANK0.Name = "CB_BANK0";
            this.CB_BANK0.Size = new System.Drawing.Size(63, 18);
            this.CB_BANK0.TabIndex = 10;
            this.CB_BANK0.Text = "BANK 0";
            this.CB_BANK0.UseVisualStyleBackColor = true;
            // 
            // Abort
            // 
            this.Abort.Location = new System.Drawing.Point(89, 170);
            this.Abort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Abort.Name = "Abort";
            this.Abort.Size = new System.Drawing.Size(75, 27);
            this.Abort.TabIndex = 9;
            this.Abort.Text = "Abort";
            this.Abort.UseVisualStyleBackColor = true;
            this.Abort.Click += new System.EventHandler(this.Abort_Click);
            // 
            // Start
            // 
            this.Start.Location = new System.Drawing.Point(4, 170);
            this.Start.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Start.Name = "Start";
            this.Start.Size = new System.Drawing.Size(75, 27);
            this.Start.TabIndex = 8;
            this.Start.Text = "Start";
            this.Start.UseVisualStyleBackColor = true;
            this.Start.Click += new System.EventHandler(this.Start_Click);
            // 
            // FilePath_L
            // 
            this.FilePath_L.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FilePath_L.ForeColor = System.Drawing.Color.Black;
            this.FilePath_L.Location = new System.Drawing.Point(80, 66);
            this.FilePath_L.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.FilePath_L.Name = "FilePath_L";
            this.FilePath_L.ReadOnly = true;
            this.FilePath_L.Size = new System.Drawing.Size(509, 22);
            this.FilePath_L.TabIndex = 4;
            // 
            // MBLoadfile
            // 
            this.MBLoadfile.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MBLoadfile.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.MBLoadfile.Location = new System.Drawing.Point(595, 64);
            this.MBLoadfile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MBLoadfile.Name = "MBLoadfile";
            this.MBLoadfile.Size = new System.Drawing.Size(48, 25);
            this.MBLoadfile.TabIndex = 3;
            this.MBLoadfile.Text = "FILE";
            this.MBLoadfile.UseVisualStyleBackColor = true;
            this.MBLoadfile.Click += new System.EventHandler(this.MBLoadfile_Click);
            // 
            // FW_Version
            // 
            this.FW_Version.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FW_Version.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.FW_Version.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FW_Version.ForeColor = System.Drawing.Color.Red;
            this.FW_Version.Location = new System.Drawing.Point(561, 272);
            this.FW_Version.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.FW_Version.Name = "FW_Version";
            this.FW_Version.ReadOnly = true;
            this.FW_Version.Size = new System.Drawing.Size(114, 22);
            this.FW_Version.TabIndex = 24;
            // 
            // INOUTInfo
            // 
            this.INOUTInfo.AutoSize = true;
            this.INOUTInfo.Location = new System.Drawing.Point(474, 283);
            this.INOUTInfo.Name = "INOUTInfo";
            this.INOUTInfo.Size = new System.Drawing.Size(0, 12);
            this.INOUTInfo.TabIndex = 25;
            // 
            // Verify
            // 
            this.Verify.Location = new System.Drawing.Point(170, 170);
            this.Verify.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Verify.Name = "Verify";
            this.Verify.Size = new System.Drawing.Size(75, 27);
            this.Verify.TabIndex = 27;
            this.Verify.Text = "button1";
            this.Verify.UseVisualStyleBackColor = true;
            this.Verify.Click += new System.EventHandler(this.Verify_Click);
            // 
            // ISP_GUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(687, 301);
            this.Controls.Add(this.INOUTInfo);
            this.Controls.Add(this.FW_Version);
            this.Controls.Add(this.FW_ProgressBar);
            this.Controls.Add(this.StatusInfo);
            this.Controls.Add(this.Status);
            this.Controls.Add(this.Arm_Group);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ISP_GUI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IN & OUT";
            this.Arm_Group.ResumeLayout(false);
            this.DropFilePanel.ResumeLayout(false);
            this.DropFilePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
        private System.Windows.Forms.ProgressBar FW_ProgressBar;
        private System.Windows.Forms.Label StatusInfo;
        private System.Windows.Forms.Label Status;
        private System.Windows.Forms.GroupBox Arm_Group;
        private System.Windows.Forms.Panel DropFilePanel;
        private System.Windows.Forms.Button Abort;
        private System.Windows.Forms.Button Start;
        private System.Windows.Forms.TextBox FilePath_L;
        private System.Windows.Forms.Button MBLoadfile;
        private System.Windows.Forms.OpenFileDialog OpenFWFile;
        private System.Windows.Forms.CheckBox CB_BANK0;
        private System.Windows.Forms.TextBox FilePath1_L;
        private System.Windows.Forms.CheckBox CB_BANK1;
        private System.Windows.Forms.CheckBox CB_BANK2;
        private System.Windows.Forms.TextBox FilePath2_L;
        private System.Windows.Forms.Button Loadfile_Bank2;
        private System.Windows.Forms.Button Loadfile_Bank1;
        private System.Windows.Forms.TextBox FW_Version;
        private System.Windows.Forms.ToolTip FileToolTip;
        private System.Windows.Forms.RadioButton radioButton8;
        private System.Windows.Forms.RadioButton radioButton7;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton9;
        private System.Windows.Forms.RadioButton radioButton10;
        private System.Windows.Forms.Label INOUTInfo;
        private System.Windows.Forms.Button Verify;
    }
}
