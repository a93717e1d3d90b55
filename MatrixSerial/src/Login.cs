using System;
using System.Threading;
using System.Windows.Forms;

namespace Matrix_Serial
{
    /// <summary>
    /// The start window: the user picks the device type, and the main window opens for it.
    /// </summary>
    public partial class Login : Form
    {
        public Login()
        {
            InitializeComponent();
        }

        private void BN_OK_Click(object sender, EventArgs e)
        {
            int DeviceType = 0x5588;
            if (Device5584.Checked)
            {
                DeviceType = 0x5584;
            }
            else if (Device5544.Checked)
            {
                DeviceType = 0x5544;
            }
            Hide();
            Matrix MatrixForm = new Matrix(DeviceType);
            MatrixForm.ShowDialog();
            MatrixForm.Dispose();
            //Under Mono the BackgroundWorker reports of every window thread come to this first one:
            //keep handling them until the start window reopened after the device-type warning has ended.
            while (MatrixForm.LoginThread != null && MatrixForm.LoginThread.ThreadState != ThreadState.Stopped)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Close();
        }
    }
}
