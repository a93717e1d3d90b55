using System;
using System.Net;
using System.Windows.Forms;

namespace Matrix_Serial
{
    /// <summary>
    /// Asks for the device's IP address; its Owner is the Matrix whose ConnectIP it shows and,
    /// on OK, sets.
    /// </summary>
    public partial class EthernetIP : Form
    {
        public EthernetIP()
        {
            InitializeComponent();
        }

        private void EthernetIP_Load(object sender, EventArgs e)
        {
            IP_Text.Text = ((Matrix)Owner).ConnectIP;
        }

        private void BN_OK_Click(object sender, EventArgs e)
        {
            IPAddress IP;
            if (!IPAddress.TryParse(IP_Text.Text, out IP))
            {
                MessageBox.Show("IP address is not correct.");
                return;
            }
            Matrix MatrixForm = (Matrix)Owner;
            MatrixForm.ConnectIP = IP.ToString();
            MatrixForm.ConnectIP_Byte = IP.GetAddressBytes();
            DialogResult = DialogResult.OK;
        }
    }
}
