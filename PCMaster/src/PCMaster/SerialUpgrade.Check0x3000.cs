/*
 * Handles received reply frames for the SerialUpgrade partial class, each method first matching
 * bytes 1–3 (or 1–2) of the buffer against a fixed header before acting. Upgrade replies either
 * push out the next chunk of the bin file or record the line to send again, and a final reply ends
 * the upgrade and restores the default baud rate. The 0x3000 read reply is checked with a checksum
 * and then decoded into the shared UpgradeProtrol.m_s1839Data record and the errorVolt/errorTemp
 * arrays. Results reach the window through Win32API.PostMessage with numeric message IDs, and
 * several paths set m_RealSearchStep back to the 0x00–0x7E register read.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Resources;
using System.Net.Http;
using System.Security.Principal;


namespace PCMaster
{
    public partial class SerialUpgrade
    {
        /// <summary>
        /// Three outcomes, chosen by bytes 1–3: the fixed 0x10 0x0F 0x04 header continues sending
        /// the file, the ModbusUpgradeBaseAry header finishes the upgrade, and any other reply only
        /// sets polling back to the register read step.
        /// </summary>
        private void CheckModbusUpgrade0x03Data(byte[] readBuf)
        {
            if (readBuf[1] == 0x10 && readBuf[2] == 0x0F && readBuf[3] == 0x04)
            {
                // The next file block is sent at once only when UpgradeVersion is 0 or 2 and
                // m_transDelayTime is zero. Otherwise the line number from bytes 4–5 is stored and
                // the step machine goes back to BIN_SEND_FILE_CMD.
                if ((FrmMain.UpgradeVersion == 0 || FrmMain.UpgradeVersion == 2) && m_transDelayTime == 0)
                {
                    SendModbusBinFileData();
                    RecvF02TimeOutCnt = 0;
                }
                else
                {
                    // Big-endian line number, for example bytes 0x01 0x2C give 300.
                    // Convert.ToInt16 throws OverflowException above 32767, for example 0x80 0x00.
                    m_CurrentLineNo = Convert.ToInt16((readBuf[4] << 8) + readBuf[5]);
                    m_UpgradeStep = E_UPGRADE_STEP.BIN_SEND_FILE_CMD;
                }
                // Posted in both branches, so after the first branch the message carries the line
                // number stored earlier.
                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1444, 165, m_CurrentLineNo);

                Console.WriteLine($"{DateTime.Now.TimeOfDay} CAN Upgrade bin 0x02 重发====================================== : {m_CurrentLineNo}");
            }
            else if (readBuf[1] == UpgradeProtrol.ModbusUpgradeBaseAry[1] && readBuf[2] == UpgradeProtrol.ModbusUpgradeBaseAry[2]
                && readBuf[3] == UpgradeProtrol.ModbusUpgradeBaseAry[3])                       //成功退出
            {
                // The baud rate is restored only when the serial link is active (status 1) and
                // Bluetooth and UDP are both off (0).
                if (FrmCommSet.FatherFrm.GetCommStatus() == 1 && FrmCommSet.FatherFrm.GetCommBtStatus() == 0
                    && FrmCommSet.FatherFrm.GetCommUdpStatus() == 0)
                {
                    if (curBaudRate > 0 && m_serialPort.BaudRate != m_DefaultBaudRate)
                    {
                        curBaudRate = m_DefaultBaudRate;
                        // The port is switched first and the settings combo box updated after, so
                        // the shown rate matches the port.
                        SwitchBaudRate(curBaudRate);
                        FrmCommSet.updateCbSerialBaudRate(curBaudRate);
                    }
                }
                ExitBinUpgrade();
                // ExitBinUpgrade runs before message 1446 is posted. The message carries reply
                // bytes 4 and 5 as separate parameters.
                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1446, Convert.ToInt16(readBuf[4]), Convert.ToInt16(readBuf[5]));
            }
            else
            {
                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
            }
        }
        /// <summary>
        /// Reply to a history-record read (function 0x03, byte count 0x85 = 133). Bytes 3–4 hold
        /// the record index and bytes 5–6 the total. Bytes 8 through 134 are summed, and the low
        /// byte of that sum must equal byte 135. For example, a sum of 0x1234 needs byte 135 to be
        /// 0x34.
        /// </summary>
        private void CheckModbusRead0x3000Data(byte[] readBuf)
        {
            if (readBuf[1] == 0x03 && readBuf[2] == 0x85)
            {
                UpgradeProtrol.m_s1839Data.crc_sum = 0;
                // row_cnt and crc_sum are written before the range check, so even a frame that is
                // rejected changes them.
                UpgradeProtrol.m_s1839Data.row_cnt = Convert.ToUInt16(readBuf[3] * 256 + readBuf[4]);
                for (int i = 0; i < 127; i++)
                {
                    UpgradeProtrol.m_s1839Data.crc_sum += readBuf[8 + i];
                }
                UInt16 current_cnt = 0;
                UInt16 max_cnt = 0;
                current_cnt = Convert.ToUInt16((readBuf[3] << 8) + readBuf[4]);
                max_cnt = Convert.ToUInt16((readBuf[5] << 8) + readBuf[6]);
                // The last record sets modbus_end but is still decoded. An index past the total
                // returns before any data field is set.
                if(current_cnt == max_cnt)
                {
                    UpgradeProtrol.m_s1839Data.modbus_end = true;
                }
                if(current_cnt > max_cnt)
                {
                    return;
                }

                if ((byte)UpgradeProtrol.m_s1839Data.crc_sum == readBuf[135])
                {
                    // No zero padding is added, so bytes 24,3,5,9,7,2 give "2024/3/5 9:7:2".
                    UpgradeProtrol.m_s1839Data.err_time = Convert.ToString(readBuf[8] + 2000) + "/" + Convert.ToString(readBuf[9]) + "/" + Convert.ToString(readBuf[10]) + " " +
                    Convert.ToString(readBuf[11]) + ":" + Convert.ToString(readBuf[12]) + ":" + Convert.ToString(readBuf[13]);
                    if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                    {
                        UpgradeProtrol.m_s1839Data.err_id = (UInt16)readBuf[14];
                    }
                    else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                    {
                        // The upper nibble of byte 15 supplies bits 8–11 of err_id, so 0x05 and
                        // 0x31 give 0x305 = 773. For other BMS types err_id keeps its earlier
                        // value. The lower nibble of byte 15 picks the state: 0 is off, 1 is on,
                        // anything else is empty.
                        UpgradeProtrol.m_s1839Data.err_id = (UInt16)(readBuf[14] + readBuf[15] / 16 * 256);
                    }
                    if (readBuf[15] % 16 == 0)
                    {
                        UpgradeProtrol.m_s1839Data.err_state = MultiLanguage.error_state_off;
                    }
                    else if (readBuf[15] % 16 == 1)
                    {
                        UpgradeProtrol.m_s1839Data.err_state = MultiLanguage.error_state_on;
                    }
                    else
                    {
                        UpgradeProtrol.m_s1839Data.err_state = String.Empty;
                    }
                    UpgradeProtrol.m_s1839Data.sum_volt = (float)(Convert.ToUInt16((readBuf[16] << 8) + readBuf[17])) / 10;
                    // Current is stored with an offset of 30000 in 0.1 units, so a raw 30150 gives
                    // 15.0 and a raw 29900 gives -10.0.
                    UpgradeProtrol.m_s1839Data.sys_curr = (float)(Convert.ToUInt16((readBuf[18] << 8) + readBuf[19]) - 30000) / 10;
                    UpgradeProtrol.m_s1839Data.soc = (float)(Convert.ToUInt16((readBuf[20] << 8) + readBuf[21])) / 10;
                    if ((readBuf[22] & 0x01) == 0x01)
                    {
                        UpgradeProtrol.m_s1839Data.chg_mos_state = "ON";
                    }
                    else
                    {
                        UpgradeProtrol.m_s1839Data.chg_mos_state = "OFF";
                    }
                    if ((readBuf[22] & 0x02) == 0x02)
                    {
                        UpgradeProtrol.m_s1839Data.dischg_mos_state = "ON";
                    }
                    else
                    {
                        UpgradeProtrol.m_s1839Data.dischg_mos_state = "OFF";
                    }
                    // Cell voltages arrive in thousandths and are divided by 1000. Temperatures
                    // below use an offset of 40, so a raw 65 gives 25.
                    UpgradeProtrol.m_s1839Data.max_cell_v = (float)(Convert.ToUInt16((readBuf[23] << 8) + readBuf[24])) / 1000;
                    UpgradeProtrol.m_s1839Data.max_cell_v_no = readBuf[25];
                    UpgradeProtrol.m_s1839Data.min_cell_v = (float)(Convert.ToUInt16((readBuf[26] << 8) + readBuf[27])) / 1000;
                    UpgradeProtrol.m_s1839Data.min_cell_v_no = readBuf[28];
                    UpgradeProtrol.m_s1839Data.max_t = readBuf[29] - 40;
                    UpgradeProtrol.m_s1839Data.max_t_no = readBuf[30];
                    UpgradeProtrol.m_s1839Data.min_t = readBuf[31] - 40;
                    UpgradeProtrol.m_s1839Data.min_t_no = readBuf[32];
                    UpgradeProtrol.m_s1839Data.err_code = (byte)readBuf[33];

                    // The 32 cell voltages come from byte pairs 34–97, and the 4 temperatures from
                    // bytes 98–101.
                    for (int i = 0; i < 32; i++)
                    {
                        UpgradeProtrol.errorVolt[i] = (float)Convert.ToUInt16((readBuf[(34 + i * 2)] << 8) + readBuf[(35 + i * 2)]) / 1000;
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        UpgradeProtrol.errorTemp[i] = Convert.ToInt16(readBuf[(98 + i)] - 40);
                    }
                    UpgradeProtrol.m_s1839Data.mos_t = readBuf[102] - 40;
                    UpgradeProtrol.m_s1839Data.board_t = readBuf[103] - 40;
                    UpgradeProtrol.m_s1839Data.soh = (float)(Convert.ToUInt16((readBuf[104] << 8) + readBuf[105])) / 10;
                    UpgradeProtrol.m_s1839Data.parameter_address = (UInt16)(Convert.ToUInt16((readBuf[106] << 8) + readBuf[107]));

                    // Big-endian 32-bit value from bytes 108–111. The result below comes from
                    // bytes 112–115 in the same order.
                    UpgradeProtrol.m_s1839Data.parameter_value = (UInt32)(Convert.ToUInt32((uint)(readBuf[108] << 24) + (readBuf[109] << 16) + (readBuf[110] << 8)
                                        + (readBuf[111])));
                    UpgradeProtrol.m_s1839Data.parameter_result = Convert.ToUInt32((uint)(readBuf[112] << 24) + (readBuf[113] << 16) + (readBuf[114] << 8)
                                        + readBuf[115]);
                    // save_enable marks the decoded record as ready and clears the timeout and
                    // checksum-failure counters. A mismatch only raises checkSumCnt.
                    UpgradeProtrol.m_s1839Data.save_enable = 1;
                    UpgradeProtrol.m_s1839Data.read_timeout = 0;
                    UpgradeProtrol.m_s1839Data.checkSumCnt = 0;
                    Console.WriteLine($"==================>历史事件接收成功{UpgradeProtrol.m_s1839Data.row_cnt}");
                }
                else
                {
                    UpgradeProtrol.m_s1839Data.checkSumCnt++;
                    Console.WriteLine($"==================>校验和错误===》历史事件接收失败{UpgradeProtrol.m_s1839Data.row_cnt}");
                }
            }
        }
        /// <summary>
        /// restart is 1 only when bytes 4–5 also match ModbusWriteBaseAry. Message 1198 goes to
        /// this class's m_hwnd, and polling then returns to the register read.
        /// </summary>
        private void CheckModbusWrite0x3000Data(byte[] readBuf)
        {
            if (readBuf[1] == UpgradeProtrol.ModbusWriteBaseAry[1] && readBuf[2] == UpgradeProtrol.ModbusWriteBaseAry[2]
                && readBuf[3] == UpgradeProtrol.ModbusWriteBaseAry[3])
            {
                int restart = 0;
                if (readBuf[4] == UpgradeProtrol.ModbusWriteBaseAry[4] && readBuf[5] == UpgradeProtrol.ModbusWriteBaseAry[5])
                {
                    restart = 1;
                }
                Win32API.PostMessage(m_hwnd, 1198, restart, 0);
                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
            }
        }

        /// <summary>
        /// Uses the same header test as the history read. It copies the MAC from bytes 4–9, the
        /// name from bytes 10–26 (17 bytes) and the version from bytes 28–29. Bytes 3 and 27 are
        /// not read.
        /// </summary>
        private void CheckModbusRead0x20EData(byte[] readBuf)
        {
            if (readBuf[1] == 0x03 && readBuf[2] == 0x85)
            {
                BT_Mac[0] = readBuf[4];
                BT_Mac[1] = readBuf[5];
                BT_Mac[2] = readBuf[6];
                BT_Mac[3] = readBuf[7];
                BT_Mac[4] = readBuf[8];
                BT_Mac[5] = readBuf[9];
                BT_Name[0] = readBuf[10];
                BT_Name[1] = readBuf[11];
                BT_Name[2] = readBuf[12];
                BT_Name[3] = readBuf[13];
                BT_Name[4] = readBuf[14];
                BT_Name[5] = readBuf[15];
                BT_Name[6] = readBuf[16];
                BT_Name[7] = readBuf[17];
                BT_Name[8] = readBuf[18];
                BT_Name[9] = readBuf[19];
                BT_Name[10] = readBuf[20];
                BT_Name[11] = readBuf[21];
                BT_Name[12] = readBuf[22];
                BT_Name[13] = readBuf[23];
                BT_Name[14] = readBuf[24];
                BT_Name[15] = readBuf[25];
                BT_Name[16] = readBuf[26];
                BT_Version[0] = readBuf[28];
                BT_Version[1] = readBuf[29];
            }
        }
    }
}
