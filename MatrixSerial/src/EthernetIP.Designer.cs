namespace Matrix_Serial
{
    partial class EthernetIP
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
            this.IP_L = new System.Windows.Forms.Label();
            this.IP_Text = new System.Windows.Forms.TextBox();
            this.BN_OK = new System.Windows.Forms.Button();
            this.BN_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // IP_L
            // 
            this.IP_L.AutoSize = true;
            this.IP_L.Location = new System.Drawing.Point(12, 18);
            this.IP_L.Name = "IP_L";
            this.IP_L.Size = new System.Drawing.Size(66, 15);
            this.IP_L.TabIndex = 0;
            this.IP_L.Text = "IP address";
            // 
            // IP_Text
            // 
            this.IP_Text.Location = new System.Drawing.Point(95, 15);
            this.IP_Text.MaxLength = 15;
            this.IP_Text.Name = "IP_Text";
            this.IP_Text.Size = new System.Drawing.Size(140, 23);
            this.IP_Text.TabIndex = 1;
            // 
            // BN_OK
            // 
            this.BN_OK.Location = new System.Drawing.Point(79, 52);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 27);
            this.BN_OK.TabIndex = 2;
            this.BN_OK.Text = "OK";
            this.BN_OK.UseVisualStyleBackColor = true;
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Location = new System.Drawing.Point(160, 52);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 27);
            this.BN_Cancel.TabIndex = 3;
            this.BN_Cancel.Text = "Cancel";
            this.BN_Cancel.UseVisualStyleBackColor = true;
            // 
            // EthernetIP
            // 
            this.AcceptButton = this.BN_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BN_Cancel;
            this.ClientSize = new System.Drawing.Size(250, 91);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.IP_Text);
            this.Controls.Add(this.IP_L);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EthernetIP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ethernet";
            this.Load += new System.EventHandler(this.EthernetIP_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label IP_L;
        private System.Windows.Forms.TextBox IP_Text;
        private System.Windows.Forms.Button BN_OK;
        private System.Windows.Forms.Button BN_Cancel;
    }
}
