/*
 * Decodes three consecutive Modbus RTU read-holding-register replies from a board and stores the
 * values in shared UpgradeProtrol state and in this form's string and numeric fields. Each handler
 * first checks the function code and the byte count for its block. It then reads big-endian 16-bit
 * registers starting at byte 3, scales or offsets them, and posts a window message to m_hwnd so
 * the UI can refresh. It then sets m_RealSearchStep to the next block, so the blocks are polled in
 * a fixed order: 0x100–0x177, then 0x178–0x1DF, then back to 0x00–0x7E or on to 0x1E0–0x1FF. A
 * reply that fails the check still advances the step, so polling moves on to the next block.
 */
using PCMaster;
using System;
using System.Data;
using System.Windows.Forms;

namespace PCMaster
{
    public partial class SerialUpgrade
    {
        /// <summary>
        /// Handles the reply for the block read before 0x100. It fills the modem-style status
        /// fields and part of a per-board m_s40EData row, then queues the 0x100–0x177 read.
        /// </summary>
        private void CheckModbusRead0x80to0xFEData(byte[] readBuf)
        {
            // Byte 1 must be function 3 (read holding registers) and byte 2 must be 0xFE, the byte
            // count for 127 registers. Data therefore occupies readBuf[3..256], and each
            // register's high byte sits at the odd index.
            if(readBuf[1] == 3 && readBuf[2] == 0xFE)
            {
                // The slave address is turned into a 1-based board number; '0' adds 48, so an
                // address byte of 1 gives 49 minus ModbusAddrOffset. Every boardno - 1 index below
                // requires this to be at least 1.
                int boardno = readBuf[0] + '0' - UpgradeProtrol.ModbusAddrOffset;

                // A matching reply clears element 5 of the shared timeout counters. A later
                // failure then counts from zero again.
                UpgradeProtrol.TimeOutStepCount[5] = 0;
                // The 32-byte scratch buffer is reused for both text fields. All 32 bytes are
                // decoded, so any padding bytes stay in the resulting string.
                byte[] tempStr = new byte[32];

                for(int i = 0; i < 32; i++)
                {
                    tempStr[i] = readBuf[3 + i];
                }
                // A field starting with three 0xFF bytes is treated as unprogrammed and yields an
                // empty string instead of 0xFF garbage.
                if (tempStr[0] == 0xFF && tempStr[1] == 0xFF && tempStr[2] == 0xFF)
                    UpgradeProtrol.module_sn = string.Empty;
                else
                    UpgradeProtrol.module_sn = System.Text.Encoding.ASCII.GetString(tempStr, 0, 32);

                // Same decoding for the next 32-byte text field at bytes 35–66, with the same 0xFF
                // test.
                for (int i = 0; i < 32; i++)
                {
                    tempStr[i] = readBuf[35 + i];
                }
                if (tempStr[0] == 0xFF && tempStr[1] == 0xFF && tempStr[2] == 0xFF)
                    UpgradeProtrol.iccid = string.Empty;
                else
                    UpgradeProtrol.iccid = System.Text.Encoding.ASCII.GetString(tempStr, 0, 32);

                // Each status word is built big-endian from two bytes; for example, bytes 0x00
                // 0x05 give 5. The value 0xFFFF is read as "no value" and stored as 0.
                UpgradeProtrol.signal_level = Convert.ToUInt16((readBuf[67] << 8) + readBuf[68]);
                if (UpgradeProtrol.signal_level == 0xFFFF)
                    UpgradeProtrol.signal_level = 0;
                UpgradeProtrol.net_conn_status = Convert.ToUInt16((readBuf[69] << 8) + readBuf[70]);
                if (UpgradeProtrol.net_conn_status == 0xFFFF)
                    UpgradeProtrol.net_conn_status = 0;
                UpgradeProtrol.location_status = Convert.ToUInt16((readBuf[71] << 8) + readBuf[72]);
                if (UpgradeProtrol.location_status == 0xFFFF)
                    UpgradeProtrol.location_status = 0;
                UpgradeProtrol.server_conn_status = Convert.ToUInt16((readBuf[73] << 8) + readBuf[74]);
                if (UpgradeProtrol.server_conn_status == 0xFFFF)
                    UpgradeProtrol.server_conn_status = 0;
                // Only the low byte of this register is used. An unset 0xFF becomes 1, so the
                // online count is never shown as 255.
                UpgradeProtrol.m_s412Data.OnlineNum = readBuf[78] == 0xFF ? (byte)1 : readBuf[78];
                // Notifies the window that the status fields above are ready; no board number is
                // passed with this message.
                Win32API.PostMessage(m_hwnd, 0x46B, 0, 0);

                // Bytes 95–102 are four registers. Each register is stored byte-swapped, low byte
                // first and high byte second, into row slots 14–21. For example, register bytes
                // 0x12 0x34 put 0x34 in slot 14 and 0x12 in slot 15. A byte of 0xFF is skipped, so
                // that slot keeps its previous value.
                if(readBuf[96] != 0xFF)
                UpgradeProtrol.m_s40EData[boardno - 1][14] = readBuf[96];
                if (readBuf[95] != 0xFF)
                    UpgradeProtrol.m_s40EData[boardno - 1][15] = readBuf[95];
                if (readBuf[98] != 0xFF)
                    UpgradeProtrol.m_s40EData[boardno - 1][16] = readBuf[98];
                if (readBuf[97] != 0xFF)
                    UpgradeProtrol.m_s40EData[boardno - 1][17] = readBuf[97];

                // Same byte-swapped copy for the next two registers into slots 18–21.
                if (readBuf[100] != 0xFF)
                    UpgradeProtrol.m_s40EData[boardno - 1][18] = readBuf[100];
                if (readBuf[99] != 0xFF)
                    UpgradeProtrol.m_s40EData[boardno - 1][19] = readBuf[99];
                if (readBuf[102] != 0xFF)
                    UpgradeProtrol.m_s40EData[boardno - 1][20] = readBuf[102];
                if (readBuf[101] != 0xFF)
                    UpgradeProtrol.m_s40EData[boardno - 1][21] = readBuf[101];

                // Tells the window which board's row changed by passing boardno as lParam.
                Win32API.PostMessage(m_hwnd, 0x5A8, 0, boardno);
                // Moves the poll on to the next register block.
                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
            }
            else
            {
                // A reply with the wrong function code or length is dropped, and polling still
                // moves to the next block instead of retrying.
                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
            }
        }

