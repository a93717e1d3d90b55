/*
 * Drives a serial bootloader to program 512-byte firmware pages into up to three banks and to read
 * bank 0 back into a file, using the port, images, flags and status setters of the shared GUI
 * object p. Excute first sends a 7-byte channel-select command at 9600 baud and then reopens at
 * 57600. For each selected bank it calls BootConnect, then for each page calls FlashAddr_Setting
 * followed by that bank's write method. Verify reads bank 0 pages through Bank0_Read into
 * VerifyBuf, collects them in RollbackFirmwareBuffer, and compares bank 1 pages against its image.
 * Bootloader exchanges start with a command byte that the device echoes, and any mismatch ends the
 * run with the start button re-enabled.
 */
using System;
using System.IO;

namespace RalroNor
{
    /// <summary>
    /// Owns no port of its own: all I/O goes through p.m_Port, so p must be assigned before Excute
    /// or Verify runs. Overlapping calls would share p.m_cmd, VerifyBuf and the same port.
    /// </summary>
    public class ISPUpdate
    {
        /// <summary>
        /// Supplies the port, the images m_pBuf_Analysis/1/2 with lengths m_Len/1/2, BankSelect,
        /// AbortFlag, m_radio_index and the status and progress setters.
        /// </summary>
        public ISP_GUI p;

        /// <summary>
        /// Bank0_Read fills the first 512 bytes on each page read; Verify copies from it or
        /// compares against it.
        /// </summary>
        public byte[] VerifyBuf = new byte[520];

        /// <summary>
        /// Reset to 512 bytes at the start of Verify and grown by 512 per bank 0 page read, then
        /// written out as Bank0.bin.
        /// </summary>
        public byte[] RollbackFirmwareBuffer;


