/*
 * Checks that the login form opens a Matrix window laid out for the device type chosen on it, and
 * that the login form is disposed once the window opens.
 */
using System.Windows.Forms;
using Matrix_Serial;
using Xunit;

namespace MatrixSerial.Tests
{
    public class StartTests
    {
        [Theory]
        [InlineData("Device5588", 0x5588, true, "G_Firmware", 10)]
        [InlineData("Device5584", 0x5584, false, "G_Firmware", 10)]
        [InlineData("Device5544", 0x5544, false, "G_Firmware2", 6)]
        public void LoginOpensMatrixWithTheLayoutOfTheChosenType(string choice, int type, bool eightOutputs, string firmwareGroup, int allSources)
        {
            Ui.Run(() =>
            {
                Login login = new Login();
                Ui.Show(login);
                Ui.Get<RadioButton>(login, choice).Checked = true;
                Form opened = null;
                using (Dialogs dialogs = new Dialogs())
                {
                    // Inspects only the first Matrix that opens, then closes it. Each tab is
                    // selected in turn, because a control on a tab page that is not shown reports
                    // Visible as false in WinForms.
                    dialogs.OnForm = f =>
                    {
                        if (f is Matrix && opened == null)
                        {
                            opened = f;
                            Assert.Equal(type, Ui.Get<int>(f, "DeviceID"));
                            TabControl tabs = Ui.Get<TabControl>(f, "tabControl1");
                            tabs.SelectedIndex = tabs.TabCount - 1;
                            Assert.True(Ui.Get<Control>(f, firmwareGroup).Visible);
                            for (int i = tabs.TabCount - 2; i >= 0; i--)
                                tabs.SelectedIndex = i;
                            Assert.Equal(eightOutputs, Ui.Get<Control>(f, "SrcSel8").Visible);
                            // The all-outputs box holds 10 entries for both eight- and four-output
                            // 0x558x types, and 6 for 0x5544.
                            Assert.Equal(allSources, Ui.Get<ComboBox>(f, "SrcSelAll").Items.Count);
                            f.Close();
                        }
                    };
                    Ui.Click(login, "BN_OK_Click", "BN_OK");
                }
                Assert.NotNull(opened);
                Assert.True(login.IsDisposed);
            });
        }
    }
}
