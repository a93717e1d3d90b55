using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using Matrix_Serial;
using Xunit;

namespace MatrixSerial.Tests
{
    /// <summary>The main window's jobs, run from its controls against the device stand-in.</summary>
    public class MatrixJobTests
    {
        /// <summary>
        /// Expected colours of the PowerLed picture, sampled by Pixel, for the powered and
        /// unpowered states.
        /// </summary>
        static readonly Color PowerOn = Color.FromArgb(0, 170, 0);
        static readonly Color PowerOff = Color.FromArgb(150, 30, 30);

        internal static Matrix Open(int type)
        {
            Matrix matrix = new Matrix(type);
            Ui.Show(matrix);
            return matrix;
        }

        /// <summary>Picks the stand-in's port (for RS232) and clicks RS232 or Net, as a user does.</summary>
        internal static void Connect(Matrix matrix, bool rs232)
        {
            if (rs232)
                Ui.Get<ComboBox>(matrix, "ComSel").SelectedItem = Device.Tty;
            Ui.Click(matrix, "RS_RJ", rs232 ? "RS232" : "Net");
            // Connecting can take many seconds, so the label is polled for up to 40 s before the
            // test fails.
            Assert.True(Ui.WaitFor(() => Ui.Get<Label>(matrix, "ConnectStatus").Text == "Connected", 40000));
        }

        internal static Matrix Connected(int type, bool rs232)
        {
            Matrix matrix = Open(type);
            Connect(matrix, rs232);
            return matrix;
        }

        internal static string Status(Matrix matrix)
        {
            return Ui.Get<Label>(matrix, "CmdFeedback").Text;
        }

        /// <summary>
        /// The window must also report that it is no longer busy, so a matching status left over
        /// from an earlier step, while a job is still running, does not count as done.
        /// </summary>
        internal static bool WaitStatus(Matrix matrix, string text, int ms = 15000)
        {
            return Ui.WaitFor(() => Status(matrix) == text && !matrix.IsBusy, ms);
        }

        /// <summary>
        /// Reads one pixel near the corner of the picture's image; the cast assumes the window
        /// always sets a Bitmap there.
        /// </summary>
        static Color Pixel(Matrix matrix, string picture)
        {
            return ((Bitmap)Ui.Get<PictureBox>(matrix, picture).Image).GetPixel(1, 1);
        }

        static ComboBox Combo(Matrix matrix, string name)
        {
            return Ui.Get<ComboBox>(matrix, name);
        }

        /// <summary>
        /// Setting SelectedIndex from code does not raise WinForms' SelectionChangeCommitted, so
        /// the handler is invoked by name to start the routing job as a user's pick would.
        /// </summary>
        static void Choose(Matrix matrix, string combo, int index)
        {
            Combo(matrix, combo).SelectedIndex = index;
            Ui.Click(matrix, "SrcSelectionChangeCommitted", combo);
        }

        /// <summary>
        /// Runs for both device types, checking the names, routing and power state read at connect
        /// before the device goes quiet.
        /// </summary>
        [Theory]
        [InlineData(0x5588)]
        [InlineData(0x5544)]
        public void Rs232ConnectShowsTheDeviceAndLosesItWhenItStopsAnswering(int type)
        {
            Ui.Run(() =>
            {
                using (Device device = new Device(type))
                using (Dialogs dialogs = new Dialogs())
                {
                    Matrix matrix = Connected(type, true);
                    Assert.Equal("In2", Ui.Get<TextBox>(matrix, "Name_I2").Text);
                    Assert.Equal("Out3", Ui.Get<Label>(matrix, "OutputSel3").Text);
                    Assert.Equal("In4", Combo(matrix, "SrcSel1").Items[3]);
                    Assert.Equal("Scene2", Combo(matrix, "SaveMapSel").Items[1]);
                    Assert.Equal(3, Combo(matrix, "SrcSel4").SelectedIndex);
                    Assert.Equal(Color.Red, Ui.Get<Label>(matrix, "OutputSel3").ForeColor);
                    Assert.Equal(Color.Black, Ui.Get<Label>(matrix, "OutputSel2").ForeColor);
                    Assert.Equal(PowerOn, Pixel(matrix, "PowerLed"));
                    // The connection-check timer is shortened so that the lost device is noticed
                    // well within the 20 s wait below.
                    Ui.Get<Timer>(matrix, "thread_Connect").Interval = 300;
                    device.Signal("USR1");
                    Assert.True(Ui.WaitFor(() => dialogs.Saw("Connection loss."), 20000));
                    matrix.Close();
                }
            });
        }