        //烧录
        public void Excute()
        {
            byte Bank_Index = 0;
            int Num;   //烧录总数

            // n counts channel passes. When m_radio_index is 9 or 10, the loop programs the
            // selected banks once for each of four channels. For smaller indices, the break at the
            // bottom stops it after one pass.
            for (byte n = 0; n < 4; n++)
            {
                // Each pass reopens at 9600 because the channel command is sent at that rate,
                // while bootloader traffic later switches the port to 57600.
                if (p.m_Port.IsOpen())
                    p.m_Port.ClosePort();
                if (p.m_Port.OpenPort(9600) == false)
                {
                    p.SetStartBn(true);
                    p.SetStatusInfo("Fail to open COM port!");
                    p.m_Port.ClosePort();
                    return;
                }
                // Indices 1-8 build the same 7-byte command. Only the fourth byte changes between
                // groups (0x49 for the IN group, 0x4F for OUT), and the sixth byte, 0x31 to 0x34,
                // picks the channel. The final 13 is a carriage return.
                if (p.m_radio_index == 1)       //IN1
                {
                    p.m_cmd[0] = 0x25;
                    p.m_cmd[1] = 0x46;
                    p.m_cmd[2] = 0x57;
                    p.m_cmd[3] = 0x49;
                    p.m_cmd[4] = 0x4C;
                    p.m_cmd[5] = 0x31;
                    p.m_cmd[6] = 13;
                    p.SetINOUTInfo("IN1");
                }
                else if (p.m_radio_index == 2)       //IN2   
                {
                    p.m_cmd[0] = 0x25;
                    p.m_cmd[1] = 0x46;
                    p.m_cmd[2] = 0x57;
                    p.m_cmd[3] = 0x49;
                    p.m_cmd[4] = 0x4C;
                    p.m_cmd[5] = 0x32;
                    p.m_cmd[6] = 13;
                    p.SetINOUTInfo("IN2");
                }
                else if (p.m_radio_index == 3)       //IN3
                {
                    p.m_cmd[0] = 0x25;
                    p.m_cmd[1] = 0x46;
                    p.m_cmd[2] = 0x57;
                    p.m_cmd[3] = 0x49;
                    p.m_cmd[4] = 0x4C;
                    p.m_cmd[5] = 0x33;
                    p.m_cmd[6] = 13;
                    p.SetINOUTInfo("IN3");
                }
                else if (p.m_radio_index == 4)       //IN4 
                {
                    p.m_cmd[0] = 0x25;
                    p.m_cmd[1] = 0x46;
                    p.m_cmd[2] = 0x57;
                    p.m_cmd[3] = 0x49;
                    p.m_cmd[4] = 0x4C;
                    p.m_cmd[5] = 0x34;
                    p.m_cmd[6] = 13;
                    p.SetINOUTInfo("IN4");
                }
                else if (p.m_radio_index == 5)       //OUT1 
                {
                    p.m_cmd[0] = 0x25;
                    p.m_cmd[1] = 0x46;
                    p.m_cmd[2] = 0x57;
                    p.m_cmd[3] = 0x4F;
                    p.m_cmd[4] = 0x4C;
                    p.m_cmd[5] = 0x31;
                    p.m_cmd[6] = 13;
                    p.SetINOUTInfo("OUT1");
                }
                else if (p.m_radio_index == 6)       //OUT2
                {
                    p.m_cmd[0] = 0x25;
                    p.m_cmd[1] = 0x46;
                    p.m_cmd[2] = 0x57;
                    p.m_cmd[3] = 0x4F;
                    p.m_cmd[4] = 0x4C;
                    p.m_cmd[5] = 0x32;
                    p.m_cmd[6] = 13;
                    p.SetINOUTInfo("OUT2");
                }
                else if (p.m_radio_index == 7)       //OUT3
                {
                    p.m_cmd[0] = 0x25;
                    p.m_cmd[1] = 0x46;
                    p.m_cmd[2] = 0x57;
                    p.m_cmd[3] = 0x4F;
                    p.m_cmd[4] = 0x4C;
                    p.m_cmd[5] = 0x33;
                    p.m_cmd[6] = 13;
                    p.SetINOUTInfo("OUT3");
                }
                else if (p.m_radio_index == 8)       //OUT4 
                {
                    p.m_cmd[0] = 0x25;
                    p.m_cmd[1] = 0x46;
                    p.m_cmd[2] = 0x57;
                    p.m_cmd[3] = 0x4F;
                    p.m_cmd[4] = 0x4C;
                    p.m_cmd[5] = 0x34;
                    p.m_cmd[6] = 13;
                    p.SetINOUTInfo("OUT4");
                }

                else if (p.m_radio_index == 9)               //IN1,IN2,IN3,IN4
                {
                    p.m_cmd[0] = 0x25;
                    p.m_cmd[1] = 0x46;
                    p.m_cmd[2] = 0x57;
                    p.m_cmd[3] = 0x49;
                    p.m_cmd[4] = 0x4C;
                    // The channel byte advances with the pass: n = 0 sends 0x31 and n = 3 sends
                    // 0x34.
                    p.m_cmd[5] = (byte)(0x31 + n);
                    p.m_cmd[6] = 13;
                    if (n == 0)
                        p.SetINOUTInfo("IN1");
                    else if (n == 1)
                        p.SetINOUTInfo("IN2");
                    else if (n == 2)
                        p.SetINOUTInfo("IN3");
                    else if (n == 3)
                        p.SetINOUTInfo("IN4");
                }
                else if (p.m_radio_index == 10)              //OUT1,OUT2,OUT3,OUT4
                {
                    p.m_cmd[0] = 0x25;
                    p.m_cmd[1] = 0x46;
                    p.m_cmd[2] = 0x57;
                    p.m_cmd[3] = 0x4F;
                    p.m_cmd[4] = 0x4C;
                    // Same stepping as the IN case: the channel byte runs 0x31 to 0x34 over the
                    // four passes.
                    p.m_cmd[5] = (byte)(0x31 + n);
                    p.m_cmd[6] = 13;
                    if (n == 0)
                        p.SetINOUTInfo("OUT1");
                    else if (n == 1)
                        p.SetINOUTInfo("OUT2");
                    else if (n == 2)
                        p.SetINOUTInfo("OUT3");
                    else if (n == 3)          
                        p.SetINOUTInfo("OUT4");
                }

                // After a 100 ms pause, five reply bytes are read back into m_cmd, overwriting the
                // command just sent.
                p.m_Port.SendData(p.m_cmd, 0, 7);
                System.Threading.Thread.Sleep(100);
                p.m_Port.ReadData(p.m_cmd, 0, 5);
                p.m_Port.ClosePort();
                // All bootloader exchanges below run at 57600 baud.
                p.m_Port.OpenPort(57600);

                if (p.BankSelect[0])
                {
                    // Num counts whole 512-byte pages, so trailing bytes of a partial page are
                    // dropped. For example, m_Len 1000 gives 1 page and m_Len 65536 gives 128.
                    Num = (int)(p.m_Len / 512);    //烧录总数
                    p.SetProgressBarMaxNum(Num);
                    p.SetBarValue(0);
                    p.SetStatusInfo("Bank 0 programming...");
                    Bank_Index = 0;//烧录第一页
                    // Only the first selected bank gets the sync and version exchange inside
                    // BootConnect; later banks just switch the bank.
                    if (!BootConnect(Bank_Index))
                    {
                        p.SetStartBn(true);
                        p.SetStatusInfo("Boot connect failed!");
                        p.m_Port.ClosePort();
                        return;
                    }
                    for (int i = 0; i < Num; i++)
                    {
                        if (p.AbortFlag)
                        {
                            p.SetStartBn(true);
                            p.SetStatusInfo("Stop update processing");
                            p.m_Port.ClosePort();
                            return;
                        }
                        // Page i is addressed with middle byte 2*i and low byte 0, so page 10 goes
                        // to middle byte 20.
                        byte Index = (byte)(i * 2);

                        // Pages 56 to 63 (middle bytes 112 to 126) are never written, and the
                        // progress bar is not updated for them because the continue comes first.
                        if (Index >= 112 && Index < 128)
                            continue;

                        // 0x84 is the address command; FlashAddr_Setting only succeeds with that
                        // value.
                        if (!FlashAddr_Setting(0x84, Index, 0x00))
                        {
                            p.SetStartBn(true);
                            p.SetStatusInfo("Set addr failed!");
                            p.m_Port.ClosePort();
                            return;
                        }
                        if (!Bank0_Write(i))
                        {
                            p.SetStartBn(true);
                            p.SetStatusInfo("Write flash failed!");
                            p.m_Port.ClosePort();
                            return;
                        }
                        // Integer percent: i = 64 with Num = 256 shows 25. The loop never shows
                        // 100; the line after the loop does.
                        p.SetStatusInfo("Bank 0 programming " + ((i * 100) / Num).ToString() + "%...");
                        p.SetBarValue(i);
                    }
                    p.SetStatusInfo("Bank 0 programming 100%...");
                    p.SetBarValue(Num);
                }

                if (p.BankSelect[1])
                {
                    // m_Len1 sets the page count, but the loop below starts at page 64.
                    Num = (int)(p.m_Len1 / 512);    //烧录总数
                    p.SetProgressBarMaxNum(Num);
                    p.SetBarValue(0);
                    p.SetStatusInfo("Bank 1 programming...");
                    Bank_Index = 1;//烧录第二页

                    if (!BootConnect(Bank_Index))
                    {
                        p.SetStartBn(true);
                        p.SetStatusInfo("Boot connect failed!");
                        p.m_Port.ClosePort();
                        return;
                    }
                    // Pages 0 to 63 of m_pBuf_Analysis1 are never sent, and if Num is 64 or less
                    // no page is written at all. Page 64 goes to middle byte 128.
                    for (int i = 64; i < Num; i++)
                    {
                        if (p.AbortFlag)
                        {
                            p.SetStartBn(true);
                            p.SetStatusInfo("Stop update processing");
                            p.m_Port.ClosePort();
                            return;
                        }
                        byte Addr = (byte)(i * 2);
                        if (!FlashAddr_Setting(0x84, Addr, 0x00))
                        {
                            p.SetStartBn(true);
                            p.SetStatusInfo("Set addr failed!");
                            p.m_Port.ClosePort();
                            return;
                        }
                        // Sends page i of m_pBuf_Analysis1, matching the index used for the
                        // address.
                        if (!Bank1_Write(i))
                        {
                            p.SetStartBn(true);
                            p.SetStatusInfo("Write flash failed!");
                            p.m_Port.ClosePort();
                            return;
                        }
                        p.SetStatusInfo("Bank 1 programming " + ((i * 100) / Num).ToString() + "%...");
                        p.SetBarValue(i);
                    }
                    p.SetStatusInfo("Bank 1 programming 100%...");
                    p.SetBarValue(Num);
                }

                if (p.BankSelect[2])
                {
                    // Bank 2 repeats the bank 1 scheme with m_Len2 and m_pBuf_Analysis2, also
                    // starting at page 64.
                    Num = (int)(p.m_Len2 / 512);    //烧录总数

                    p.SetProgressBarMaxNum(Num);
                    p.SetBarValue(0);
                    p.SetStatusInfo("Bank 2 programming...");
                    Bank_Index = 2;//烧录第三页

                    if (!BootConnect(Bank_Index))
                    {
                        p.SetStartBn(true);
                        p.SetStatusInfo("Boot connect failed!");
                        p.m_Port.ClosePort();
                        return;
                    }
                    for (int i = 64; i < Num; i++)
                    {
                        if (p.AbortFlag)
                        {
                            p.SetStartBn(true);
                            p.SetStatusInfo("Stop update processing");
                            p.m_Port.ClosePort();
                            return;
                        }
                        byte Addr = (byte)(i * 2);
                        if (!FlashAddr_Setting(0x84, Addr, 0))
                        {
                            p.SetStartBn(true);
                            p.SetStatusInfo("Set addr failed!");
                            p.m_Port.ClosePort();
                            return;
                        }
                        if (!Bank2_Write(i))
                        {
                            p.SetStartBn(true);
                            p.SetStatusInfo("Write flash failed!");
                            p.m_Port.ClosePort();
                            return;
                        }
                        p.SetStatusInfo("Bank 2 programming " + ((i * 100) / Num).ToString() + "%...");
                        p.SetBarValue(i);
                    }
                    p.SetStatusInfo("Bank 2 programming 100%...");
                    p.SetBarValue(Num);
                }

                ////////////////////////////////
                p.SetStartBn(true);
                // Reported at the end of every channel pass, before the wait for the device.
                p.SetStatusInfo("Finish!");
                p.m_Port.ClosePort();

                ////等待进入APP对应ISP状态
                p.SetStatusInfo("Please wait a second...");
                p.m_Port.ClosePort();

                // Listens at 9600 for a 0x4F byte, polling up to 60 times 300 ms apart, which is
                // about 18 s. m_cmd[0] is cleared after each miss so an old byte cannot match. A
                // timeout is not treated as an error.
                p.m_Port.OpenPort(9600);
                for (int i = 0; i < 60; i++)
                {
                    System.Threading.Thread.Sleep(300);
                    p.m_Port.ReadData(p.m_cmd, 0, 1);
                    if (p.m_cmd[0] == 0x4F)
                        break;
                    p.m_cmd[0] = 0;
                }
                p.m_Port.ClosePort();

                // Single-channel selections (1 to 8) stop after one pass; 9 and 10 continue until
                // all four channels are done.
                if (p.m_radio_index < 9)
                    break;
            }
            p.SetStartBn(true);
            p.SetStatusInfo("Finish!");
        }

