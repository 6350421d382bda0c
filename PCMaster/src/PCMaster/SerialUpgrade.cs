/*
 * Decodes one serial reply covering registers 0x00 to 0x7E into the shared UpgradeProtrol tables,
 * posting a window message per data group so the window behind m_hwnd can refresh, and then picks
 * the next RealSearchStep to read. It also keeps the serial port and upgrade-progress state behind
 * simple properties. BandSerialPort has to run before anything else: it supplies the SerialPort
 * the other methods use and the window handle every PostMessage targets. InitPortProperty or
 * OpenPort then configure and open the port, and ResetParagram clears the receive state before a
 * new transfer.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;

namespace PCMaster
{
    public partial class SerialUpgrade
    {
        private ParaGet0x03 getItem0x03;
        private int m_transDelayTime;
        public const int m_ConstFrmLen = 8;
        private string m_strVer = "VersionA";
        /// <summary>
        /// Only read and written through GetBaudRate in this class. ReInitPort and SwitchBaudRate
        /// take their rate as an argument and never consult this value.
        /// </summary>
        private int m_DefaultBaudRate = 38400;
        private int m_Resend = 0;

        /// <summary>
        /// Target of every PostMessage in the decoder. It stays zero until BandSerialPort assigns
        /// it.
        /// </summary>
        public IntPtr m_hwnd = (IntPtr)0;
        /// <summary>
        /// These static fields are shared by all SerialUpgrade instances and by any other code that
        /// reads them, so one write is seen program-wide. Of the statics, the decoder below writes
        /// only m_strRtc.
        /// </summary>
        public static string m_strRatedAh;
        public static string m_strActualAh;
        public static string m_strRatedSumV;
        public static string m_strRatedCellV;
        public static string m_strChgTotalAh;
        public static string m_strDisChgTotalAh;
        public static string m_strSampRes;
        public static string m_boardno;//板子的序号。
        public static string m_slavenum;//显示主从机
        public static string m_strHeatOn;
        public static string m_strHeatOff;
        public static string fanOn;
        public static string fanOff;
        public static string m_strHeatSwitch;
        public static string m_strCapFading;
        public static string m_strLimitCurrentValue;
        /// <summary>
        /// Written by the decoder as the year byte plus 2000, then month, day, hour, minute and
        /// second. Separators are '/', ' ' and ':', and no part is zero-padded, so a minute of 3
        /// appears as "3", not "03".
        /// </summary>
        public static string m_strRtc;
        public static DateTime m_Rtc;
        public static string m_strBmuNum;
        public static string m_strBmu1CellNum;
        public static string m_strBmu2CellNum;
        public static string m_strBmu3CellNum;
        public static string m_strBmu1TempNum;
        public static string m_strBmu2TempNum;
        public static string m_strBmu3TempNum;
        public static string m_strHdNo;
        public static string m_strBatCode;
        public static string m_strBatCode1;
        public static string m_strBatCode2;
        public static string m_strBatCode3;
        public static string m_strBatCode4;
        public static string m_strBatCode5;
        public static string m_IP;
        public static string m_IP1;
        public static string m_IP2;
        public static string m_IP3;
        public static string m_IP4;
        public static string m_IP5;
        public static string m_IP6;
        public static string m_IP7;
        public static string m_strSNcode;
        public static string m_strSNcode1;
        public static string m_strSNcode2;
        public static string m_strSNcode3;
        public static string m_strSNcode4;
        public static string m_strSNcode5;
        public static string m_strBatMakeTime;
        public static string m_strSleepTime;
        public static string m_strCurrentWave;
        public static string m_strSwVer;
        public static string m_strSwVer1;
        public static string m_strSwVer2;
        public static string m_strWntSwVer;
        public static string m_strWntSwVer1;
        public static string m_strWntSwVer2;
        public static string m_strHdVer;
        public static string m_strHdVer1;
        public static string m_strHdVer2;
        public static string m_strWntHdVer;
        public static string m_strWntHdVer1;
        public static string m_strWntHdVer2;
        public static string m_strPlatformVer;
        public static string m_strPlatformVer1;
        public static string m_strPlatformVer2;

        public static string m_strBalSerialNum;
        public static string m_strBalSetCurrent;
        public static string m_strRev1;
        public static int m_strRev2;
        public static int m_strInverterIndex;
        public static int m_strInverterType;
        public static int m_strBatteryTypeIndex;
        public static int m_strControlCMos;
        public static int m_strControlDMos;
        public static int m_strControlHeat;
        public static int m_strCanRes;
        public static int m_str485Res;
        public static int m_strBuzzerAlarm;
        public static int m_strCadc;
        public static int m_strScProtect;
        public static int m_strKeyLogicIndex;
        public static int m_strUartBaudRate;
        public static int m_strForceStartSwitch;
        public static int m_strForceStartTime;
        public static int m_strBalSwitch;



        public static string m_strShortCirCurr;
        public static string m_strShortCirTime;
        public static string m_strBalOpenVolt;
        public static string m_strBalOpenDiffV;
        public static string m_strBalStopVolt;
        public static string m_strOverVoltOne;
        public static string m_strOverVoltTwo;
        public static string m_strOverVoltTwoRestore;
        public static string m_strOverVoltTwoTime;
        public static string m_strOverVoltThree;
        public static string m_strOverVoltThreeRestore;
        public static string m_strOverVoltThreeTime;
        public static string m_strLessVoltOne;
        public static string m_strLessVoltTwo;
        public static string m_strLessVoltTwoRestore;
        public static string m_strLessVoltTwoTime;
        public static string m_strLessVoltThree;
        public static string m_strLessVoltThreeRestore;
        public static string m_strLessVoltThreeTime;
        public static string m_strOverSumVoltOne;
        public static string m_strOverSumVoltTwo;
        public static string m_strOverSumVoltTwoRestore;
        public static string m_strOverSumVoltTwoTime;
        public static string m_strOverSumVoltThree;
        public static string m_strOverSumVoltThreeRestore;
        public static string m_strOverSumVoltThreeTime;
        public static string m_strLessSumVoltOne;
        public static string m_strLessSumVoltTwo;
        public static string m_strLessSumVoltTwoRestore;
        public static string m_strLessSumVoltTwoTime;
        public static string m_strLessSumVoltThree;
        public static string m_strLessSumVoltThreeRestore;
        public static string m_strLessSumVoltThreeTime;
        public static string m_strOverChgCurOne;
        public static string m_strOverChgCurTwo;
        public static string m_strOverChgCurTwoTime;
        public static string m_strOverChgCurThree;
        public static string m_strOverChgCurThreeTime;
        public static string m_strOverDisChgCurOne;
        public static string m_strOverDisChgCurTwo;
        public static string m_strOverDisChgCurTwoTime;
        public static string m_strOverDisChgCurThree;
        public static string m_strOverDisChgCurThreeTime;
        public static string m_strOverDiffVOne;
        public static string m_strOverDiffVTwo;
        public static string m_strOverDiffVTwoRestore;
        public static string m_strOverDiffVTwoTime;
        public static string m_strOverDiffVThree;
        public static string m_strOverDiffVThreeRestore;
        public static string m_strOverDiffVThreeTime;
        public static string m_strOverDiffTOne;
        public static string m_strOverDiffTtwo;
        public static string m_strOverDiffTtwoRestore;
        public static string m_strOverDiffTtwoTime;
        public static string m_strOverDiffTthree;
        public static string m_strOverDiffTthreeRestore;
        public static string m_strOverDiffTthreeTime;
        public static string m_strLessSocOne;
        public static string m_strLessSocTwo;
        public static string m_strLessSocTwoRestore;
        public static string m_strLessSocTwoTime;
        public static string m_strLessSocThree;
        public static string m_strLessSocThreeRestore;
        public static string m_strLessSocThreeTime;
        public static string m_strOverChgTOne;
        public static string m_strOverChgTtwo;
        public static string m_strOverChgTtwoRestore;
        public static string m_strOverChgTtwoTime;
        public static string m_strOverChgTthree;
        public static string m_strOverChgTthreeRestore;
        public static string m_strOverChgTthreeTime;
        public static string m_strLessChgTOne;
        public static string m_strLessChgTtwo;
        public static string m_strLessChgTtwoRestore;
        public static string m_strLessChgTtwoTime;
        public static string m_strLessChgTthree;
        public static string m_strLessChgTthreeRestore;
        public static string m_strLessChgTthreeTime;
        public static string m_strOverDisChgTOne;
        public static string m_strOverDisChgTtwo;
        public static string m_strOverDisChgTtwoRestore;
        public static string m_strOverDisChgTtwoTime;
        public static string m_strOverDisChgTthree;
        public static string m_strOverDisChgTthreeRestore;
        public static string m_strOverDisChgTthreeTime;
        public static string m_strLessDisChgTOne;
        public static string m_strLessDisChgTtwo;
        public static string m_strLessDisChgTtwoRestore;
        public static string m_strLessDisChgTtwoTime;
        public static string m_strLessDisChgTthree;
        public static string m_strLessDisChgTthreeRestore;
        public static string m_strLessDisChgTthreeTime;
        public static string m_strOverMosTOne;
        public static string m_strOverMosTtwo;
        public static string m_strOverMosTtwoRestore;
        public static string m_strOverMosTtwoTime;
        public static string m_strOverMosTthree;
        public static string m_strOverMosTthreeRestore;
        public static string m_strOverMosTthreeTime;
        public static string m_strLessMosTOne;
        public static string m_strLessMosTtwo;
        public static string m_strLessMosTtwoRestore;
        public static string m_strLessMosTtwoTime;
        public static string m_strLessMosTthree;
        public static string m_strLessMosTthreeRestore;
        public static string m_strLessMosTthreeTime;
        public static string m_strOverBoardTOne;
        public static string m_strOverBoardTtwo;
        public static string m_strOverBoardTtwoRestore;
        public static string m_strOverBoardTtwoTime;
        public static string m_strOverBoardTthree;
        public static string m_strOverBoardTthreeRestore;
        public static string m_strOverBoardTthreeTime;




        public static string m_strParameterPassword;
        public static string m_strBalanceSwVer;
        public static string m_strBalanceSwVer1;
        public static string m_strBalanceSwVer2;
        public static string m_strSubHdVer;
        public static string m_strSelfConsumption;
        public static string m_strFanOnTemp;
        public static string m_strBattaryPDate;
        public static int m_strHeatForceOnSwitch;
        public static int m_strFanForceOnSwitch;
        public static int m_strLimitModuleOnSwitch;
        public static int m_strActiveBalanceModuleOnSwitch;
        public static int m_strParallelModuleOnSwitch;
        public static int m_strTCprotocolOnSwitch;
        public static int m_strTTprotocolOnSwitch;
        public static int m_strOneLineComm;
        public static int m_strGolfCar;



        public static string m_BTName;
        public static string m_BTVersion;
        public static string m_BTMacAddress;
        public static string m_BTName1;
        public static string m_BTName2;
        public static string m_BTName3;
        public static string m_strSoc0Volt;
        public static string m_strSoc0Time;
        public static string m_strSoc100Volt;
        public static string m_strSoc100Time;
        public static string m_strBluetoothDBm;
        public static string m_strClientId;
        public static string m_strUsername;
        public static string m_strPassword;
        public static string m_strServerAddress;
        public static string m_strPort;
        public static string m_strOffScreenTime;
        public static string m_strShutdownTime;
        public static string m_strBackBrightness;
        public static int m_strBuzzerSwitch;
        public static int m_strBroadcastLanguages;
        public static int m_strBmsMode;
        public static int m_strBacklightMode;
        public static string m_strSoc0;
        public static string m_strSoc5;
        public static string m_strSoc10;
        public static string m_strSoc15;
        public static string m_strSoc20;
        public static string m_strSoc25;
        public static string m_strSoc30;
        public static string m_strSoc35;
        public static string m_strSoc40;
        public static string m_strSoc45;
        public static string m_strSoc50;
        public static string m_strSoc55;
        public static string m_strSoc60;
        public static string m_strSoc65;
        public static string m_strSoc70;
        public static string m_strSoc75;
        public static string m_strSoc80;
        public static string m_strSoc85;
        public static string m_strSoc90;
        public static string m_strSoc95;
        public static string m_strSoc100;
        public static int m_intOcvOpenClose;
        public static int m_intCapLearn;
        public static int m_intTempFaultProtect;
        public static int m_intOverrunProtect;
        public static int m_intSocCalibrate;
        public static int m_intWNTType;
        public string m_strBootVer;

        /// <summary>
        /// ResetParagram puts this back to UPGRADE_STEP_NULL.
        /// </summary>
        public E_UPGRADE_STEP UpgradeStep
        {
            get { return m_UpgradeStep; }
            set { m_UpgradeStep = value; }
        }
        public FrmBluetoothCommSet FrmBtCommSet
        {
            get { return m_FrmBtCommSet; }
            set { m_FrmBtCommSet = value; }
        }
        public FrmUDPCommSet FrmUdpCommSet
        {
            get { return m_FrmUdpCommSet; }
            set { m_FrmUdpCommSet = value; }
        }
        public FrmSerialCommSet FrmCommSet
        {
            get { return m_FrmCommSet; }
            set { m_FrmCommSet = value; }
        }
        /// <summary>
        /// The decoder sets this after each accepted 0x00 to 0x7E reply, which chooses the next
        /// register block to request.
        /// </summary>
        public E_REAL_SEARCH_STEP RealSearchStep
        {
            get { return m_RealSearchStep; }
            set { m_RealSearchStep = value; }
        }

        public int FrameLen
        {
            get { return frameLen; }
            set { frameLen = value; }
        }

        public int TransDelayTime
        {
            get { return m_transDelayTime; }
            set { m_transDelayTime = value; }
        }

        public string strFilePath
        {
            get { return m_strFilePath; }
            set { m_strFilePath = value; }
        }

        public uint Crc32
        {
            get { return m_Crc32; }
            set { m_Crc32 = value; }
        }

        public uint BinId
        {
            get { return m_BinId; }
            set { m_BinId = value; }
        }

        public long FileLen
        {
            get { return m_FileLength; }
            set { m_FileLength = value; }
        }

        public uint binFileXorCheckSum
        {
            get { return m_binFileXorCheckSum; }
            set { m_binFileXorCheckSum = value; }
        }

        public long FileDataLine
        {
            get { return m_FileDataLine; }
            set { m_FileDataLine = value; }
        }

        public int bSerialUpgradeFlag
        {
            get { return m_bUpgradeFlag; }
            set { m_bUpgradeFlag = value; }
        }

        /// <summary>
        /// 1-based. ResetParagram sets it back to 1, not 0.
        /// </summary>
        public int CurrentLineNo
        {
            get { return m_CurrentLineNo; }
            set { m_CurrentLineNo = value; }
        }

        /// <summary>
        /// Also 1-based, and reset to 1 alongside CurrentLineNo.
        /// </summary>
        public int CurrentFrmNo
        {
            get { return m_CurrentFrmNo; }
            set { m_CurrentFrmNo = value; }
        }

        public bool bSettingAll
        {
            get { return m_bSettingAll; }
            set { m_bSettingAll = value; }
        }

        public bool bSetActiveBalParam
        {
            get { return m_bSetActiveBalParam; }
            set { m_bSetActiveBalParam = value; }
        }

        public string StrVer
        {
            get { return m_strVer; }
            set { m_strVer = value; }
        }

        public int GetBaudRate
        {
            get { return m_DefaultBaudRate; }
            set { m_DefaultBaudRate = value; }
        }

        public int Resend
        {
            get { return m_Resend; }
            set { m_Resend = value; }
        }

        /// <summary>
        /// Empties rcv_buffer so no bytes from an earlier exchange remain, and restarts the line
        /// and frame counters at 1 with no upgrade step active. Call it before starting a new
        /// transfer. The file path, CRC and length properties are left untouched.
        /// </summary>
        public void ResetParagram()
        {
            rcv_buffer.Clear();
            m_CurrentLineNo = 1;
            m_CurrentFrmNo = 1;

            m_UpgradeStep = E_UPGRADE_STEP.UPGRADE_STEP_NULL;
        }


        /// <summary>
        /// The getter hands out the list itself, not a copy, so callers that add to it change the
        /// stored list. The setter swaps in another list.
        /// </summary>
        public List<string> readFileStream
        {
            get { return m_readFileStream; }
            set { m_readFileStream = value; }
        }
        /// <summary>
        /// Opens the port only when it is closed, so calling it twice is harmless. Any exception is
        /// caught and written to the console, so a caller learns of a failure only by checking
        /// IsOpen afterwards.
        /// </summary>
        public void OpenSerialPort()
        {
            try
            {
                if (!m_serialPort.IsOpen)
                {
                    m_serialPort.Open();
                    Console.WriteLine($"串口已打开，当前波特率: {m_serialPort.BaudRate}");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("打开串口失败: " + ex.Message);
            }
        }
        /// <summary>
        /// Closes the port if it is open, stores the new rate, then opens the port through
        /// OpenSerialPort. The port ends up open even if it was closed before the call. A failed
        /// open is reported by OpenSerialPort, not here. This catch sees only errors from Close or
        /// the BaudRate setter, which rejects values of 0 or less.
        /// </summary>
        public void SwitchBaudRate(int newBaudRate)
        {
            try
            {
                if (m_serialPort.IsOpen)
                {
                    m_serialPort.Close();
                    Console.WriteLine("串口已关闭");
                }
                m_serialPort.BaudRate = newBaudRate;
                Console.WriteLine($"波特率已设置为: {newBaudRate}");
                OpenSerialPort();
            }
            catch (Exception ex)
            {
                Console.WriteLine("切换波特率失败: " + ex.Message);
            }
        }
        #region 外部数据接口
        /// <summary>
        /// A null port keeps whatever port was bound before, but the handle is always replaced. The
        /// handle is also copied into the static UpgradeProtrol.m_hwnd, so both hold the same
        /// window.
        /// </summary>
        public void BandSerialPort(SerialPort port, IntPtr hwnd)
        {
            if (port != null)
                m_serialPort = port;
            m_hwnd = hwnd;
            UpgradeProtrol.m_hwnd = hwnd;
        }

        /// <summary>
        /// Does nothing while no port is bound. SerialPort does not allow PortName to change while
        /// the port is open, so call this only on a closed port. Data bits and handshake are left
        /// as they are.
        /// </summary>
        public void InitPortProperty(string PortName, int BaudRate, StopBits stopBit, Parity parity)
        {
            if (m_serialPort != null)
            {
                m_serialPort.PortName = PortName;
                m_serialPort.BaudRate = BaudRate;
                m_serialPort.StopBits = stopBit;
                m_serialPort.Parity = parity;
            }
        }
        /// <summary>
        /// Unlike OpenSerialPort, exceptions from Open propagate to the caller here. Because Open
        /// comes first, a failed open skips the NewLine and RtsEnable settings that follow.
        /// </summary>
        public void OpenPort(string PortName, int BaudRate, StopBits stopBit, Parity parity)
        {
            if (m_serialPort != null)
            {
                InitPortProperty(PortName, BaudRate, stopBit, parity);
                m_serialPort.Open();
                m_serialPort.NewLine = @"/r/n";
                m_serialPort.RtsEnable = true;
            }
        }

        /// <summary>
        /// Changes the rate without closing the port, unlike SwitchBaudRate. The calling thread is
        /// blocked for about 600 ms in total, 100 ms before and 500 ms after the change. A null
        /// m_serialPort throws here, because there is no null check.
        /// </summary>
        public void ReInitPort(int BaudRate)
        {
            Thread.Sleep(100);
            m_serialPort.BaudRate = BaudRate;
            Thread.Sleep(500);
        }

        public string GetBootVer()
        {
            return m_strBootVer;
        }
        #endregion
        /// <summary>
        /// A frame passes only if byte 1 is function 0x03 and byte 2, the byte count, is 0xFE. That
        /// is 254 bytes, or 127 registers, 0x00 through 0x7E. Register n sits big-endian at
        /// readBuf[3+2n] and readBuf[4+2n], so the buffer must reach index 256. For example, bytes
        /// 115/116 are register 56. Frames that fail the test change nothing, including
        /// RealSearchStep.
        /// </summary>
        private void CheckModbusRead0x00to0x7EData(byte[] readBuf)
        {
            if ((readBuf[1] == 0x03) && (readBuf[2] == 0xfe))
            {
                // Turns the slave address in byte 0 into a 1-based unit number; every per-unit
                // table below is indexed by BmuCount - 1. For example, if ModbusAddrOffset were
                // 0x31, address 1 would give 1 + 0x30 - 0x31 = 0. The index would then be -1 and
                // every table access would throw.
                int BmuCount = readBuf[0] + 0x30 - UpgradeProtrol.ModbusAddrOffset;

                // A raw value 0 to 65535 divided by 10, so 532 becomes 53.2.
                UpgradeProtrol.m_s402Data[BmuCount - 1].sum_volt = Convert.ToUInt16((readBuf[115] << 8) + readBuf[116]) / 10.0f;
                // The 30000 offset makes the value signed: 30125 gives 12.5 and 29900 gives -10.0.
                // The subtraction is done on ints before the float division, so values below 30000
                // do not wrap.
                UpgradeProtrol.m_s402Data[BmuCount - 1].sys_curr = (Convert.ToUInt16((readBuf[117] << 8) + readBuf[118]) - 30000) / 10.0f;
                UpgradeProtrol.m_s402Data[BmuCount - 1].soc = Convert.ToUInt16((readBuf[119] << 8) + readBuf[120]) / 10.0f;
                // The (byte) cast keeps only the low 8 bits of the register, so 0x0102 becomes 2.
                UpgradeProtrol.m_s402Data[BmuCount - 1].Life = (byte)Convert.ToUInt16((readBuf[121] << 8) + readBuf[122]);
                UpgradeProtrol.m_s402Data[BmuCount - 1].sys_backup_curr = (Convert.ToUInt16((readBuf[215] << 8) + readBuf[216]) - 30000) / 10.0f;
                // PostMessage only queues the notice and returns. wParam is 0 and lParam carries
                // the 1-based unit number, so the window reads the stored values when it handles
                // the message.
                Win32API.PostMessage(m_hwnd, Win32API.WM_CHANGE402MSG, 0, BmuCount);

                UpgradeProtrol.m_s408Data[BmuCount - 1].bat_serial_num = Convert.ToUInt16((readBuf[123] << 8) + readBuf[124]);
                UpgradeProtrol.m_s408Data[BmuCount - 1].ntc_num = Convert.ToUInt16((readBuf[125] << 8) + readBuf[126]);
                UpgradeProtrol.m_s408Data[BmuCount - 1].RemainCap = Convert.ToUInt16((readBuf[153] << 8) + readBuf[154]);
                // Scaled in two steps: the raw register is stored first, then divided by 10, so
                // 1000 ends as 100.0.
                UpgradeProtrol.m_s408Data[BmuCount - 1].RemainCap = UpgradeProtrol.m_s408Data[BmuCount - 1].RemainCap / 10.0f;
                UpgradeProtrol.m_s408Data[BmuCount - 1].CycleTime = Convert.ToUInt16((readBuf[155] << 8) + readBuf[156]);
                Win32API.PostMessage(m_hwnd, Win32API.WM_CHANGE408MSG, 0, BmuCount);

                // Cell i comes from register i. The window is notified once per group of three
                // cells, with wParam as the 1-based group number, plus once for a final partial
                // group. With 16 cells, posts happen at i = 2, 5, 8, 11 and 14 for groups 1 to 5,
                // then at i = 15 (15 % 3 = 0, the last cell) for group 15/3 + 1 = 6. A count of 0
                // posts nothing.
                for (int i = 0; i < UpgradeProtrol.m_s408Data[BmuCount - 1].bat_serial_num; i++)
                {
                    // Raw divided by 1000, so 3312 becomes 3.312.
                    UpgradeProtrol.m_s400Data[BmuCount - 1].cell_volt[i] = Convert.ToUInt16((readBuf[3 + (2 * i)] << 8) + readBuf[4 + (2 * i)]) / 1000.0f;

                    if ((i % 3) == 2)
                        Win32API.PostMessage(m_hwnd, Win32API.WM_CHANGE400MSG, (i + 1) / 3, BmuCount);
                    else if (i == UpgradeProtrol.m_s408Data[BmuCount - 1].bat_serial_num - 1)
                        Win32API.PostMessage(m_hwnd, Win32API.WM_CHANGE400MSG, i / 3 + 1, BmuCount);
                }
                // Temperatures start at register 48 and are shifted down by 40, so a raw 65
                // becomes 25. Notices go out per group of seven. With 10 sensors, i = 6 posts
                // group 1 and i = 9, the last, posts 9/7 + 1 = 2. With 4 sensors only i = 3 posts,
                // as group 1.
                for (int i = 0; i < UpgradeProtrol.m_s408Data[BmuCount - 1].ntc_num; i++)
                {
                    UpgradeProtrol.m_s401Data[BmuCount - 1].cell_temp[i] = Convert.ToUInt16((readBuf[3 + 2 * (48 + i)] << 8) + readBuf[4 + 2 * (48 + i)]) - 40.0f;
                    if ((i % 7) == 6)
                        Win32API.PostMessage(m_hwnd, Win32API.WM_CHANGE401MSG, (i + 1) / 7, BmuCount);
                    else if (i == UpgradeProtrol.m_s408Data[BmuCount - 1].ntc_num - 1)
                        Win32API.PostMessage(m_hwnd, Win32API.WM_CHANGE401MSG, i / 7 + 1, BmuCount);
                }

                // Both extreme voltages use the same divide-by-1000 scaling as the cell loop.
                // diff_v below is stored unscaled.
                UpgradeProtrol.m_s404Data[BmuCount - 1].max_cell_v = Convert.ToUInt16((readBuf[127] << 8) + readBuf[128]) / 1000.0f;
                UpgradeProtrol.m_s404Data[BmuCount - 1].max_cell_v_no = Convert.ToUInt16((readBuf[129] << 8) + readBuf[130]);
                UpgradeProtrol.m_s404Data[BmuCount - 1].min_cell_v = Convert.ToUInt16((readBuf[131] << 8) + readBuf[132]) / 1000.0f;
                UpgradeProtrol.m_s404Data[BmuCount - 1].min_cell_v_no = Convert.ToUInt16((readBuf[133] << 8) + readBuf[134]);
                UpgradeProtrol.m_s404Data[BmuCount - 1].diff_v = Convert.ToUInt16((readBuf[135] << 8) + readBuf[136]);
                Win32API.PostMessage(m_hwnd, Win32API.WM_CHANGE404MSG, 0, BmuCount);

                // The extreme temperatures and limit_ntc_t use the same -40 shift as the sensor
                // loop, in integer form. The diff_t value is not shifted.
                UpgradeProtrol.m_s405Data[BmuCount - 1].max_t = Convert.ToUInt16((readBuf[137] << 8) + readBuf[138]) - 40;
                UpgradeProtrol.m_s405Data[BmuCount - 1].max_t_no = Convert.ToUInt16((readBuf[139] << 8) + readBuf[140]);
                UpgradeProtrol.m_s405Data[BmuCount - 1].min_t = Convert.ToUInt16((readBuf[141] << 8) + readBuf[142]) - 40;
                UpgradeProtrol.m_s405Data[BmuCount - 1].min_t_no = Convert.ToUInt16((readBuf[143] << 8) + readBuf[144]);
                UpgradeProtrol.m_s405Data[BmuCount - 1].diff_t = Convert.ToUInt16((readBuf[145] << 8) + readBuf[146]);
                // Taken from register 124 (bytes 251/252), far from the other temperature fields.
                UpgradeProtrol.m_s405Data[BmuCount - 1].limit_ntc_t = Convert.ToUInt16((readBuf[251] << 8) + readBuf[252]) - 40;
                Win32API.PostMessage(m_hwnd, Win32API.WM_CHANGE405MSG, 0, BmuCount);

                // Each (byte) cast drops the register's high byte.
                UpgradeProtrol.m_s407Data[BmuCount - 1].BatSt = (byte)Convert.ToUInt16((readBuf[147] << 8) + readBuf[148]);
                UpgradeProtrol.m_s407Data[BmuCount - 1].ChgDetect = (byte)Convert.ToUInt16((readBuf[149] << 8) + readBuf[150]);
                UpgradeProtrol.m_s407Data[BmuCount - 1].LoadDetect = (byte)Convert.ToUInt16((readBuf[151] << 8) + readBuf[152]);
                // DoSt and DiSt are the high and low bytes of the same register, 101, not two
                // separate registers.
                UpgradeProtrol.m_s407Data[BmuCount - 1].DoSt = readBuf[205];
                UpgradeProtrol.m_s407Data[BmuCount - 1].DiSt = readBuf[206];
                Win32API.PostMessage(m_hwnd, Win32API.WM_CHANGE407MSG, 0, BmuCount);

                // m_s40AData is one shared record, not indexed by unit, so each unit's reply
                // overwrites the last one. The notice carries lParam 0. The same holds for
                // m_s40DData, m_s40CData, m_s40BData and m_sAfeData below.
                UpgradeProtrol.m_s40AData.BalSt = (byte)Convert.ToUInt16((readBuf[157] << 8) + readBuf[158]);
                // Integer offset only, with no scaling: 30000 gives 0 and 29950 gives -50.
                UpgradeProtrol.m_s40AData.BalCur = Convert.ToUInt16((readBuf[159] << 8) + readBuf[160]) - 30000;
                // Six status bytes, taken as the high and low halves of three registers and stored
                // as separate single-byte fields.
                UpgradeProtrol.m_s40AData.BalSt1To8 = readBuf[161];
                UpgradeProtrol.m_s40AData.BalSt9To16 = readBuf[162];
                UpgradeProtrol.m_s40AData.BalSt17To24 = readBuf[163];
                UpgradeProtrol.m_s40AData.BalSt25To32 = readBuf[164];
                UpgradeProtrol.m_s40AData.BalSt33To40 = readBuf[165];
                UpgradeProtrol.m_s40AData.BalSt41To48 = readBuf[166];
                Win32API.PostMessage(m_hwnd, Win32API.WM_CHANGE40AMSG, 0, 0);

                UpgradeProtrol.m_s406Data[BmuCount - 1].chg_mos_statues = Convert.ToUInt16((readBuf[167] << 8) + readBuf[168]);
                UpgradeProtrol.m_s406Data[BmuCount - 1].dischg_mos_statues = Convert.ToUInt16((readBuf[169] << 8) + readBuf[170]);
                UpgradeProtrol.m_s406Data[BmuCount - 1].pre_mos_statues = Convert.ToUInt16((readBuf[171] << 8) + readBuf[172]);
                UpgradeProtrol.m_s406Data[BmuCount - 1].heat_mos_statues = Convert.ToUInt16((readBuf[173] << 8) + readBuf[174]);
                UpgradeProtrol.m_s406Data[BmuCount - 1].fan_mos_statues = Convert.ToUInt16((readBuf[175] << 8) + readBuf[176]);
                Win32API.PostMessage(m_hwnd, Win32API.WM_CHANGE406MSG, 0, BmuCount);

                // Power and TotalEng are stored unsigned and unscaled. The three temperatures use
                // the -40 shift.
                UpgradeProtrol.m_s403Data[BmuCount - 1].Power = Convert.ToUInt16((readBuf[179] << 8) + readBuf[180]);
                UpgradeProtrol.m_s403Data[BmuCount - 1].TotalEng = Convert.ToUInt16((readBuf[181] << 8) + readBuf[182]);
                UpgradeProtrol.m_s403Data[BmuCount - 1].MosTemp = Convert.ToUInt16((readBuf[183] << 8) + readBuf[184]) - 40;
                UpgradeProtrol.m_s403Data[BmuCount - 1].BoardTemp = Convert.ToUInt16((readBuf[185] << 8) + readBuf[186]) - 40;
                UpgradeProtrol.m_s403Data[BmuCount - 1].HeatTemp = Convert.ToUInt16((readBuf[187] << 8) + readBuf[188]) - 40;
                UpgradeProtrol.m_s403Data[BmuCount - 1].HeatCur = (byte)Convert.ToUInt16((readBuf[189] << 8) + readBuf[190]);
                Win32API.PostMessage(m_hwnd, Win32API.WM_CHANGE403MSG, 0, BmuCount);

                UpgradeProtrol.m_s40DData.limit_state = (byte)Convert.ToUInt16((readBuf[193] << 8) + readBuf[194]);
                // Same offset-and-tenths decoding as the system current.
                UpgradeProtrol.m_s40DData.limit_cur = (Convert.ToUInt16((readBuf[195] << 8) + readBuf[196]) - 30000) / 10.0f;
                UpgradeProtrol.m_s40DData.pwm_duty = Convert.ToUInt16((readBuf[243] << 8) + readBuf[244]) / 10.0f;
                // If bit 15 is set (at least 2 << 14 = 32768), subtracting 32768 clears it before
                // scaling. So 0x8064 (32868) becomes 100 and then 10.0, which is the same result
                // as 0x0064.
                UInt16 Volt = Convert.ToUInt16((readBuf[245] << 8) + readBuf[246]);
                if (Volt >= (2 << 14)) { Volt -= (2 << 14); } 
                UpgradeProtrol.m_s40DData.volt = Volt / 10.0f;
                Win32API.PostMessage(m_hwnd, Win32API.WM_CHANGE40DMSG, 0, 0);

                // Each time field is a single byte, taken from three registers (bytes 197 to 202).
                UpgradeProtrol.m_s40CData.Year = readBuf[197];
                UpgradeProtrol.m_s40CData.Month = readBuf[198];
                UpgradeProtrol.m_s40CData.Day = readBuf[199];
                UpgradeProtrol.m_s40CData.Hour = readBuf[200];
                UpgradeProtrol.m_s40CData.Minute = readBuf[201];
                UpgradeProtrol.m_s40CData.Second = readBuf[202];
                // A month of 13 is rewritten as December 31 of the previous year. Hour, minute and
                // second are kept as received.
                if (13 == UpgradeProtrol.m_s40CData.Month)
                {
                    UpgradeProtrol.m_s40CData.Year--;
                    UpgradeProtrol.m_s40CData.Month = 12;
                    UpgradeProtrol.m_s40CData.Day = 31;
                }
                // Year + 2000 is computed on the field's numeric type before the string
                // conversion.
                m_strRtc = Convert.ToString(UpgradeProtrol.m_s40CData.Year + 2000) + "/" +
                    Convert.ToString(UpgradeProtrol.m_s40CData.Month) + "/" +
                    Convert.ToString(UpgradeProtrol.m_s40CData.Day) + " " +
                    Convert.ToString(UpgradeProtrol.m_s40CData.Hour) + ":" +
                    Convert.ToString(UpgradeProtrol.m_s40CData.Minute) + ":" +
                    Convert.ToString(UpgradeProtrol.m_s40CData.Second);
                Win32API.PostMessage(m_hwnd, Win32API.WM_CHANGE40CMSG, 0, 0);

                // Both values are truncated to their low byte. They come from registers 100 and
                // 107.
                UpgradeProtrol.m_s40BData.RemainChgTime = (byte)Convert.ToUInt16((readBuf[203] << 8) + readBuf[204]);
                UpgradeProtrol.m_s40BData.WakeupSource = (byte)Convert.ToUInt16((readBuf[217] << 8) + readBuf[218]);
                Win32API.PostMessage(m_hwnd, Win32API.WM_CHANGE40BMSG, 0, 0);

                // Error bytes are stored and posted only for the two listed BMS types. For any
                // other type m_s409Data keeps its previous contents.
                if (FrmMain.BMS_TYPE_01 == FrmMain.m_bmsType || FrmMain.BMS_TYPE_02 == FrmMain.m_bmsType)
                {
                    UpgradeProtrol.m_s409Data[BmuCount - 1].ErrCode1 = readBuf[207];
                    UpgradeProtrol.m_s409Data[BmuCount - 1].ErrCode2 = readBuf[208];
                    UpgradeProtrol.m_s409Data[BmuCount - 1].ErrCode3 = readBuf[209];
                    UpgradeProtrol.m_s409Data[BmuCount - 1].ErrCode4 = readBuf[210];
                    UpgradeProtrol.m_s409Data[BmuCount - 1].ErrCode5 = readBuf[211];
                    UpgradeProtrol.m_s409Data[BmuCount - 1].ErrCode6 = readBuf[212];
                    UpgradeProtrol.m_s409Data[BmuCount - 1].ErrCode7 = readBuf[213];
                    UpgradeProtrol.m_s409Data[BmuCount - 1].ErrCode8 = readBuf[214];
                    Win32API.PostMessage(m_hwnd, Win32API.WM_CHANGE409MSG, 0, BmuCount);
                }

                // Each register's low byte fills the even slot and its high byte the odd slot. For
                // example, slot 0 comes from byte 222 and slot 1 from 221, across seven registers
                // (14 slots). A byte of 0xFF is skipped, leaving the previous value in place.
                if (0xFF != readBuf[222]) UpgradeProtrol.m_s40EData[BmuCount - 1][0] = readBuf[222];
                if (0xFF != readBuf[221]) UpgradeProtrol.m_s40EData[BmuCount - 1][1] = readBuf[221];
                if (0xFF != readBuf[224]) UpgradeProtrol.m_s40EData[BmuCount - 1][2] = readBuf[224];
                if (0xFF != readBuf[223]) UpgradeProtrol.m_s40EData[BmuCount - 1][3] = readBuf[223];
                if (0xFF != readBuf[226]) UpgradeProtrol.m_s40EData[BmuCount - 1][4] = readBuf[226];
                if (0xFF != readBuf[225]) UpgradeProtrol.m_s40EData[BmuCount - 1][5] = readBuf[225];
                if (0xFF != readBuf[228]) UpgradeProtrol.m_s40EData[BmuCount - 1][6] = readBuf[228];
                if (0xFF != readBuf[227]) UpgradeProtrol.m_s40EData[BmuCount - 1][7] = readBuf[227];
                if (0xFF != readBuf[230]) UpgradeProtrol.m_s40EData[BmuCount - 1][8] = readBuf[230];
                if (0xFF != readBuf[229]) UpgradeProtrol.m_s40EData[BmuCount - 1][9] = readBuf[229];
                if (0xFF != readBuf[232]) UpgradeProtrol.m_s40EData[BmuCount - 1][10] = readBuf[232];
                if (0xFF != readBuf[231]) UpgradeProtrol.m_s40EData[BmuCount - 1][11] = readBuf[231];
                if (0xFF != readBuf[234]) UpgradeProtrol.m_s40EData[BmuCount - 1][12] = readBuf[234];
                if (0xFF != readBuf[233]) UpgradeProtrol.m_s40EData[BmuCount - 1][13] = readBuf[233];
                // The table is written for every BMS type, but only the two listed types trigger
                // the notice.
                if (FrmMain.BMS_TYPE_02 == FrmMain.m_bmsType || FrmMain.BMS_TYPE_01 == FrmMain.m_bmsType)
                    Win32API.PostMessage(m_hwnd, Win32API.WM_CHANGE40EMSG, 0, BmuCount);

                // Current uses the 30000 offset and tenths, and factor is divided by 10000, so
                // 10000 gives 1.0. Bytes 239/240 are not read.
                UpgradeProtrol.m_sAfeData.current = (Convert.ToUInt16((readBuf[235] << 8) + readBuf[236]) - 30000) / 10.0f;
                UpgradeProtrol.m_sAfeData.factor = (Convert.ToUInt16((readBuf[237] << 8) + readBuf[238])) / 10000.0f;
                // The cast to Int16 reads the register as two's-complement, so 0xFFFE becomes -2
                // in the default unchecked context.
                UpgradeProtrol.m_sAfeData.ad = (Int16)((readBuf[241] << 8) + readBuf[242]);
                Win32API.PostMessage(m_hwnd, Win32API.WM_CHANGE40FMSG, 0, 0);

                // Taken from the last register of the block, 0x7E. No window message is posted for
                // it.
                UpgradeProtrol.serial_port_type = Convert.ToUInt16((readBuf[255] << 8) + readBuf[256]);

                // In parallel mode the same 0x00 to 0x7E block is requested again. Otherwise the
                // next request is 0x100 to 0x177, but only once TimeOutStepCount[5] has reached 5
                // and the parent form reports a status of 1. In every other case it is 0x80 to
                // 0xFE.
                if (FrmMain.parallel_mode)
                    m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                else
                {
                    if ((UpgradeProtrol.TimeOutStepCount[5] >= 5) && (FrmCommSet.FatherFrm.GetCommStatus() == 1))
                        m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                    else
                        m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x80to0xFE;
                }
            }
        }
    }
}