        [Fact]
        public void EthernetConnectReachesTheDeviceAndReportsAnAddressWhereNothingAnswers()
        {
            Ui.Run(() =>
            {
                using (new Device(0x5588))
                using (Dialogs dialogs = new Dialogs())
                {
                    Matrix matrix = Open(0x5588);
                    dialogs.Ip = "127.0.0.2";
                    Ui.Click(matrix, "RS_RJ", "Net");
                    Assert.Equal("IP may be not correct.", Status(matrix));
                    dialogs.Ip = "127.0.0.1";
                    Connect(matrix, false);
                    // The address from the dialog is kept as four bytes, in the same order as in
                    // the dotted form.
                    Assert.Equal(new byte[] { 127, 0, 0, 1 }, matrix.ConnectIP_Byte);
                    Assert.Equal("In2", Ui.Get<TextBox>(matrix, "Name_I2").Text);
                    Assert.Equal(7, Combo(matrix, "SrcSel8").SelectedIndex);
                    matrix.Close();
                }
            });
        }

        [Fact]
        public void ClickingTheLitPictureDisconnects()
        {
            Ui.Run(() =>
            {
                using (new Device(0x5588))
                {
                    Matrix matrix = Connected(0x5588, true);
                    // Clicking the option that is already connected acts as a disconnect: the
                    // serial port ends up closed and the power picture shows its off colour.
                    Ui.Click(matrix, "RS_RJ", "RS232");
                    Assert.False(Ui.Get<SerialPort>(matrix, "m_ConnectPort").IsOpen);
                    Assert.Equal(PowerOff, Pixel(matrix, "PowerLed"));
                    matrix.Close();
                }
            });
        }

        [Fact]
        public void ADeviceOfAnotherTypeWarnsAndYesGoesBackToLogin()
        {
            Ui.Run(() =>
            {
                using (new Device(0x5544))
                using (Dialogs dialogs = new Dialogs())
                {
                    // Answers Yes to the type-mismatch question; the window then gives way to the
                    // login form.
                    dialogs.Answer = DialogResult.Yes;
                    Matrix matrix = Open(0x5588);
                    Ui.Get<ComboBox>(matrix, "ComSel").SelectedItem = Device.Tty;
                    Ui.Click(matrix, "RS_RJ", "RS232");
                    Form login = null;
                    // Polls the open forms, since the login form appears some time after the
                    // mismatch is detected.
                    Assert.True(Ui.WaitFor(() => (login = FindLogin()) != null, 20000));
                    // Invoke runs Close on the thread that owns the login form.
                    login.Invoke((MethodInvoker)login.Close);
                    Assert.True(dialogs.Saw("Current device type is not same as your choice."));
                    Assert.True(Ui.WaitFor(() => matrix.IsDisposed, 5000));
                }
            });
        }

        /// <summary>
        /// Returns the first visible Login among the application's open forms, or null while there
        /// is none.
        /// </summary>
        static Form FindLogin()
        {
            foreach (Form f in Application.OpenForms)
                if (f is Login && f.Visible)
                    return f;
            return null;
        }

        [Fact]
        public void RoutesOneOutputAndMutesAnother()
        {
            Ui.Run(() =>
            {
                using (new Device(0x5588))
                {
                    Matrix matrix = Connected(0x5588, true);
                    // Index 4 asks for source 5 on output 2, and index 8 is the mute choice for
                    // output 3.
                    Choose(matrix, "SrcSel2", 4);
                    Assert.True(WaitStatus(matrix, "Output 2 switch to Src 5"));
                    Choose(matrix, "SrcSel3", 8);
                    Assert.True(WaitStatus(matrix, "Output 3 switch to mute."));
                    Assert.Equal(new byte[] { 1, 5, 0xC1, 4, 5, 6, 7, 8 }, Device.Routing());
                    matrix.Close();
                }
            });
        }