        //校验
        public void Verify()
        {
            byte Bank_Index = 0;
            int Num;   //烧录总数
            // Starts with one page of space; the first page read fills it without growing it.
            RollbackFirmwareBuffer = new byte[512];

            if (p.m_Port.IsOpen())
                p.m_Port.ClosePort();
            // Unlike Excute, no channel-select command is sent at 9600 before the bootloader
            // exchange.
            if (p.m_Port.OpenPort(57600) == false)
            {
                p.SetStartBn(true);
                p.SetStatusInfo("Fail to open COM port!");
                p.m_Port.ClosePort();
                return;
            }

            if (p.BankSelect[0])
            {
                // For bank 0, Num only scales the progress bar; the read loop ends on read
                // results, not on Num.
                Num = (int)(p.m_Len / 512);    //烧录总数
                p.SetProgressBarMaxNum(Num);
                p.SetBarValue(0);
                p.SetStatusInfo("Bank 0 verify...");
                Bank_Index = 0;//烧录第一页
                if (!BootConnect(Bank_Index))
                {
                    p.SetStartBn(true);
                    p.SetStatusInfo("Boot connect failed!");
                    p.m_Port.ClosePort();
                    return;
                }

                #region Verify Code
                // Number of bytes stored so far in RollbackFirmwareBuffer, always a multiple of
                // 512.
                int currentFwReadIndex = 0;
                // The loop has no bound of its own; it ends through the break after saving, an
                // abort, or a failed exchange.
                for (int i = 0; ; )
                {
                    if (p.AbortFlag)
                    {
                        p.SetStartBn(true);
                        p.SetStatusInfo("Stop verify processing");
                        p.m_Port.ClosePort();
                        return;
                    }
                    byte Data = 0;
                    // Addr is taken before i is incremented, so on the first iteration Addr is 0
                    // and i becomes 1. Afterwards, i counts the pages attempted, including this
                    // one.
                    byte Addr = (byte)(i * 2);  //地址需要跳过所有的 &0x80
                    i++;
                    // Skips the same middle bytes 112 to 126 as Excute, so Bank0.bin holds the
                    // remaining pages packed back to back, without a gap.
                    if (Addr >= 112 && Addr < 128)  //&0x80
                        continue;

                    if (!FlashAddr_Setting(0x84, Addr, 0x00))
                    {
                        p.SetStartBn(true);
                        p.SetStatusInfo("Set addr failed!");
                        p.m_Port.ClosePort();
                        return;
                    }
                    // Bank0_Read returns 0 on a failed exchange, 2 for an all-0xFF page at Addr
                    // 128 or above, and 1 otherwise.
                    Data = Bank0_Read(Addr);
                    if (Data == 0)
                    {
                        p.SetStartBn(true);
                        p.SetStatusInfo("Read flash failed!");
                        p.m_Port.ClosePort();
                        return;
                    }
                    else if (Data == 1 && i < 128)  //the last page (Addr 254) ends the read as a blank one does
                    {
                        // Array.Resize keeps existing bytes. After k pages, the buffer holds 512*k
                        // bytes, and currentFwReadIndex marks where the next page goes.
                        Array.Resize<byte>(ref RollbackFirmwareBuffer, currentFwReadIndex + 512);
                        Array.Copy(VerifyBuf, 0, RollbackFirmwareBuffer, currentFwReadIndex, 512);
                        currentFwReadIndex += 512;

                        p.SetStatusInfo("Bank 0 verify " + i.ToString());
                    }
                    else
                    {
                        // The page that ends the loop is still appended, so a blank closing page
                        // leaves 512 bytes of 0xFF at the end of the file.
                        Array.Resize<byte>(ref RollbackFirmwareBuffer, currentFwReadIndex + 512);
                        Array.Copy(VerifyBuf, 0, RollbackFirmwareBuffer, currentFwReadIndex, 512);
                        currentFwReadIndex += 512;

                        // Path is the process's current directory plus Bank0.bin; FileMode.Create
                        // overwrites any earlier file.
                        string curDir = Environment.CurrentDirectory;
                        curDir += (@"\Bank0.bin");

                        using (FileStream fs = new FileStream(curDir, FileMode.Create))
                        {
                            BinaryWriter w = new BinaryWriter(fs);
                            // BinaryWriter.Write(byte[]) writes the raw bytes with no length
                            // prefix.
                            w.Write(RollbackFirmwareBuffer);
                            w.Close();
                            fs.Close();
                        }


                        break;
                    }
                }
                #endregion Verify Code

                p.SetStatusInfo("Bank 0 verify 100%...");
                p.SetBarValue(Num);
            }

            if (p.BankSelect[1])
            {
                Num = (int)(p.m_Len1 / 512);    //烧录总数
                p.SetProgressBarMaxNum(Num);
                p.SetBarValue(0);
                p.SetStatusInfo("Bank 1 verify...");
                Bank_Index = 1;//烧录第二页

                if (!BootConnect(Bank_Index))
                {
                    p.SetStartBn(true);
                    p.SetStatusInfo("Boot connect failed!");
                    p.m_Port.ClosePort();
                    return;
                }
                // Checks pages from 64 upward against m_pBuf_Analysis1 and stops at the first
                // differing byte.
                for (int i = 64; i < Num; i++)
                {
                    if (p.AbortFlag)
                    {
                        p.SetStartBn(true);
                        p.SetStatusInfo("Stop verify processing");
                        p.m_Port.ClosePort();
                        return;
                    }
                    byte Addr = (byte)(i * 2);
                    if (!FlashAddr_Setting(0x84, Addr, 0x00))
                    {
                        p.SetStartBn(true);
                        p.SetStatusInfo("Set addr failed!");
                        p.m_Port.ClosePort();
                        return;
                    }
                    // Only a return of 0 counts as failure here, so a blank page (return 2) still
                    // goes on to the byte comparison.
                    if (Bank0_Read(Addr) == 0)
                    {
                        p.SetStartBn(true);
                        p.SetStatusInfo("Read flash failed!");
                        p.m_Port.ClosePort();
                        return;
                    }
                    for (int j = 0; j < 512; j++)
                    {
                        // The image offset follows the page index: i = 64, j = 0 compares against
                        // m_pBuf_Analysis1[32768].
                        if (VerifyBuf[j] != p.m_pBuf_Analysis1[i * 512 + j])
                        {
                            p.SetStartBn(true);
                            p.SetStatusInfo("Bank 1 verify failed!");
                            p.m_Port.ClosePort();
                            return;
                        }
                    }
                    p.SetStatusInfo("Bank 1 verify " + ((i * 100) / Num).ToString() + "%...");
                    p.SetBarValue(i);
                }
                p.SetStatusInfo("Bank 1 verify 100%...");
                p.SetBarValue(Num);
            }

            ////////////////////////////////
            p.SetStartBn(true);
            p.SetStatusInfo("Finish!");
            p.m_Port.ClosePort();

            ////等待进入APP对应ISP状态
            p.SetStatusInfo("Please wait a second...");
            p.m_Port.ClosePort();

            // Same post-run wait as Excute: up to 60 polls 300 ms apart for a 0x4F byte at 9600
            // baud.
            p.m_Port.OpenPort(9600);
            for (int i = 0; i < 60; i++)
            {
                System.Threading.Thread.Sleep(300);
                p.m_Port.ReadData(p.m_cmd, 0, 1);
                if (p.m_cmd[0] == 0x4F)
                    break;
                p.m_cmd[0] = 0;
            }
            p.m_Port.ClosePort();
            p.SetStartBn(true);
            p.SetStatusInfo("Finish!");
        }

