/*
 * Drives the ISP_GUI firmware dialog both through its buttons and by calling its conversion, CRC
 * and escaping methods directly. File tests feed paths through the file dialog, a drop or the text
 * boxes. Run tests start Device type 0x5544 and connect a Matrix window through OpenDialog. They
 * then wait on the status label for a write, verify, abort or four-input pass to end. Images come
 * from a seeded generator and are written raw or as Intel HEX built by Record and Hex, each in its
 * own temporary folder.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using Matrix_Serial;
using RalroNor;
using Xunit;

namespace MatrixSerial.Tests
{
    /// <summary>The firmware dialog of the 4x4's boards, against the stand-in's boot loader.</summary>
    public class IspTests
    {
        /// <summary>
        /// Builds one Intel HEX line: ':', byte count, 4-digit address, record type, data and
        /// checksum. For example, Record(0, 0, {1, 2}) sums 2 + 0 + 0 + 0 + 1 + 2 = 5 and gives
        /// ":020000000102FB".
        /// </summary>
        static string Record(int address, int type, byte[] data)
        {
            StringBuilder line = new StringBuilder(":");
            // The address enters whole, but the byte cast keeps only the low 8 bits of the total,
            // so its low byte counts along with the high one.
            byte sum = (byte)(data.Length + (address >> 8) + address + type);
            line.AppendFormat("{0:X2}{1:X4}{2:X2}", data.Length, address, type);
            foreach (byte b in data)
            {
                line.AppendFormat("{0:X2}", b);
                sum += b;
            }
            // (byte)-sum is the two's complement, so all of the line's bytes plus this one sum to
            // 0 modulo 256.
            return line.AppendFormat("{0:X2}\r\n", (byte)-sum).ToString();
        }

        /// <summary>The image as Intel HEX: 16-byte data records, then the end-of-file record.</summary>
        static string Hex(byte[] image)
        {
            StringBuilder text = new StringBuilder();
            // Addresses go in 4 hex digits with no extended address records. That covers the
            // images here, the largest being 65 × 512 = 33280 bytes.
            for (int a = 0; a < image.Length; a += 16)
            {
                byte[] part = new byte[Math.Min(16, image.Length - a)];
                Array.Copy(image, a, part, 0, part.Length);
                text.Append(Record(a, 0, part));
            }
            return text.Append(":00000001FF\r\n").ToString();
        }

        static byte[] Image(int length)
        {
            byte[] image = new byte[length];
            // Seeding with the length gives the same bytes for the same length on every call, so
            // the two 65 × 512 images in a test match. Byte 0 is then set to 0x02 whatever the
            // seed gave.
            new Random(length).NextBytes(image);
            image[0] = 0x02;
            return image;
        }

        static string TempFile(string name, byte[] content)
        {
            // A fresh folder per file keeps equal names such as fw.bin apart and lets .h01 and
            // .h02 siblings sit next to their .h00.
            string dir = Path.Combine(Path.GetTempPath(), "isp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, content);
            return path;
        }

        /// <summary>Connects a 4x4 main window over RS232, opens the firmware tab and the dialog
        /// on its port, with bank 0 alone checked and loaded from file.</summary>
        static ISP_GUI OpenDialog(Matrix matrix, string bank0)
        {
            // Connecting and switching tabs come before the dialog is built, and the dialog takes
            // the window's own m_ConnectPort object.
            MatrixJobTests.Connect(matrix, true);
            Ui.Get<TabControl>(matrix, "tabControl1").SelectedIndex = 3;
            ISP_GUI isp = new ISP_GUI(Ui.Get<SerialPort>(matrix, "m_ConnectPort"));
            Ui.Show(isp);
            Ui.Get<TextBox>(isp, "FilePath_L").Text = bank0;
            // Only bank 0 stays checked; tests that need bank 1 fill FilePath1_L and check it
            // again.
            Ui.Get<CheckBox>(isp, "CB_BANK1").Checked = false;
            Ui.Get<CheckBox>(isp, "CB_BANK2").Checked = false;
            return isp;
        }

        static string Status(ISP_GUI isp)
        {
            return Ui.Get<Label>(isp, "StatusInfo").Text;
        }

        /// <summary>Waits for a pass to end: the board back in its application, then "Finish!".</summary>
        static bool WaitFinished(ISP_GUI isp, int ms = 30000)
        {
            // The first wait keeps a Finish! left over from an earlier pass from counting, as when
            // Verify follows Start. Each wait allows ms on its own.
            return Ui.WaitFor(() => Status(isp) == "Please wait a second...", ms)
                && Ui.WaitFor(() => Status(isp) == "Finish!" && Ui.Get<Button>(isp, "Start").Enabled, ms);
        }

        [Fact]
        public void UpdateIoOpensTheFirmwareDialogOnTheMainWindowsPort()
        {
            Ui.Run(() =>
            {
                Matrix matrix = MatrixJobTests.Open(0x5544);
                ISP_GUI opened = null;
                using (Dialogs dialogs = new Dialogs())
                {
                    // OnForm sees each form shown during the click. The first ISP_GUI is checked
                    // for its owner and closed so the click can return.
                    dialogs.OnForm = f =>
                    {
                        if (f is ISP_GUI && opened == null)
                        {
                            opened = (ISP_GUI)f;
                            Assert.Same(matrix, f.Owner);
                            f.Close();
                        }
                    };
                    Ui.Click(matrix, "UpdateIO_Click", "UpdateIO");
                }
                // The dialog's connector must hold the window's very SerialPort object, read here
                // from its private m_SerialPort field.
                Assert.Same(Ui.Get<SerialPort>(matrix, "m_ConnectPort"), Ui.Get<SerialPort>(opened.m_Port, "m_SerialPort"));
                matrix.Close();
            });
        }

        [Fact]
        public void FileLoadsTheH00WithItsSiblingsAndWarnsOfATinyFile()
        {
            Ui.Run(() =>
            {
                // Loading a 300-byte .h00 with .h01 and .h02 beside it fills all three paths and
                // checks bank 1 again, with no message.
                string h00 = TempFile("fw.h00", new byte[300]);
                File.WriteAllBytes(Path.ChangeExtension(h00, ".h01"), new byte[300]);
                File.WriteAllBytes(Path.ChangeExtension(h00, ".h02"), new byte[300]);
                ISP_GUI isp = new ISP_GUI(new SerialPort());
                Ui.Show(isp);
                Ui.Get<CheckBox>(isp, "CB_BANK1").Checked = false;
                using (Dialogs dialogs = new Dialogs())
                {
                    dialogs.FileDialog = Ui.Get<OpenFileDialog>(isp, "OpenFWFile");
                    dialogs.File = h00;
                    Ui.Click(isp, "MBLoadfile_Click", "MBLoadfile");
                    Assert.Equal(h00, Ui.Get<TextBox>(isp, "FilePath_L").Text);
                    Assert.Equal(Path.ChangeExtension(h00, ".h01"), Ui.Get<TextBox>(isp, "FilePath1_L").Text);
                    Assert.Equal(Path.ChangeExtension(h00, ".h02"), Ui.Get<TextBox>(isp, "FilePath2_L").Text);
                    Assert.True(Ui.Get<CheckBox>(isp, "CB_BANK1").Checked);
                    Assert.Empty(dialogs.Messages);
                    // A 256-byte file draws the wrong-file warning, yet its path is still taken.
                    dialogs.File = TempFile("tiny.h00", new byte[256]);
                    Ui.Click(isp, "MBLoadfile_Click", "MBLoadfile");
                    Assert.True(dialogs.Saw("You may choose the wrong file!"));
                    Assert.Equal(dialogs.File, Ui.Get<TextBox>(isp, "FilePath_L").Text);
                }
                isp.Close();
            });
        }

        [Fact]
        public void DroppedFilesLandInTheirBanks()
        {
            Ui.Run(() =>
            {
                string hex = TempFile("a.hex", new byte[10]);
                // The upper-case .H01 still goes to bank 1, and the .hex file goes to bank 0.
                string h01 = TempFile("b.H01", new byte[10]);
                string h02 = TempFile("c.h02", new byte[10]);
                ISP_GUI isp = new ISP_GUI(new SerialPort());
                Ui.Show(isp);
                Ui.Get<CheckBox>(isp, "CB_BANK2").Checked = false;
                DataObject files = new DataObject(DataFormats.FileDrop, new[] { hex, h01, h02 });
                Ui.Call(isp, "DropFilePanel_DragDrop", Ui.Get<Panel>(isp, "DropFilePanel"),
                    new DragEventArgs(files, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
                Assert.Equal(hex, Ui.Get<TextBox>(isp, "FilePath_L").Text);
                Assert.Equal(h01, Ui.Get<TextBox>(isp, "FilePath1_L").Text);
                Assert.Equal(h02, Ui.Get<TextBox>(isp, "FilePath2_L").Text);
                // Bank 2 was unchecked before the drop; dropping a file for it checks it again.
                Assert.True(Ui.Get<CheckBox>(isp, "CB_BANK2").Checked);
                isp.Close();
            });
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void StartWritesTheCheckedBanksThroughTheBootLoader(bool intelHex)
        {
            Ui.Run(() =>
            {
                byte[] image = Image(3000);
                // Bank 0 has 3000 bytes and bank 1 has 65 whole 512-byte blocks. The padding rule
                // of StartPadsTheImageToWholeBlocksWith0xFF turns those 65 blocks into 66, the
                // bar's expected Maximum and Value.
                byte[] bank1 = Image(65 * 512);
                string file = intelHex ? TempFile("fw.hex", Encoding.ASCII.GetBytes(Hex(image))) : TempFile("fw.bin", image);
                string file1 = intelHex ? TempFile("fw.h01", Encoding.ASCII.GetBytes(Hex(bank1))) : TempFile("fw.bin", bank1);
                using (new Device(0x5544))
                using (new Dialogs())
                {
                    Matrix matrix = MatrixJobTests.Open(0x5544);
                    ISP_GUI isp = OpenDialog(matrix, file);
                    Ui.Get<TextBox>(isp, "FilePath1_L").Text = file1;
                    Ui.Get<CheckBox>(isp, "CB_BANK1").Checked = true;
                    // The bank 0 file stays open for reading during the click, so Start has to
                    // read a file that another handle shares for reading.
                    using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
                        Ui.Click(isp, "Start_Click", "Start");
                    Assert.True(WaitFinished(isp));
                    // The version text can carry trailing NUL characters, which the trim drops
                    // before comparing.
                    Assert.Equal("STUB BL 1.00", Ui.Get<TextBox>(isp, "FW_Version").Text.TrimEnd('\0'));
                    ProgressBar bar = Ui.Get<ProgressBar>(isp, "FW_ProgressBar");
                    Assert.Equal(66, bar.Maximum);
                    Assert.Equal(66, bar.Value);
                    // A single-input run ends with IN1 shown.
                    Assert.Equal("IN1", Ui.Get<Label>(isp, "INOUTInfo").Text);
                    isp.Close();
                    matrix.Close();
                }
            });
        }

        [Fact]
        public void AllInputRunsFourPasses()
        {
            Ui.Run(() =>
            {
                using (new Device(0x5544))
                using (new Dialogs())
                {
                    Matrix matrix = MatrixJobTests.Open(0x5544);
                    ISP_GUI isp = OpenDialog(matrix, TempFile("fw.bin", Image(600)));
                    // radioButton9 makes the run cover four inputs. The status is watched for up
                    // to 60 s until IN4 shows, then for the last pass to finish.
                    Ui.Get<RadioButton>(isp, "radioButton9").Checked = true;
                    Ui.Click(isp, "Start_Click", "Start");
                    Assert.True(Ui.WaitFor(() => Ui.Get<Label>(isp, "INOUTInfo").Text == "IN4", 60000));
                    Assert.True(WaitFinished(isp));
                    isp.Close();
                    matrix.Close();
                }
            });
        }

        [Fact]
        public void AbortStopsARunAndVerifyFindsTheBank1ItLeftUnwritten()
        {
            Ui.Run(() =>
            {
                using (new Device(0x5544))
                using (new Dialogs())
                {
                    Matrix matrix = MatrixJobTests.Open(0x5544);
                    // Bank 0 has 40 blocks, so there is time to abort while it is still being
                    // programmed, and bank 1 is never reached.
                    ISP_GUI isp = OpenDialog(matrix, TempFile("fw.bin", Image(40 * 512)));
                    Ui.Get<TextBox>(isp, "FilePath1_L").Text = TempFile("fw.bin", Image(65 * 512));
                    Ui.Get<CheckBox>(isp, "CB_BANK1").Checked = true;
                    Ui.Click(isp, "Start_Click", "Start");
                    Assert.True(Ui.WaitFor(() => Status(isp).StartsWith("Bank 0 programming 1")));
                    // Verify stays disabled while a run is going.
                    Assert.False(Ui.Get<Button>(isp, "Verify").Enabled);
                    Ui.Click(isp, "Abort_Click", "Abort");
                    Assert.True(Ui.WaitFor(() => Status(isp) == "Stop update processing"));
                    Assert.True(Ui.Get<Button>(isp, "Start").Enabled);
                    // With bank 0 unchecked, Verify checks bank 1, which the aborted run left
                    // unwritten, so it fails.
                    Ui.Get<CheckBox>(isp, "CB_BANK0").Checked = false;
                    Ui.Click(isp, "Verify_Click", "Verify");
                    Assert.True(Ui.WaitFor(() => Status(isp) == "Bank 1 verify failed!"));
                    Assert.True(Ui.Get<Button>(isp, "Verify").Enabled);
                    isp.Close();
                    matrix.Close();
                }
            });
        }

        [Fact]
        public void VerifyReadsBank0BackIntoBank0Bin()
        {
            Ui.Run(() =>
            {
                byte[] image = Image(2000);
                string folder = Environment.CurrentDirectory;
                // Moving the current folder lets the dialog open fw.bin by its relative name and
                // puts the read-back Bank0.bin in the same folder. The old folder is restored at
                // the end.
                Environment.CurrentDirectory = Path.GetDirectoryName(TempFile("fw.bin", image));
                using (new Device(0x5544))
                using (new Dialogs())
                {
                    Matrix matrix = MatrixJobTests.Open(0x5544);
                    ISP_GUI isp = OpenDialog(matrix, "fw.bin");
                    Ui.Click(isp, "Start_Click", "Start");
                    Assert.True(WaitFinished(isp));
                    Ui.Click(isp, "Verify_Click", "Verify");
                    Assert.True(WaitFinished(isp));
                    byte[] read = File.ReadAllBytes("Bank0.bin");
                    // The read-back file is 57 blocks of 512 bytes. The 2000-byte image pads to 4
                    // blocks (2048 bytes), so those bytes are the image followed by 48 bytes of
                    // 0xFF.
                    Assert.Equal(57 * 512, read.Length);
                    for (int i = 0; i < 2048; i++)
                        Assert.Equal(i < image.Length ? image[i] : 0xFF, read[i]);
                    isp.Close();
                    matrix.Close();
                }
                Environment.CurrentDirectory = folder;
            });
        }

        [Fact]
        public void StartReportsAMissingFileAndAFileThatFailsConversion()
        {
            Ui.Run(() =>
            {
                ISP_GUI isp = new ISP_GUI(new SerialPort());
                Ui.Show(isp);
                using (Dialogs dialogs = new Dialogs())
                {
                    // Checks go bank by bank, each with its own message: no bank 0 path, then no
                    // bank 1 path, then no bank 2 path. A bank with a path moves the check on to
                    // the next bank, and the three messages are awaited for up to 3 s.
                    Ui.Click(isp, "Start_Click", "Start");
                    // The file holds one data record and no end record; the test expects it to
                    // fail conversion once bank 0 is the only bank checked.
                    Ui.Get<TextBox>(isp, "FilePath_L").Text = TempFile("cut.hex", Encoding.ASCII.GetBytes(Record(0, 0, new byte[] { 1, 2 })));
                    Ui.Click(isp, "Start_Click", "Start");
                    Ui.Get<TextBox>(isp, "FilePath1_L").Text = "x";
                    Ui.Click(isp, "Start_Click", "Start");
                    Assert.True(Ui.WaitFor(() => dialogs.Messages.Count == 3, 3000));
                    Assert.Equal(new[] { "Load firmware file of bank0.", "Load firmware file of bank1.", "Load firmware file of bank2." }, dialogs.Messages);
                    Ui.Get<CheckBox>(isp, "CB_BANK1").Checked = false;
                    Ui.Get<CheckBox>(isp, "CB_BANK2").Checked = false;
                    Ui.Click(isp, "Start_Click", "Start");
                    Assert.Equal("Fail to convert the input from hex to bin!", Status(isp));
                    Assert.True(Ui.Get<Button>(isp, "Start").Enabled);
                }
                isp.Close();
            });
        }

        [Fact]
        public void HexToBinPlacesDataBySegmentAndLinearRecordsUpToTheEndRecord()
        {
            Ui.Run(() =>
            {
                // Data 1-4 goes at 0. A type-2 record with 0x0001 sets a base of 0x10, so 5 and 6
                // land at 0x10. A type-4 record with 0 resets the base, so 7 lands at 0x20. The
                // record after the end record is left out.
                string text = Record(0, 0, new byte[] { 1, 2, 3, 4 }) + Record(0, 2, new byte[] { 0x00, 0x01 })
                    + Record(0, 0, new byte[] { 5, 6 }) + Record(0, 4, new byte[] { 0, 0 }) + Record(0x20, 0, new byte[] { 7 })
                    + ":00000001FF\r\n" + Record(0x30, 0, new byte[] { 9 });
                byte[] data = Encoding.ASCII.GetBytes(text);
                long length = data.Length;
                Assert.True(new ISP_GUI(new SerialPort()).hexTobin(ref data, ref length));
                // The length is the highest written address plus one, 0x20 + 1 = 0x21, and every
                // byte not written holds 0xFF.
                Assert.Equal(0x21, length);
                byte[] expected = new byte[0x21];
                for (int i = 0; i < expected.Length; i++)
                    expected[i] = 0xFF;
                new byte[] { 1, 2, 3, 4 }.CopyTo(expected, 0);
                expected[0x10] = 5;
                expected[0x11] = 6;
                expected[0x20] = 7;
                Assert.Equal(expected, new ArraySegment<byte>(data, 0, 0x21));
                // The byte for address 0x30 stays 0xFF, since the record after the end record is
                // ignored.
                Assert.Equal(0xFF, data[0x30]);
            });
        }

        /// <summary>
        /// Both cases fit floor(size / 512) + 1 blocks of 512: 1000 gives 2 blocks and 1024 gives
        /// 3. So a whole multiple still gains a full block of 0xFF.
        /// </summary>
        [Theory]
        [InlineData(1000, 1024)]
        [InlineData(1024, 1536)]
        public void StartPadsTheImageToWholeBlocksWith0xFF(int size, int padded)
        {
            Ui.Run(() =>
            {
                // The test expects this port name not to open. Start pads the image first and then
                // stops with the port error, leaving m_Len and the buffers to inspect.
                ISP_GUI isp = new ISP_GUI(new SerialPort("/dev/ttyS_none"));
                Ui.Show(isp);
                Ui.Get<TextBox>(isp, "FilePath_L").Text = TempFile("fw.bin", Image(size));
                Ui.Get<CheckBox>(isp, "CB_BANK1").Checked = false;
                Ui.Get<CheckBox>(isp, "CB_BANK2").Checked = false;
                Ui.Click(isp, "Start_Click", "Start");
                Assert.Equal(padded, isp.m_Len);
                Assert.Equal(padded, isp.m_pBuf_Analysis.Length);
                Assert.Equal(0xFF, isp.m_pBuf_Analysis[padded - 1]);
                // The data bytes come over from m_pBuf unchanged; only the tail is 0xFF.
                Assert.Equal(isp.m_pBuf[size - 1], isp.m_pBuf_Analysis[size - 1]);
                Assert.True(Ui.WaitFor(() => Status(isp) == "Fail to open COM port!"));
                isp.Close();
            });
        }

        [Fact]
        public void GetCrcAndAppendEscapedDoWhatTheirCommentsSay()
        {
            Ui.Run(() =>
            {
                ISP_GUI isp = new ISP_GUI(new SerialPort());
                // This is a CRC-16 with polynomial 0x1021 and start value 0. The single byte 0x01
                // gives the polynomial itself, and "123456789" gives 0x31C3 in the low 16 bits.
                Assert.Equal(0x1021UL, isp.GetCRC(new byte[] { 0x01 }, 1));
                ulong crc = isp.GetCRC(Encoding.ASCII.GetBytes("123456789"), 9);
                Assert.Equal(0x31C3UL, crc & 0xFFFF);
                // The result is not cut to 16 bits, so callers must mask it.
                Assert.NotEqual(0UL, crc >> 16);
                // Escaping works in place. 0x04, 0x05 and 0x0F each get a 0x05 before them and a
                // final 0x04 is added, so 5 bytes with 3 escaped become 9. The buffer needs room
                // for that growth.
                byte[] escaped = { 0x01, 0x04, 0x02, 0x0F, 0x05, 0, 0, 0, 0, 0 };
                Assert.Equal(9, isp.appendEscaped(escaped, 5));
                Assert.Equal(new byte[] { 0x01, 0x05, 0x04, 0x02, 0x05, 0x0F, 0x05, 0x05, 0x04, 0 }, escaped);
                escaped = new byte[] { 0x04, 0, 0 };
                // A lone 0x04 becomes 0x05 0x04 followed by the closing 0x04, 3 bytes.
                Assert.Equal(3, isp.appendEscaped(escaped, 1));
                Assert.Equal(new byte[] { 0x05, 0x04, 0x04 }, escaped);
            });
        }
    }
}
