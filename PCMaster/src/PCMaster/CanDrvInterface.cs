/*
 * Runs a CAN firmware upgrade as a step-driven state machine, and declares the native-layout
 * structures used for CAN driver calls. CanUpgradeProc reads the current step from m_frmCanCommSet
 * and dispatches one action per call. The steps run in order: inquiry, request, one 256-byte block
 * per data step, then finish. Each send method queues frames through AddFrameToSendBuff, using IDs
 * built by GetCanUpgradeID, and moves the step to its matching ACK state. In the ACK states the
 * code here only counts calls toward a time-out. Progress and errors go to the
 * UpgradeProtrol.m_hwnd window through posted messages, and ExitBinUpgrade returns every path to
 * an idle step.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using PCMaster.Common;
using SafeCanResearch;
using Peak.Can.Basic;
using TPCANHandle = System.UInt16;


namespace PCMaster
{
    public partial class CanDrvInterface
    {
        /// <summary>
        /// When this equals 1, SendBinFileData waits an extra 35 ms after each block.
        /// </summary>
        public uint canBoxSeclectType = 0;
        /// <summary>
        /// Indexed by m_PcanBaudRateIndex, so index 2 selects PCAN_BAUD_250K, the default held by
        /// the next two fields; keep the index and the value in step when changing either.
        /// </summary>
        public static Peak.Can.Basic.TPCANBaudrate[] m_arrPcanBaudRate = 
            new Peak.Can.Basic.TPCANBaudrate[]{Peak.Can.Basic.TPCANBaudrate.PCAN_BAUD_100K
            , Peak.Can.Basic.TPCANBaudrate.PCAN_BAUD_125K
            , Peak.Can.Basic.TPCANBaudrate.PCAN_BAUD_250K
            , Peak.Can.Basic.TPCANBaudrate.PCAN_BAUD_500K
            , Peak.Can.Basic.TPCANBaudrate.PCAN_BAUD_1M };
        public uint m_PcanBaudRateIndex = 2;
        public Peak.Can.Basic.TPCANBaudrate m_PcanBaudrate = m_arrPcanBaudRate[2];
        public byte[] b_btname = new byte[21];

        /// <summary>
        /// Static, so every CanDrvInterface instance shares one manager.
        /// </summary>
        public static CanDevManager s_canManager = new CanDevManager();
        private UInt16 m_iMbmsReRxPtr = 0;
        private UInt16 m_iMbmsReWxPtr = 0;
        private UInt16 m_iMbmsToRxPtr = 0;
        private UInt16 m_iMbmsToWxPtr = 0;
        /// <summary>
        /// Fixed 200-slot arrays; until a slot is assigned it is a default CANMSG whose Data is
        /// null.
        /// </summary>
        private CANMSG[] m_BmsCanTxBuff = new CANMSG[200];   //主机发送缓冲区
        private CANMSG[] m_BmsCanRxBuff = new CANMSG[200];   //主机接收缓冲区
        /// <summary>
        /// These two payloads differ only in the first byte (0xA5 versus 0x55), and the remaining
        /// seven bytes are 0xFF.
        /// </summary>
        public static byte[] CanUpgradeBms = { 0xA5, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };
        public static byte[] CanUpgradeWnt = { 0x55, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };
        #region 底层升级相关
        private FrmCanCommSet m_frmCanCommSet = null;
        private int m_bUpgradeFlag = 1;
        private bool m_bThread = false;
        private bool m_bParseThread = false;
        public int upgrade_send_file_count = 3;
        public string GetBootVer()
        {
            // Returns the string that IsBmsVerMatch last stored, so call it after a version check
            // has run.
            return this.m_strBootVer;
        }
        /// <summary>
        /// Reads readBuf[0..5] as an ASCII application version and readBuf[0..7] as the boot
        /// version, both starting at index 0, and stores the boot version. It returns true only on
        /// an exact ordinal string match with GetStrVer. readBuf needs at least 8 bytes, or the
        /// copy throws IndexOutOfRangeException.
        /// </summary>
        private bool IsBmsVerMatch(byte[] readBuf)
        {
            byte[] appByte = new byte[6];
            for (int i = 0; i < appByte.Length; i++)
            {
                appByte[i] = readBuf[i];
            }
            string strReceiveAppVer = System.Text.Encoding.ASCII.GetString(appByte);
            byte[] bootByte = new byte[8];
            for (int i = 0; i < bootByte.Length; i++)
            {
                bootByte[i] = readBuf[i];
            }
            m_strBootVer = System.Text.Encoding.ASCII.GetString(bootByte);
            if (this.m_frmCanCommSet.GetStrVer() == strReceiveAppVer)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
       
        /// <summary>
        /// Bytes 0 and 1 select the target: 0,0 for the master, and 1,1, 2,2 or 3,3 for slave types
        /// 0, 1 or 2. Any other slave index leaves them at the zero defaults of the new array.
        /// </summary>
        public void SendInquireBinUpgrade(int BoardNum)//主机发送
        {
            byte[] TxData = new byte[8];
            if (FrmAndMore.isMasterUpgrade == true)
            {
                TxData[0] = 0;
                TxData[1] = 0;
            }
            else
            {
                if (FrmAndMore.iSlaveTypeIndex == 0)
                {
                    TxData[0] = 1;
                    TxData[1] = 1;
                }
                else if (FrmAndMore.iSlaveTypeIndex == 1)
                {
                    TxData[0] = 2;
                    TxData[1] = 2;
                }
                else if ((FrmAndMore.iSlaveTypeIndex == 2))
                {
                    TxData[0] = 3;
                    TxData[1] = 3;
                }
            }
            // Bytes 3 to 7 are sent as zeros.
            TxData[2] = UpgradeProtrol.BinSizeLevel; 
            TxData[3] = 0;
            TxData[4] = 0;
            TxData[5] = 0;
            TxData[6] = 0;  //mcuType
            TxData[7] = 0;  //hwVer
            // The step moves to the ACK state before the message is posted, so the next
            // CanUpgradeProc call starts counting the inquiry time-out.
            AddFrameToSendBuff(GetCanUpgradeID(0x70080, BoardNum), TxData, 8);
            m_frmCanCommSet.SetUpgradeStep(E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_CMD_ACK);
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, (int)UpgradeProtrol.USER_MSG.MSG_BIN_INQUIRE_UPGRADE, 0, 0);
        }
        /// <summary>
        /// Bytes 0 to 3 carry the file XOR checksum big-endian, so 0x12345678 becomes 12 34 56 78,
        /// and bytes 4 to 7 copy m_mcuSw[0..3]. m_mcuSw must hold at least four bytes.
        /// </summary>
        public void SendRequestBinUpgrade(int BoardNum)//主机发送
        {
            byte[] TxData = new byte[8];
            TxData[0] = (byte)((m_frmCanCommSet.GetbinFileXorCheckSum() >> 24) & 0xff);
            TxData[1] = (byte)((m_frmCanCommSet.GetbinFileXorCheckSum() >> 16) & 0xff);
            TxData[2] = (byte)((m_frmCanCommSet.GetbinFileXorCheckSum() >> 8) & 0xff);
            TxData[3] = (byte)((m_frmCanCommSet.GetbinFileXorCheckSum() >> 0) & 0xff);
            TxData[4] = UpgradeProtrol.m_mcuSw[0];
            TxData[5] = UpgradeProtrol.m_mcuSw[1];
            TxData[6] = UpgradeProtrol.m_mcuSw[2];
            TxData[7] = UpgradeProtrol.m_mcuSw[3];
            AddFrameToSendBuff(GetCanUpgradeID(0x10080, BoardNum), TxData, 8);
            m_frmCanCommSet.SetUpgradeStep(E_UPGRADE_STEP.BIN_REQUEST_UPGRADE_CMD_ACK);
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, (int)UpgradeProtrol.USER_MSG.MSG_BIN_REQUEST_UPGRADE, 0, 0);
        }

        public void SendBinFileData(int BoardNum)//主机发送
        {
            // When offline, the code reports a fatal error and leaves the upgrade, so no block is
            // sent.
            if (FrmMain.OffLine == true)
            {
                Win32API.PostMessage(UpgradeProtrol.m_hwnd, (int)UpgradeProtrol.USER_MSG.MSG_BIN_CAN_UPGRD_ERR,
                    (int)UpgradeProtrol.UPGRADE_ERROR_CODE.ERROR_CAN_OFFLINE,
                     (int)UpgradeProtrol.UPGRADE_ERR_LEVEL.LEVEL_1_FATAL_ERROR);
                ExitBinUpgrade();
                return;
            }
            int CurrentLine = m_frmCanCommSet.GetCurrentLineNo();
            long DataLine = m_frmCanCommSet.GetFileDataLine();

            Console.WriteLine(DateTime.Now.TimeOfDay + " CAN Upgrade bin 0x02: ");
            byte[] data = new byte[256];//数据缓冲区	
            byte[] TxData = new byte[8];
            int TransDone = 0;

            // The block offset is CurrentLine * 256, sent big-endian in a 4-byte frame. For
            // example, CurrentLine 3 gives 768 = 0x300, sent as 00 00 03 00.
            UInt32 TxLenFrame = Convert.ToUInt32((CurrentLine) * 256);
            TxData[0] = (byte)((TxLenFrame >> 24) & 0xff);
            TxData[1] = (byte)((TxLenFrame >> 16) & 0xff);
            TxData[2] = (byte)((TxLenFrame >> 8) & 0xff);
            TxData[3] = (byte)((TxLenFrame >> 0) & 0xff);
            AddFrameToSendBuff(GetCanUpgradeID(0x20080, BoardNum), TxData, 4);

            Console.WriteLine(DateTime.Now.TimeOfDay + " CAN Upgrade bin 行: [ 0x" + Convert.ToString(TxLenFrame, 16));
             int i = 0;
            //升级文件传输
            for (i = 0; i < 256; i++)
            {
                // Bytes past the file length are padded with zero and set TransDone. For a
                // 512-byte file, block 1 (offsets 256 to 511) fits exactly and leaves TransDone 0,
                // and the next call sends an all-zero block 2 that sets it.
                if ((256 * (CurrentLine) + i) < m_frmCanCommSet.GetFileDataLength())
                    data[i] = UpgradeProtrol.m_binFileStream[(256 * (CurrentLine)) + i];
                else
                {
                    data[i] = 0;
                    TransDone = 1;
                }

                // Every eighth byte flushes TxData as one 0x30080 frame, giving 32 data frames per
                // 256-byte block.
                TxData[i % 8] = data[i];//一共256字节，分成32个子帧
                if ((i % 8) == 7)
                {
                    AddFrameToSendBuff(GetCanUpgradeID(0x30080, BoardNum), TxData, 8);
                }
            }

            // The line counter advances here, before the check frame, so the next call sends the
            // following block; the progress figure below still uses the value read at entry.
            m_frmCanCommSet.SetCurrentLineNoAddOne();
            // Two bytes from FileDialog.ToModbus over all 256 padded bytes, including any zero
            // padding, are sent in a 2-byte 0x40080 frame.
            TxData = PCMaster.Common.FileDialog.ToModbus(data, 256);
            AddFrameToSendBuff(GetCanUpgradeID(0x40080, BoardNum), TxData, 2);

            // This blocking sleep paces blocks on the calling thread: 35 ms plus the interval for
            // the master, or 100 ms plus the interval for a slave.
            if (FrmAndMore.isMasterUpgrade == true)
            {
                Thread.Sleep(35 + FrmMain.FileTransferIntervalTime);
            }
            else
            {
                Thread.Sleep(100 + FrmMain.FileTransferIntervalTime);//等待从机响应
            }

            if (canBoxSeclectType == 1)
            {
                Thread.Sleep(35);
            }

            // The integer formula is ((CurrentLine + 1) * 1600) / DataLine. For example,
            // CurrentLine 4 and DataLine 160 give 8000 / 160 = 50. A DataLine of 0 throws
            // DivideByZeroException.
            int CH583SchedPercent = ((CurrentLine) * 1600 + 1600) / (int)DataLine;
            // On the last block the percentage is forced to 100 and the step moves to finish.
            // Otherwise the step stays BIN_SEND_FILE_CMD, so the next CanUpgradeProc call sends
            // the next block.
            if (TransDone == 1)
            {
                CH583SchedPercent = 100;
                Console.WriteLine(DateTime.Now.TimeOfDay + " CAN Upgrade progress: " +
                    "[ 100% ]" +
                    ".....");
                m_frmCanCommSet.SetUpgradeStep(E_UPGRADE_STEP.BIN_UPGRADE_FINISH_CMD);//进入结束阶段
            }
            else
            {
                Console.WriteLine(DateTime.Now.TimeOfDay + " CAN Upgrade progress: " +
                 "[" + CH583SchedPercent.ToString() + "% ]" +
                 ".....");
            }

            // wParam carries the percentage and lParam carries TransDone (0 or 1).
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, (int)UpgradeProtrol.USER_MSG.MSG_BIN_CAN_UPGRADING,
                CH583SchedPercent,
                TransDone);
        }
        /// <summary>
        /// Sends eight zero bytes at 0x60080, then waits in the ACK step, where CanUpgradeProc
        /// applies the finish time-out.
        /// </summary>
        public void SendBinUpgradeFinish(int BoardNum)//主机发送
        {
            Console.WriteLine(DateTime.Now.TimeOfDay + " CAN Upgrade finish bin 0x06:");
            byte[] TxData = new byte[8];
            AddFrameToSendBuff(GetCanUpgradeID(0x60080, BoardNum), TxData, 8);
            m_frmCanCommSet.SetUpgradeStep(E_UPGRADE_STEP.BIN_UPGRADE_FINISH_CMD_ACK);
        }
        /// <summary>
        /// Setting UPGRADE_STEP_NULL makes later CanUpgradeProc calls match no case and do nothing,
        /// and the real-search step is moved to SEARCH_ID_CAN_0x400.
        /// </summary>
        public void ExitBinUpgrade()//主机发送退出升级
        {
            Console.WriteLine(DateTime.Now.TimeOfDay + " exti CAN Upgrade  ");
            FrmMain.bootOrAPP = 1;
            m_frmCanCommSet.SetUpgradeStep(E_UPGRADE_STEP.UPGRADE_STEP_NULL);
            m_frmCanCommSet.SetRealSearchStep(E_REAL_SEARCH_STEP.SEARCH_ID_CAN_0x400);
        }
        /// <summary>
        /// Does one state-machine tick per call and must be called repeatedly. ACK-state time-outs
        /// count calls, not milliseconds, using a counter held by m_frmCanCommSet.
        /// </summary>
        public void CanUpgradeProc(int BoardNum)
        {
            E_UPGRADE_STEP step = m_frmCanCommSet.GetUpgradeStep();
            int challengeTimeout = 0;
            switch (step)
            {
                
                case E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_CMD://进入bootloader
                    // The counter is cleared before sending so that the ACK state starts counting
                    // from zero.
                    this.m_frmCanCommSet.SetUpragdeFinishRecvTimeOutCnt(0);
                    SendInquireBinUpgrade(BoardNum);
                    break;
                // When the counter reaches VCI_USBCAN_E_U, the resend count is incremented. When
                // that count reaches 3, the upgrade exits with an inquiry error; otherwise the
                // step returns to resend the inquiry.
                case E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_CMD_ACK://进入bootloader
                    m_frmCanCommSet.SetUpragdeFinishRecvTimeOutCntAddOne();
                    if (m_frmCanCommSet.GetUpragdeFinishRecvTimeOutCnt() >= VCI_USBCAN_E_U)
                    {
                        m_frmCanCommSet.SetCanBinUpdateResendCntAddOne();
                        if (m_frmCanCommSet.GetCanBinUpdateResendCnt() >= 3)
                        {
                            m_frmCanCommSet.SetUpragdeFinishRecvTimeOutCnt(0);
                            m_frmCanCommSet.SetCanBinUpdateResendCnt(0);
                            ExitBinUpgrade();
                            Win32API.PostMessage(UpgradeProtrol.m_hwnd, (int)UpgradeProtrol.USER_MSG.MSG_BIN_INQUIRE_UPGRADE_ERR, 0, 0);
                        }
                        else
                        {
                            m_frmCanCommSet.SetUpragdeFinishRecvTimeOutCnt(0);
                            m_frmCanCommSet.SetUpgradeStep(E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_CMD);
                        }
                    }
                    break;
                case E_UPGRADE_STEP.BIN_REQUEST_UPGRADE_CMD:
                    m_frmCanCommSet.SetUpragdeFinishRecvTimeOutCnt(0);
                    SendRequestBinUpgrade(BoardNum);
                    break;
                // A time-out here is more than 200 calls. While fewer than 3 resends have been
                // made, bootOrAPP is set to 0 and the request is sent again. Starting from 0, that
                // allows three retries, and the fourth time-out posts the error and exits.
                case E_UPGRADE_STEP.BIN_REQUEST_UPGRADE_CMD_ACK:
                    m_frmCanCommSet.SetUpragdeFinishRecvTimeOutCntAddOne();
                    if (m_frmCanCommSet.GetUpragdeFinishRecvTimeOutCnt() > 200)
                    {
                        m_frmCanCommSet.SetUpragdeFinishRecvTimeOutCnt(0);
                        if (m_frmCanCommSet.GetCanBinUpdateResendCnt() < 3)
                        {
                            FrmMain.bootOrAPP = 0;
                            m_frmCanCommSet.SetCanBinUpdateResendCntAddOne();
                            m_frmCanCommSet.SetUpgradeStep(E_UPGRADE_STEP.BIN_REQUEST_UPGRADE_CMD);
                        }
                        else
                        {
                            m_frmCanCommSet.SetCanBinUpdateResendCnt(0);
                            Win32API.PostMessage(UpgradeProtrol.m_hwnd, (int)UpgradeProtrol.USER_MSG.MSG_BIN_REQUEST_UPGRADE_ERR, 0, 0);
                            ExitBinUpgrade();
                        }
                    }
                    break;
                case E_UPGRADE_STEP.BIN_SEND_FILE_CMD:
                    // Clearing the resend count here keeps request retries from carrying into
                    // later phases.
                    m_frmCanCommSet.SetCanBinUpdateResendCnt(0);
                    SendBinFileData(BoardNum);
                    break;
                // Reaching this step is treated as failure: the code logs and exits but posts no
                // window message.
                case E_UPGRADE_STEP.BIN_SEND_FILE_CMD_ACK:
                    Console.WriteLine(DateTime.Now.TimeOfDay + " CAN Upgrade bin 升级失败 ");
                    ExitBinUpgrade();
                    
                    break;
                case E_UPGRADE_STEP.BIN_UPGRADE_FINISH_CMD:
                    SendBinUpgradeFinish(BoardNum);
                    break;
                // The time-out is more than 150 calls for the master and more than 300 for a
                // slave. Past it, the upgrade exits and posts ERROR_UPGRADE_FAIL as a fatal error.
                case E_UPGRADE_STEP.BIN_UPGRADE_FINISH_CMD_ACK:
                    m_frmCanCommSet.SetUpragdeFinishRecvTimeOutCntAddOne();
                    challengeTimeout = 0;
                    if (FrmAndMore.isMasterUpgrade == true)
                    {
                        challengeTimeout = 150;
                    }
                    else
                    {
                        challengeTimeout = 300;
                    }
                    if (m_frmCanCommSet.GetUpragdeFinishRecvTimeOutCnt() > challengeTimeout)
                    {
                        m_frmCanCommSet.SetUpragdeFinishRecvTimeOutCnt(0);
                        ExitBinUpgrade();
                        Win32API.PostMessage(UpgradeProtrol.m_hwnd, (int)UpgradeProtrol.USER_MSG.MSG_BIN_CAN_UPGRD_ERR,
                            (int)UpgradeProtrol.UPGRADE_ERROR_CODE.ERROR_UPGRADE_FAIL,
                            (int)UpgradeProtrol.UPGRADE_ERR_LEVEL.LEVEL_1_FATAL_ERROR);
                    }
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Marshalled as two inline arrays of 10 and 20 bytes followed by an int. Init allocates
        /// arrays whose lengths match those SizeConst values.
        /// </summary>
        public struct CHGDESIPANDPORT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public byte[] szpwd;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] szdesip;
            public int desport;

            public void Init()
            {
                szpwd = new byte[10];
                szdesip = new byte[20];
            }
        }

        /// <summary>
        /// The constructor copies the first DataLen bytes of data into a new array of exactly
        /// DataLen bytes, not 8, so data must hold at least DataLen bytes.
        /// </summary>
        public struct CANMSG
        {
            public UInt32 MsgID;
            public byte DataLen;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Data;

            public CANMSG(UInt32 MsgID, byte DataLen, byte[] data)
            {
                this.MsgID = MsgID;
                this.DataLen = DataLen;
                Data = new byte[DataLen];
                for (byte i = 0; i < DataLen; i++)
                {
                    Data[i] = data[i];
                }
            }
        }

        /// <summary>
        /// Field order and the inline array sizes of 20, 40 and 8 bytes set the native layout;
        /// reordering fields changes what the driver reads and writes.
        /// </summary>
        public struct VCI_BOARD_INFO
        {
            public UInt16 hw_Version;
            public UInt16 fw_Version;
            public UInt16 dr_Version;
            public UInt16 in_Version;
            public UInt16 irq_Num;
            public byte can_Num;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] str_Serial_Num;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
            public byte[] str_hw_Type;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Reserved;
        }

        /// <summary>
        /// The fixed buffers keep Data (8 bytes) and Reserved (3 bytes) inline in the struct, so
        /// using them needs an unsafe context. DataLen gives how many Data bytes are valid.
        /// </summary>
        public unsafe struct VCI_CAN_OBJ
        {
            public uint ID;
            public uint TimeStamp;
            public byte TimeFlag;
            public byte SendType;
            public byte RemoteFlag;
            public byte ExternFlag;
            public byte DataLen;
            public fixed byte Data[8];
            public fixed byte Reserved[3];
        }

        /// <summary>
        /// Eight single-byte fields are followed by a 4-byte inline Reserved array, which must be
        /// allocated with exactly 4 bytes before marshalling.
        /// </summary>
        public struct VCI_CAN_STATUS
        {
            public byte ErrInterrupt;
            public byte regMode;
            public byte regStatus;
            public byte regALCapture;
            public byte regECCapture;
            public byte regEWLimit;
            public byte regRECounter;
            public byte regTECounter;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Reserved;
        }

        public struct VCI_ERR_INFO
        {
            public UInt32 ErrCode;
            public byte Passive_ErrData1;
            public byte Passive_ErrData2;
            public byte Passive_ErrData3;
            public byte ArLost_ErrData;
        }

        /// <summary>
        /// Three UInt32 values laid out in declared order.
        /// </summary>
        public struct VCI_FILTER_RECORD
        {
            public UInt32 ExtFrame;
            public UInt32 Start;
            public UInt32 End;
        }

        /// <summary>
        /// Four UInt32 fields followed by four bytes in declared order; C# structs default to
        /// sequential layout, so that order is the native one.
        /// </summary>
        public struct VCI_INIT_CONFIG
        {
            public UInt32 AccCode;
            public UInt32 AccMask;
            public UInt32 Reserved;
            public byte Filter;
            public byte Timing0;
            public byte Timing1;
            public byte Mode;
        }
    }
}