        //////////////////////ISP Region/////////////////////////
        //连接ISP
        private bool BootConnect(byte Bank_Index)
        {

            // Twenty bytes leaves room for the 12-byte version text, a terminating zero, and zero
            // padding when decoded.
            byte[] tempData = new byte[20];
            byte[] Cmd = new byte[5];

            byte val = 0;
            // val is the lowest-numbered selected bank. If neither bank 0 nor bank 1 is selected,
            // val is 2 whether or not BankSelect[2] is set.
            if (p.BankSelect[0])
                val = 0;
            else if (p.BankSelect[1])
                val = 1;
            else
                val = 2;

            // Sync and version run only for that first bank, once per Excute pass or Verify call;
            // every call still sets the bank.
            if (Bank_Index == val)
            {
                #region SYNC_CODE
                {
                    Cmd[0] = 0x81;
                    int num;
                    for (num = 0; num < 20; num++)
                    {
                        // The read buffer is cleared before each attempt so a stale byte cannot
                        // pass as the echo. There are up to 20 attempts.
                        p.m_Port.ClearReadBuf();
                        p.m_Port.SendData(Cmd, 0, 1);
                        p.m_Port.ReadData(tempData, 0, 1);   //同步码
                        if (tempData[0] == 0x81)
                            break;
                    }
                    // tempData[0] holds the last reply, so this catches the case where all 20
                    // attempts went without an echo.
                    if (tempData[0] != 0x81)
                        return false;
                }
                #endregion SYNC_CODE

                #region GET_VERSION
                {
                    p.m_Port.ClearReadBuf();//清空读数据
                    Cmd[0] = 0x87;
                    p.m_Port.SendData(Cmd, 0, 1);   //获取版本号
                    System.Threading.Thread.Sleep(100);
                    p.m_Port.ReadData(tempData, 0, 1);
                    if (tempData[0] != 0x87)//可能前两条指令连接发送，导致没响应，则执行发送次数-1,命令有必要在发送
                    {
                        // One resync followed by a single resend of the version request; there is
                        // no further retry.
                        Cmd[0] = 0x81;
                        p.m_Port.ClearReadBuf();
                        p.m_Port.SendData(Cmd, 0, 1);   //同步码
                        p.m_Port.ReadData(tempData, 0, 1);
                        Cmd[0] = 0x87;
                        p.m_Port.SendData(Cmd, 0, 1);   //获取版本号
                        System.Threading.Thread.Sleep(100);
                        p.m_Port.ReadData(tempData, 0, 1);
                        if (tempData[0] != 0x87)
                            return false;
                    }
                    // The byte after the echo must be 11 or 12, or the connection fails.
                    p.m_Port.ReadData(tempData, 0, 1);
                    if ((tempData[0] != 11) && (tempData[0] != 12))
                        return false;

                    // Twelve bytes are read whichever of the two values came before. Byte 12 is
                    // zeroed, and the whole 20-byte array is decoded with the system default
                    // encoding, so the string ends in NUL characters.
                    p.m_Port.ReadData(tempData, 0, 12);
                    tempData[12] = 0x00;
                    string s = System.Text.Encoding.Default.GetString(tempData);
                    p.SetVersionInfo(s);
                }
                #endregion GET_VERSION
            }

            #region BANK_SETTING
            {
                // Selects the bank by id; after 50 ms, the device must echo both 0x83 and the same
                // id.
                Cmd[0] = 0x83;
                Cmd[1] = Bank_Index;                //Bank ID
                p.m_Port.SendData(Cmd, 0, 2);
                System.Threading.Thread.Sleep(50);
                p.m_Port.ReadData(tempData, 0, 2);
                if ((tempData[0] != 0x83) || (tempData[1] != Bank_Index))
                    return false;
            }
            #endregion BANK_SETTING

            return true;
        }

