using System;

namespace PCMaster
{
    /// <summary>
    /// Data shared by the protocol code and the forms: the per-board tables that the decoders
    /// fill (indexed by the 1-based board number minus 1), the single-instance tables, the Modbus
    /// frame buffers that the senders fill in place, and the upgrade state.
    /// </summary>
    public static partial class UpgradeProtrol
    {
        /// <summary>Messages of the CAN upgrade; the values sit clear of the literal message numbers.</summary>
        public enum USER_MSG
        {
            MSG_BIN_INQUIRE_UPGRADE = 0x2500,
            MSG_BIN_INQUIRE_UPGRADE_ERR,
            MSG_BIN_REQUEST_UPGRADE,
            MSG_BIN_REQUEST_UPGRADE_ERR,
            MSG_BIN_CAN_UPGRADING,
            MSG_BIN_CAN_UPGRD_SUCESS,
            MSG_BIN_CAN_UPGRD_ERR
        }
        public enum UPGRADE_ERROR_CODE { ERROR_CAN_OFFLINE = 1, ERROR_UPGRADE_FAIL = 2 }
        public enum UPGRADE_ERR_LEVEL { LEVEL_1_FATAL_ERROR = 1 }

        public struct S_0x400 { public float[] cell_volt; }
        public struct S_0x401 { public float[] cell_temp; }
        public struct S_0x402 { public float sum_volt, sys_curr, soc, sys_backup_curr, soh; public byte Life; }
        public struct S_0x403 { public ushort Power, TotalEng; public int MosTemp, BoardTemp, HeatTemp; public byte HeatCur; }
        public struct S_0x404 { public float max_cell_v, min_cell_v; public ushort max_cell_v_no, min_cell_v_no, diff_v; }
        public struct S_0x405 { public int max_t, min_t, limit_ntc_t; public ushort max_t_no, min_t_no, diff_t; }
        public struct S_0x406 { public ushort chg_mos_statues, dischg_mos_statues, pre_mos_statues, heat_mos_statues, fan_mos_statues; }
        public struct S_0x407 { public byte BatSt, ChgDetect, LoadDetect, DoSt, DiSt; }
        public struct S_0x408 { public ushort bat_serial_num, ntc_num, CycleTime; public float RemainCap; public bool data_recieve_flag; }
        public struct S_0x409 { public byte ErrCode1, ErrCode2, ErrCode3, ErrCode4, ErrCode5, ErrCode6, ErrCode7, ErrCode8; }
        public struct S_0x40A { public byte BalSt, BalSt1To8, BalSt9To16, BalSt17To24, BalSt25To32, BalSt33To40, BalSt41To48; public int BalCur; }
        public struct S_0x40B { public byte RemainChgTime, WakeupSource; }
        public struct S_0x40C { public byte Year, Month, Day, Hour, Minute, Second; }
        public struct S_0x40D { public byte limit_state; public float limit_cur, pwm_duty, volt; }
        public struct S_0x412 { public byte OnlineNum; }
        public struct S_AFE { public float current, factor; public short ad; }
        /// <summary>One fault/history record (register 0x3000 + n).</summary>
        public struct S_0x1839
        {
            public int crc_sum, max_t, min_t, mos_t, board_t, save_enable, read_timeout, checkSumCnt;
            public ushort row_cnt, err_id, parameter_address;
            public bool modbus_end;
            public string err_time, err_state, chg_mos_state, dischg_mos_state;
            public float sum_volt, sys_curr, soc, max_cell_v, min_cell_v, soh;
            public byte max_cell_v_no, min_cell_v_no, max_t_no, min_t_no, err_code;
            public uint parameter_value, parameter_result;
        }

        /// <summary>Number of parallel packs (rows of the parallel page).</summary>
        public static int BoardMaxNumber = 16;
        /// <summary>Modbus slave address = board + offset; boards answer from (request address - 0x30).</summary>
        public static int ModbusAddrOffset = 0x80;
        public static byte PercentAddr;

        public static S_0x400[] m_s400Data = new S_0x400[BoardMaxNumber];
        public static S_0x401[] m_s401Data = new S_0x401[BoardMaxNumber];
        public static S_0x402[] m_s402Data = new S_0x402[BoardMaxNumber];
        public static S_0x403[] m_s403Data = new S_0x403[BoardMaxNumber];
        public static S_0x404[] m_s404Data = new S_0x404[BoardMaxNumber];
        public static S_0x405[] m_s405Data = new S_0x405[BoardMaxNumber];
        public static S_0x406[] m_s406Data = new S_0x406[BoardMaxNumber];
        public static S_0x407[] m_s407Data = new S_0x407[BoardMaxNumber];
        public static S_0x408[] m_s408Data = new S_0x408[BoardMaxNumber];
        public static S_0x409[] m_s409Data = new S_0x409[BoardMaxNumber];
        /// <summary>Alarm bytes per board: 0..13 from block 0x00, 14..21 from block 0x80.</summary>
        public static byte[][] m_s40EData = new byte[BoardMaxNumber][];
        public static S_0x40A m_s40AData;
        public static S_0x40B m_s40BData;
        public static S_0x40C m_s40CData;
        public static S_0x40D m_s40DData;
        public static S_0x412 m_s412Data;
        public static S_AFE m_sAfeData;
        public static S_0x1839 m_s1839Data;
        public static float[] errorVolt = new float[32];
        public static short[] errorTemp = new short[4];

        public static string module_sn = "", iccid = "";
        public static ushort signal_level, net_conn_status, location_status, server_conn_status, serial_port_type;

        /// <summary>addr, 0x03, regH, regL, qtyH, qtyL, crcL, crcH.</summary>
        public static byte[] ModbusReadBaseAry = { 0, 0x03, 0, 0, 0, 0, 0, 0 };
        /// <summary>addr, 0x06, regH, regL, valH, valL, crcL, crcH.</summary>
        public static byte[] ModbusWriteBaseAry = { 0, 0x06, 0, 0, 0, 0, 0, 0 };
        /// <summary>addr, 0x10, regH, regL, qtyH, qtyL, data (no byte count), crcL, crcH.</summary>
        public static byte[] ModbusWriteMultiBaseAry = new byte[300];
        /// <summary>Upgrade frames: frameLen data bytes + 14.</summary>
        public static byte[] ModbusUpgradeBaseAry = new byte[270];

        public static IntPtr m_hwnd = IntPtr.Zero;
        public static byte[] m_mcuSw = new byte[4];
        public static byte BinSizeLevel;
        public static byte[] m_binFileStream = new byte[0];
        public static int m_timeoutTime;
        public static int[] TimeOutStepCount = new int[6];

        static UpgradeProtrol()
        {
            ModbusWriteMultiBaseAry[1] = 0x10;
            for (int i = 0; i < BoardMaxNumber; i++)
            {
                m_s400Data[i].cell_volt = new float[48];
                m_s401Data[i].cell_temp = new float[16];
                m_s40EData[i] = new byte[22];
            }
        }
    }
}