        /// <summary>
        /// Parses the 120-register parameter block 0x100–0x177 into display strings and index
        /// values. The per-board soc and soh go into m_s402Data. Afterwards it queues the
        /// 0x178–0x1DF read.
        /// </summary>
        private void CheckModbusRead0x100to0x177Data(byte[] readBuf)
        {
            // 0xF0 is 240 bytes, which is 120 registers. Register 0x100 + n sits at readBuf[3 +
            // 2n] (high byte) and readBuf[4 + 2n] (low byte).
            if (readBuf[1] == 3 && readBuf[2] == 0xF0)
            {
                // Same address-to-board mapping as the previous handler; it indexes m_s402Data
                // with boardno - 1.
                int boardno = readBuf[0] + '0' - UpgradeProtrol.ModbusAddrOffset;
                ushort u16Val;

                // The plain counts below are converted straight to decimal text with no scaling.
                u16Val = Convert.ToUInt16((readBuf[3] << 8) + readBuf[4]);
                m_boardno = Convert.ToString(u16Val);
                u16Val = Convert.ToUInt16((readBuf[5] << 8) + readBuf[6]);
                m_strBalSerialNum = Convert.ToString(u16Val);
                u16Val = Convert.ToUInt16((readBuf[7] << 8) + readBuf[8]);
                m_strBmuNum = Convert.ToString(u16Val);
                u16Val = Convert.ToUInt16((readBuf[9] << 8) + readBuf[10]);
                m_strBmu1CellNum = Convert.ToString(u16Val);
                u16Val = Convert.ToUInt16((readBuf[11] << 8) + readBuf[12]);
                m_strBmu2CellNum = Convert.ToString(u16Val);
                u16Val = Convert.ToUInt16((readBuf[13] << 8) + readBuf[14]);
                m_strBmu3CellNum = Convert.ToString(u16Val);
                u16Val = Convert.ToUInt16((readBuf[15] << 8) + readBuf[16]);
                m_strBmu1TempNum = Convert.ToString(u16Val);
                u16Val = Convert.ToUInt16((readBuf[17] << 8) + readBuf[18]);
                m_strBmu2TempNum = Convert.ToString(u16Val);
                u16Val = Convert.ToUInt16((readBuf[19] << 8) + readBuf[20]);
                m_strBmu3TempNum = Convert.ToString(u16Val);
                // 32-bit values span two registers, high word first. For example, words 0x0001 and
                // 0x86A0 combine to 100000, which the division by 1000 turns into 100.
                uint u32Val = Convert.ToUInt16((readBuf[21] << 8) + readBuf[22]);
                u32Val = (u32Val << 16) + Convert.ToUInt16((readBuf[23] << 8) + readBuf[24]);
                m_strRatedAh = Convert.ToString((float)u32Val / 1000.0f);
                u32Val = Convert.ToUInt16((readBuf[25] << 8) + readBuf[26]);
                u32Val = (u32Val << 16) + Convert.ToUInt16((readBuf[27] << 8) + readBuf[28]);
                m_strActualAh = Convert.ToString((float)u32Val / 1000.0f);
                u32Val = Convert.ToUInt16((readBuf[29] << 8) + readBuf[30]);
                u32Val = (u32Val << 16) + Convert.ToUInt16((readBuf[31] << 8) + readBuf[32]);
                // The charge and discharge totals are divided as double rather than float, which
                // keeps more digits for large counters.
                m_strChgTotalAh = Convert.ToString((double)u32Val / 1000.0);
                u32Val = Convert.ToUInt16((readBuf[33] << 8) + readBuf[34]);
                u32Val = (u32Val << 16) + Convert.ToUInt16((readBuf[35] << 8) + readBuf[36]);
                m_strDisChgTotalAh = Convert.ToString((double)u32Val / 1000.0);
                // Temperatures are sent with a +40 offset. A raw value of 65 shows as 25, and raw
                // 0 shows as -40. The raw word is unsigned, so nothing below -40 can appear.
                int s16Val = Convert.ToUInt16((readBuf[37] << 8) + readBuf[38]);
                m_strHeatOn = Convert.ToString(s16Val - 40);
                s16Val = Convert.ToUInt16((readBuf[39] << 8) + readBuf[40]);
                m_strHeatOff = Convert.ToString(s16Val - 40);
                u16Val = Convert.ToUInt16((readBuf[41] << 8) + readBuf[42]);
                m_strBatteryTypeIndex = u16Val;
                // Reads the rated cell voltage in thousandths; raw 3200 becomes 3.2.
                float f16Val = Convert.ToUInt16((readBuf[43] << 8) + readBuf[44]);
                m_strRatedCellV = Convert.ToString(f16Val / 1000.0f);
                s16Val = Convert.ToUInt16((readBuf[45] << 8) + readBuf[46]);
                // The raw sleep value is multiplied by 10 before display.
                m_strSleepTime = Convert.ToString(s16Val * 10);
                // soc is overwritten only when FrmMain.CurrentPage is not 0. On page 0 the value
                // already in m_s402Data is kept.
                if (FrmMain.CurrentPage != 0)
                {
                    f16Val = Convert.ToUInt16((readBuf[47] << 8) + readBuf[48]);
                    UpgradeProtrol.m_s402Data[boardno - 1].soc = f16Val / 10.0f;
                }
                // soh and capacity fading are in tenths; raw 985 becomes 98.5.
                f16Val = Convert.ToUInt16((readBuf[49] << 8) + readBuf[50]);
                UpgradeProtrol.m_s402Data[boardno - 1].soh = f16Val / 10.0f;
                f16Val = Convert.ToUInt16((readBuf[51] << 8) + readBuf[52]);
                m_strCapFading = Convert.ToString(f16Val / 10.0f);
                u16Val = Convert.ToUInt16((readBuf[53] << 8) + readBuf[54]);
                m_strBalSwitch = u16Val;
                f16Val = Convert.ToUInt16((readBuf[55] << 8) + readBuf[56]);
                m_strBalOpenVolt = Convert.ToString(f16Val / 1000.0f);
                f16Val = Convert.ToUInt16((readBuf[57] << 8) + readBuf[58]);
                m_strBalOpenDiffV = Convert.ToString(f16Val / 1000.0f);
                f16Val = Convert.ToUInt16((readBuf[59] << 8) + readBuf[60]);
                m_strBalSetCurrent = Convert.ToString(f16Val / 10.0f);
                f16Val = Convert.ToUInt16((readBuf[61] << 8) + readBuf[62]);
                m_strLimitCurrentValue = Convert.ToString(f16Val / 10.0f);
                f16Val = Convert.ToUInt16((readBuf[63] << 8) + readBuf[64]);
                m_strSampRes = Convert.ToString(f16Val / 1000.0f);
                f16Val = Convert.ToUInt16((readBuf[65] << 8) + readBuf[66]);
                m_strCurrentWave = Convert.ToString(f16Val / 10.0f);
                // Maps four specific codes to list indexes 1–4. Any other value, including 0,
                // selects index 0.
                u16Val = Convert.ToUInt16((readBuf[67] << 8) + readBuf[68]);
                if (u16Val == 0xA6)
                    m_strKeyLogicIndex = 4;
                else if (u16Val == 0xAA)
                    m_strKeyLogicIndex = 3;
                else if (u16Val == 0x5A)
                    m_strKeyLogicIndex = 2;
                else if (u16Val == 0xA5)
                    m_strKeyLogicIndex = 1;
                else
                    m_strKeyLogicIndex = 0;
                // The two MOS control words are kept as raw numbers, not strings.
                u16Val = Convert.ToUInt16((readBuf[69] << 8) + readBuf[70]);
                m_strControlCMos = u16Val;
                u16Val = Convert.ToUInt16((readBuf[71] << 8) + readBuf[72]);
                m_strControlDMos = u16Val;
                // A month byte of 13 is rolled back to December 31 of the year before. The year
                // byte is changed in the caller's buffer before the date string is built.
                if (readBuf[74] == 13)
                {
                    readBuf[73]--;
                    readBuf[74] = 12;
                    readBuf[75] = 31;
                }
                // The year byte is relative to 2000; for example, bytes 24,5,6,10,3,9 give
                // "2024-5-6 10:3:9".
                m_strRtc = Convert.ToString(readBuf[73] + 2000) + "-" + Convert.ToString(readBuf[74]) + "-" + Convert.ToString(readBuf[75]) + " " +
                    Convert.ToString(readBuf[76]) + ":" + Convert.ToString(readBuf[77]) + ":" + Convert.ToString(readBuf[78]);
                
                
                // If the text is not a valid date, the exception is swallowed and m_Rtc keeps its
                // earlier value. m_strRtc still holds the raw text.
                try
                {
                    m_Rtc = Convert.ToDateTime(m_strRtc);
                }
                catch (Exception e1)
                {
                }
                // The parameter password is exactly 6 ASCII bytes at 79–84, decoded without
                // trimming.
                byte[] tempStr = new byte[6];
                for (int i = 0; i < 6; i++)
                {
                    tempStr[i] = readBuf[79 + i];
                }
                m_strParameterPassword = System.Text.Encoding.ASCII.GetString(tempStr);
                // The battery production date uses three single bytes: year after 2000, month and
                // day. Byte 88 is skipped.
                m_strBattaryPDate = Convert.ToString(readBuf[85] + 2000) + "-" + Convert.ToString(readBuf[86]) + "-" + Convert.ToString(readBuf[87]);
                u16Val = Convert.ToUInt16((readBuf[89] << 8) + readBuf[90]);
                m_strInverterType = u16Val;
                u16Val = Convert.ToUInt16((readBuf[91] << 8) + readBuf[92]);
                m_strInverterIndex = u16Val;
                // Codes 1–6 select a standard baud rate. Any other code leaves m_strUartBaudRate
                // at its previous value.
                u16Val = Convert.ToUInt16((readBuf[93] << 8) + readBuf[94]);
                if (u16Val == 1)
                    m_strUartBaudRate = 4800;
                if (u16Val == 2)
                    m_strUartBaudRate = 9600;
                if (u16Val == 3)
                    m_strUartBaudRate = 19200;

                if (u16Val == 4)
                    m_strUartBaudRate = 38400;

                if (u16Val == 5)
                    m_strUartBaudRate = 57600;

                if (u16Val == 6)
                    m_strUartBaudRate = 115200;
                // The next two words are stored raw, as numbers.
                u16Val = Convert.ToUInt16((readBuf[95] << 8) + readBuf[96]);
                m_strForceStartTime = u16Val;
                u16Val = Convert.ToUInt16((readBuf[97] << 8) + readBuf[98]);
                m_strControlHeat = u16Val;

                u16Val = Convert.ToUInt16((readBuf[99] << 8) + readBuf[100]);
                // Cell voltage thresholds and their delay times are shown as raw integers with no
                // scaling.
                m_strOverVoltOne = Convert.ToString(u16Val);
                u16Val = Convert.ToUInt16((readBuf[101] << 8) + readBuf[102]);
                m_strOverVoltTwo = Convert.ToString(u16Val);
                u16Val = Convert.ToUInt16((readBuf[103] << 8) + readBuf[104]);
                m_strOverVoltTwoRestore = Convert.ToString(u16Val);
                u16Val = Convert.ToUInt16((readBuf[105] << 8) + readBuf[106]);
                m_strOverVoltTwoTime = Convert.ToString(u16Val);
                u16Val = Convert.ToUInt16((readBuf[107] << 8) + readBuf[108]);
                m_strLessVoltOne = Convert.ToString(u16Val);
                u16Val = Convert.ToUInt16((readBuf[109] << 8) + readBuf[110]);
                m_strLessVoltTwo = Convert.ToString(u16Val);
                u16Val = Convert.ToUInt16((readBuf[111] << 8) + readBuf[112]);
                m_strLessVoltTwoRestore = Convert.ToString(u16Val);
                u16Val = Convert.ToUInt16((readBuf[113] << 8) + readBuf[114]);
                m_strLessVoltTwoTime = Convert.ToString(u16Val);
                // Total-voltage thresholds are in tenths; raw 560 becomes 56. The matching time
                // words stay unscaled.
                u16Val = Convert.ToUInt16((readBuf[115] << 8) + readBuf[116]);
                m_strOverSumVoltOne = Convert.ToString(u16Val / 10.0f);
                u16Val = Convert.ToUInt16((readBuf[117] << 8) + readBuf[118]);
                m_strOverSumVoltTwo = Convert.ToString(u16Val / 10.0f);
                u16Val = Convert.ToUInt16((readBuf[119] << 8) + readBuf[120]);
                m_strOverSumVoltTwoRestore = Convert.ToString(u16Val / 10.0f);
                u16Val = Convert.ToUInt16((readBuf[121] << 8) + readBuf[122]);
                m_strOverSumVoltTwoTime = Convert.ToString(u16Val);
                u16Val = Convert.ToUInt16((readBuf[123] << 8) + readBuf[124]);
                m_strLessSumVoltOne = Convert.ToString(u16Val / 10.0f);
                u16Val = Convert.ToUInt16((readBuf[125] << 8) + readBuf[126]);
                m_strLessSumVoltTwo = Convert.ToString(u16Val / 10.0f);
                u16Val = Convert.ToUInt16((readBuf[127] << 8) + readBuf[128]);
                m_strLessSumVoltTwoRestore = Convert.ToString(u16Val / 10.0f);
                u16Val = Convert.ToUInt16((readBuf[129] << 8) + readBuf[130]);
                m_strLessSumVoltTwoTime = Convert.ToString(u16Val);
                // Charge currents are stored as 30000 minus the current in tenths. Raw 29000 gives
                // (30000 - 29000) / 10 = 100.
                f16Val = Convert.ToUInt16((readBuf[131] << 8) + readBuf[132]);
                m_strOverChgCurOne = Convert.ToString((30000.0f - f16Val) / 10.0f);
                f16Val = Convert.ToUInt16((readBuf[133] << 8) + readBuf[134]);
                m_strOverChgCurTwo = Convert.ToString((30000.0f - f16Val) / 10.0f);
                u16Val = Convert.ToUInt16((readBuf[135] << 8) + readBuf[136]);
                m_strOverChgCurTwoTime = Convert.ToString(u16Val);
                f16Val = Convert.ToUInt16((readBuf[137] << 8) + readBuf[138]);
                m_strOverChgCurThree = Convert.ToString((30000.0f - f16Val) / 10.0f);
                u16Val = Convert.ToUInt16((readBuf[139] << 8) + readBuf[140]);
                m_strOverChgCurThreeTime = Convert.ToString(u16Val);

                // Discharge currents use the opposite sign around the same 30000 offset. Raw 31000
                // gives (31000 - 30000) / 10 = 100.
                f16Val = Convert.ToUInt16((readBuf[141] << 8) + readBuf[142]);
                m_strOverDisChgCurOne = Convert.ToString((float)(f16Val - 30000.0f) / 10.0f);
                f16Val = Convert.ToUInt16((readBuf[143] << 8) + readBuf[144]);
                m_strOverDisChgCurTwo = Convert.ToString((float)(f16Val - 30000.0f) / 10.0f);
                u16Val = Convert.ToUInt16((readBuf[145] << 8) + readBuf[146]);
                m_strOverDisChgCurTwoTime = Convert.ToString(u16Val);
                f16Val = Convert.ToUInt16((readBuf[147] << 8) + readBuf[148]);
                m_strOverDisChgCurThree = Convert.ToString((float)(f16Val - 30000.0f) / 10.0f);
                u16Val = Convert.ToUInt16((readBuf[149] << 8) + readBuf[150]);
                m_strOverDisChgCurThreeTime = Convert.ToString(u16Val);
                
                // The temperature thresholds and restore points use the same +40 offset as above,
                // and their time words are left raw.
                s16Val = Convert.ToUInt16((readBuf[151] << 8) + readBuf[152]);
                m_strOverChgTOne = Convert.ToString(s16Val - 40);
                s16Val = Convert.ToUInt16((readBuf[153] << 8) + readBuf[154]);
                m_strOverChgTtwo = Convert.ToString(s16Val - 40);
                s16Val = Convert.ToUInt16((readBuf[155] << 8) + readBuf[156]);
                m_strOverChgTtwoRestore = Convert.ToString(s16Val - 40);
                u16Val = Convert.ToUInt16((readBuf[157] << 8) + readBuf[158]);
                m_strOverChgTtwoTime = Convert.ToString(u16Val);
                s16Val = Convert.ToUInt16((readBuf[159] << 8) + readBuf[160]);
                m_strLessChgTOne = Convert.ToString(s16Val - 40);
                s16Val = Convert.ToUInt16((readBuf[161] << 8) + readBuf[162]);
                m_strLessChgTtwo = Convert.ToString(s16Val - 40);
                s16Val = Convert.ToUInt16((readBuf[163] << 8) + readBuf[164]);
                m_strLessChgTtwoRestore = Convert.ToString(s16Val - 40);
                u16Val = Convert.ToUInt16((readBuf[165] << 8) + readBuf[166]);
                m_strLessChgTtwoTime = Convert.ToString(u16Val);
                s16Val = Convert.ToUInt16((readBuf[167] << 8) + readBuf[168]);
                m_strOverDisChgTOne = Convert.ToString(s16Val - 40);
                s16Val = Convert.ToUInt16((readBuf[169] << 8) + readBuf[170]);
                m_strOverDisChgTtwo = Convert.ToString(s16Val - 40);
                s16Val = Convert.ToUInt16((readBuf[171] << 8) + readBuf[172]);
                m_strOverDisChgTtwoRestore = Convert.ToString(s16Val - 40);
                u16Val = Convert.ToUInt16((readBuf[173] << 8) + readBuf[174]);
                m_strOverDisChgTtwoTime = Convert.ToString(u16Val);
                s16Val = Convert.ToUInt16((readBuf[175] << 8) + readBuf[176]);
                m_strLessDisChgTOne = Convert.ToString(s16Val - 40);
                s16Val = Convert.ToUInt16((readBuf[177] << 8) + readBuf[178]);
                m_strLessDisChgTtwo = Convert.ToString(s16Val - 40);
                s16Val = Convert.ToUInt16((readBuf[179] << 8) + readBuf[180]);
                m_strLessDisChgTtwoRestore = Convert.ToString(s16Val - 40);
                u16Val = Convert.ToUInt16((readBuf[181] << 8) + readBuf[182]);
                m_strLessDisChgTtwoTime = Convert.ToString(u16Val);
                // Voltage-difference and temperature-difference thresholds are unscaled integers.
                u16Val = Convert.ToUInt16((readBuf[183] << 8) + readBuf[184]);
                m_strOverDiffVOne = Convert.ToString(u16Val);
                u16Val = Convert.ToUInt16((readBuf[185] << 8) + readBuf[186]);
                m_strOverDiffVTwo = Convert.ToString(u16Val);
                u16Val = Convert.ToUInt16((readBuf[187] << 8) + readBuf[188]);
                m_strOverDiffVTwoRestore = Convert.ToString(u16Val);
                u16Val = Convert.ToUInt16((readBuf[189] << 8) + readBuf[190]);
                m_strOverDiffVTwoTime = Convert.ToString(u16Val);
                u16Val = Convert.ToUInt16((readBuf[191] << 8) + readBuf[192]);
                m_strOverDiffTOne = Convert.ToString(u16Val);
                u16Val = Convert.ToUInt16((readBuf[193] << 8) + readBuf[194]);
                m_strOverDiffTtwo = Convert.ToString(u16Val);
                u16Val = Convert.ToUInt16((readBuf[195] << 8) + readBuf[196]);
                m_strOverDiffTtwoRestore = Convert.ToString(u16Val);
                u16Val = Convert.ToUInt16((readBuf[197] << 8) + readBuf[198]);
                m_strOverDiffTtwoTime = Convert.ToString(u16Val);
                // SOC thresholds are in tenths of a percent; raw 100 becomes 10.
                f16Val = Convert.ToUInt16((readBuf[199] << 8) + readBuf[200]);
                m_strLessSocOne = Convert.ToString(f16Val / 10.0f);
                f16Val = Convert.ToUInt16((readBuf[201] << 8) + readBuf[202]);
                m_strLessSocTwo = Convert.ToString(f16Val / 10.0f);
                f16Val = Convert.ToUInt16((readBuf[203] << 8) + readBuf[204]);
                m_strLessSocTwoRestore = Convert.ToString(f16Val / 10.0f);
                u16Val = Convert.ToUInt16((readBuf[205] << 8) + readBuf[206]);
                m_strLessSocTwoTime = Convert.ToString(u16Val);
                s16Val = Convert.ToUInt16((readBuf[207] << 8) + readBuf[208]);
                m_strOverMosTOne = Convert.ToString(s16Val - 40);
                s16Val = Convert.ToUInt16((readBuf[209] << 8) + readBuf[210]);
                m_strOverMosTtwo = Convert.ToString(s16Val - 40);
                s16Val = Convert.ToUInt16((readBuf[211] << 8) + readBuf[212]);
                m_strOverMosTtwoRestore = Convert.ToString(s16Val - 40);
                u16Val = Convert.ToUInt16((readBuf[213] << 8) + readBuf[214]);
                m_strOverMosTtwoTime = Convert.ToString(u16Val);
                s16Val = Convert.ToUInt16((readBuf[215] << 8) + readBuf[216]);
                m_strOverBoardTOne = Convert.ToString(s16Val - 40);
                s16Val = Convert.ToUInt16((readBuf[217] << 8) + readBuf[218]);
                m_strOverBoardTtwo = Convert.ToString(s16Val - 40);
                s16Val = Convert.ToUInt16((readBuf[219] << 8) + readBuf[220]);
                m_strOverBoardTtwoRestore = Convert.ToString(s16Val - 40);
                u16Val = Convert.ToUInt16((readBuf[221] << 8) + readBuf[222]);
                m_strOverBoardTtwoTime = Convert.ToString(u16Val);
                // The short-circuit and terminator settings that follow are raw words.
                u16Val = Convert.ToUInt16((readBuf[223] << 8) + readBuf[224]);
                m_strShortCirCurr = Convert.ToString(u16Val);
                u16Val = Convert.ToUInt16((readBuf[225] << 8) + readBuf[226]);
                m_strShortCirTime = Convert.ToString(u16Val);
                u16Val = Convert.ToUInt16((readBuf[227] << 8) + readBuf[228]);
                m_strCanRes = u16Val;
                u16Val = Convert.ToUInt16((readBuf[229] << 8) + readBuf[230]);
                m_str485Res = u16Val;

                u16Val = Convert.ToUInt16((readBuf[231] << 8) + readBuf[232]);
                m_strBuzzerAlarm = u16Val;

                // Bytes 233–234 are skipped. Byte 235 is a flag that appends ON when it equals 1
                // and OFF for any other value. Byte 236 supplies the number shown in front of it.
                if (readBuf[235] == 1)
                {
                    m_strRev1 = readBuf[236].ToString() + " ON";
                }
                else
                {
                    m_strRev1 = readBuf[236].ToString() + " OFF";
                }

                // The last three words are kept raw. readBuf[242] is the final data byte of this
                // 240-byte block.
                u16Val = Convert.ToUInt16((readBuf[237] << 8) + readBuf[238]);
                m_strRev2 = u16Val;
                u16Val = Convert.ToUInt16((readBuf[239] << 8) + readBuf[240]);
                m_strCadc = u16Val;
                u16Val = Convert.ToUInt16((readBuf[241] << 8) + readBuf[242]);
                m_strScProtect = u16Val;
                

                // Passes boardno so the window can refresh that board's parameter view.
                Win32API.PostMessage(m_hwnd, 0x5A9, 0, boardno);

                // Moves on to the 0x178–0x1DF block whether or not parsing happened.
                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x178to0x1DF;
            }
            else
            {
                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x178to0x1DF;
            }
        }