        //FLASH地址设置
        private bool FlashAddr_Setting(byte H_Addr, byte M_Addr, byte L_Addr)
        {
            // The echo check tests the first byte against the constant 0x84, not H_Addr, so only
            // calls with H_Addr 0x84 can return true. Every caller passes 0x84.
            byte[] tempData = new byte[5];

            byte[] Cmd = new byte[3];

            Cmd[0] = H_Addr;
            Cmd[1] = M_Addr;
            Cmd[2] = L_Addr;
            p.m_Port.SendData(Cmd, 0, 3);
            // After a 50 ms pause, the three reply bytes must repeat 0x84, M_Addr and L_Addr.
            System.Threading.Thread.Sleep(50);
            p.m_Port.ReadData(tempData, 0, 3);
            if ((tempData[0] != 0x84) || (tempData[1] != Cmd[1]) || (tempData[2] != Cmd[2]))
                return false;
            return true;
        }

        //Bank0烧录
        private bool Bank0_Write(int index)
        {
            byte[] tempData = new byte[2];

            byte[] Cmd = new byte[2];

            // Two-step handshake: 0x86 must be echoed before the page is sent, then a 0x5A byte
            // confirms the write after a 10 ms pause.
            Cmd[0] = 0x86;
            p.m_Port.SendData(Cmd, 0, 1);   //开始写入
            p.m_Port.ReadData(tempData, 0, 1);
            if (tempData[0] != 0x86)
                return false;

            // The page offset is index*512, so index 3 sends bytes 1536 to 2047 of
            // m_pBuf_Analysis.
            p.m_Port.SendData(p.m_pBuf_Analysis, index * 512, 512);       //写512数据

            System.Threading.Thread.Sleep(10);
            p.m_Port.ReadData(tempData, 0, 1);
            if (tempData[0] != 0x5A)
                return false;

            return true;
        }


