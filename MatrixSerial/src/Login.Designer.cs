namespace Matrix_Serial
{
    partial class Login
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.G_DeviceType = new System.Windows.Forms.GroupBox();
            this.Device5544 = new System.Windows.Forms.RadioButton();
            this.Device5584 = new System.Windows.Forms.RadioButton();
            this.Device5588 = new System.Windows.Forms.RadioButton();
            this.BN_OK = new System.Windows.Forms.Button();
            this.G_DeviceType.SuspendLayout();
            this.SuspendLayout();
            // 
            // G_DeviceType
            // 
            this.G_DeviceType.Controls.Add(this.Device5544);
            this.G_DeviceType.Controls.Add(this.Device5584);
            this.G_DeviceType.Controls.Add(this.Device5588);
            this.G_DeviceType.Location = new System.Drawing.Point(12, 12);
            this.G_DeviceType.Name = "G_DeviceType";
            this.G_DeviceType.Size = new System.Drawing.Size(220, 110);
            this.G_DeviceType.TabIndex = 0;
            this.G_DeviceType.TabStop = false;
            this.G_DeviceType.Text = "Device type";
            // 
            // Device5544
            // 
            this.Device5544.AutoSize = true;
            this.Device5544.Location = new System.Drawing.Point(15, 76);
            this.Device5544.Name = "Device5544";
            this.Device5544.Size = new System.Drawing.Size(120, 19);
            this.Device5544.TabIndex = 2;
            this.Device5544.Text = "4x4 (0x5544)";
            this.Device5544.UseVisualStyleBackColor = true;
            // 
            // Device5584
            // 
            this.Device5584.AutoSize = true;
            this.Device5584.Location = new System.Drawing.Point(15, 50);
            this.Device5584.Name = "Device5584";
            this.Device5584.Size = new System.Drawing.Size(120, 19);
            this.Device5584.TabIndex = 1;
            this.Device5584.Text = "8x4 (0x5584)";
            this.Device5584.UseVisualStyleBackColor = true;
            // 
            // Device5588
            // 
            this.Device5588.AutoSize = true;
            this.Device5588.Checked = true;
            this.Device5588.Location = new System.Drawing.Point(15, 24);
            this.Device5588.Name = "Device5588";
            this.Device5588.Size = new System.Drawing.Size(120, 19);
            this.Device5588.TabIndex = 0;
            this.Device5588.TabStop = true;
            this.Device5588.Text = "8x8 (0x5588)";
            this.Device5588.UseVisualStyleBackColor = true;
            // 
            // BN_OK
            // 
            this.BN_OK.Location = new System.Drawing.Point(157, 132);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 27);
            this.BN_OK.TabIndex = 1;
            this.BN_OK.Text = "OK";
            this.BN_OK.UseVisualStyleBackColor = true;
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // Login
            // 
            this.AcceptButton = this.BN_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(244, 171);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.G_DeviceType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select device";
            this.G_DeviceType.ResumeLayout(false);
            this.G_DeviceType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox G_DeviceType;
        private System.Windows.Forms.RadioButton Device5544;
        private System.Windows.Forms.RadioButton Device5584;
        private System.Windows.Forms.RadioButton Device5588;
        private System.Windows.Forms.Button BN_OK;
    }
}