        [Fact]
        public void RoutesAllOutputsAtOnce()
        {
            Ui.Run(() =>
            {
                using (new Device(0x5588))
                {
                    Matrix matrix = Connected(0x5588, true);
                    // Index 2 on the all-outputs box means source 3, so every output slot becomes
                    // 3 and every per-output box, SrcSel8 included, moves to index 2.
                    Choose(matrix, "SrcSelAll", 2);
                    Assert.True(WaitStatus(matrix, "Switch all port successful"));
                    Assert.Equal(new byte[] { 3, 3, 3, 3, 3, 3, 3, 3 }, Device.Routing());
                    Assert.Equal(2, Combo(matrix, "SrcSel8").SelectedIndex);
                    matrix.Close();
                }
            });
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void PowerPictureSwitchesTheDeviceOffAndOn(bool rs232)
        {
            Ui.Run(() =>
            {
                using (new Device(0x5588))
                using (new Dialogs())
                {
                    Matrix matrix = Connected(0x5588, rs232);
                    Ui.Click(matrix, "PowerLed_Click", "PowerLed");
                    Assert.Equal("Power off", Status(matrix));
                    Assert.Equal(PowerOff, Pixel(matrix, "PowerLed"));
                    Assert.Equal(0, Device.Ask(20, 0x01)[18]);
                    Ui.Click(matrix, "PowerLed_Click", "PowerLed");
                    Assert.Equal("Power on", Status(matrix));
                    Assert.Equal(PowerOn, Pixel(matrix, "PowerLed"));
                    Assert.Equal(1, Device.Ask(20, 0x01)[18]);
                    matrix.Close();
                }
            });
        }

        [Fact]
        public void SavesTheRoutingToAPresetAndRecallsIt()
        {
            Ui.Run(() =>
            {
                using (new Device(0x5588))
                using (new Dialogs())
                {
                    Matrix matrix = Connected(0x5588, true);
                    // Saving with no preset chosen only asks for one and sends nothing.
                    Ui.Click(matrix, "SM_BN_Click", "SM_BN");
                    Assert.Equal("Select one mapping index,please.", Status(matrix));
                    Choose(matrix, "SrcSel1", 5);
                    Assert.True(WaitStatus(matrix, "Output 1 switch to Src 6"));
                    // Worked trace: the routing becomes 6,2,3,4,5,6,7,8 and is saved to preset
                    // index 2. Switch-all then sets every output to 2, and the recall brings back
                    // 6,2,3,… with SrcSel1 at index 5 and SrcSel2 at index 1.
                    Combo(matrix, "SaveMapSel").SelectedIndex = 2;
                    Ui.Click(matrix, "SM_BN_Click", "SM_BN");
                    Assert.True(WaitStatus(matrix, "Save mapping successful"));
                    Choose(matrix, "SrcSelAll", 1);
                    Assert.True(WaitStatus(matrix, "Switch all port successful"));
                    Combo(matrix, "RecallMapSel").SelectedIndex = 2;
                    Ui.Click(matrix, "CM_BN_Click", "CM_BN");
                    Assert.True(WaitStatus(matrix, "Recall mapping successful"));
                    Assert.Equal(new byte[] { 6, 2, 3, 4, 5, 6, 7, 8 }, Device.Routing());
                    Assert.True(Ui.WaitFor(() => Combo(matrix, "SrcSel1").SelectedIndex == 5 && Combo(matrix, "SrcSel2").SelectedIndex == 1));
                    matrix.Close();
                }
            });
        }

        [Fact]
        public void ReadsTheIoNamesFromTheDevice()
        {
            Ui.Run(() =>
            {
                using (new Device(0x5588))
                {
                    Matrix matrix = Connected(0x5588, true);
                    Ui.Get<TextBox>(matrix, "Name_O5").Text = "local";
                    Ui.Click(matrix, "PB_Read_IO_Click", "PB_Read_IO");
                    Assert.True(WaitStatus(matrix, "Load Completed!"));
                    Assert.Equal("Out5", Ui.Get<TextBox>(matrix, "Name_O5").Text);
                    matrix.Close();
                }
            });
        }

        [Theory]
        [InlineData(0x5588, true)]
        [InlineData(0x5588, false)]
        [InlineData(0x5544, true)]
        [InlineData(0x5544, false)]
        public void WritesTheIoNamesToTheDevice(int type, bool rs232)
        {
            Ui.Run(() =>
            {
                using (new Device(type))
                using (new Dialogs())
                {
                    Matrix matrix = Connected(type, rs232);
                    // Edits one input name and one output name; the save updates the window's
                    // source lists and output labels as well as the device.
                    Ui.Get<TextBox>(matrix, "Name_I2").Text = "DVD";
                    Ui.Get<TextBox>(matrix, "Name_O4").Text = "TV";
                    Ui.Click(matrix, "PB_Save_IO_Click", "PB_Save_IO");
                    Assert.Equal("Completed", Status(matrix));
                    Assert.Equal("DVD", Combo(matrix, "SrcSel1").Items[1]);
                    Assert.Equal("TV", Ui.Get<Label>(matrix, "OutputSel4").Text);
                    // In the name table the test expects outputs first, so output 4 is at index 3,
                    // and input 2 at index 9; input 3 at index 10 stays unchanged.
                    string[] names = Device.Names(0xF1);
                    Assert.Equal("TV", names[3]);
                    Assert.Equal("DVD", names[9]);
                    Assert.Equal("In3", names[10]);
                    matrix.Close();
                }
            });
        }

        [Theory]
        [InlineData(0x5588, true)]
        [InlineData(0x5588, false)]
        [InlineData(0x5544, true)]
        [InlineData(0x5544, false)]
        public void WritesThePresetNamesToTheDevice(int type, bool rs232)
        {
            Ui.Run(() =>
            {
                using (new Device(type))
                using (new Dialogs())
                {
                    Matrix matrix = Connected(type, rs232);
                    // Preset 2's name goes to slot 1 of the preset table, and preset 3's name at
                    // slot 2 keeps its default.
                    Ui.Get<TextBox>(matrix, "Name_M2").Text = "Movie";
                    Ui.Click(matrix, "PB_Save_Map_Click", "PB_Save_Map");
                    Assert.Equal("Completed", Status(matrix));
                    Assert.Equal("Movie", Combo(matrix, "RecallMapSel").Items[1]);
                    string[] names = Device.Names(0xF2);
                    Assert.Equal("Movie", names[1]);
                    Assert.Equal("Scene3", names[2]);
                    matrix.Close();
                }
            });
        }
    }
}