        //Bank1烧录
        private bool Bank1_Write(int index)
        {
            byte[] tempData = new byte[2];

            byte[] Cmd = new byte[2];

            Cmd[0] = 0x86;
            p.m_Port.SendData(Cmd, 0, 1);   //开始写入
            p.m_Port.ReadData(tempData, 0, 1);
            if (tempData[0] != 0x86)
                return false;

            // Same handshake as Bank0_Write, with data taken from m_pBuf_Analysis1.
            p.m_Port.SendData(p.m_pBuf_Analysis1, index * 512, 512);	//写512数据

            System.Threading.Thread.Sleep(10);
            p.m_Port.ReadData(tempData, 0, 1);
            if (tempData[0] != 0x5A)
                return false;

            return true;
        }


        //Bank2烧录
        private bool Bank2_Write(int index)
        {
            byte[] tempData = new byte[2];

            byte[] Cmd = new byte[2];

            Cmd[0] = 0x86;
            p.m_Port.SendData(Cmd, 0, 1);   //开始写入
            p.m_Port.ReadData(tempData, 0, 1);
            if (tempData[0] != 0x86)
                return false;

            // Same handshake as Bank0_Write, with data taken from m_pBuf_Analysis2.
            p.m_Port.SendData(p.m_pBuf_Analysis2, index * 512, 512);      //写512数据

            System.Threading.Thread.Sleep(10);
            p.m_Port.ReadData(tempData, 0, 1);
            if (tempData[0] != 0x5A)
                return false;
            return true;
        }


