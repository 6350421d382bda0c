/*
 * Decodes Modbus RTU reply frames from the device into this class's fields, posts window messages
 * so the UI can refresh, and picks the next polling step (m_RealSearchStep) or upgrade step
 * (m_UpgradeStep). In every frame, byte 0 is the address, byte 1 the function code and byte 2 the
 * byte count, and register data starts at byte 3, high byte first. The two fixed-block readers
 * choose the next register block from FrmMain.CurrentPage. The general reply handler checks write
 * echoes against the last sent frames in UpgradeProtrol and queues a read-back in queueGet0x03.
 * The upgrade handlers check replies against ModbusUpgradeBaseAry and move the firmware upgrade
 * state machine forward, some of them sleeping on the calling thread.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.Timers;
using System.Windows.Forms;

namespace PCMaster
{
    public partial class SerialUpgrade
    {

        /// <summary>
        /// Accepts only a read (0x03) reply with byte count 0x40, which is 64 bytes or 32
        /// registers. The frame must reach at least index 66. Any other header sends polling to
        /// 0x100..0x177 and leaves every field unchanged.
        /// </summary>
        private void CheckModbusRead0x1E0to0x1FFData(byte[] readBuf)
        {
            if ((readBuf[1] == 0x03) && (readBuf[2] == 0x40))//长度/2
            {
                int ReadAddr = (readBuf[0] + 48) - UpgradeProtrol.ModbusAddrOffset;
                float fValue;
                byte[] arrData = new byte[48];

                // Each field is one register, high byte first, held in a float. For example, bytes
                // 0x01 0x2C give 300, so the string is "300".
                fValue = Convert.ToUInt16((readBuf[3] << 8) + (readBuf[4]));
                m_strOverDiffTthreeTime = Convert.ToString(fValue);
                fValue = Convert.ToUInt16((readBuf[5] << 8) + readBuf[6]);
                // The division is done in floating point, so raw 955 becomes "95.5" and not 95.
                m_strLessSocThree = Convert.ToString(fValue / 10);
                fValue = Convert.ToUInt16((readBuf[7] << 8) + readBuf[8]);
                m_strLessSocThreeRestore = Convert.ToString(fValue / 10);
                fValue = Convert.ToUInt16((readBuf[9] << 8) + readBuf[10]);
                m_strLessSocThreeTime = Convert.ToString(fValue);

                fValue = Convert.ToUInt16((readBuf[11] << 8) + readBuf[12]);
                // Temperatures carry an offset of 40. Raw 65 gives "25", and raw 30 gives "-10"
                // because the float subtraction can go negative.
                m_strOverMosTthree = Convert.ToString(fValue - 40);
                fValue = Convert.ToUInt16((readBuf[13] << 8) + readBuf[14]);
                m_strOverMosTthreeRestore = Convert.ToString(fValue - 40);
                fValue = Convert.ToUInt16((readBuf[15] << 8) + readBuf[16]);
                m_strOverMosTthreeTime = Convert.ToString(fValue);
                fValue = Convert.ToUInt16((readBuf[17] << 8) + readBuf[18]);
                m_strOverBoardTthree = Convert.ToString(fValue - 40);
                fValue = Convert.ToUInt16((readBuf[19] << 8) + readBuf[20]);
                m_strOverBoardTthreeRestore = Convert.ToString(fValue - 40);
                fValue = Convert.ToUInt16((readBuf[21] << 8) + readBuf[22]);
                m_strOverBoardTthreeTime = Convert.ToString(fValue);
                //version
                ushort usValue;
                // Bytes 23..36 hold 14 ASCII characters. Any padding bytes stay in the string, and
                // bytes above 0x7F come out as '?' under Encoding.ASCII.
                for (int j = 0; j < 14; j++)
                {
                    arrData[j] = readBuf[23 + j];
                }
                m_strBalanceSwVer = System.Text.Encoding.ASCII.GetString(arrData, 0, 14);

                // This reuses arrData and overwrites only its first 8 bytes, which hold bytes
                // 37..44 of the frame.
                for (int j = 0; j < 8; j++)
                {
                    arrData[j] = readBuf[37 + j];
                }
                // Leading 0xFF 0xFF is treated as unset and gives an empty string instead of two
                // '?' characters.
                if (arrData[0] == 0xff && arrData[1] == 0xff)
                    m_strSubHdVer = String.Empty;
                else
                    m_strSubHdVer = System.Text.Encoding.ASCII.GetString(arrData, 0, 8);

                fValue = Convert.ToUInt16((readBuf[45] << 8) + readBuf[46]);
                // Same offset of 40 as the other temperatures: raw 70 gives "30".
                m_strFanOnTemp = Convert.ToString(fValue - 40);


                // Unlike the scaled fields above, this is kept as the plain register value.
                fValue = Convert.ToUInt16((readBuf[47] << 8) + readBuf[48]);
                m_strSelfConsumption = Convert.ToString(fValue);//均衡模块自耗电电流

                // These switch registers are stored as raw ushort values and are not converted to
                // strings.
                usValue = Convert.ToUInt16((readBuf[49] << 8) + readBuf[50]);
                m_strHeatForceOnSwitch = usValue;

                usValue = Convert.ToUInt16((readBuf[51] << 8) + readBuf[52]);
                m_strFanForceOnSwitch = usValue;

                usValue = Convert.ToUInt16((readBuf[53] << 8) + readBuf[54]);
                m_strLimitModuleOnSwitch = usValue;

                usValue = Convert.ToUInt16((readBuf[55] << 8) + readBuf[56]);
                m_strActiveBalanceModuleOnSwitch = usValue;

                fValue = Convert.ToUInt16((readBuf[57] << 8) + readBuf[58]);
                // Scaled by 1000 in floating point: raw 3450 gives "3.45".
                m_strBalStopVolt = Convert.ToString(fValue / 1000);

                // Bytes 59..60 are skipped and not decoded.
                usValue = Convert.ToUInt16((readBuf[61] << 8) + readBuf[62]);
                m_strParallelModuleOnSwitch = usValue;

                usValue = Convert.ToUInt16((readBuf[63] << 8) + readBuf[64]);
                m_strTTprotocolOnSwitch = usValue;

                usValue = Convert.ToUInt16((readBuf[65] << 8) + readBuf[66]);
                m_strTCprotocolOnSwitch = usValue;

                // Message 1451 is posted only after every field above is assigned, so the window
                // reads a complete set when it handles it.
                Win32API.PostMessage(m_hwnd, 1451, 0, 0);

                // The next block depends on the page. Pages 0 and 2 go to 0x00..0x7E, pages 3, 4
                // and 6 go to 0x200..0x250, and all others go to 0x100..0x177.
                if ((FrmMain.CurrentPage == 2) ||
                    (FrmMain.CurrentPage == 0))
                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                else if ((FrmMain.CurrentPage == 6) ||
                    (FrmMain.CurrentPage == 4) ||
                    (FrmMain.CurrentPage == 3))
                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x200to0x250;
                else
                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
            }
            else
                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
        }

        /// <summary>
        /// Accepts only a read reply with byte count 0xA2, which is 162 bytes or 81 registers, so
        /// indexes up to 162 are read. A mismatched header sends polling to 0x100..0x177 and
        /// changes no field.
        /// </summary>
        private void CheckModbusRead0x200to0x250Data(byte[] readBuf)
        {
            if ((readBuf[1] == 0x03) && (readBuf[2] == 0xa2))//长度/2
            {
                int ReadAddr = (readBuf[0] + 48) - UpgradeProtrol.ModbusAddrOffset;
                float fValue;
                byte[] arrData = new byte[20];
                byte[] arrDataMac = new byte[6];
                byte[] arrDataVersion = new byte[4];
                ushort usValue;

                // The six MAC bytes at 3..8 become hex pairs joined by spaces, for example "A1 B2
                // C3 D4 E5 F6".
                for (int j = 0; j < 6; j++)
                {
                    arrDataMac[j] = readBuf[3 + j];
                }
                m_BTMacAddress = (BitConverter.ToString(arrDataMac).Replace("-", " "));

                // The 20-byte name at 9..28 is decoded as UTF-8. Zero padding stays in the string
                // as '\0' characters.
                for (int j = 0; j < 20; j++)
                {
                    arrData[j] = readBuf[9 + j];
                }
                if (arrData[0] == 0xff && arrData[1] == 0xff)
                    m_BTName = String.Empty;
                else
                    m_BTName = Encoding.UTF8.GetString(arrData, 0, 20);

                // The four version bytes at 29..32 become hex pairs joined by dots: 01 02 0A 00
                // gives "01.02.0A.00".
                for (int j = 0; j < 4; j++)
                {
                    arrDataVersion[j] = readBuf[29 + j];
                }
                m_BTVersion = System.BitConverter.ToString(arrDataVersion).Replace("-", ".");

                usValue = Convert.ToUInt16((readBuf[33] << 8) + (readBuf[34]));
                // 0xFFFF marks an unset register and is stored as 0.
                m_intCapLearn = (ushort)((usValue == 0xffff) ? 0 : usValue);

                usValue = Convert.ToUInt16((readBuf[67] << 8) + (readBuf[68]));//线数
                m_strOneLineComm = usValue;

                usValue = Convert.ToUInt16((readBuf[79] << 8) + (readBuf[80]));//高尔夫车
                m_strGolfCar = usValue;

                usValue = Convert.ToUInt16((readBuf[81] << 8) + (readBuf[82]));//0%电压值
                // In the four SOC calibration fields, 0xFFFF becomes an empty string so the UI
                // shows a blank instead of 65535.
                m_strSoc0Volt = (usValue == 0xffff) ? "" : Convert.ToString(usValue);

                usValue = Convert.ToUInt16((readBuf[83] << 8) + (readBuf[84]));//0%保持时长
                m_strSoc0Time = (usValue == 0xffff) ? "" : Convert.ToString(usValue);

                usValue = Convert.ToUInt16((readBuf[85] << 8) + (readBuf[86]));//100%电压值
                m_strSoc100Volt = (usValue == 0xffff) ? "" : Convert.ToString(usValue);

                usValue = Convert.ToUInt16((readBuf[87] << 8) + (readBuf[88]));//100%保持时长
                m_strSoc100Time = (usValue == 0xffff) ? "" : Convert.ToString(usValue);

                // 0xFFFF becomes 0 first and the result is then divided by 10: raw 45 gives "4.5".
                fValue = Convert.ToUInt16((readBuf[89] << 8) + (readBuf[90]));//蓝牙功率强度dm
                fValue = (fValue == 0xFFFF) ? 0 : fValue;
                fValue = fValue / 10;
                m_strBluetoothDBm = Convert.ToString(fValue);

                usValue = Convert.ToUInt16((readBuf[139] << 8) + (readBuf[140]));//回环
                m_intOverrunProtect = (ushort)((usValue == 0xffff) ? 0 : usValue);

                usValue = Convert.ToUInt16((readBuf[153] << 8) + (readBuf[154]));//故障类型：1-旧版本故障保护，2-灭灯式故障保护（新版本）
                m_intTempFaultProtect = usValue;

                usValue = Convert.ToUInt16((readBuf[155] << 8) + (readBuf[156]));//soc高低标定方式
                m_intSocCalibrate = (ushort)((usValue == 0xffff) ? 0 : usValue);

                usValue = Convert.ToUInt16((readBuf[161] << 8) + (readBuf[162]));//从机功能配置：温控类型选择
                // The conditional binds before the subtraction. Raw 0x0020 shifts to 2 and gives
                // 1. Raw 0xFFFF gives 0 - 1, which is cast back to 0xFFFF, and so does any raw
                // value below 0x10.
                usValue = (ushort)(((usValue == 0xffff) ? 0 : usValue >> 4) - 1);
                m_intWNTType = usValue;
                // Message 1452 tells the window that this block's fields are ready.
                Win32API.PostMessage(m_hwnd, 1452, 0, 0);

                // Here page 6 returns to 0x00..0x7E, while the 0x1E0 reader sends page 6 on to
                // this block. Together they give pages 0, 2 and 6 a cycle through both blocks.
                if (FrmMain.CurrentPage == 6
                    || FrmMain.CurrentPage == 2
                    || FrmMain.CurrentPage == 0)
                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                else
                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
            }
            else
                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
        }

        //警告：需要修改多处数据，注意map位置
        private void CheckModbusReadResponseData(ushort RegAddr, byte[] readBuf, int mapCanId, int res, E_REAL_SEARCH_STEP nextStep)
        {
            // Dispatches on function code readBuf[1]: 0x06 is a single-write echo, 16 (0x10) a
            // multi-write echo and 0x03 a read reply. flag stays 0 unless the matching check
            // passes, and it is sent as wParam to the window.
            int flag = 0;
            UInt32 uintValue;
            if (readBuf[1] == 0x06)
            {//写响应帧
                // The echo is matched against the last single-write frame kept in
                // ModbusWriteBaseAry: the function code and the register's high and low bytes. The
                // address byte is not compared.
                if ((readBuf[1] == UpgradeProtrol.ModbusWriteBaseAry[1] && readBuf[2] == UpgradeProtrol.ModbusWriteBaseAry[2] && readBuf[3] == UpgradeProtrol.ModbusWriteBaseAry[3]))//返回到从机地址，功能码，改写地址高位，低位
                {
                    // A value mismatch leaves flag at 0, but the read-back below is still queued
                    // so the device's actual value gets fetched.
                    if (readBuf[4] == UpgradeProtrol.ModbusWriteBaseAry[4] && readBuf[5] == UpgradeProtrol.ModbusWriteBaseAry[5])//改写数值
                    {
                        flag = 1;
                    }
                    // The read-back covers the register just written, 2 bytes long, and continues
                    // at nextStep once it is answered.
                    getItem0x03.RegAddr = (ushort)((UpgradeProtrol.ModbusWriteBaseAry[2] << 8) + UpgradeProtrol.ModbusWriteBaseAry[3]);
                    getItem0x03.len = 2;
                    getItem0x03.step = nextStep;
                    queueGet0x03.Enqueue(getItem0x03);
                    // A mapCanId of 0 means the caller wants no notification for this write.
                    if (mapCanId != 0)
                    {
                        Win32API.PostMessage(m_hwnd, mapCanId, flag, 0);
                    }
                }
            }
            else if (readBuf[1] == 16)
            {//写多个响应帧
                // In a multi-write echo, bytes 4..5 hold the register count, not a value, so flag
                // 1 means the device confirmed the same count.
                if (readBuf[1] == UpgradeProtrol.ModbusWriteMultiBaseAry[1] && readBuf[2] == UpgradeProtrol.ModbusWriteMultiBaseAry[2] && readBuf[3] == UpgradeProtrol.ModbusWriteMultiBaseAry[3])//返回到从机地址，功能码，改写地址高位，低位
                {
                    if (readBuf[4] == UpgradeProtrol.ModbusWriteMultiBaseAry[4] && readBuf[5] == UpgradeProtrol.ModbusWriteMultiBaseAry[5])//改写数值
                    {
                        flag = 1;
                    }

                    getItem0x03.RegAddr = (ushort)((UpgradeProtrol.ModbusWriteMultiBaseAry[2] << 8) + UpgradeProtrol.ModbusWriteMultiBaseAry[3]);
                    // The read-back length is in bytes, twice the register count: a count of
                    // 0x0016 (22) gives 44.
                    getItem0x03.len = (ushort)(2 * (ushort)((UpgradeProtrol.ModbusWriteMultiBaseAry[4] << 8) + UpgradeProtrol.ModbusWriteMultiBaseAry[5]));
                    getItem0x03.step = nextStep;
                    queueGet0x03.Enqueue(getItem0x03);

                    if (mapCanId != 0)
                    {
                        Win32API.PostMessage(m_hwnd, mapCanId, flag, 0);
                    }
                }
            }
            else if (readBuf[1] == 0x03)
            {//读响应帧
                // The expected register count comes from bytes 4..5 of the last read request.
                int resCount = (ushort)((UpgradeProtrol.ModbusReadBaseAry[4] << 8) + UpgradeProtrol.ModbusReadBaseAry[5]);//响应数量
                // The byte count is one byte, so only requests of up to 127 registers can match.
                // For example, 22 registers need a byte count of 44, and 115 registers need 230.
                if (readBuf[2] / 2 == resCount)//响应长度/2=响应数量
                {
                    flag = 1;
                    int ReadAddr = (readBuf[0] + 48) - UpgradeProtrol.ModbusAddrOffset;//响应地址+48-从起始地址

                    // RegAddr is the start register of the request. Each block below is decoded
                    // only when the start address and, where checked, the register count fit its
                    // layout.
                    if (RegAddr == 0x22c)//寄存器地址556
                    {
                        // Twenty-two registers hold 21 open-circuit voltage points from 0% to 100%
                        // in 5% steps, then the open/close switch at bytes 45..46.
                        if (resCount == 22)
                        {
                            uintValue = Convert.ToUInt16((readBuf[3] << 8) + readBuf[4]);
                            // In each SOC point, 0xFFFF becomes 0 rather than an empty string.
                            m_strSoc0 = Convert.ToString((uintValue == 0xffff) ? 0 : uintValue);
                            uintValue = Convert.ToUInt16((readBuf[5] << 8) + readBuf[6]);
                            m_strSoc5 = Convert.ToString((uintValue == 0xffff) ? 0 : uintValue);
                            uintValue = Convert.ToUInt16((readBuf[7] << 8) + readBuf[8]);
                            m_strSoc10 = Convert.ToString((uintValue == 0xffff) ? 0 : uintValue);
                            uintValue = Convert.ToUInt16((readBuf[9] << 8) + readBuf[10]);
                            m_strSoc15 = Convert.ToString((uintValue == 0xffff) ? 0 : uintValue);
                            uintValue = Convert.ToUInt16((readBuf[11] << 8) + readBuf[12]);
                            m_strSoc20 = Convert.ToString((uintValue == 0xffff) ? 0 : uintValue);
                            uintValue = Convert.ToUInt16((readBuf[13] << 8) + readBuf[14]);
                            m_strSoc25 = Convert.ToString((uintValue == 0xffff) ? 0 : uintValue);
                            uintValue = Convert.ToUInt16((readBuf[15] << 8) + readBuf[16]);
                            m_strSoc30 = Convert.ToString((uintValue == 0xffff) ? 0 : uintValue);
                            uintValue = Convert.ToUInt16((readBuf[17] << 8) + readBuf[18]);
                            m_strSoc35 = Convert.ToString((uintValue == 0xffff) ? 0 : uintValue);
                            uintValue = Convert.ToUInt16((readBuf[19] << 8) + readBuf[20]);
                            m_strSoc40 = Convert.ToString((uintValue == 0xffff) ? 0 : uintValue);
                            uintValue = Convert.ToUInt16((readBuf[21] << 8) + readBuf[22]);
                            m_strSoc45 = Convert.ToString((uintValue == 0xffff) ? 0 : uintValue);
                            uintValue = Convert.ToUInt16((readBuf[23] << 8) + readBuf[24]);
                            m_strSoc50 = Convert.ToString((uintValue == 0xffff) ? 0 : uintValue);
                            uintValue = Convert.ToUInt16((readBuf[25] << 8) + readBuf[26]);
                            m_strSoc55 = Convert.ToString((uintValue == 0xffff) ? 0 : uintValue);
                            uintValue = Convert.ToUInt16((readBuf[27] << 8) + readBuf[28]);
                            m_strSoc60 = Convert.ToString((uintValue == 0xffff) ? 0 : uintValue);
                            uintValue = Convert.ToUInt16((readBuf[29] << 8) + readBuf[30]);
                            m_strSoc65 = Convert.ToString((uintValue == 0xffff) ? 0 : uintValue);
                            uintValue = Convert.ToUInt16((readBuf[31] << 8) + readBuf[32]);
                            m_strSoc70 = Convert.ToString((uintValue == 0xffff) ? 0 : uintValue);
                            uintValue = Convert.ToUInt16((readBuf[33] << 8) + readBuf[34]);
                            m_strSoc75 = Convert.ToString((uintValue == 0xffff) ? 0 : uintValue);
                            uintValue = Convert.ToUInt16((readBuf[35] << 8) + readBuf[36]);
                            m_strSoc80 = Convert.ToString((uintValue == 0xffff) ? 0 : uintValue);
                            uintValue = Convert.ToUInt16((readBuf[37] << 8) + readBuf[38]);
                            m_strSoc85 = Convert.ToString((uintValue == 0xffff) ? 0 : uintValue);
                            uintValue = Convert.ToUInt16((readBuf[39] << 8) + readBuf[40]);
                            m_strSoc90 = Convert.ToString((uintValue == 0xffff) ? 0 : uintValue);
                            uintValue = Convert.ToUInt16((readBuf[41] << 8) + readBuf[42]);
                            m_strSoc95 = Convert.ToString((uintValue == 0xffff) ? 0 : uintValue);
                            uintValue = Convert.ToUInt16((readBuf[43] << 8) + readBuf[44]);
                            m_strSoc100 = Convert.ToString((uintValue == 0xffff) ? 0 : uintValue);
                            uintValue = Convert.ToUInt16((readBuf[45] << 8) + readBuf[46]);
                            m_intOcvOpenClose = (int)((uintValue == 0xffff) ? 0 : uintValue);
                        }
                    }

                    // 0x251 begins a string area whose fields follow one another. That is why
                    // 0x283, 0x293, 0x2B3 and 0x2C3 below read the same fields one at a time.
                    if (RegAddr == 0x251)//蓝牙，4G，服务器地址
                    {
                        // Fifty registers are 100 bytes, and they cover only the client id.
                        if (resCount == 50)//蓝牙
                        {
                            byte[] arrData = new byte[100];
                            for (int j = 0; j < 100; j++)
                            {
                                arrData[j] = readBuf[3 + j];
                            }
                            // Three leading 0xFF bytes mark an unset string, which becomes empty.
                            if (arrData[0] == 0xff && arrData[1] == 0xff && arrData[2] == 0xff)
                                m_strClientId = String.Empty;
                            else
                                m_strClientId = System.Text.Encoding.ASCII.GetString(arrData, 0, 100);
                        }
                        else if (resCount == 115)//4G
                        {
                            // 115 registers are 230 bytes: client id 3..102 (100), username
                            // 103..134 (32), password 135..198 (64), server address 199..230 (32),
                            // then the port at 231..232.
                            byte[] arrData = new byte[100];
                            for (int j = 0; j < 100; j++)
                            {
                                arrData[j] = readBuf[3 + j];
                            }
                            if (arrData[0] == 0xff && arrData[1] == 0xff && arrData[2] == 0xff)
                                m_strClientId = String.Empty;
                            else
                                m_strClientId = System.Text.Encoding.ASCII.GetString(arrData, 0, 100);

                            // arrData keeps the client id bytes past index 31, but only the first
                            // 32 are decoded, so the leftovers never reach the username.
                            for (int j = 0; j < 32; j++)
                            {
                                arrData[j] = readBuf[103 + j];
                            }
                            if (arrData[0] == 0xff && arrData[1] == 0xff && arrData[2] == 0xff)
                                m_strUsername = String.Empty;
                            else
                                m_strUsername = System.Text.Encoding.ASCII.GetString(arrData, 0, 32);

                            for (int j = 0; j < 64; j++)
                            {
                                arrData[j] = readBuf[135 + j];
                            }
                            if (arrData[0] == 0xff && arrData[1] == 0xff && arrData[2] == 0xff)
                                m_strPassword = String.Empty;
                            else
                                m_strPassword = System.Text.Encoding.ASCII.GetString(arrData, 0, 64);

                            for (int j = 0; j < 32; j++)
                            {
                                arrData[j] = readBuf[199 + j];
                            }
                            if (arrData[0] == 0xff && arrData[1] == 0xff && arrData[2] == 0xff)
                                m_strServerAddress = String.Empty;
                            else
                                m_strServerAddress = System.Text.Encoding.ASCII.GetString(arrData, 0, 32);

                            uintValue = Convert.ToUInt16((readBuf[231] << 8) + readBuf[232]);//服务器端口
                            m_strPort = (uintValue == 0xffff) ? String.Empty : uintValue.ToString();
                        }
                    }

                    // 0x283 is 0x251 plus 50 registers, which matches the username's 100-byte
                    // offset in the 115-register layout. The register count is not checked here.
                    if (RegAddr == 0x283)//用户名，目前只有蓝牙专用
                    {
                        byte[] arrData = new byte[32];
                        for (int j = 0; j < 32; j++)
                        {
                            arrData[j] = readBuf[3 + j];
                        }
                        if (arrData[0] == 0xff && arrData[1] == 0xff && arrData[2] == 0xff)
                            m_strUsername = String.Empty;
                        else
                            m_strUsername = System.Text.Encoding.ASCII.GetString(arrData, 0, 32);
                    }
                    // 0x293 is 0x283 plus 16 registers, the 32 bytes of the username.
                    if (RegAddr == 0x293)//密码
                    {
                        byte[] arrData = new byte[64];
                        for (int j = 0; j < 64; j++)
                        {
                            arrData[j] = readBuf[3 + j];
                        }
                        if (arrData[0] == 0xff && arrData[1] == 0xff && arrData[2] == 0xff)
                            m_strPassword = String.Empty;
                        else
                            m_strPassword = System.Text.Encoding.ASCII.GetString(arrData, 0, 64);
                    }

                    // 0x2B3 is 0x293 plus 32 registers, the 64 bytes of the password.
                    if (RegAddr == 0x2b3)//服务器地址
                    {
                        byte[] arrData = new byte[32];
                        for (int j = 0; j < 32; j++)
                        {
                            arrData[j] = readBuf[3 + j];
                        }
                        if (arrData[0] == 0xff && arrData[1] == 0xff && arrData[2] == 0xff)
                            m_strServerAddress = String.Empty;
                        else
                            m_strServerAddress = System.Text.Encoding.ASCII.GetString(arrData, 0, 32);
                    }
                    // 0x2C3 is 0x2B3 plus 16 registers. 0xFFFF gives an empty port string.
                    if (RegAddr == 0x2c3)//服务器端口
                    {
                        uintValue = Convert.ToUInt16((readBuf[3] << 8) + readBuf[4]);
                        m_strPort = (uintValue == 0xffff) ? String.Empty : uintValue.ToString();
                    }
                    // A read from 0x380 is decoded only for a count of 1 or 6. Any other count
                    // posts the message below with no fields updated.
                    if (RegAddr == 0x380)//U屏（只读地址）
                    {
                        if (resCount == 1)
                        {
                            uintValue = Convert.ToUInt16((readBuf[3] << 8) + readBuf[4]);
                            // Only 0x55 and 0xAA are mapped. Any other value leaves m_strBmsMode
                            // as it was, and the same holds for the buzzer, backlight mode and
                            // broadcast fields.
                            if (uintValue == 0x55)//U屏
                                m_strBmsMode = 0;
                            if (uintValue == 0xaa)//电表
                                m_strBmsMode = 1;
                        }
                        else if (resCount == 6)//6个地址
                        {
                            uintValue = Convert.ToUInt16((readBuf[3] << 8) + readBuf[4]);//U屏
                            if (uintValue == 0x55)//U屏
                                m_strBmsMode = 0;
                            if (uintValue == 0xaa)//电表
                                m_strBmsMode = 1;

                            uintValue = Convert.ToUInt16((readBuf[5] << 8) + readBuf[6]);//灭屏
                            m_strOffScreenTime = (uintValue == 0xffff) ? String.Empty : uintValue.ToString();

                            uintValue = Convert.ToUInt16((readBuf[7] << 8) + readBuf[8]);//关机
                            m_strShutdownTime = (uintValue == 0xffff) ? String.Empty : uintValue.ToString();

                            uintValue = Convert.ToUInt16((readBuf[9] << 8) + readBuf[10]);//蜂鸣
                            if (uintValue == 0x55)//关闭
                                m_strBuzzerSwitch = 0;
                            if (uintValue == 0xaa)//打开
                                m_strBuzzerSwitch = 1;
                            // Register 0x384 is split: byte 11 is the backlight mode and byte 12
                            // the brightness. A single byte never equals 0xFFFF, so the brightness
                            // is always written as its number, 0..255.
                            uintValue = Convert.ToUInt16(readBuf[12]);//屏幕背光
                            m_strBackBrightness = (uintValue == 0xffff) ? String.Empty : uintValue.ToString();

                            uintValue = Convert.ToUInt16(readBuf[11]);//背光模式
                            if (uintValue == 0x55)
                                m_strBacklightMode = 0;
                            if (uintValue == 0xaa)
                                m_strBacklightMode = 1;
                            uintValue = Convert.ToUInt16((readBuf[13] << 8) + readBuf[14]);//广播语言
                            if (uintValue == 0x55)//磅
                                m_strBroadcastLanguages = 0;
                            if (uintValue == 0xaa)//美金
                                m_strBroadcastLanguages = 1;
                        }
                    }
                    // Reads that start at 0x381..0x385 refresh just one setting, with the same
                    // decoding as the six-register read from 0x380.
                    if (RegAddr == 0x381)//单个地址
                    {
                        uintValue = Convert.ToUInt16((readBuf[3] << 8) + readBuf[4]);//息屏
                        m_strOffScreenTime = (uintValue == 0xffff) ? String.Empty : uintValue.ToString();
                    }
                    if (RegAddr == 0x382)//单个地址
                    {
                        uintValue = Convert.ToUInt16((readBuf[3] << 8) + readBuf[4]);//关机
                        m_strShutdownTime = (uintValue == 0xffff) ? String.Empty : uintValue.ToString();
                    }
                    if (RegAddr == 0x383)//单个地址
                    {
                        uintValue = Convert.ToUInt16((readBuf[3] << 8) + readBuf[4]);//蜂鸣
                        if (uintValue == 0x55)//关闭
                            m_strBuzzerSwitch = 0;
                        if (uintValue == 0xaa)//打开
                            m_strBuzzerSwitch = 1;
                    }
                    // As in the six-register read, the high byte of 0x384 is the mode and the low
                    // byte is the brightness.
                    if (RegAddr == 0x384)//2个地址==亮度，开启模式
                    {
                        uintValue = Convert.ToUInt16(readBuf[4]);//亮度
                        m_strBackBrightness = uintValue.ToString();

                        uintValue = Convert.ToUInt16(readBuf[3]);//开启模式
                        if (uintValue == 0x55)
                            m_strBacklightMode = 0;
                        if (uintValue == 0xaa)
                            m_strBacklightMode = 1;
                    }
                    if (RegAddr == 0x385)//播报单位
                    {
                        uintValue = Convert.ToUInt16((readBuf[3] << 8) + readBuf[4]);//广播语言
                        if (uintValue == 0x55)//磅
                            m_strBroadcastLanguages = 0;
                        if (uintValue == 0xaa)//美金
                            m_strBroadcastLanguages = 1;
                    }
                    // This is posted for every read reply whose count matched, whichever block was
                    // decoded, with flag 1. Polling then falls back to 0x100..0x177.
                    Win32API.PostMessage(m_hwnd, mapCanId, flag, 0);//0表示失败，1表示成功
                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                }
                else
                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
            }
            else
            {
                // Any other function code ends here, including a Modbus exception reply such as
                // 0x83 with the high bit set.
                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
            }
        }
        /// <summary>
        /// Checks a multi-write echo against ModbusWriteMultiBaseAry and posts mapCanId with flag
        /// and the caller's res, then resumes polling. A header mismatch does nothing at all, so
        /// m_RealSearchStep stays where it was.
        /// </summary>
        private void CheckModbusResult0x10(ushort RegAddr, byte[] readBuf, int mapCanId, int res)
        {
            if ((readBuf[1] == UpgradeProtrol.ModbusWriteMultiBaseAry[1] && readBuf[2] == UpgradeProtrol.ModbusWriteMultiBaseAry[2] && readBuf[3] == UpgradeProtrol.ModbusWriteMultiBaseAry[3]))//返回到从机地址，功能码，改写地址高位，低位
            {
                int flag = 0;
                if (readBuf[4] == UpgradeProtrol.ModbusWriteMultiBaseAry[4] && readBuf[5] == UpgradeProtrol.ModbusWriteMultiBaseAry[5])//改写数值
                {
                    flag = 1;
                }
                Win32API.PostMessage(m_hwnd, mapCanId, flag, res);
                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
            }
            else
            {
            }
        }
        /// <summary>
        /// Same as the multi-write check, but for a single-write echo against ModbusWriteBaseAry. A
        /// header mismatch again leaves the step unchanged.
        /// </summary>
        private void CheckModbusResult0x06(ushort RegAddr, byte[] readBuf, int mapCanId, int res)
        {
            if ((readBuf[1] == UpgradeProtrol.ModbusWriteBaseAry[1] && readBuf[2] == UpgradeProtrol.ModbusWriteBaseAry[2] && readBuf[3] == UpgradeProtrol.ModbusWriteBaseAry[3]))//返回到从机地址，功能码，改写地址高位，低位
            {
                int flag = 0;
                if (readBuf[4] == UpgradeProtrol.ModbusWriteBaseAry[4] && readBuf[5] == UpgradeProtrol.ModbusWriteBaseAry[5])//改写数值
                {
                    flag = 1;
                }
                Win32API.PostMessage(m_hwnd, mapCanId, flag, res);
                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
            }
            else
            {
            }
        }

        /// <summary>
        /// Handles the reply to an upgrade request. Bytes 1..3 must equal those of the request
        /// frame in ModbusUpgradeBaseAry, and byte 4 of 0xAA is acceptance.
        /// </summary>
        private void CheckModbusUpgrade0x01Data(byte[] readBuf)
        {
            if ((readBuf[1] == UpgradeProtrol.ModbusUpgradeBaseAry[1]) && (readBuf[2] == UpgradeProtrol.ModbusUpgradeBaseAry[2]) && (readBuf[3] == UpgradeProtrol.ModbusUpgradeBaseAry[3]))
            {
                // Acceptance moves the upgrade on only while m_UpgradeStep is waiting for this
                // acknowledgement, so a duplicate reply does not restart it.
                if (0xAA == readBuf[4])
                {
                    if (E_UPGRADE_STEP.BIN_REQUEST_UPGRADE_CMD_ACK == m_UpgradeStep)
                    {
                        // Clears the line error and finish timeout counters so that earlier misses
                        // do not count against the new phase.
                        lineErrCount = 0;
                        m_UpragdeFinishRecvTimeOutCnt = 0;
                        // Sleep blocks the thread that handles replies for the whole 500 ms.
                        System.Threading.Thread.Sleep(500); // 考虑绝缘监测，阻抗小的情况下，客户提出需要延长时间， 原来是200ms
                        // UpgradeVersion 0 or 2 first asks for the device's transfer settings,
                        // which CheckModbusUpgradeSet0x06Data handles. Other versions go straight
                        // to sending the file.
                        if ((0 == FrmMain.UpgradeVersion) || (2 == FrmMain.UpgradeVersion))
                        {
                            m_UpgradeStep = E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_SET_CMD;
                        }
                        else
                        {
                            RecvF02TimeOutCnt = 0;
                            m_UpgradeStep = E_UPGRADE_STEP.BIN_SEND_FILE_CMD;
                        }
                    }
                }

                // 如果成功的话， 高字节为： 0xAA， 低字节为： 0x05， 如果失败的话，高字节为： 0xAA  低字节为：  0x04
                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1441, (int)readBuf[4], (int)readBuf[5]);
            }
            else
            {
                // A header that does not match ends the upgrade exchange here and sends polling
                // back to 0x00..0x7E.
                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
            }
        }

        /// <summary>
        /// Handles the settings reply: byte 3 must be 0x06. Any matching reply sets UpgradeVersion
        /// to 2, so later handlers take the version 0/2 branches.
        /// </summary>
        private void CheckModbusUpgradeSet0x06Data(byte[] readBuf)
        {
            if ((readBuf[1] == UpgradeProtrol.ModbusUpgradeBaseAry[1]) && (readBuf[2] == UpgradeProtrol.ModbusUpgradeBaseAry[2]) && (readBuf[3] == 0x06))
            {
                FrmMain.UpgradeVersion = 2;
                // Byte 5 is the status. 0x55 means continue with the returned settings, 0xAA means
                // send the upgrade request again, and anything else stops the upgrade.
                if (0x55 == readBuf[5])
                {
                    System.Threading.Thread.Sleep(100);
                    lineErrCount = 0;
                    m_UpragdeFinishRecvTimeOutCnt = 0;
                    // The baud rate is changed only when the serial link is the one active link,
                    // with Bluetooth and UDP both off.
                    if (FrmCommSet.FatherFrm.GetCommStatus() == 1 && FrmCommSet.FatherFrm.GetCommBtStatus() == 0 && FrmCommSet.FatherFrm.GetCommUdpStatus() == 0)
                    {
                        // Bytes 13..14 give the rate in hundreds: 0x0480 = 1152 gives 115200.
                        curBaudRate = Convert.ToUInt16((readBuf[13] << 8) + (readBuf[14])) * 100;
                        // A rate of 0 or 9600, or one equal to the port's current rate, leaves the
                        // port as it is.
                        if (curBaudRate > 0 && curBaudRate != 9600 && m_serialPort.BaudRate != curBaudRate)
                        {
                            SwitchBaudRate(curBaudRate);
                            FrmCommSet.updateCbSerialBaudRate(curBaudRate);
                        }
                    }
                    // Bytes 9..10 give the transfer delay. A nonzero value makes
                    // CheckModbusUpgrade0x02Data wait for the state machine instead of sending the
                    // next frame at once.
                    m_transDelayTime = Convert.ToUInt16((readBuf[9] << 8) + (readBuf[10]));
                    if (0 == m_transDelayTime)
                    {
                        FrmMain.FileTransferIntervalTime = 0;
                    }
                    // Bytes 11..12 give the data length of each file frame, which sizes the buffer
                    // below.
                    frameLen = (UInt16)Convert.ToUInt16((readBuf[11] << 8) + (readBuf[12]));
                    // The shared upgrade frame buffer grows when it is shorter than a whole frame,
                    // frameLen + 14 bytes. For example, frameLen 256 gives 270.
                    if (UpgradeProtrol.ModbusUpgradeBaseAry.Length < frameLen + 14)
                        UpgradeProtrol.ModbusUpgradeBaseAry = new byte[frameLen + 14];
                    // A 100 ms pause comes before switching to file transfer, so the device has
                    // time after any baud change.
                    System.Threading.Thread.Sleep(100);
                    RecvF02TimeOutCnt = 0;
                    m_UpgradeStep = E_UPGRADE_STEP.BIN_SEND_FILE_CMD;

                    // Bit number FrmMain.UpgradeFiletEncAlgo of byte 15 must be set. With
                    // algorithm 2, 0x05 (binary 101) passes, but 0x03 fails and the upgrade stops.
                    if (((readBuf[15] >> (FrmMain.UpgradeFiletEncAlgo)) & 0x01) == 0)//无加密算法，跳过升级步骤
                    {
                        lineErrCount = 0;
                        m_UpragdeFinishRecvTimeOutCnt = 0;

                        m_UpgradeStep = E_UPGRADE_STEP.UPGRADE_STEP_NULL;
                        m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                        // The status bytes are overwritten in the caller's buffer, so the message
                        // below reports 0xA5 0x0C instead of 0x55.
                        readBuf[5] = 0xA5;
                        readBuf[6] = 0x0C;
                    }
                }
                else if (0xAA == readBuf[5])
                {
                    lineErrCount = 0;
                    m_UpragdeFinishRecvTimeOutCnt = 0;

                    // The device asked for the request again, so the state machine goes back to
                    // sending the upgrade request command.
                    m_UpgradeStep = E_UPGRADE_STEP.BIN_REQUEST_UPGRADE_CMD;
                }
                else
                {
                    lineErrCount = 0;
                    m_UpragdeFinishRecvTimeOutCnt = 0;

                    m_UpgradeStep = E_UPGRADE_STEP.UPGRADE_STEP_NULL;
                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                }
                // Message 1425 is posted for every reply with a matching header. It carries bytes
                // 5 and 6, including any values overwritten above.
                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1425, (int)readBuf[5], (int)readBuf[6]);
            }
            else
            {
            }
        }

        /// <summary>
        /// Handles the reply with byte 3 0x05. Either accepted status sends the upgrade request
        /// command after 50 ms, and any other status sends polling back to 0x00..0x7E.
        /// </summary>
        private void CheckModbusUpgrade0x05Data(byte[] readBuf)
        {
            if ((readBuf[1] == UpgradeProtrol.ModbusUpgradeBaseAry[1]) && (readBuf[2] == UpgradeProtrol.ModbusUpgradeBaseAry[2]) && (readBuf[3] == 0x05))
            {
                if (0x55 == readBuf[4] || 0xAA == readBuf[4])//第一个接收字节：0X55: 重新下载， 0xAA： 继续下载
                {
                    lineErrCount = 0;
                    m_UpragdeFinishRecvTimeOutCnt = 0;
                    System.Threading.Thread.Sleep(50);
                    m_UpgradeStep = E_UPGRADE_STEP.BIN_REQUEST_UPGRADE_CMD;
                }
                else
                {
                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                }
                // Message 1428 carries bytes 4 and 5 whether or not the status was accepted.
                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1428, (int)readBuf[4], (int)readBuf[5]);
            }
            else
            {
                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
            }
        }

        /// <summary>
        /// Handles file-transfer replies. The header bytes 0x10 and 0x0F are checked as fixed
        /// values, not against the base array. Byte 3 is 0x02 for a frame acknowledgement or 0x04
        /// for a resend request.
        /// </summary>
        private void CheckModbusUpgrade0x02Data(byte[] readBuf)
        {
            if ((readBuf[1] == 0x10) && (readBuf[2] == 0x0F))
            {
                if (readBuf[3] == 0x02)// 响应 0x02
                {
                    // With UpgradeVersion 0 or 2 and no transfer delay, this handler sends the
                    // next data frame itself on 0xAA. Otherwise it hands control to the state
                    // machine.
                    if (((0 == FrmMain.UpgradeVersion) || (2 == FrmMain.UpgradeVersion)) && 0 == m_transDelayTime)
                    {
                        if (0xAA == readBuf[4])
                        {
                            // The 5 ms pause happens only when m_Resend is 1 and serial_port_type
                            // is 1.
                            if ((1 == m_Resend) && (1 == UpgradeProtrol.serial_port_type))
                                System.Threading.Thread.Sleep(5);
                            SendModbusBinFileData();
                        }
                        else if (0x55 == readBuf[4])
                        {
                            // 响应行错误， 需要提示
                            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1444, (int)readBuf[4], (int)readBuf[5]);
                            // Status 0x55 reports message 1444 and waits for an acknowledgement
                            // again. A status other than 0xAA or 0x55 changes nothing in this
                            // mode.
                            m_UpgradeStep = E_UPGRADE_STEP.BIN_SEND_FILE_CMD_ACK;
                        }
                    }
                    else
                    {
                        // 响应行错误， 需要提示
                        Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1444, (int)readBuf[4], (int)readBuf[5]);
                        // Outside the direct-send mode, every 0x02 reply posts message 1444 with
                        // bytes 4..5 and moves to the acknowledgement step.
                        m_UpgradeStep = E_UPGRADE_STEP.BIN_SEND_FILE_CMD_ACK;
                    }
                }
                else if (readBuf[3] == 0x04)// 响应 0x04，  升级文件传输过程中，如果从机检测到数据包错误，就会汇报错误行号，请求重传
                {
                    // In direct-send mode, the next send comes right from here and m_CurrentLineNo
                    // is not taken from the frame, so the message below reports its current value.
                    if (((0 == FrmMain.UpgradeVersion) || (2 == FrmMain.UpgradeVersion)) && 0 == m_transDelayTime)
                    {
                        SendModbusBinFileData();
                        RecvF02TimeOutCnt = 0;
                    }
                    else
                    {
                        // Bytes 4..5 hold the line to resend: 0x00 0x1F gives 31. Convert.ToInt16
                        // throws OverflowException for values above 32767.
                        m_CurrentLineNo = Convert.ToInt16((readBuf[4] << 8) + (readBuf[5]));

                        m_UpgradeStep = E_UPGRADE_STEP.BIN_SEND_FILE_CMD;
                    }
                    // 0xA5 in wParam marks a resend notice, with the line number in lParam.
                    Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1444, 0xA5, (int)m_CurrentLineNo);
                    Console.WriteLine((DateTime.Now.TimeOfDay.ToString()) + " CAN Upgrade bin 0x02 重发====================================== : " + m_CurrentLineNo.ToString());
                }
            }
            else
            {
                // Any other header stops the transfer exchange and sends polling back to
                // 0x00..0x7E.
                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
            }
        }
    }
}