        /// <summary>
        /// Parses the 104-register block 0x178–0x1DF: version, serial and code strings, an address
        /// string, and the level-three protection thresholds. It then decides whether the poll
        /// continues or restarts.
        /// </summary>
        private void CheckModbusRead0x178to0x1DFData(byte[] readBuf)
        {
            // 0xD0 is 208 bytes, which is 104 registers, so the data ends at readBuf[210].
            if (readBuf[1] == 3 && readBuf[2] == 0xD0)
            {
                int boardno = readBuf[0] + '0' - UpgradeProtrol.ModbusAddrOffset;
                // A single 48-byte buffer serves every text field. Each decode passes an explicit
                // length, so bytes left over from a longer earlier field are never included.
                byte[] tempStr = new byte[48];

                // The three version strings are each 14 bytes, at offsets 3, 17 and 31.
                for (int i = 0; i < 14; i++)
                {
                    tempStr[i] = readBuf[3 + i];
                }
                m_strSwVer = System.Text.Encoding.ASCII.GetString(tempStr, 0, 14);

                for (int i = 0; i < 14; i++)
                {
                    tempStr[i] = readBuf[17 + i];
                }
                m_strHdVer = System.Text.Encoding.ASCII.GetString(tempStr, 0, 14);

                for (int i = 0; i < 14; i++)
                {
                    tempStr[i] = readBuf[31 + i];
                }
                m_strPlatformVer = System.Text.Encoding.ASCII.GetString(tempStr, 0, 14);

                // In the 28-byte serial code, each 0xFF byte becomes the ASCII digit '0'. An
                // erased field therefore shows as a row of zeros instead of unprintable
                // characters.
                for (int i = 0; i < 28; i++)
                {
                    if (readBuf[45 + i] == 0xFF)
                    {
                        tempStr[i] = 0x30;
                    }
                    else
                    {
                        tempStr[i] = readBuf[45 + i];
                    }
                }
                m_strSNcode = System.Text.Encoding.ASCII.GetString(tempStr, 0, 28);

                // The battery code is 32 bytes at offset 73 and is decoded as-is.
                for (int i = 0; i < 32; i++)
                {
                    tempStr[i] = readBuf[73 + i];
                }
                m_strBatCode = System.Text.Encoding.ASCII.GetString(tempStr, 0, 32);

                // The 48-byte address text fills the whole scratch buffer and ends at byte 152.
                for (int i = 0; i < 48; i++)
                {
                    tempStr[i] = readBuf[105 + i];
                }
                m_IP = System.Text.Encoding.ASCII.GetString(tempStr, 0, 48);

                float f16Val;

                // These thresholds are whole numbers held in a float, so the text has no decimal
                // part; raw 3650 prints as "3650".
                f16Val = Convert.ToUInt16((readBuf[153] << 8) + readBuf[154]);
                m_strOverVoltThree = Convert.ToString(f16Val);
                f16Val = Convert.ToUInt16((readBuf[155] << 8) + readBuf[156]);
                m_strOverVoltThreeRestore = Convert.ToString(f16Val);
                f16Val = Convert.ToUInt16((readBuf[157] << 8) + readBuf[158]);
                m_strOverVoltThreeTime = Convert.ToString(f16Val);
                f16Val = Convert.ToUInt16((readBuf[159] << 8) + readBuf[160]);
                m_strLessVoltThree = Convert.ToString(f16Val);
                f16Val = Convert.ToUInt16((readBuf[161] << 8) + readBuf[162]);
                m_strLessVoltThreeRestore = Convert.ToString(f16Val);
                f16Val = Convert.ToUInt16((readBuf[163] << 8) + readBuf[164]);
                m_strLessVoltThreeTime = Convert.ToString(f16Val);

                // Total-voltage level-three values are in tenths, as in the previous block. Their
                // time word is printed unscaled.
                f16Val = Convert.ToUInt16((readBuf[165] << 8) + readBuf[166]);
                m_strOverSumVoltThree = Convert.ToString(f16Val / 10.0f);
                f16Val = Convert.ToUInt16((readBuf[167] << 8) + readBuf[168]);
                m_strOverSumVoltThreeRestore = Convert.ToString(f16Val / 10.0f);
                f16Val = Convert.ToUInt16((readBuf[169] << 8) + readBuf[170]);
                m_strOverSumVoltThreeTime = Convert.ToString(f16Val);
                f16Val = Convert.ToUInt16((readBuf[171] << 8) + readBuf[172]);
                m_strLessSumVoltThree = Convert.ToString(f16Val / 10.0f);
                f16Val = Convert.ToUInt16((readBuf[173] << 8) + readBuf[174]);
                m_strLessSumVoltThreeRestore = Convert.ToString(f16Val / 10.0f);
                f16Val = Convert.ToUInt16((readBuf[175] << 8) + readBuf[176]);
                m_strLessSumVoltThreeTime = Convert.ToString(f16Val);

                // Temperatures again subtract the +40 offset. Because f16Val is a float, raw 30
                // prints as "-10".
                f16Val = Convert.ToUInt16((readBuf[177] << 8) + readBuf[178]);
                m_strOverChgTthree = Convert.ToString(f16Val -40);
                f16Val = Convert.ToUInt16((readBuf[179] << 8) + readBuf[180]);
                m_strOverChgTthreeRestore = Convert.ToString(f16Val - 40);
                f16Val = Convert.ToUInt16((readBuf[181] << 8) + readBuf[182]);
                m_strOverChgTthreeTime = Convert.ToString(f16Val);
                f16Val = Convert.ToUInt16((readBuf[183] << 8) + readBuf[184]);
                m_strLessChgTthree = Convert.ToString(f16Val - 40);
                f16Val = Convert.ToUInt16((readBuf[185] << 8) + readBuf[186]);
                m_strLessChgTthreeRestore = Convert.ToString(f16Val - 40);
                f16Val = Convert.ToUInt16((readBuf[187] << 8) + readBuf[188]);
                m_strLessChgTthreeTime = Convert.ToString(f16Val);

                f16Val = Convert.ToUInt16((readBuf[189] << 8) + readBuf[190]);
                m_strOverDisChgTthree = Convert.ToString(f16Val - 40);
                f16Val = Convert.ToUInt16((readBuf[191] << 8) + readBuf[192]);
                m_strOverDisChgTthreeRestore = Convert.ToString(f16Val - 40);
                f16Val = Convert.ToUInt16((readBuf[193] << 8) + readBuf[194]);
                m_strOverDisChgTthreeTime = Convert.ToString(f16Val);
                f16Val = Convert.ToUInt16((readBuf[195] << 8) + readBuf[196]);
                m_strLessDisChgTthree = Convert.ToString(f16Val - 40);
                f16Val = Convert.ToUInt16((readBuf[197] << 8) + readBuf[198]);
                m_strLessDisChgTthreeRestore = Convert.ToString(f16Val - 40);
                f16Val = Convert.ToUInt16((readBuf[199] << 8) + readBuf[200]);
                m_strLessDisChgTthreeTime = Convert.ToString(f16Val);

                // Difference thresholds end at register bytes 209–210, the last pair in this
                // reply.
                f16Val = Convert.ToUInt16((readBuf[201] << 8) + readBuf[202]);
                m_strOverDiffVThree = Convert.ToString(f16Val);
                f16Val = Convert.ToUInt16((readBuf[203] << 8) + readBuf[204]);
                m_strOverDiffVThreeRestore = Convert.ToString(f16Val);
                f16Val = Convert.ToUInt16((readBuf[205] << 8) + readBuf[206]);
                m_strOverDiffVThreeTime = Convert.ToString(f16Val);
                f16Val = Convert.ToUInt16((readBuf[207] << 8) + readBuf[208]);
                m_strOverDiffTthree = Convert.ToString(f16Val);
                f16Val = Convert.ToUInt16((readBuf[209] << 8) + readBuf[210]);
                m_strOverDiffTthreeRestore = Convert.ToString(f16Val);

                // Signals the window that the version and level-three fields are ready; no board
                // number is passed.
                Win32API.PostMessage(m_hwnd, 0x5AA, 0, 0);

                // When FrmMain.ParamManageTag is 1, one more block (0x1E0–0x1FF) is read.
                // Otherwise the cycle restarts at 0x00–0x7E.
                if (FrmMain.ParamManageTag == 1)
                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x1E0to0x1FF;
                else
                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;

            }
            else
            {
                // A bad reply here always restarts at 0x00–0x7E, even when ParamManageTag is 1.
                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
            }
        }
        

    }

}