        //读取Bank0上Flash
        private byte Bank0_Read(byte index)
        {
            // Returns 0 if either handshake byte is wrong, 2 for an all-0xFF page at index 128 or
            // above, and 1 for any other page. In every case that gets past the first echo, the
            // page bytes land in VerifyBuf.
            byte[] tempData = new byte[2];

            byte[] Cmd = new byte[2];

            int num = 0;
            Cmd[0] = 0x85;
            p.m_Port.SendData(Cmd, 0, 1);   //开始读取
            p.m_Port.ReadData(tempData, 0, 1);
            if (tempData[0] != 0x85)
                return 0;

            System.Threading.Thread.Sleep(10);
            // Waits at most about 40 ms (10 ms plus ten 3 ms polls) for 512 bytes to be buffered.
            // It then reads 512 whether or not they have all arrived.
            for (int i = 0; i < 10; i++)
            {
                if (p.m_Port.GetReadBufferNum >= 512)
                    break;

                System.Threading.Thread.Sleep(3);
            }
            p.m_Port.ReadData(VerifyBuf, 0, 512);           //读512数据

            // The 0x5A byte after the page data confirms the read.
            p.m_Port.ReadData(tempData, 0, 1);
            if (tempData[0] != 0x5A)
                return 0;

            // The blank test applies only from index 128. num counts leading 0xFF bytes and stops
            // at the first other value, so 512 means the whole page is 0xFF.
            if (index >= 128)
            {
                for (int i = 0; i < 512; i++)
                {
                    if (VerifyBuf[i] != 0xFF)
                        break;
                    num++;
                }
                if (num == 512)
                    return 2;
            }
            
            return 1;
        }
    }
}
