/*
 * Builds one two-block EDID in code and checks the report EDIDParserClass makes of it. The report
 * is checked both through the Matrix window's load-and-view buttons and by calling the parser
 * directly. The direct tests also change single bytes to reach the parser's header, empty-body,
 * checksum and no-extension cases.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Matrix_Serial;
using Xunit;

namespace MatrixSerial.Tests
{
    public class EdidTests
    {
        /// <summary>
        /// A 256-byte EDID made for the tests: maker "ABC", 1080p detailed timing, monitor name,
        /// range limits and serial descriptors, and a CEA block with video, audio, vendor and
        /// speaker data blocks and a 720p detailed timing.
        /// </summary>
        static byte[] Edid()
        {
            // Bytes 0-127 are the base block and 128-255 the CEA extension; every byte not set
            // below stays 0.
            byte[] e = new byte[256];
            byte[] head = { 0x00, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x00, 0x04, 0x43 };
            head.CopyTo(e, 0);
            e[35] = 0x01;
            e[36] = 0x08;
            // Pairs of 0x01 0x01 mark unused standard-timing slots. The first pair, 0x81 0x00,
            // gives (0x81 + 31) × 8 = 1280 pixels, aspect bits 00 for 16:10 and so 800 lines, and
            // 60 + 0 Hz.
            for (int i = 38; i < 54; i++)
                e[i] = 0x01;
            e[38] = 0x81;
            e[39] = 0x00;
            // The detailed timing starts at byte 54. The clock 0x3A02 is 14850 × 10 kHz = 148.50
            // MHz. Horizontal active is 0x80 plus the high nibble 7 of 0x71, giving 0x780 = 1920,
            // and blanking is 0x18 + 1 × 256 = 280. Vertical is 0x38 + 4 × 256 = 1080 active and
            // 0x2D = 45 blanking.
            byte[] dtd1080 = { 0x02, 0x3A, 0x80, 0x18, 0x71, 0x38, 0x2D, 0x40, 0x58, 0x2C, 0x45, 0x00, 0xFD, 0x1E, 0x11, 0x00, 0x00, 0x1E };
            dtd1080.CopyTo(e, 54);
            // Each 18-byte descriptor holds its tag at offset 3: the monitor name at 72 (tag 0xFC,
            // text from 77), range limits at 90 (0xFD) and the serial at 108 (0xFF).
            e[75] = 0xFC;
            System.Text.Encoding.ASCII.GetBytes("TESTMON\n     ").CopyTo(e, 77);
            e[93] = 0xFD;
            e[111] = 0xFF;
            // One extension block is declared, so the parser goes on to byte 128; the last direct
            // test sets this to 0.
            e[126] = 0x01;
            // The CEA header is tag 2, revision 3, with detailed timings from offset 23. The data
            // blocks therefore fill bytes 4-22: video (0x43, three codes), audio (0x23), vendor
            // (0x66, six bytes) and speaker (0x83), 4 + 4 + 4 + 7 + 4 = 23. The vendor block's
            // last byte, 0x38, sets the 12-bit, 10-bit and YCbCr 4:4:4 deep-color bits but not the
            // 16-bit one.
            byte[] cea = { 0x02, 0x03, 23, 0x70,
                           0x43, 0x90, 0x04, 0x01,
                           0x23, 0x09, 0x07, 0x07,
                           0x66, 0x03, 0x0C, 0x00, 0x10, 0x00, 0x38,
                           0x83, 0x01, 0x00, 0x00,
                           0x01, 0x1D, 0x00, 0x72, 0x51, 0xD0, 0x1E, 0x20, 0x6E, 0x28, 0x55, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x1E };
            cea.CopyTo(e, 128);
            // Checksums go last, after every byte of each block is set.
            Checksum(e, 0);
            Checksum(e, 128);
            return e;
        }

        /// <summary>
        /// Makes the 128 bytes from start sum to 0 modulo 256. A sum already ≡ 0 gives 256, which
        /// the cast turns into 0.
        /// </summary>
        static void Checksum(byte[] e, int start)
        {
            int sum = 0;
            for (int i = start; i < start + 127; i++)
                sum += e[i];
            e[start + 127] = (byte)(256 - sum % 256);
        }

        [Fact]
        public void ViewEdidShowsTheReportOfTheChosenFile()
        {
            Ui.Run(() =>
            {
                string path = Path.GetTempFileName();
                File.WriteAllBytes(path, Edid());
                Matrix matrix = new Matrix(0x5588);
                Ui.Show(matrix);
                using (Dialogs dialogs = new Dialogs())
                {
                    // Dialogs answers the window's openEDIDFile dialog with path when BN_LoadFile
                    // opens it.
                    dialogs.FileDialog = Ui.Get<OpenFileDialog>(matrix, "openEDIDFile");
                    dialogs.File = path;
                    Ui.Click(matrix, "BN_LoadFile_Click", "BN_LoadFile");
                }
                Assert.Equal(path, Ui.Get<TextBox>(matrix, "EDIDFilePath").Text);
                ComboBox source = Ui.Get<ComboBox>(matrix, "ViewEDIDSel");
                // The test takes the list's last entry as the source for the loaded file.
                source.SelectedIndex = source.Items.Count - 1;
                Ui.Click(matrix, "ViewEDID_Click", "ViewEDID");
                string report = Ui.Get<TextBox>(matrix, "ViewEDID_Text").Text;
                Assert.Contains("Manufacturer ID: ABC", report);
                Assert.Contains("Monitor name : TESTMON", report);
                matrix.Close();
                File.Delete(path);
            });
        }

        [Fact]
        public void ParserReportsTimingsDescriptorsAndCeaDataBlocks()
        {
            Ui.Run(() =>
            {
                string report = new EDIDParserClass().EDIDParser(Edid());
                // A valid image draws no checksum note.
                Assert.DoesNotContain("checksum", report);
                foreach (string part in new[] {
                    "Manufacturer ID: ABC", "800x600@60 Hz", "1024x768@60 Hz", "Resolution : 1280 x 800@60",
                    "Pixel Clock : 148.50 MHZ", "Horizontal Active : 1920 pixels", "Horizontal Blanking : 280 pixels",
                    "Vertical Active : 1080 pixels", "Vertical Blanking : 45 lines", "Horizontal Sync Offset : 88 pixels",
                    "Horizontal Pulse Width : 44 pixels", "Vertical Sync Offset : 4 pixels", "Vertical Pulse Width : 5 pixels",
                    "Horizontal Size : 509 mm", "Vertical Size : 286 mm", "Monitor name : TESTMON",
                    "(Prefered)1920x1080p@59.94(60)Hz", "1280x720p@59.94(60)Hz", "640x480p@59.94(60)Hz",
                    "LPCM 2 channels", "YCbCr 4:4:4 in deep color modes", "10-bit-per-channel deep color",
                    "12-bit-per-channel deep color", "Pixel Clock : 74.25 MHZ", "Horizontal Active : 1280 pixels" })
                {
                    Assert.Contains(part, report);
                }
                Assert.DoesNotContain("16-bit-per-channel", report);
                byte[] e = Edid();
                // With no extension declared, only block 0 needs summing again, and its timings
                // must still show.
                e[126] = 0x00;
                Checksum(e, 0);
                Assert.Contains("1024x768@60 Hz", new EDIDParserClass().EDIDParser(e));
            });
        }

        [Fact]
        public void ParserRejectsAWrongHeaderAnEmptyBodyAndNotesAWrongChecksum()
        {
            Ui.Run(() =>
            {
                byte[] e = Edid();
                e[3] = 0x00;
                // A broken header byte 3 and a wrong byte 0 give messages that differ only in
                // case, and both exact strings are checked.
                Assert.Equal("error edid format", new EDIDParserClass().EDIDParser(e));
                e = Edid();
                e[0] = 0x01;
                Assert.Equal("error EDID format", new EDIDParserClass().EDIDParser(e));
                e = Edid();
                // Keeps the 8-byte header and fills everything else with 0xFF.
                for (int i = 8; i < 256; i++)
                    e[i] = 0xFF;
                Assert.Equal("EDID is empty!", new EDIDParserClass().EDIDParser(e));
                e = Edid();
                // Being one off in either block's checksum byte puts the note at the start of the
                // report.
                e[127]++;
                Assert.StartsWith("Note:  The EDID checksum", new EDIDParserClass().EDIDParser(e));
                e = Edid();
                e[255]++;
                Assert.StartsWith("Note:  The EDID checksum", new EDIDParserClass().EDIDParser(e));
            });
        }
    }
}
