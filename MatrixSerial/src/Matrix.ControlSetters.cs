/*
 * Lets worker threads update the Matrix window's controls, and reads the name boxes back out as
 * bytes to send. Each public setter checks InvokeRequired. Off the UI thread, it wraps itself in a
 * delegate of matching signature and posts that with BeginInvoke on the form, so it runs again
 * later on the UI thread and takes the direct branch there. Because every post goes through the
 * form's own message queue, calls made in order from one thread run in that order. A clear, then
 * an add, then a select on the same combo box therefore take effect in that order. GetGUI_IO_Name
 * turns a name box into a length-prefixed ASCII block. The tab handler starts or stops the
 * connection timer. The add methods fill the source lists from the current input names, with a
 * count that depends on DeviceID.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
namespace Matrix_Serial
{
    public partial class Matrix : Form
    {
        /// <summary>
        /// Copies the name held in one of 32 name boxes into Total_Data as a length byte followed
        /// by the name's ASCII bytes, and returns how many bytes of Total_Data it filled. The
        /// length byte counts itself, so a caller can step past the block by that amount.
        /// </summary>
        private int GetGUI_IO_Name(ref byte[] Total_Data, int index)
        {
            int Len;
            // Only used when index is outside 1 to 32: then no case replaces it, and nine zero
            // bytes are written with a prefix of 10.
            byte[] str = new byte[9];
            switch (index)
            {
                // Indexes 1 to 8 are the output names, 9 to 16 the input names, and 17 to 32 the
                // sixteen map names, each in ascending order.
                case 1:
                    str = Encoding.ASCII.GetBytes(Name_O1.Text);
                    break;
                case 2:
                    str = Encoding.ASCII.GetBytes(Name_O2.Text);
                    break;
                case 3:
                    str = Encoding.ASCII.GetBytes(Name_O3.Text);
                    break;
                case 4:
                    str = Encoding.ASCII.GetBytes(Name_O4.Text);
                    break;
                case 5:
                    str = Encoding.ASCII.GetBytes(Name_O5.Text);
                    break;
                case 6:
                    str = Encoding.ASCII.GetBytes(Name_O6.Text);
                    break;
                case 7:
                    str = Encoding.ASCII.GetBytes(Name_O7.Text);
                    break;
                case 8:
                    str = Encoding.ASCII.GetBytes(Name_O8.Text);
                    break;
                case 9:
                    str = Encoding.ASCII.GetBytes(Name_I1.Text);
                    break;
                case 10:
                    str = Encoding.ASCII.GetBytes(Name_I2.Text);
                    break;
                case 11:
                    str = Encoding.ASCII.GetBytes(Name_I3.Text);
                    break;
                case 12:
                    str = Encoding.ASCII.GetBytes(Name_I4.Text);
                    break;
                case 13:
                    str = Encoding.ASCII.GetBytes(Name_I5.Text);
                    break;
                case 14:
                    str = Encoding.ASCII.GetBytes(Name_I6.Text);
                    break;
                case 15:
                    str = Encoding.ASCII.GetBytes(Name_I7.Text);
                    break;
                case 16:
                    str = Encoding.ASCII.GetBytes(Name_I8.Text);
                    break;
                case 17:
                    str = Encoding.ASCII.GetBytes(Name_M1.Text);
                    break;
                case 18:
                    str = Encoding.ASCII.GetBytes(Name_M2.Text);
                    break;
                case 19:
                    str = Encoding.ASCII.GetBytes(Name_M3.Text);
                    break;
                case 20:
                    str = Encoding.ASCII.GetBytes(Name_M4.Text);
                    break;
                case 21:
                    str = Encoding.ASCII.GetBytes(Name_M5.Text);
                    break;
                case 22:
                    str = Encoding.ASCII.GetBytes(Name_M6.Text);
                    break;
                case 23:
                    str = Encoding.ASCII.GetBytes(Name_M7.Text);
                    break;
                case 24:
                    str = Encoding.ASCII.GetBytes(Name_M8.Text);
                    break;
                case 25:
                    str = Encoding.ASCII.GetBytes(Name_M9.Text);
                    break;
                case 26:
                    str = Encoding.ASCII.GetBytes(Name_M10.Text);
                    break;
                case 27:
                    str = Encoding.ASCII.GetBytes(Name_M11.Text);
                    break;
                case 28:
                    str = Encoding.ASCII.GetBytes(Name_M12.Text);
                    break;
                case 29:
                    str = Encoding.ASCII.GetBytes(Name_M13.Text);
                    break;
                case 30:
                    str = Encoding.ASCII.GetBytes(Name_M14.Text);
                    break;
                case 31:
                    str = Encoding.ASCII.GetBytes(Name_M15.Text);
                    break;
                case 32:
                    str = Encoding.ASCII.GetBytes(Name_M16.Text);
                    break;

            }
            // Encoding.ASCII writes '?' for any character outside ASCII, so Len is always the
            // character count of the box's text. An empty box gives Len 0.
            Len = str.Length;
            // Example: "HDMI1" is 5 bytes, so Total_Data[0] becomes 6 and bytes 1 to 5 hold the
            // text. An empty name gives a lone prefix byte of 1. The cast keeps only the low eight
            // bits, so it holds the count exactly only while Len is below 255.
            Total_Data[0] = (byte)(Len + 1);
            // Total_Data must have at least Len + 1 elements, or Array.Copy throws
            // ArgumentException and nothing is copied. Only bytes 0 to Len are written; the rest
            // of the caller's buffer is left as it was.
            Array.Copy(str, 0, Total_Data, 1, Len);
            // Example: for "HDMI1" this returns 6, the same value as the prefix byte.
            return Len + 1;
        }


        #region "Tab Control"
        /// <summary>
        /// Runs on the UI thread whenever the user changes tabs. Nothing happens until DeviceOn is
        /// true. After that, the first tab keeps connection checking running and refreshes its
        /// lists, while any other tab stops the checking.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int Index = tabControl1.SelectedIndex;
            // Before a device is on, switching tabs changes neither the timer nor the combo boxes.
            if (DeviceOn == false)
                return;
            switch (Index)
            {
                case 0:
                    // The interval is set before the timer is enabled, so the first tick after a
                    // return to this tab waits CheckConnectionInterval.
                    thread_Connect.Interval = CheckConnectionInterval;
                    thread_Connect.Enabled = true;
                    // Reached each time the first tab is shown again, so UpdateComboBox_Routing
                    // and COMBOBOXALL run on every return to it, not once.
                    UpdateComboBox_Routing();
                    COMBOBOXALL();
                    // SelectedIndex -1 leaves both map boxes with no entry chosen, so a stale pick
                    // from an earlier visit is not shown.
                    SaveMapSel.SelectedIndex = -1;
                    RecallMapSel.SelectedIndex = -1;
                    break;
                default:
                    // While any other tab is shown, the timer does not tick; it resumes only when
                    // tab 0 is selected again.
                    thread_Connect.Enabled = false;
                    break;
            }
        }
        #endregion
        #region "ProgressBar"
        /// <summary>
        /// Sets the maximum of FW_ProgressBar from any thread. A ProgressBar throws
        /// ArgumentOutOfRangeException when Value is set outside Minimum to Maximum. So a caller
        /// posts this before the SetBarValue calls that depend on it, and the shared queue keeps
        /// that order.
        /// </summary>
        public void SetProgressBarMaxNum(int Max)
        {
            if (FW_ProgressBar.InvokeRequired)
            {
                // The delegate points back at this same method, so the posted call re-enters it on
                // the UI thread, where InvokeRequired is false and the direct branch runs.
                SetProgressBarMax d = new SetProgressBarMax(SetProgressBarMaxNum);
                // BeginInvoke returns at once without waiting. The maximum is not yet changed when
                // this call returns to a worker thread.
                this.BeginInvoke(d, new object[] { Max });
            }
            else
                FW_ProgressBar.Maximum = Max;
        }
        /// <summary>
        /// Sets FW_ProgressBar's current value, bounced to the UI thread when needed. Value must
        /// lie within the bar's Minimum and Maximum when the posted call runs.
        /// </summary>
        public void SetBarValue(int Value)
        {
            if (FW_ProgressBar.InvokeRequired)
            {
                SetProgressBar d = new SetProgressBar(SetBarValue);
                this.BeginInvoke(d, new object[] { Value });
            }
            else
                FW_ProgressBar.Value = Value;
        }
        #endregion

        #region "Form Delegate"
        /// <summary>
        /// Delegate shapes for the cross-thread setters. Each matches the parameters of the method
        /// it wraps, because BeginInvoke passes the object array to the delegate by position. A
        /// count or type that does not match fails only when the posted call runs.
        /// </summary>
        public delegate void SetText(string text);
        public delegate void SetTextNP();
        public delegate void SetComboBox(byte SelectIndex);
        public delegate void ClearComboBox();
        public delegate void AddComboBox();
        public delegate void SetProgressBar(int Value);
        public delegate void SetProgressBarMax(int Max);
        public delegate void CursorStatus(Cursor s);
        public delegate void SetUI_Enable(bool enable);
        /// <summary>
        /// Sets the cursor over the whole form from any thread, for example a wait cursor while a
        /// long transfer runs and a normal one afterwards.
        /// </summary>
        public void FormCursorStatus(Cursor s)
        {
            if (this.InvokeRequired)
            {
                CursorStatus d = new CursorStatus(FormCursorStatus);
                this.BeginInvoke(d, new object[] { s });
            }
            else
                this.Cursor = s;
        }
        #endregion
        #region "ProgressBar"

        /// <summary>
        /// Same pattern as SetBarValue, but for the separate EDIDProgress bar; its value must stay
        /// within that bar's own range.
        /// </summary>
        public void SetProgressBarValue(int Value)
        {
            if (EDIDProgress.InvokeRequired)
            {
                SetProgressBar d = new SetProgressBar(SetProgressBarValue);
                this.BeginInvoke(d, new object[] { Value });
            }
            else
                EDIDProgress.Value = Value;
        }
        #endregion
        #region "SET COMBOBOX"
        #region "SRC SELECT"
        /// <summary>
        /// Selects an entry in output 1's source box from any thread. The byte cannot carry -1, so
        /// this can pick an entry but cannot clear the selection. The index must be below the
        /// current item count when the posted call runs, or SelectedIndex throws
        /// ArgumentOutOfRangeException. With the lists built by AddSrc1_ComboBox, index 8 is "Mute"
        /// when inputs 5 to 8 are present, and index 4 is "Mute" otherwise.
        /// </summary>
        public void SetSrcSel1(byte SelectIndex)
        {
            // Checked on the combo box itself, but the re-posted call goes through the form's
            // BeginInvoke, so it shares one queue with all the other setters.
            if (this.SrcSel1.InvokeRequired)
            {
                SetComboBox d = new SetComboBox(SetSrcSel1);
                this.BeginInvoke(d, new object[] { SelectIndex });
            }
            else
                this.SrcSel1.SelectedIndex = (int)SelectIndex;
        }
        /// <summary>
        /// Same as SetSrcSel1, for output 2's source box.
        /// </summary>
        public void SetSrcSel2(byte SelectIndex)
        {
            if (this.SrcSel2.InvokeRequired)
            {
                SetComboBox d = new SetComboBox(SetSrcSel2);
                this.BeginInvoke(d, new object[] { SelectIndex });
            }
            else
                this.SrcSel2.SelectedIndex = (int)SelectIndex;
        }
        /// <summary>
        /// Same as SetSrcSel1, for output 3's source box.
        /// </summary>
        public void SetSrcSel3(byte SelectIndex)
        {
            if (this.SrcSel3.InvokeRequired)
            {
                SetComboBox d = new SetComboBox(SetSrcSel3);
                this.BeginInvoke(d, new object[] { SelectIndex });
            }
            else
                this.SrcSel3.SelectedIndex = (int)SelectIndex;
        }
        /// <summary>
        /// Same as SetSrcSel1, for output 4's source box.
        /// </summary>
        public void SetSrcSel4(byte SelectIndex)
        {
            if (this.SrcSel4.InvokeRequired)
            {
                SetComboBox d = new SetComboBox(SetSrcSel4);
                this.BeginInvoke(d, new object[] { SelectIndex });
            }
            else
                this.SrcSel4.SelectedIndex = (int)SelectIndex;
        }
        /// <summary>
        /// Same as SetSrcSel1, for output 5's source box.
        /// </summary>
        public void SetSrcSel5(byte SelectIndex)
        {
             if (this.SrcSel5.InvokeRequired)
            {
                SetComboBox d = new SetComboBox(SetSrcSel5);
                this.BeginInvoke(d, new object[] { SelectIndex });
            }
            else
                 this.SrcSel5.SelectedIndex = (int)SelectIndex;
        }
        /// <summary>
        /// Same as SetSrcSel1, for output 6's source box.
        /// </summary>
        public void SetSrcSel6(byte SelectIndex)
        {
            if (this.SrcSel6.InvokeRequired)
            {
                SetComboBox d = new SetComboBox(SetSrcSel6);
                this.BeginInvoke(d, new object[] { SelectIndex });
            }
            else
                this.SrcSel6.SelectedIndex = (int)SelectIndex;
        }
        /// <summary>
        /// Same as SetSrcSel1, for output 7's source box.
        /// </summary>
        public void SetSrcSel7(byte SelectIndex)
        {
             if (this.SrcSel7.InvokeRequired)
            {
                SetComboBox d = new SetComboBox(SetSrcSel7);
                this.BeginInvoke(d, new object[] { SelectIndex });
            }
            else
                 this.SrcSel7.SelectedIndex = (int)SelectIndex;
        }
        /// <summary>
        /// Same as SetSrcSel1, for output 8's source box.
        /// </summary>
        public void SetSrcSel8(byte SelectIndex)
        {
             if (this.SrcSel8.InvokeRequired)
            {
                SetComboBox d = new SetComboBox(SetSrcSel8);
                this.BeginInvoke(d, new object[] { SelectIndex });
            }
            else
                 this.SrcSel8.SelectedIndex = (int)SelectIndex;
        }
        /// <summary>
        /// Selects in the all-outputs box, whose list holds one more entry than the others. When
        /// inputs 5 to 8 are present, index 8 is "Mute" and 9 is "None"; otherwise 4 is "Mute" and
        /// 5 is "None".
        /// </summary>
        public void SetSrcSelAll(byte SelectIndex)
        {
            if (this.SrcSelAll.InvokeRequired)
            {
                SetComboBox d = new SetComboBox(SetSrcSelAll);
                this.BeginInvoke(d, new object[] { SelectIndex });
            }
            else
                this.SrcSelAll.SelectedIndex = (int)SelectIndex;
        }
        /// <summary>
        /// Shows a line of feedback text from any thread and restarts ClearInfo each time a message
        /// arrives.
        /// </summary>
        public void SetStatusInfo(string text)
        {
            if (CmdFeedback.InvokeRequired)
            {
                SetText d = new SetText(SetStatusInfo);
                this.BeginInvoke(d, new object[] { text });
            }
            else
            {
                // Replaces the feedback text outright; earlier messages are not kept.
                this.CmdFeedback.Text = text;
                // Turned off and straight back on, so that ClearInfo is stopped and started anew
                // even when it was already enabled.
                this.ClearInfo.Enabled = false;
                this.ClearInfo.Enabled = true;
            }
        }
        #endregion
        #region "Name Input/Output"
        #region "OutPut"
        /// <summary>
        /// Output name setters, one per output box Name_O1 to Name_O8, which GetGUI_IO_Name reads
        /// back as indexes 1 to 8. Each posts itself to the UI thread when called from elsewhere.
        /// </summary>
        public void SetOutName1(string text)
        {
            if (this.Name_O1.InvokeRequired)
            {
                SetText d = new SetText(SetOutName1);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                this.Name_O1.Text = text;
        }
        /// <summary>
        /// Same as SetOutName1, for Name_O2.
        /// </summary>
        public void SetOutName2(string text)
        {
            if (this.Name_O2.InvokeRequired)
            {
                SetText d = new SetText(SetOutName2);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                this.Name_O2.Text = text;
        }
        public void SetOutName3(string text)
        {
            if (this.Name_O3.InvokeRequired)
            {
                SetText d = new SetText(SetOutName3);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                this.Name_O3.Text = text;
        }
        public void SetOutName4(string text)
        {
            if (this.Name_O4.InvokeRequired)
            {
                SetText d = new SetText(SetOutName4);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                this.Name_O4.Text = text;
        }
        public void SetOutName5(string text)
        {
            if (this.Name_O5.InvokeRequired)
            {
                SetText d = new SetText(SetOutName5);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                this.Name_O5.Text = text;
        }
        public void SetOutName6(string text)
        {
            if (this.Name_O6.InvokeRequired)
            {
                SetText d = new SetText(SetOutName6);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                this.Name_O6.Text = text;
        }
        public void SetOutName7(string text)
        {
            if (this.Name_O7.InvokeRequired)
            {
                SetText d = new SetText(SetOutName7);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                this.Name_O7.Text = text;
        }
        /// <summary>
        /// Same as SetOutName1, for the last output box, Name_O8.
        /// </summary>
        public void SetOutName8(string text)
        {
            if (this.Name_O8.InvokeRequired)
            {
                SetText d = new SetText(SetOutName8);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                this.Name_O8.Text = text;
        }
        #endregion
        #region "InPut"
        /// <summary>
        /// Input name setters for Name_I1 to Name_I8, read back by GetGUI_IO_Name as indexes 9 to
        /// 16. The source combo boxes copy these texts when they are filled, so a new name shows in
        /// those lists only after the boxes are cleared and filled again.
        /// </summary>
        public void SetInName1(string text)
        {
            if (this.Name_I1.InvokeRequired)
            {
                SetText d = new SetText(SetInName1);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                this.Name_I1.Text = text;
        }
        public void SetInName2(string text)
        {
            if (this.Name_I2.InvokeRequired)
            {
                SetText d = new SetText(SetInName2);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                this.Name_I2.Text = text;
        }
        public void SetInName3(string text)
        {
            if (this.Name_I3.InvokeRequired)
            {
                SetText d = new SetText(SetInName3);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                this.Name_I3.Text = text;
        }
        public void SetInName4(string text)
        {
            if (this.Name_I4.InvokeRequired)
            {
                SetText d = new SetText(SetInName4);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                Name_I4.Text = text;
        }
        /// <summary>
        /// Names 5 to 8 appear in the source lists only when DeviceID is Device5588 or Device5584;
        /// otherwise they are still set here but not listed.
        /// </summary>
        public void SetInName5(string text)
        {
            if (this.Name_I5.InvokeRequired)
            {
                SetText d = new SetText(SetInName5);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                this.Name_I5.Text = text;
        }
        public void SetInName6(string text)
        {
            if (this.Name_I6.InvokeRequired)
            {
                SetText d = new SetText(SetInName6);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                this.Name_I6.Text = text;
        }
        public void SetInName7(string text)
        {
            if (this.Name_I7.InvokeRequired)
            {
                SetText d = new SetText(SetInName7);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                this.Name_I7.Text = text;
        }
        public void SetInName8(string text)
        {
            if (this.Name_I8.InvokeRequired)
            {
                SetText d = new SetText(SetInName8);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                this.Name_I8.Text = text;
        }
        #endregion
        #region "Map List"
        /// <summary>
        /// Map name setters for Name_M1 to Name_M16, which GetGUI_IO_Name reads back as indexes 17
        /// to 32. They change only the text boxes, not the save or recall map lists.
        /// </summary>
        public void SetMapName1(string text)
        {
            if (Name_M1.InvokeRequired)
            {
                SetText d = new SetText(SetMapName1);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                Name_M1.Text = text;
        }
        public void SetMapName2(string text)
        {
            if (Name_M2.InvokeRequired)
            {
                SetText d = new SetText(SetMapName2);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                Name_M2.Text = text;
        }
        public void SetMapName3(string text)
        {
            if (Name_M3.InvokeRequired)
            {
                SetText d = new SetText(SetMapName3);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                Name_M3.Text = text;
        }
        public void SetMapName4(string text)
        {
            if (Name_M4.InvokeRequired)
            {
                SetText d = new SetText(SetMapName4);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                Name_M4.Text = text;
        }
        public void SetMapName5(string text)
        {
            if (Name_M5.InvokeRequired)
            {
                SetText d = new SetText(SetMapName5);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                Name_M5.Text = text;
        }
        public void SetMapName6(string text)
        {
            if (Name_M6.InvokeRequired)
            {
                SetText d = new SetText(SetMapName6);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                Name_M6.Text = text;
        }
        public void SetMapName7(string text)
        {
            if (Name_M7.InvokeRequired)
            {
                SetText d = new SetText(SetMapName7);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                Name_M7.Text = text;
        }
        public void SetMapName8(string text)
        {
            if (Name_M8.InvokeRequired)
            {
                SetText d = new SetText(SetMapName8);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                Name_M8.Text = text;
        }
        public void SetMapName9(string text)
        {
            if (Name_M9.InvokeRequired)
            {
                SetText d = new SetText(SetMapName9);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                Name_M9.Text = text;
        }
        public void SetMapName10(string text)
        {
            if (Name_M10.InvokeRequired)
            {
                SetText d = new SetText(SetMapName10);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                Name_M10.Text = text;
        }
        public void SetMapName11(string text)
        {
            if (Name_M11.InvokeRequired)
            {
                SetText d = new SetText(SetMapName11);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                Name_M11.Text = text;
        }
        public void SetMapName12(string text)
        {
            if (Name_M12.InvokeRequired)
            {
                SetText d = new SetText(SetMapName12);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                Name_M12.Text = text;
        }
        public void SetMapName13(string text)
        {
            if (Name_M13.InvokeRequired)
            {
                SetText d = new SetText(SetMapName13);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                Name_M13.Text = text;
        }
        public void SetMapName14(string text)
        {
            if (Name_M14.InvokeRequired)
            {
                SetText d = new SetText(SetMapName14);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                Name_M14.Text = text;
        }
        public void SetMapName15(string text)
        {
            if (Name_M15.InvokeRequired)
            {
                SetText d = new SetText(SetMapName15);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                Name_M15.Text = text;
        }
        public void SetMapName16(string text)
        {
            if (Name_M16.InvokeRequired)
            {
                SetText d = new SetText(SetMapName16);
                this.BeginInvoke(d, new object[] { text });
            }
            else
                Name_M16.Text = text;
        }
        #endregion
        #endregion
        #endregion
        #region "CLEAR COMBOBOX"
        /// <summary>
        /// Empties output 1's source list from any thread. Clearing the items also sets
        /// SelectedIndex to -1, so the box shows no choice until it is refilled and selected again.
        /// </summary>
        public void ClearSrc1_ComboBox()
        {
            if (this.SrcSel1.InvokeRequired)
            {
                ClearComboBox d = new ClearComboBox(ClearSrc1_ComboBox);
                this.BeginInvoke(d);
            }
            else
                this.SrcSel1.Items.Clear();
        }
        /// <summary>
        /// Same as ClearSrc1_ComboBox, for output 2's source list.
        /// </summary>
        public void ClearSrc2_ComboBox()
        {
            if (this.SrcSel2.InvokeRequired)
            {
                ClearComboBox d = new ClearComboBox(ClearSrc2_ComboBox);
                this.BeginInvoke(d);
            }
            else
                this.SrcSel2.Items.Clear();
        }
        public void ClearSrc3_ComboBox()
        {
            if (this.SrcSel3.InvokeRequired)
            {
                ClearComboBox d = new ClearComboBox(ClearSrc3_ComboBox);
                this.BeginInvoke(d);
            }
            else
                this.SrcSel3.Items.Clear();
        }
        public void ClearSrc4_ComboBox()
        {
            if (this.SrcSel4.InvokeRequired)
            {
                ClearComboBox d = new ClearComboBox(ClearSrc4_ComboBox);
                this.BeginInvoke(d);
            }
            else
                this.SrcSel4.Items.Clear();
        }
        public void ClearSrc5_ComboBox()
        {
            if (this.SrcSel5.InvokeRequired)
            {
                ClearComboBox d = new ClearComboBox(ClearSrc5_ComboBox);
                this.BeginInvoke(d);
            }
            else
                this.SrcSel5.Items.Clear();
        }
        public void ClearSrc6_ComboBox()
        {
            if (this.SrcSel6.InvokeRequired)
            {
                ClearComboBox d = new ClearComboBox(ClearSrc6_ComboBox);
                this.BeginInvoke(d);
            }
            else
                this.SrcSel6.Items.Clear();
        }
        public void ClearSrc7_ComboBox()
        {
            if (this.SrcSel7.InvokeRequired)
            {
                ClearComboBox d = new ClearComboBox(ClearSrc7_ComboBox);
                this.BeginInvoke(d);
            }
            else
                this.SrcSel7.Items.Clear();
        }
        public void ClearSrc8_ComboBox()
        {
            if (this.SrcSel8.InvokeRequired)
            {
                ClearComboBox d = new ClearComboBox(ClearSrc8_ComboBox);
                this.BeginInvoke(d);
            }
            else
                this.SrcSel8.Items.Clear();
        }
        /// <summary>
        /// Empties the all-outputs list; AddALL_ComboBox must run after this, or the next fill
        /// duplicates every entry.
        /// </summary>
        public void ClearALL_ComboBox()
        {
            if (this.SrcSelAll.InvokeRequired)
            {
                ClearComboBox d = new ClearComboBox(ClearALL_ComboBox);
                this.BeginInvoke(d);
            }
            else
                this.SrcSelAll.Items.Clear();
        }
        /// <summary>
        /// Empties the save map list, using the same pattern as the source lists.
        /// </summary>
        public void ClearMap_ComboBox()
        {
            if (this.SaveMapSel.InvokeRequired)
            {
                ClearComboBox d = new ClearComboBox(ClearMap_ComboBox);
                this.BeginInvoke(d);
            }
            else
                this.SaveMapSel.Items.Clear();

        }
        /// <summary>
        /// Empties the recall map list; it is separate from SaveMapSel and must be cleared on its
        /// own.
        /// </summary>
        public void ClearMapRecall_ComboBox()
        {
            if (this.RecallMapSel.InvokeRequired)
            {
                ClearComboBox d = new ClearComboBox(ClearMapRecall_ComboBox);
                this.BeginInvoke(d);
            }
            else
                this.RecallMapSel.Items.Clear();

        }
        #endregion
        #region "ADD COMBOBOX"
        #region "SRC SELECT"
        /// <summary>
        /// Fills the all-outputs list from the input names' current text. Add appends, so this
        /// relies on ClearALL_ComboBox having run first. The list has 10 entries when inputs 5 to 8
        /// are present, and 6 otherwise.
        /// </summary>
        public void AddALL_ComboBox()
        {
            if (SrcSelAll.InvokeRequired)
            {
                AddComboBox d = new AddComboBox(AddALL_ComboBox);
                this.BeginInvoke(d);
            }
            else
            {
                // Item order matches input numbering, so index 0 is input 1; SetSrcSelAll and
                // selections read from this box depend on that order.
                SrcSelAll.Items.Add(Name_I1.Text);
                SrcSelAll.Items.Add(Name_I2.Text);
                SrcSelAll.Items.Add(Name_I3.Text);
                SrcSelAll.Items.Add(Name_I4.Text);
                // Only these two device IDs get inputs 5 to 8. Any other DeviceID lists four
                // inputs, which moves "Mute" and "None" down to indexes 4 and 5.
                if (DeviceID == Device5588 || DeviceID == Device5584)
                {
                    SrcSelAll.Items.Add(Name_I5.Text);
                    SrcSelAll.Items.Add(Name_I6.Text);
                    SrcSelAll.Items.Add(Name_I7.Text);
                    SrcSelAll.Items.Add(Name_I8.Text);
                }
                // Added after the inputs so its index equals the input count: 8 or 4.
                SrcSelAll.Items.Add("Mute");
                // Only the all-outputs list has this last entry; the single-output lists end at
                // "Mute".
                SrcSelAll.Items.Add("None");
            }
        }

        /// <summary>
        /// Fills output 1's source list with the inputs and then "Mute": 9 entries when inputs 5 to
        /// 8 are present, 5 otherwise. It appends without clearing, so ClearSrc1_ComboBox comes
        /// first.
        /// </summary>
        public void AddSrc1_ComboBox()
        {
            if (SrcSel1.InvokeRequired)
            {
                AddComboBox d = new AddComboBox(AddSrc1_ComboBox);
                this.BeginInvoke(d);
            }
            else
            {
                SrcSel1.Items.Add(Name_I1.Text);
                SrcSel1.Items.Add(Name_I2.Text);
                SrcSel1.Items.Add(Name_I3.Text);
                SrcSel1.Items.Add(Name_I4.Text);
                // Same device test as in AddALL_ComboBox, so every list built here has the same
                // input count.
                if (DeviceID == Device5588 || DeviceID == Device5584)
                {
                    SrcSel1.Items.Add(Name_I5.Text);
                    SrcSel1.Items.Add(Name_I6.Text);
                    SrcSel1.Items.Add(Name_I7.Text);
                    SrcSel1.Items.Add(Name_I8.Text);
                }
                // Last entry, so its index is the input count: 8 or 4.
                SrcSel1.Items.Add("Mute");
            }
        }
        /// <summary>
        /// Same as AddSrc1_ComboBox, for output 2's source list; clear it with ClearSrc2_ComboBox
        /// first.
        /// </summary>
        public void AddSrc2_ComboBox()
        {
            if (SrcSel2.InvokeRequired)
            {
                AddComboBox d = new AddComboBox(AddSrc2_ComboBox);
                this.BeginInvoke(d);
            }
            else
            {
                SrcSel2.Items.Add(Name_I1.Text);
                SrcSel2.Items.Add(Name_I2.Text);
                SrcSel2.Items.Add(Name_I3.Text);
                SrcSel2.Items.Add(Name_I4.Text);
                if (DeviceID == Device5588 || DeviceID == Device5584)
                {
                    SrcSel2.Items.Add(Name_I5.Text);
                    SrcSel2.Items.Add(Name_I6.Text);
                    SrcSel2.Items.Add(Name_I7.Text);
                    SrcSel2.Items.Add(Name_I8.Text);
                }
                SrcSel2.Items.Add("Mute");
            }
        }
        /// <summary>
        /// Same as AddSrc1_ComboBox, for output 3's source list; clear it with ClearSrc3_ComboBox
        /// first.
        /// </summary>
        public void AddSrc3_ComboBox()
        {
            if (SrcSel3.InvokeRequired)
            {
                AddComboBox d = new AddComboBox(AddSrc3_ComboBox);
                this.BeginInvoke(d);
            }
            else
            {
                SrcSel3.Items.Add(Name_I1.Text);
                SrcSel3.Items.Add(Name_I2.Text);
                SrcSel3.Items.Add(Name_I3.Text);
                SrcSel3.Items.Add(Name_I4.Text);
                if (DeviceID == Device5588 || DeviceID == Device5584)
                {
                    SrcSel3.Items.Add(Name_I5.Text);
                    SrcSel3.Items.Add(Name_I6.Text);
                    SrcSel3.Items.Add(Name_I7.Text);
                    SrcSel3.Items.Add(Name_I8.Text);
                }
                SrcSel3.Items.Add("Mute");
            }
        }
        /// <summary>
        /// Same as AddSrc1_ComboBox, for output 4's source list; clear it with ClearSrc4_ComboBox
        /// first.
        /// </summary>
        public void AddSrc4_ComboBox()
        {
            if (SrcSel4.InvokeRequired)
            {
                AddComboBox d = new AddComboBox(AddSrc4_ComboBox);
                this.BeginInvoke(d);
            }
            else
            {
                SrcSel4.Items.Add(Name_I1.Text);
                SrcSel4.Items.Add(Name_I2.Text);
                SrcSel4.Items.Add(Name_I3.Text);
                SrcSel4.Items.Add(Name_I4.Text);
                if (DeviceID == Device5588 || DeviceID == Device5584)
                {
                    SrcSel4.Items.Add(Name_I5.Text);
                    SrcSel4.Items.Add(Name_I6.Text);
                    SrcSel4.Items.Add(Name_I7.Text);
                    SrcSel4.Items.Add(Name_I8.Text);
                }
                SrcSel4.Items.Add("Mute");
            }
        }
        /// <summary>
        /// Same as AddSrc1_ComboBox, for output 5's source list; clear it with ClearSrc5_ComboBox
        /// first.
        /// </summary>
        public void AddSrc5_ComboBox()
        {
            if (SrcSel5.InvokeRequired)
            {
                AddComboBox d = new AddComboBox(AddSrc5_ComboBox);
                this.BeginInvoke(d);
            }
            else
            {
                SrcSel5.Items.Add(Name_I1.Text);
                SrcSel5.Items.Add(Name_I2.Text);
                SrcSel5.Items.Add(Name_I3.Text);
                SrcSel5.Items.Add(Name_I4.Text);
                if (DeviceID == Device5588 || DeviceID == Device5584)
                {
                    SrcSel5.Items.Add(Name_I5.Text);
                    SrcSel5.Items.Add(Name_I6.Text);
                    SrcSel5.Items.Add(Name_I7.Text);
                    SrcSel5.Items.Add(Name_I8.Text);
                }
                SrcSel5.Items.Add("Mute");
            }
        }
        /// <summary>
        /// Same as AddSrc1_ComboBox, for output 6's source list; clear it with ClearSrc6_ComboBox
        /// first.
        /// </summary>
        public void AddSrc6_ComboBox()
        {
            if (SrcSel6.InvokeRequired)
            {
                AddComboBox d = new AddComboBox(AddSrc6_ComboBox);
                this.BeginInvoke(d);
            }
            else
            {
                SrcSel6.Items.Add(Name_I1.Text);
                SrcSel6.Items.Add(Name_I2.Text);
                SrcSel6.Items.Add(Name_I3.Text);
                SrcSel6.Items.Add(Name_I4.Text);
                if (DeviceID == Device5588 || DeviceID == Device5584)
                {
                    SrcSel6.Items.Add(Name_I5.Text);
                    SrcSel6.Items.Add(Name_I6.Text);
                    SrcSel6.Items.Add(Name_I7.Text);
                    SrcSel6.Items.Add(Name_I8.Text);
                }
                SrcSel6.Items.Add("Mute");
            }
        }
        #endregion
        #endregion
    }
}
