/*
 * Turns a raw EDID dump into a multi-line text report: a byte array holding the 128-byte base
 * block and, when one is present, a single 128-byte extension. EDIDParser checks the fixed header,
 * rejects a block that is all 0xFF after it, and verifies checksums. It then reads the base block
 * at fixed offsets: manufacturer letters, a few established timings, eight standard timings and
 * four 18-byte descriptors. Only when byte 126 is exactly 1 and byte 128 is 0x02 does it pass the
 * extension's data block collection to ceaBlockPaser, then decode the extension's remaining
 * 18-byte descriptors. Both helpers append to the caller's string through ref and return the next
 * byte offset, so one running offset passes through every call in order. Timing lines are gathered
 * separately and appended last.
 */
using System;

namespace Matrix_Serial
{
    /// <summary>
    /// Has no fields. Every method works only on the array and string passed to it, so one instance
    /// can decode any number of dumps one after another.
    /// </summary>
    class EDIDParserClass
    {
        /// <summary>
        /// Returns report text instead of throwing on format problems: a bad header or an all-0xFF
        /// block gives a one-line message and stops. The empty check always reads up to index 253,
        /// and following an extension reads up to index 255. A shorter array therefore raises
        /// IndexOutOfRangeException, and a null array throws NullReferenceException at the first
        /// read.
        /// </summary>
        public string EDIDParser(byte[] edidDataString)
        {
            // Collects checksum warnings and decoded fields in reading order. The descriptor and
            // CEA helpers append their sections here through ref.
            string result = "";
            // Holds the established and standard timing lines apart from result. Every return path
            // after the header checks appends it after the descriptor and CEA output.
            string Timing = "";
            // Running byte offset into the array. It is set outright at several points, not only
            // incremented, so each section starts at its fixed position.
            int iStart = 0;
            // Reused twice: first for the two-bit aspect-ratio code of each standard timing, then
            // as the counter for the four base-block descriptors.
            int iLength = 0;
            // Scratch values reused across sections for a flag, checksum sums, a loop index and
            // extension fields. Each section assigns them before reading them.
            int n1 = 0;
            int n2 = 0;

            /*EDID Header*/
            /**
            * Standard Header Pattern Defined in 
            * VESA E-EDID Std. R1 revision 3.3 (Dec. 2012)
            */
            if (edidDataString[iStart] != 0x00)
            {
                // Byte 0 must be 0x00. Any other value means the array does not start with an EDID
                // block, and nothing more is decoded.
                result += "error EDID format";
                return result;
            }
            iStart = 1;
            // Bytes 1 through 6 must all be 0xFF. The loop leaves iStart at 7, so the next test
            // reads the closing 0x00 of the eight-byte header.
            for (; iStart < 7; iStart++)
            {
                if (edidDataString[iStart] != 0xFF)
                {
                    result += "error edid format";
                    return result;
                }

            }
            if (edidDataString[iStart] != 0x00)
            {
                result += "error EDID format";
                return result;
            }
            iStart = iStart + 1;
            //check if EDID is empty
            iStart = 8;
            // Scans bytes 8 through 253, and any byte other than 0xFF sets n1 to a nonzero marker.
            // A dump that is all 0xFF after the header leaves n1 at 0 and produces the empty
            // message. Bytes 254 and 255 are not part of this test.
            for (; iStart < 254; iStart++)
            {
                if (edidDataString[iStart] != 0xFF)
                {
                    n1 = 5;
                }
            }
            if (n1 == 0)
            {
                result += "EDID is empty!";
                return result;
            }
            // n1 held the empty-check marker, so it is reset before it collects the sum of bytes 0
            // through 126.
            n1 = 0;
            iStart = 0;
            for (; iStart < 127; iStart++)
            {
                n1 = n1 + edidDataString[iStart];
            }
            // Adds the checksum in byte 127 to the low byte of the sum; a valid block totals a
            // multiple of 256. Example: bytes 0–126 summing to 935 give 935 % 256 = 167, so byte
            // 127 must be 89, because (89 + 167) % 256 = 0. A mismatch only adds this warning at
            // the top of the report, and decoding continues.
            if (((edidDataString[127] + n1 % 0x100) % 0x100) != 0)
            {
                result += "Note:  The EDID checksum returned by this device is incorrect.\r\nPlease review this data carefully before using.\r\n";
            }
            else
            {
                // The extension checksum is verified only when the base checksum passed and byte
                // 126 (0x7E), the extension count, is exactly 1. A failed base checksum therefore
                // skips this second check.
                if (edidDataString[0x7E] == 1)
                {
                    n1 = 0;
                    iStart = 128;
                    // Sums bytes 128 through 254 and then tests byte 255 the same way as the base
                    // block. n1 % 0x100 keeps only the low byte of the running total before the
                    // stored checksum is added.
                    for (; iStart < 255; iStart++)
                    {
                        n1 = n1 + edidDataString[iStart];
                    }
                    if (((edidDataString[255] + n1 % 0x100) % 0x100) != 0)
                    {
                        result += "Note:  The EDID checksum returned by this device is incorrect.\r\nPlease review this data carefully before using.\r\n";
                    }
                }
            }

            /*Manufacturer ID*/
            /**
            * The Manufacturer ID is encoded within a two byte field. Compressed using 
            * 5 bit binary coding, an alpha character for each of the three letters.
            */
            n1 = 0;
            // Bytes 8 and 9 form a big-endian 16-bit value holding three 5-bit letters, where 1
            // maps to 'A' through the + 0x40. Example: bytes 0x04, 0x43 give (0x04 & 0x7C) >> 2 =
            // 1 → 'A', ((0x04 & 3) << 3) + ((0x43 & 0xE0) >> 5) = 2 → 'B', and 0x43 & 0x1F = 3 →
            // 'C'.
            iStart = 8;
            result += "Manufacturer ID: ";
            result += (char)(((edidDataString[iStart] & 0x7C) >> 2) + 0x40);
            iStart = iStart + 1;
            // The middle letter spans both bytes: its top two bits come from the low bits of byte
            // 8 (iStart - 1 here), and its low three bits from the top of byte 9.
            result += (char)(((edidDataString[iStart - 1] & 0x03) << 3) + ((edidDataString[iStart] & 0xE0) >> 5) + 0x40);
            result += (char)((edidDataString[iStart] & 0x1F) + 0x40);
            iStart = iStart + 1;
            result += "\r\n";
            /*Manufacturer Product Code */
            /**
            * The Manufacturer Product Code is a 16 bit Hex number. It is assigned by the
            * Manufacturer, not a registration authority.
            */
            iStart = iStart + 2;

            /*serial number*/
            n1 = edidDataString[iStart++];
            n1 += edidDataString[iStart++] << 8;
            n1 += edidDataString[iStart++] << 16;
            n1 += edidDataString[iStart++] << 24;
            n1 = edidDataString[iStart++];
            n2 = edidDataString[iStart++];
            n1 = edidDataString[iStart++];
            n2 = edidDataString[iStart++];
            // iStart is 20 here. These two steps and the twelve-byte step after them skip bytes 20
            // through 34, so the next read is byte 35.
            iStart = iStart + 1;
            iStart = iStart + 2;
            /*Computer Format support */
            iStart = iStart + 12;
            // Only three flags are decoded: byte 35 bit 0, and byte 36 bits 3 and 0. All other
            // bits of bytes 35 to 37 produce no output.
            Timing += "**********PC Format Support Timing**********\r\n";
            if ((edidDataString[iStart++] & 0b00000001) != 0)
            {
                Timing += "800x600@60 Hz\r\n";
            }
            // Reads byte 36 without advancing, so the next test can check bit 0 of the same byte.
            // The post-increment there moves on to byte 37.
            if ((edidDataString[iStart] & 0b00001000) != 0)
            {
                Timing += "1024x768@60 Hz\r\n";
            }
            if ((edidDataString[iStart++] & 0b00000001) != 0)
            {
                Timing += "1280x1024@75 Hz\r\n";
            }
            // Skips byte 37, leaving iStart at 38, where the eight two-byte standard timing
            // identifiers begin.
            iStart = iStart + 1;
            /*STD. TIMING IDENTIFIERS (8)*/
            /**
            * The eight standard timing identifier fields each contain data 
            * necessary to identify one of the display modes which comprise the 
            * Standard Timing Information. Each identifier consists of 2 bytes. 
            */
            n1 = 0;
            // n1 steps 0, 2, ..., 14 over bytes 38 to 53, and the decoded lines go into Timing,
            // not result. A first byte of 0x01 marks an unused slot and is skipped; the second
            // byte plays no part in that test.
            while (n1 < 16)
            {
                n2 = edidDataString[iStart + n1];
                if (n2 != 0x01)
                {
                    // Horizontal pixels are (value + 31) × 8, written here as value × 8 + 248.
                    // Example: 0xD1 (209) gives 209 × 8 + 248 = 1920.
                    n2 = edidDataString[iStart + n1] * 8 + 248;
                    Timing += "Resolution : " + n2.ToString() + " x ";
                    // Bits 7-6 of the second byte select the height-to-width factor used below.
                    // Bits 5-0 plus 60 give the refresh rate. Example: second byte 0xC0 selects
                    // case 3, so 1920 × 0.5625 = 1080 at 0 + 60 = 60 Hz, printing "Resolution :
                    // 1920 x 1080@60".
                    iLength = (edidDataString[iStart + n1 + 1] & 0b11000000) >> 6;
                    switch (iLength)
                    {
                        case 0:
                            // Code 0 scales by 0.625: width 1680 (first byte 179) gives 1050. The
                            // height is a double formatted by ToString with the current culture.
                            Timing += (n2 * 0.625).ToString() + "@" + ((edidDataString[iStart + n1 + 1] & 0b00111111) + 60).ToString() + "\r\n";
                            break;
                        case 1:
                            // Code 1 scales by 0.75: width 1024 (first byte 97) gives 768.
                            Timing += (n2 * 0.75).ToString() + "@" + ((edidDataString[iStart + n1 + 1] & 0b00111111) + 60).ToString() + "\r\n";
                            break;
                        case 2:
                            // Code 2 scales by 0.8: width 1280 (first byte 129) gives 1024.
                            Timing += (n2 * 0.8).ToString() + "@" + ((edidDataString[iStart + n1 + 1] & 0b00111111) + 60).ToString() + "\r\n";
                            break;
                        case 3:
                            // Code 3 scales by 0.5625. Widths whose product is not whole print a
                            // fraction, for example 1400 (first byte 144) gives 787.5.
                            Timing += (n2 * 0.5625).ToString() + "@" + ((edidDataString[iStart + n1 + 1] & 0b00111111) + 60).ToString() + "\r\n";
                            break;
                        default:
                            break;
                    }
                }
                n1 += 2;
            }
            // Moves past the 16 identifier bytes to offset 54, the first of the four 18-byte
            // descriptors.
            iStart = iStart + 16;
            /*
          ESTABLISHED TIMINGS III - 1 Block (18 Byte Format)
          BYTE # | BITS DESCRIPTION
          00-  (MSB)  (Long Vert.)* Horiz. Active pixels = (value + 31) x 8
                                   * See (7) below
          01-  b7 b6  Aspect ratio of Horizontal : Vertical active pixels
                      00 = 16:10, (RBv2 = 10:16, RBv3* = 9:16)* See (1) below
                      01 =  4:3
                      10 =  5:4
                      11 = 16:9, (RBv1  = 15:9)* See (2) below
                      * See (1) and (2) below
                  b5-b0 Refresh rate (minus 60 Hz) (max. = +63 Hz)
                                   (all 1s = Reserved for Future)
     */
            iLength = 1;
            // Each helper call consumes exactly 18 bytes whatever the descriptor kind. Four calls
            // therefore end at byte 126 (54 + 4 × 18).
            while (iLength < 5)
            {
                // The returned offset is fed back in. Without this assignment the same descriptor
                // at 54 would be decoded on every pass.
                iStart = descriptorBlockPaser(edidDataString, ref result, iStart);
                iLength += 1;
            }

            /*EXTEN. FLAG = 0 - No Extension Blocks - no further data (0)*/
            if (edidDataString[iStart] != 0x01)
            {
                // Byte 126 holds the extension count. Any value other than 1 ends decoding here,
                // counts above 1 included, so at most one extension is ever read.
                return result + "\r\n" + Timing + "\r\n";
            }

            /*TOTAL # of 128-byte EDID Extension Blocks = 1 to 255 (typically, 
            * Extension Tags 02, 10, 20, 40, 70, F0 
            * (including 00 as valid pad), CF, 50 FF, or 00 pad*/
            iStart = iStart + 2;
            /*Tag = 2 for CEA Timing Extensions*/
            if (edidDataString[iStart] != 0x02)
            {
                // iStart is now 128, the extension's tag byte. Only tag 0x02 is decoded further;
                // any other tag returns with just the base-block report.
                return result + "\r\n" + Timing + "\r\n";
            }


            // Skips the tag and the following byte. Byte 130, read next, is treated as the offset
            // from 128 at which the extension's 18-byte descriptors begin.
            iStart = iStart + 2;

            /* Selector for new CEA blocks. 
             * NOTE When this descriptor is set, the detailed timing information specified by 
             * the Base box of Section 3.1 is repeated in Blocks 3 & later. 
             * Refer to section 2.4. point to offset >=4 must has CEA
             * extends, code 0x40 ,stand for port 1 in CEA EDID
            */
            n1 = edidDataString[iStart++];
            // Skips byte 131, leaving iStart at 132, where the data block collection starts.
            iStart++;
            // An offset of 0 or 0xFF returns at once, with no CEA and no extension descriptor
            // output.
            if (n1 == 0 || n1 == 0xff)
            {
                return result + "\r\n" + Timing + "\r\n";
            }
            // Only offsets 5 to 123 run the data block decoder. For 1 to 4 or 124 to 254, iStart
            // stays at 132 and descriptor decoding starts there.
            if (n1 > 4 && n1 < 124)
            {
                // Passes the byte count between 132 and 128 + n1 as the collection length.
                // Example: n1 = 0x20 (32) gives length 28, covering bytes 132 to 159, and the
                // helper returns 160 when the block lengths line up. With this range the end is at
                // most 251.
                iStart = ceaBlockPaser(edidDataString, ref result, iStart, (n1 - 4));

            }


            /*At least one detailed timing descriptor block is provided; 
             * the first such block describes the “preferred” timing mode*/
            while (iStart + 18 < 0x100)
            {
                // Decodes 18-byte blocks while one fits wholly below byte 255, so the final
                // checksum byte is never read as descriptor data. Example: from 160, blocks start
                // at 160, 178, 196, 214 and 232, and the loop stops at 250. A return of 256 from
                // the CEA helper skips the loop entirely.
                iStart = descriptorBlockPaser(edidDataString, ref result, iStart);
            }
            // Base-block timing lines are placed after all descriptor and CEA output, so they
            // always close the report.
            result += "\r\n";
            result += Timing;
            result += "\r\n";
            return result;

        }
        /// <summary>
        /// Paser EDID Descriptor Data Block
        /// </summary>
        /// <param name="edidDataString">edid data string</param>
        /// <param name="result">The Parser result</param>
        /// <param name="i">start offset, because we should continue pasering so alse use it return End offset when finish pasering</param>
        public int descriptorBlockPaser(byte[] edidDataString, ref string result, int i)
        {
            // Scratch values for one descriptor. n1 is reused for most fields, and n2 and n3 keep
            // the horizontal pair.
            UInt32 n1 = 0;
            UInt32 n2 = 0;
            UInt32 n3 = 0;
            // This heading is written for every block, including monitor-name and zero-padding
            // blocks, not only for the preferred timing.
            result += "\r\nPrefered Timing Descriptor :\r\n";
            // A nonzero pixel clock in either of the first two bytes marks a detailed timing. When
            // both bytes are zero the block is a display descriptor, handled in the else branch.
            if ((edidDataString[i] != 0x00) || (edidDataString[i + 1] != 0x00))
            {

                // The pixel clock is little-endian in 10 kHz units, so dividing by 100 gives MHz.
                // Example: bytes 0x02, 0x3A give 0x3A02 = 14850.
                n1 = (UInt32)(edidDataString[i + 1] * 256 + edidDataString[i]);
                // The {0:0.00} format always shows two decimals, so 14850 prints as 148.50, not
                // 148.5.
                string temp = string.Format("Pixel Clock : {0:0.00} MHZ\r\n", (n1) / 100.0);
                result += temp;
                i += 2;
                // Each 12-bit size keeps its upper four bits in a shared byte. Horizontal active
                // takes the high nibble of block byte 4 with byte 2, and blanking takes the low
                // nibble with byte 3. Example: bytes 0x80, 0x18, 0x71 give 7 × 256 + 128 = 1920
                // active and 1 × 256 + 24 = 280 blanking.
                n2 = (UInt32)(((edidDataString[i + 2] & 0xf0) >> 4) * 256 + edidDataString[i]);
                temp = string.Format("Horizontal Active : {0:D} pixels\r\n", n2);
                result += temp;
                n3 = (UInt32)((edidDataString[i + 2] & 0x0F) * 256 + edidDataString[i + 1]);
                temp = string.Format("Horizontal Blanking : {0:D} pixels\r\n", n3);
                result += temp;
                i += 3;
                // The same layout three bytes further on: block bytes 5 and 6 with the nibbles of
                // byte 7. Example: 0x38, 0x2D, 0x40 give 4 × 256 + 56 = 1080 active and 0 × 256 +
                // 45 = 45 blanking lines.
                n1 = (UInt32)(((edidDataString[i + 2] & 0xf0) >> 4) * 256 + edidDataString[i]);
                temp = string.Format("Vertical Active : {0:D} pixels\r\n", n1);
                result += temp;
                n1 = (UInt32)((edidDataString[i + 2] & 0x0F) * 256 + edidDataString[i + 1]);
                temp = string.Format("Vertical Blanking : {0:D} lines\r\n", n1);
                result += temp;
                i += 3;
                // Block byte 11 supplies the two high bits of each sync field: bits 7-6 for the
                // horizontal offset (low byte 8), bits 5-4 for the horizontal width (low byte 9),
                // and bits 3-2 and 1-0 for the vertical pair. Example: byte 8 = 0x58 with bits 7-6
                // clear gives an 88-pixel offset.
                n1 = (UInt32)(((edidDataString[i + 3] & 0xc0) >> 6) * 256 + edidDataString[i]);
                temp = string.Format("Horizontal Sync Offset : {0:D} pixels\r\n", n1);
                result += temp;
                n1 = (UInt32)(((edidDataString[i + 3] & 0x30) >> 4) * 256 + edidDataString[i + 1]);
                temp = string.Format("Horizontal Pulse Width : {0:D} pixels\r\n", n1);
                result += temp;
                // The vertical fields are 6-bit. Their two high bits are multiplied by 16 and
                // added to one nibble of block byte 10, so each ranges from 0 to 63. Example: bits
                // 3-2 = 01 and high nibble 3 give 16 + 3 = 19.
                n1 = (UInt32)(((edidDataString[i + 3] & 0x0C) >> 2) * 16 + ((edidDataString[i + 2] & 0xf0) >> 4));
                temp = string.Format("Vertical Sync Offset : {0:D} pixels\r\n", n1);
                result += temp;
                n1 = (UInt32)((edidDataString[i + 3] & 0x03) * 16 + ((edidDataString[i + 2] & 0x0f) >> 0));
                temp = string.Format("Vertical Pulse Width : {0:D} pixels\r\n", n1);
                result += temp;
                i += 4;
                // Image size in millimetres, 12 bits each, from block bytes 12 and 13 and the two
                // nibbles of byte 14.
                n1 = (UInt32)(((edidDataString[i + 2] & 0xf0) >> 4) * 256 + edidDataString[i]);
                temp = string.Format("Horizontal Size : {0:D} mm\r\n", n1);
                result += temp;
                n1 = (UInt32)((edidDataString[i + 2] & 0x0F) * 256 + edidDataString[i + 1]);
                temp = string.Format("Vertical Size : {0:D} mm\r\n", n1);
                result += temp;
                i += 3;
                // The border widths are the single bytes 15 and 16 of the block.
                temp = string.Format("Horizontal , Vertical Border : {0:D} , {1:D}\r\n", edidDataString[i], edidDataString[i + 1]);
                result += temp;
                // The last step skips block byte 17 without decoding it, so this branch advances
                // exactly 2 + 3 + 3 + 4 + 3 + 2 + 1 = 18 bytes.
                i += 2;
                i += 1;
            }
            else
            {
                // Moves to block byte 5, the start of the 13-byte payload. The tag tested below is
                // block byte 3, two bytes back from here.
                i += 5;
                // n3 marks block byte 18, the first byte after this descriptor. Each case finishes
                // with i exactly 18 past the start.
                n3 = (UInt32)i + 13;
                switch (edidDataString[i - 2])
                {
                    // All 13 payload bytes are cast one by one to characters. Any terminator or
                    // padding bytes in the field therefore also reach the report.
                    case 0xfc://display name
                        result += "Monitor name : ";
                        while (i != n3)
                        {
                            result += (char)edidDataString[i++];
                        }
                        result += "\r\n";
                        break;
                    // Tags 0xFF and 0xFE step over their payload and write only a line break.
                    case 0xff://serial number
                        while (i != n3)
                        {
                            i += 1;
                        }
                        result += "\r\n";
                        break;
                    case 0xfe:
                        while (i != n3)
                        {
                            i += 1;
                        }
                        result += "\r\n";
                        break;
                    // Tag 0xFD advances 2 + 2 + 9 = 13 bytes with no output, the same distance as
                    // the default.
                    case 0xfd:
                        i += 2;
                        i += 2;
                        i += 9;
                        break;
                    default:
                        // Any other tag, including 0 in zero-filled padding, jumps the 13 payload
                        // bytes without output.
                        i = i + 13;
                        break;
                }


            }
            // Returns the offset just past this descriptor for the caller's next call.
            return i;
        }


        /// <summary>
        /// Paser CEA-861 Extended EDID
        /// </summary>
        public int ceaBlockPaser(byte[] edidDataString, ref string result, int i, int len)
        {
            // Scratch values. n3 holds either a block's payload length or its last index,
            // depending on the tag. n1, n2, n4 and iTemp locate fields inside the vendor block.
            int n1;
            int n2;
            int n3;
            int n4;
            int iTemp;
            // len becomes an absolute end offset. Returning 256 tells the caller no room is left,
            // which also stops its descriptor loop.
            len += i;
            if (len > 255)
            {
                return 256;
            }
            // Each pass reads one block header, where bits 7-5 are the tag and bits 4-0 the
            // payload length. Each case must leave i on the next header.
            while (i < len)
            {
                //Tag code is 3 bits:0:null,1:audio,2:video,3:VSDB,4:Speaker,7:use extended
                int iTag = (edidDataString[i] & 0xE0) >> 5;
                switch (iTag)
                {
                    case 1:
                        {
                            // n3 becomes the index of the block's last byte. The loop consumes
                            // three bytes per audio descriptor, so it lands on the next header
                            // only when the length is a multiple of three. Example: header 0x26 at
                            // 132 gives n3 = 138, descriptors at 133 and 136, and i ends at 139.
                            n3 = (edidDataString[i] & 0x1f) + i;
                            i++;
                            // A block whose last byte is at 255 or beyond stops all CEA decoding
                            // with 256.
                            if (n3 >= 255)
                            {
                                return 256;
                            }
                            result += "\r\n**********Audio Format Support**********\r\n";
                            while (i <= n3)
                            {
                                // Bits 6-3 select the audio format, and bits 2-0 hold the channel
                                // count minus one. Raw values 5 and 7 print as 5.1 and 7.1 instead
                                // of 6 and 8. Example: 0x09 gives format 1 and "LPCM 2 channels";
                                // 0x0D gives "LPCM 5.1 channels".
                                int iAFCode = (edidDataString[i] & 0x78) >> 3;
                                switch (iAFCode)
                                {
                                    // Format 0 prints no text but still consumes its three bytes
                                    // and one line break.
                                    case 0:
                                        i++;
                                        break;
                                    case 1:
                                        if (((edidDataString[i] & 0x07) == 0x05) || ((edidDataString[i] & 0x07) == 0x07))
                                        {
                                            result += "LPCM " + (edidDataString[i] & 0x07).ToString() + ".1 channels ";
                                        }
                                        else
                                        {
                                            result += "LPCM " + ((edidDataString[i] & 0x07) + 1).ToString() + " channels ";
                                        }
                                        i++;
                                        break;
                                    case 2:
                                        if (((edidDataString[i] & 0x07) == 0x05) || ((edidDataString[i] & 0x07) == 0x07))
                                        {
                                            result += "Dolby Digital " + (edidDataString[i] & 0x07).ToString() + ".1 channels ";
                                        }
                                        else
                                        {
                                            result += "Dolby Digital " + ((edidDataString[i] & 0x07) + 1).ToString() + " channels ";
                                        }
                                        i++;
                                        break;
                                    case 3:
                                        if (((edidDataString[i] & 0x07) == 0x05) || ((edidDataString[i] & 0x07) == 0x07))
                                        {
                                            result += "MPEG1(Layers 1 & 2) " + (edidDataString[i] & 0x07).ToString() + ".1 channels ";
                                        }
                                        else
                                        {
                                            result += "MPEG1(Layers 1 & 2) " + ((edidDataString[i] & 0x07) + 1).ToString() + " channels ";
                                        }
                                        i++;
                                        break;
                                    case 4:
                                        if (((edidDataString[i] & 0x07) == 0x05) || ((edidDataString[i] & 0x07) == 0x07))
                                        {
                                            result += "MP3 " + (edidDataString[i] & 0x07).ToString() + ".1 channels ";
                                        }
                                        else
                                        {
                                            result += "MP3 " + ((edidDataString[i] & 0x07) + 1).ToString() + " channels ";
                                        }
                                        i++;
                                        break;
                                    case 5:
                                        if (((edidDataString[i] & 0x07) == 0x05) || ((edidDataString[i] & 0x07) == 0x07))
                                        {
                                            result += "MPEG2 " + (edidDataString[i] & 0x07).ToString() + ".1 channels ";
                                        }
                                        else
                                        {
                                            result += "MPEG2 " + ((edidDataString[i] & 0x07) + 1).ToString() + " channels ";
                                        }
                                        i++;
                                        break;
                                    case 6:
                                        if (((edidDataString[i] & 0x07) == 0x05) || ((edidDataString[i] & 0x07) == 0x07))
                                        {
                                            result += "AAC " + (edidDataString[i] & 0x07).ToString() + ".1 channels ";
                                        }
                                        else
                                        {
                                            result += "AAC " + ((edidDataString[i] & 0x07) + 1).ToString() + " channels ";
                                        }
                                        i++;
                                        break;
                                    case 7:
                                        if (((edidDataString[i] & 0x07) == 0x05) || ((edidDataString[i] & 0x07) == 0x07))
                                        {
                                            result += "DTS " + (edidDataString[i] & 0x07).ToString() + ".1 channels ";
                                        }
                                        else
                                        {
                                            result += "DTS " + ((edidDataString[i] & 0x07) + 1).ToString() + " channels ";
                                        }
                                        i++;
                                        break;
                                    case 8:
                                        if (((edidDataString[i] & 0x07) == 0x05) || ((edidDataString[i] & 0x07) == 0x07))
                                        {
                                            result += "ATRAC " + (edidDataString[i] & 0x07).ToString() + ".1 channels ";
                                        }
                                        else
                                        {
                                            result += "ATRAC " + ((edidDataString[i] & 0x07) + 1).ToString() + " channels ";
                                        }
                                        i++;
                                        break;
                                    case 9:
                                        if (((edidDataString[i] & 0x07) == 0x05) || ((edidDataString[i] & 0x07) == 0x07))
                                        {
                                            result += "One Bit Audio " + (edidDataString[i] & 0x07).ToString() + ".1 channels ";
                                        }
                                        else
                                        {
                                            result += "One Bit Audio " + ((edidDataString[i] & 0x07) + 1).ToString() + " channels ";
                                        }
                                        i++;
                                        break;
                                    case 10:
                                        if (((edidDataString[i] & 0x07) == 0x05) || ((edidDataString[i] & 0x07) == 0x07))
                                        {
                                            result += "Dolby Digital + " + (edidDataString[i] & 0x07).ToString() + ".1 channels ";
                                        }
                                        else
                                        {
                                            result += "Dolby Digital + " + ((edidDataString[i] & 0x07) + 1).ToString() + " channels ";
                                        }
                                        i++;
                                        break;
                                    case 11:
                                        // Format 11 checks bit 0 of the descriptor's third byte,
                                        // two past i, to choose between its two labels.
                                        if ((edidDataString[i + 2] & 0x01) != 0)
                                        {
                                            if (((edidDataString[i] & 0x07) == 0x05) || ((edidDataString[i] & 0x07) == 0x07))
                                            {
                                                result += "DTS-HD Master " + (edidDataString[i] & 0x07).ToString() + ".1 channels ";
                                            }
                                            else
                                            {
                                                result += "DTS-HD Master " + ((edidDataString[i] & 0x07) + 1).ToString() + " channels ";
                                            }
                                        }
                                        else
                                        {
                                            if (((edidDataString[i] & 0x07) == 0x05) || ((edidDataString[i] & 0x07) == 0x07))
                                            {
                                                result += "DTS-HD " + (edidDataString[i] & 0x07).ToString() + ".1 channels ";
                                            }
                                            else
                                            {
                                                result += "DTS-HD " + ((edidDataString[i] & 0x07) + 1).ToString() + " channels ";
                                            }
                                        }
                                        i++;
                                        break;
                                    case 12:
                                        if (((edidDataString[i] & 0x07) == 0x05) || ((edidDataString[i] & 0x07) == 0x07))
                                        {
                                            result += "Dolby TrueHD " + (edidDataString[i] & 0x07).ToString() + ".1 channels ";
                                        }
                                        else
                                        {
                                            result += "Dolby TrueHD " + ((edidDataString[i] & 0x07) + 1).ToString() + " channels ";
                                        }
                                        i++;
                                        break;
                                    case 13:
                                        if (((edidDataString[i] & 0x07) == 0x05) || ((edidDataString[i] & 0x07) == 0x07))
                                        {
                                            result += "DST " + (edidDataString[i] & 0x07).ToString() + ".1 channels ";
                                        }
                                        else
                                        {
                                            result += "DST " + ((edidDataString[i] & 0x07) + 1).ToString() + " channels ";
                                        }
                                        i++;
                                        break;
                                    case 14:
                                        if (((edidDataString[i] & 0x07) == 0x05) || ((edidDataString[i] & 0x07) == 0x07))
                                        {
                                            result += "WMA Pro " + (edidDataString[i] & 0x07).ToString() + ".1 channels ";
                                        }
                                        else
                                        {
                                            result += "WMA Pro " + ((edidDataString[i] & 0x07) + 1).ToString() + " channels ";
                                        }
                                        i++;
                                        break;
                                    case 15:
                                        // Format 15 always appends ".1" to the channel count plus
                                        // one, unlike the other formats.
                                        result += "Reserved for audio format" + ((edidDataString[i] & 0x07) + 1).ToString() + ".1 channels ";
                                        i++;
                                        break;
                                    default:
                                        break;
                                }
                                // Every descriptor adds a line break and skips two more bytes.
                                // With the case's own increment, each descriptor spans three
                                // bytes.
                                result += "\r\n";
                                i += 2;
                            }
                            break;
                        }
                    case 2:
                        {
                            // Video blocks hold one byte per mode. n3 is the last index, and the
                            // loop exits at n3 + 1, the next header.
                            n3 = (edidDataString[i] & 0x1f) + i;
                            i++;
                            // As in the audio case, a block that reaches byte 255 ends CEA
                            // decoding with 256.
                            if (n3 >= 255)
                            {
                                return 256;
                            }
                            result += "\r\n**********Video Format Support**********\r\n";
                            while (i <= n3)
                            {
                                // Bit 7 marks the mode as preferred and is masked off before the
                                // low seven bits select the listed mode. Codes 0 and above 107 add
                                // no mode text. Example: 0x90 prints "(Prefered)" followed by the
                                // code 16 line.
                                if ((edidDataString[i] & 0x80) != 0)
                                {
                                    result += "(Prefered)";
                                }
                                switch (edidDataString[i] & 0x7F)
                                {
                                    case 0:
                                        break;
                                    case 1:
                                        result += "640x480p@59.94(60)Hz\r\n";
                                        break;
                                    case 2:
                                        result += "720x480p@59.94(60)Hz\r\n";
                                        break;
                                    case 3:
                                        result += "720x480p@59.94(60)Hz\r\n";
                                        break;
                                    case 4:
                                        result += "1280x720p@59.94(60)Hz\r\n";
                                        break;
                                    case 5:
                                        result += "1920x1080i@59.94(60)Hz\r\n";
                                        break;
                                    case 6:
                                        result += "720(1440)x480i@59.94(60)Hz\r\n";
                                        break;
                                    case 7:
                                        result += "720(1440)x480i@59.94(60)Hz\r\n";
                                        break;
                                    case 8:
                                        result += "720(1440)x240p@59.94(60)Hz\r\n";
                                        break;
                                    case 9:
                                        result += "720(1440)x240p@59.94(60)Hz\r\n";
                                        break;
                                    case 10:
                                        result += "2880x480i@59.94(60)Hz\r\n";
                                        break;
                                    case 11:
                                        result += "2880x480i@59.94(60)Hz\r\n";
                                        break;
                                    case 12:
                                        result += "2880x480p@59.94(60)Hz\r\n";
                                        break;
                                    case 13:
                                        result += "2880x480p@59.94(60)Hz\r\n";
                                        break;
                                    case 14:
                                        result += "1440x480p@59.94(60)Hz\r\n";
                                        break;
                                    case 15:
                                        result += "1440x480p@59.94(60)Hz\r\n";
                                        break;
                                    case 16:
                                        result += "1920x1080p@59.94(60)Hz\r\n";
                                        break;
                                    case 17:
                                        result += "720x576p@50Hz\r\n";
                                        break;
                                    case 18:
                                        result += "720x576p@50Hz\r\n";
                                        break;
                                    case 19:
                                        result += "1280x720p@50Hz\r\n";
                                        break;
                                    case 20:
                                        result += "1920x1080i@50Hz\r\n";
                                        break;
                                    case 21:
                                        result += "720(1440)x576i@50Hz\r\n";
                                        break;
                                    case 22:
                                        result += "720(1440)x576i@50Hz\r\n";
                                        break;
                                    case 23:
                                        result += "720(1440)x288p@50Hz\r\n";
                                        break;
                                    case 24:
                                        result += "720(1440)x288p@50Hz\r\n";
                                        break;
                                    case 25:
                                        result += "2880x576i@50Hz\r\n";
                                        break;
                                    case 26:
                                        result += "2880x576i@50Hz\r\n";
                                        break;
                                    case 27:
                                        result += "2880x288p@50Hz\r\n";
                                        break;
                                    case 28:
                                        result += "2880x288p@50Hz\r\n";
                                        break;
                                    case 29:
                                        result += "1440x576p@50Hz\r\n";
                                        break;
                                    case 30:
                                        result += "1440x576p@50Hz\r\n";
                                        break;
                                    case 31:
                                        result += "1920x1080p@50Hz\r\n";
                                        break;
                                    case 32:
                                        result += "1920x1080p@23.97(24)Hz\r\n";
                                        break;
                                    case 33:
                                        result += "1920x1080p@25Hz\r\n";
                                        break;
                                    case 34:
                                        result += "1920x1080p@29.97(30)Hz\r\n";
                                        break;
                                    case 35:
                                        result += "2880x480p@59.94(60)Hz\r\n";
                                        break;
                                    case 36:
                                        result += "2880x480p@59.94(60)Hz\r\n";
                                        break;
                                    case 37:
                                        result += "2880x576p@50Hz\r\n";
                                        break;
                                    case 38:
                                        result += "2880x576p@50Hz\r\n";
                                        break;
                                    case 39:
                                        result += "1920x1080i@50Hz\r\n";
                                        break;
                                    case 40:
                                        result += "1920x1080i@100Hz\r\n";
                                        break;
                                    case 41:
                                        result += "1280x720p@100Hz\r\n";
                                        break;
                                    case 42:
                                        result += "720x576p@100Hz\r\n";
                                        break;
                                    case 43:
                                        result += "720x576p@100Hz\r\n";
                                        break;
                                    case 44:
                                        result += "720(1440)x576i@100Hz\r\n";
                                        break;
                                    case 45:
                                        result += "720(1440)x576i@100Hz\r\n";
                                        break;
                                    case 46:
                                        result += "1920x1080i@119.88(120)Hz\r\n";
                                        break;
                                    case 47:
                                        result += "1280x720p@119.88(120)Hz\r\n";
                                        break;
                                    case 48:
                                        result += "720x480p@119.88(120)Hz\r\n";
                                        break;
                                    case 49:
                                        result += "720x480p@119.88(120)Hz\r\n";
                                        break;
                                    case 50:
                                        result += "720(1440)x480i@119.88(120)Hz\r\n";
                                        break;
                                    case 51:
                                        result += "720(1440)x480i@119.88(120)Hz\r\n";
                                        break;
                                    case 52:
                                        result += "720x576p@200Hz\r\n";
                                        break;
                                    case 53:
                                        result += "720x576p@200Hz\r\n";
                                        break;
                                    case 54:
                                        result += "720(1440)x576i@200Hz\r\n";
                                        break;
                                    case 55:
                                        result += "720(1440)x576i@200Hz\r\n";
                                        break;
                                    case 56:
                                        result += "720x480p@239.76(240)Hz\r\n";
                                        break;
                                    case 57:
                                        result += "720x480p@239.76(240)Hz\r\n";
                                        break;
                                    case 58:
                                        result += "720(1440)x480i@239.76(240)Hz\r\n";
                                        break;
                                    case 59:
                                        result += "720(1440)x480i@239.76(240)Hz\r\n";
                                        break;
                                    case 60:
                                        result += "1280x720p@23.97(24)Hz\r\n";
                                        break;
                                    case 61:
                                        result += "1280x720p@25Hz\r\n";
                                        break;
                                    case 62:
                                        result += "1280x720p@29.97(30)Hz\r\n";
                                        break;
                                    case 63:
                                        result += "1920x1080p@119.88(120)Hz\r\n";
                                        break;
                                    case 64:
                                        result += "1920x1080p@100Hz\r\n";
                                        break;
                                    case 65:
                                        result += "1280x720p@23.98/24Hz\r\n";
                                        break;
                                    case 66:
                                        result += "1280x720p@25Hz\r\n";
                                        break;
                                    case 67:
                                        result += "1280x720p@29.97/30Hz\r\n";
                                        break;
                                    case 68:
                                        result += "1280x720p@50Hz\r\n";
                                        break;
                                    case 69:
                                        result += "1280x720p@59.94/60Hz\r\n";
                                        break;
                                    case 70:
                                        result += "1280x720p@100Hz\r\n";
                                        break;
                                    case 71:
                                        result += "1280x720p@119.88/120Hz\r\n";
                                        break;
                                    case 72:
                                        result += "1920x1080p@23.98/24Hz\r\n";
                                        break;
                                    case 73:
                                        result += "1920x1080p@25Hz\r\n";
                                        break;
                                    case 74:
                                        result += "1920x1080p@29.97/30Hz\r\n";
                                        break;
                                    case 75:
                                        result += "1920x1080p@50Hz\r\n";
                                        break;
                                    case 76:
                                        result += "1920x1080p@59.94/60Hz\r\n";
                                        break;
                                    case 77:
                                        result += "1920x1080p@100Hz\r\n";
                                        break;
                                    case 78:
                                        result += "1920x1080p@119.88/120Hz\r\n";
                                        break;
                                    case 79:
                                        result += "1680x720p@23.98/24Hz\r\n";
                                        break;
                                    case 80:
                                        result += "1680x720p@25Hz\r\n";
                                        break;
                                    case 81:
                                        result += "1680x720p@29.97/30Hz\r\n";
                                        break;
                                    case 82:
                                        result += "1680x720p@50Hz\r\n";
                                        break;
                                    case 83:
                                        result += "1680x720p@59.94/60Hz\r\n";
                                        break;
                                    case 84:
                                        result += "1680x720p@100Hz\r\n";
                                        break;
                                    case 85:
                                        result += "1680x720p@119.88/120Hz\r\n";
                                        break;
                                    case 86:
                                        result += "2560x1080p@23.98/24Hz\r\n";
                                        break;
                                    case 87:
                                        result += "2560x1080p@25Hz\r\n";
                                        break;
                                    case 88:
                                        result += "2560x1080p@29.97/30Hz\r\n";
                                        break;
                                    case 89:
                                        result += "2560x1080p@50Hz\r\n";
                                        break;
                                    case 90:
                                        result += "2560x1080p@59.94/60Hz\r\n";
                                        break;
                                    case 91:
                                        result += "2560x1080p@100Hz\r\n";
                                        break;
                                    case 92:
                                        result += "2560x1080p@119.88/120Hz\r\n";
                                        break;
                                    case 93:
                                        result += "3840x2160p@23.98/24Hz\r\n";
                                        break;
                                    case 94:
                                        result += "3840x2160p@25Hz\r\n";
                                        break;
                                    case 95:
                                        result += "3840x2160p@29.97/30Hz\r\n";
                                        break;
                                    case 96:
                                        result += "3840x2160p@50Hz\r\n";
                                        break;
                                    case 97:
                                        result += "3840x2160p@59.94/60Hz\r\n";
                                        break;
                                    case 98:
                                        result += "4096x2160p@23.98/24Hz\r\n";
                                        break;
                                    case 99:
                                        result += "4096x2160p@25Hz\r\n";
                                        break;
                                    case 100:
                                        result += "4096x2160p@29.97/30Hz\r\n";
                                        break;
                                    case 101:
                                        result += "4096x2160p@50Hz\r\n";
                                        break;
                                    case 102:
                                        result += "4096x2160p@59.94/60Hz\r\n";
                                        break;
                                    case 103:
                                        result += "3840x2160p@23.98/24Hz\r\n";
                                        break;
                                    case 104:
                                        result += "3840x2160p@25Hz\r\n";
                                        break;
                                    case 105:
                                        result += "3840x2160p@29.97/30Hz\r\n";
                                        break;
                                    case 106:
                                        result += "3840x2160p@50Hz\r\n";
                                        break;
                                    case 107:
                                        result += "3840x2160p@59.94/60Hz\r\n";
                                        break;
                                    default:
                                        break;
                                }
                                // One byte per mode, so the index always advances by one.
                                i++;
                            }
                            break;
                        }
                    case 3:
                        {
                            // Here n3 is the payload length, not an end index, so the bounds test
                            // adds i itself.
                            n3 = (edidDataString[i] & 0x1f);
                            if ((n3 + i) >= 255)
                            {
                                return 256;
                            }
                            //vendor
                            if (n3 < 6)
                            {
                                // Payloads under six bytes lack the byte read below for colour
                                // depth. They are skipped by their length plus the header byte.
                                i += n3;
                                i++;
                                break;
                            }
                            // This heading appears only for payloads of six bytes or more. The
                            // deep-colour heading that follows is written whatever bits are set.
                            result += "**********Vendeor Specific Data Block**********\r\n";

                            // i now points at the first payload byte, and the offsets below count
                            // from there: i + 5 is payload byte 6 and i + 7 is payload byte 8. A
                            // six-byte payload ends exactly at i + 5.
                            i += 1;
                            result += "**********Deep color Information**********\r\n";
                            // Bits 3 through 7 of payload byte 6 are tested one by one, and each
                            // set bit adds one line.
                            if ((edidDataString[i + 5] & 0x08) != 0)
                            {
                                result += "YCbCr 4:4:4 in deep color modes\r\n";
                            }
                            if ((edidDataString[i + 5] & 0x10) != 0)
                            {
                                result += "10-bit-per-channel deep color\r\n";
                            }
                            if ((edidDataString[i + 5] & 0x20) != 0)
                            {
                                result += "12-bit-per-channel deep color\r\n";
                            }
                            if ((edidDataString[i + 5] & 0x40) != 0)
                            {
                                result += "16-bit-per-channel deep color\r\n";
                            }
                            if ((edidDataString[i + 5] & 0x80) != 0)
                            {
                                result += "Supports_AI\r\n";
                            }
                            // With at least eight payload bytes, payload byte 8 is examined. Bits
                            // 7 and 6 each make n2 two larger, moving later fields past optional
                            // two-byte groups. Bit 5 enables the extended-mode list and the 3D
                            // section.
                            if (n3 >= 0x08)
                            {
                                //hdmi 1.4 edid
                                n2 = 0;
                                if ((edidDataString[i + 7] & 0x80) != 0)
                                {
                                    n2 = 2;
                                }
                                if ((edidDataString[i + 7] & 0x40) != 0)
                                {
                                    n2 += 2;
                                }
                                if ((edidDataString[i + 7] & 0x20) != 0)
                                {
                                    n1 = 0;
                                    n4 = 0;
                                    // The top three bits of the byte at i + 9 + n2 give how many
                                    // one-byte mode codes follow, starting at i + 10 + n2. Only
                                    // codes 1 to 4 print. Example: with n2 = 0 and 0x40 at i + 9,
                                    // two codes at i + 10 and i + 11 are read.
                                    n4 = (edidDataString[i + 9 + n2] & 0xe0) >> 5;
                                    for (iTemp = 0; iTemp < n4; iTemp++)
                                    {
                                        if (edidDataString[i + 10 + n2 + iTemp] == 1)
                                        {
                                            result += "4K x 2K@(29.97)30 Hz\r\n";
                                        }
                                        if (edidDataString[i + 10 + n2 + iTemp] == 2)
                                        {
                                            result += "4K x 2K@25 Hz\r\n";
                                        }
                                        if (edidDataString[i + 10 + n2 + iTemp] == 3)
                                        {
                                            result += "4K x 2K@(23.98)24 Hz\r\n";
                                        }
                                        if (edidDataString[i + 10 + n2 + iTemp] == 4)
                                        {
                                            result += "4K x 2K@24 Hz(SMPTE)\r\n";
                                        }

                                    }
                                    // Bit 7 of the byte at i + 8 + n2 enables 3D decoding, and the
                                    // two bits extracted into n1 must equal 1 or 2. n2 then moves
                                    // past the mode codes, so the tests read the bytes right after
                                    // them.
                                    if ((edidDataString[i + 8 + n2] & 0x80) != 0)
                                    {
                                        n1 = (edidDataString[i + 8 + n2] & 0x60) >> 5;
                                        n2 += n4;
                                        if ((n1 == 1) || (n1 == 2))
                                        {
                                            result += "\r\n**********3D Support**********\r\n";
                                            // A nonzero byte at i + 10 + n2 counts as the first 3D
                                            // format. Bits 0 to 5 of the next byte each add one
                                            // more format line.
                                            if (edidDataString[i + 10 + n2] != 0)
                                            {
                                                result += "Side-by-Side(Half) with all sub-sampling\r\n";
                                            }
                                            if ((edidDataString[i + 11 + n2] & 0x01) != 0)
                                            {
                                                result += "Frame packing\r\n";
                                            }
                                            if ((edidDataString[i + 11 + n2] & 0x02) != 0)
                                            {
                                                result += "Field alternative\r\n";
                                            }
                                            if ((edidDataString[i + 11 + n2] & 0x04) != 0)
                                            {
                                                result += "Line alternative\r\n";
                                            }
                                            if ((edidDataString[i + 11 + n2] & 0x08) != 0)
                                            {
                                                result += "Side-by-Side(Full)\r\n";
                                            }
                                            if ((edidDataString[i + 11 + n2] & 0x10) != 0)
                                            {
                                                result += "L + depth\r\n";
                                            }
                                            if ((edidDataString[i + 11 + n2] & 0x20) != 0)
                                            {
                                                result += "L + depth + graphics + graphics-depth\r\n";
                                            }
                                        }

                                    }

                                }
                            }
                            // i already sits one past the header, so adding the payload length
                            // lands on the next header.
                            i += n3;
                            break;
                        }
                    case 4:
                        {
                            // n3 is the last index. The loop advances three bytes at a time and
                            // writes only line breaks. Example: a three-byte payload with its
                            // header at 200 gives n3 = 203, one pass, and i ends at 204.
                            n3 = (edidDataString[i] & 0x1f) + i;
                            i++;
                            if (n3 >= 255)
                            {
                                return 256;
                            }
                            while (i < n3)
                            {
                                result += "\r\n";
                                i += 3;
                            }
                            break;
                        }
                    case 5:
                        {
                            // Tags 5, 6 and 7 write nothing; each skips its payload length plus
                            // the header byte.
                            n3 = edidDataString[i] & 0x1f;
                            if (n3 >= 255)
                            {
                                return 256;
                            }
                            i += n3;
                            i++;
                            break;
                        }
                    case 6:
                        {
                            n3 = edidDataString[i] & 0x1f;
                            if (n3 >= 255)
                            {
                                return 256;
                            }
                            i += n3;
                            i++;
                            break;
                        }
                    case 7:
                        {
                            n3 = edidDataString[i] & 0x1f;
                            if (n3 >= 255)
                            {
                                return 256;
                            }
                            i += n3;
                            i++;
                            break;
                        }
                    case 0:
                        {
                            // Tag 0 is skipped the same way, with the bounds test including i as
                            // for the vendor block.
                            n3 = edidDataString[i] & 0x1f;
                            if ((n3 + i) >= 255)
                            {
                                return 256;
                            }
                            i += n3;
                            i++;
                        }
                        break;
                    default:
                        i = len;
                        break;
                }

            }
            // Returns the offset after the last block decoded. It equals the absolute end when the
            // block lengths line up, and can be larger when a block runs past it.
            return i;
        }
    }
}
