using System;

namespace PCMaster
{
    /// <summary>
    /// Decoding of the board's CAN replies into the tables and strings that the Modbus decoders
    /// fill, with the same window messages. A register travels as two bytes, big-endian, with the
    /// Modbus scaling; counts, numbers and temperatures (+40) that fit travel as one byte.
    /// </summary>
    public partial class CanDrvInterface
    {
        /// <summary>
        /// Type 01 parameters 0x18B0 + n in the order of the parameter page's rows: SerialUpgrade's
        /// string (m_str + name), register, scaling (n raw, d /10, m /1000, t -40, c charge current,
        /// f discharge current). Groups are separated by '|'; type 02 reads a group by 0x16B0 + group.
        /// </summary>
        public static readonly string[] s_ParamGroups = (
            "OverVoltOne 130 n,OverVoltTwo 131 n,OverVoltTwoRestore 132 n,OverVoltTwoTime 133 n|" +
            "OverSumVoltOne 138 d,OverSumVoltTwo 139 d,OverSumVoltTwoRestore 13A d,OverSumVoltTwoTime 13B n|" +
            "LessVoltOne 134 n,LessVoltTwo 135 n,LessVoltTwoRestore 136 n,LessVoltTwoTime 137 n|" +
            "LessSumVoltOne 13C d,LessSumVoltTwo 13D d,LessSumVoltTwoRestore 13E d,LessSumVoltTwoTime 13F n|" +
            "OverChgCurOne 140 c,OverChgCurTwo 141 c,OverChgCurTwoTime 142 n,OverChgCurThree 143 c,OverChgCurThreeTime 144 n|" +
            "OverDisChgCurOne 145 f,OverDisChgCurTwo 146 f,OverDisChgCurTwoTime 147 n,OverDisChgCurThree 148 f,OverDisChgCurThreeTime 149 n|" +
            "OverChgTOne 14A t,OverChgTtwo 14B t,OverChgTtwoRestore 14C t,OverChgTtwoTime 14D n|" +
            "OverDisChgTOne 152 t,OverDisChgTtwo 153 t,OverDisChgTtwoRestore 154 t,OverDisChgTtwoTime 155 n|" +
            "LessChgTOne 14E t,LessChgTtwo 14F t,LessChgTtwoRestore 150 t,LessChgTtwoTime 151 n|" +
            "LessDisChgTOne 156 t,LessDisChgTtwo 157 t,LessDisChgTtwoRestore 158 t,LessDisChgTtwoTime 159 n|" +
            "OverDiffVOne 15A n,OverDiffVTwo 15B n,OverDiffVTwoRestore 15C n,OverDiffVTwoTime 15D n|" +
            "OverDiffTOne 15E n,OverDiffTtwo 15F n,OverDiffTtwoRestore 160 n,OverDiffTtwoTime 161 n|" +
            "LessSocOne 162 d,LessSocTwo 163 d,LessSocTwoRestore 164 d,LessSocTwoTime 165 n|" +
            "OverMosTOne 166 t,OverMosTtwo 167 t,OverMosTtwoRestore 168 t,OverMosTtwoTime 169 n|" +
            "OverBoardTOne 16A t,OverBoardTtwo 16B t,OverBoardTtwoRestore 16C t,OverBoardTtwoTime 16D n|" +
            "BalOpenVolt 11A m,BalOpenDiffV 11B m|ShortCirCurr 16E n,ShortCirTime 16F n").Split('|');

        /// <summary>Type 02 group and chain codes (0x11, 0x21-0x23, 0x31-0x33) as name endings.</summary>
        private static string CodeSuffix(int code)
        {
            string[] level = { null, "One", "Two", "Three" };
            string[] chain = { null, "", "Time", "Restore" };
            int group = code >> 4, ch = code & 0x0F;
            if (group < 1 || group > 3 || ch < 1 || ch > 3 || (group == 1 && ch != 1))
                return null;
            return level[group] + chain[ch];
        }

        private static int U16(byte[] d, int i) { return (d[i] << 8) | d[i + 1]; }

        private static void Post(int msg, int w, int l)
        {
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, msg, w, l);
        }

        private void ParseFrame(uint kind, int board, byte[] d)
        {
            if (kind >= 0x400 && kind <= 0x409)
                Parse0x400(kind, board, d);
            else if (kind == 0x181B || kind == 0x161B)
            {
                // As in the Modbus decoder, a date that doesn't parse leaves m_Rtc as it was.
                try
                {
                    SerialUpgrade.m_Rtc = new DateTime(2000 + d[0], d[1], d[2], d[3], d[4], d[5]);
                }
                catch (ArgumentOutOfRangeException)
                {
                }
                Post(0x5A9, 0, board);
            }
            else if (kind >= 0x18B0 && kind <= 0x18F1)
            {
                string[] all = string.Join(",", s_ParamGroups).Split(',');
                SetParam(all[kind - 0x18B0], U16(d, 0));
                Post(0x5A9, 0, board);
            }
            else if (kind >= 0x16B0 && kind < 0x16B0 + 15)
            {
                string suffix = CodeSuffix(d[0]);
                foreach (string param in s_ParamGroups[kind - 0x16B0].Split(','))
                {
                    string name = param.Split(' ')[0];
                    if (suffix != null && name.EndsWith(suffix, StringComparison.OrdinalIgnoreCase))
                    {
                        SetParam(param, U16(d, 1));
                        Post(d[0] >> 4 == 3 ? 0x5AA : 0x5A9, 0, board);
                    }
                }
            }
            else if (kind >= 1 && kind <= 7)
                ParseUpgradeAck(kind, d);
        }

        /// <summary>Stores one parameter ("name register scaling") as the Modbus decoder words it.</summary>
        private static void SetParam(string param, int raw)
        {
            string[] p = param.Split(' ');
            string text;
            switch (p[2])
            {
                case "d": text = Convert.ToString(raw / 10.0f); break;
                case "m": text = Convert.ToString(raw / 1000.0f); break;
                case "t": text = Convert.ToString(raw - 40); break;
                case "c": text = Convert.ToString((30000.0f - raw) / 10.0f); break;
                case "f": text = Convert.ToString((raw - 30000.0f) / 10.0f); break;
                default: text = Convert.ToString(raw); break;
            }
            typeof(SerialUpgrade).GetField("m_str" + p[0]).SetValue(null, text);
        }

        private void Parse0x400(uint kind, int board, byte[] d)
        {
            int b = board - 1;
            SerialUpgrade.CanParallelBoardID = board;
            switch (kind)
            {
                case 0x400: // group of three cells, mV
                    for (int i = 0; i < 3; i++)
                        UpgradeProtrol.m_s400Data[b].cell_volt[(d[0] - 1) * 3 + i] = U16(d, 1 + 2 * i) / 1000.0f;
                    Post(Win32API.WM_CHANGE400MSG, d[0], board);
                    break;
                case 0x401: // group of seven temperatures, +40
                    for (int i = 0; i < 7 && (d[0] - 1) * 7 + i < 16; i++)
                        UpgradeProtrol.m_s401Data[b].cell_temp[(d[0] - 1) * 7 + i] = d[1 + i] - 40.0f;
                    Post(Win32API.WM_CHANGE401MSG, d[0], board);
                    break;
                case 0x402: // registers 0x38-0x3B; the last frame of a reply, so the next search may go
                    UpgradeProtrol.m_s402Data[b].sum_volt = U16(d, 0) / 10.0f;
                    UpgradeProtrol.m_s402Data[b].sys_curr = (U16(d, 2) - 30000) / 10.0f;
                    UpgradeProtrol.m_s402Data[b].soc = U16(d, 4) / 10.0f;
                    UpgradeProtrol.m_s402Data[b].Life = d[7];
                    Post(Win32API.WM_CHANGE402MSG, 0, board);
                    FrmMain.CommDataOk = true;
                    // parallel polling waits out its step, so that the timeout moves on to the next board
                    if (!(FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.parallel_mode && FrmMain.CurrentPage == 1))
                        m_frmCanCommSet.SetRealSearchStep(E_REAL_SEARCH_STEP.SEARCH_ID_CAN_0x400);
                    break;
                case 0x403: // registers 88-91
                    UpgradeProtrol.m_s403Data[b].Power = (ushort)U16(d, 0);
                    UpgradeProtrol.m_s403Data[b].TotalEng = (ushort)U16(d, 2);
                    UpgradeProtrol.m_s403Data[b].MosTemp = U16(d, 4) - 40;
                    UpgradeProtrol.m_s403Data[b].BoardTemp = U16(d, 6) - 40;
                    Post(Win32API.WM_CHANGE403MSG, 0, board);
                    break;
                case 0x404: // max cell mV, its number, min cell mV, its number, difference mV
                    UpgradeProtrol.m_s404Data[b].max_cell_v = U16(d, 0) / 1000.0f;
                    UpgradeProtrol.m_s404Data[b].max_cell_v_no = d[2];
                    UpgradeProtrol.m_s404Data[b].min_cell_v = U16(d, 3) / 1000.0f;
                    UpgradeProtrol.m_s404Data[b].min_cell_v_no = d[5];
                    UpgradeProtrol.m_s404Data[b].diff_v = (ushort)U16(d, 6);
                    Post(Win32API.WM_CHANGE404MSG, 0, board);
                    break;
                case 0x405: // max, its number, min, its number, difference, limiter NTC
                    UpgradeProtrol.m_s405Data[b].max_t = d[0] - 40;
                    UpgradeProtrol.m_s405Data[b].max_t_no = d[1];
                    UpgradeProtrol.m_s405Data[b].min_t = d[2] - 40;
                    UpgradeProtrol.m_s405Data[b].min_t_no = d[3];
                    UpgradeProtrol.m_s405Data[b].diff_t = (ushort)U16(d, 4);
                    UpgradeProtrol.m_s405Data[b].limit_ntc_t = d[6] - 40;
                    Post(Win32API.WM_CHANGE405MSG, 0, board);
                    break;
                case 0x406: // charge, discharge, pre-charge, heat and fan switches
                    UpgradeProtrol.m_s406Data[b].chg_mos_statues = d[0];
                    UpgradeProtrol.m_s406Data[b].dischg_mos_statues = d[1];
                    UpgradeProtrol.m_s406Data[b].pre_mos_statues = d[2];
                    UpgradeProtrol.m_s406Data[b].heat_mos_statues = d[3];
                    UpgradeProtrol.m_s406Data[b].fan_mos_statues = d[4];
                    Post(Win32API.WM_CHANGE406MSG, 0, board);
                    break;
                case 0x407:
                    UpgradeProtrol.m_s407Data[b].BatSt = d[0];
                    UpgradeProtrol.m_s407Data[b].ChgDetect = d[1];
                    UpgradeProtrol.m_s407Data[b].LoadDetect = d[2];
                    UpgradeProtrol.m_s407Data[b].DoSt = d[3];
                    UpgradeProtrol.m_s407Data[b].DiSt = d[4];
                    Post(Win32API.WM_CHANGE407MSG, 0, board);
                    break;
                case 0x408: // registers 60, 61, 75, 76: cells, NTCs, remaining capacity, cycles
                    UpgradeProtrol.m_s408Data[b].bat_serial_num = (ushort)U16(d, 0);
                    UpgradeProtrol.m_s408Data[b].ntc_num = (ushort)U16(d, 2);
                    UpgradeProtrol.m_s408Data[b].RemainCap = U16(d, 4) / 10.0f;
                    UpgradeProtrol.m_s408Data[b].CycleTime = (ushort)U16(d, 6);
                    Post(Win32API.WM_CHANGE408MSG, 0, board);
                    break;
                case 0x409: // registers 102-105 byte by byte
                    UpgradeProtrol.m_s409Data[b] = new UpgradeProtrol.S_0x409 { ErrCode1 = d[0], ErrCode2 = d[1], ErrCode3 = d[2], ErrCode4 = d[3],
                        ErrCode5 = d[4], ErrCode6 = d[5], ErrCode7 = d[6], ErrCode8 = d[7] };
                    Post(Win32API.WM_CHANGE409MSG, 0, board);
                    break;
            }
        }

        /// <summary>
        /// Upgrade answers (byte 0: 0xAA accepted): 7 inquire, 1 request, 4 block check (a refused
        /// block ends the upgrade), 6 finish. An answer moves the step on only from the step that
        /// waits for it; the sender sets that step just after queueing, so it is awaited briefly.
        /// </summary>
        private void ParseUpgradeAck(uint kind, byte[] d)
        {
            E_UPGRADE_STEP wait, next;
            switch (kind)
            {
                case 7: wait = E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_CMD_ACK; next = E_UPGRADE_STEP.BIN_REQUEST_UPGRADE_CMD; break;
                case 1: wait = E_UPGRADE_STEP.BIN_REQUEST_UPGRADE_CMD_ACK; next = E_UPGRADE_STEP.BIN_SEND_FILE_CMD; break;
                case 6: wait = E_UPGRADE_STEP.BIN_UPGRADE_FINISH_CMD_ACK; next = E_UPGRADE_STEP.UPGRADE_STEP_NULL; break;
                case 4:
                    if (d[0] != 0xAA)
                        m_frmCanCommSet.SetUpgradeStep(E_UPGRADE_STEP.BIN_SEND_FILE_CMD_ACK);
                    return;
                default: return;
            }
            for (int i = 0; i < 100 && m_frmCanCommSet.GetUpgradeStep() != wait; i++)
                System.Threading.Thread.Sleep(1);
            if (m_frmCanCommSet.GetUpgradeStep() != wait || d[0] != 0xAA)
                return;
            m_frmCanCommSet.SetUpragdeFinishRecvTimeOutCnt(0);
            if (next == E_UPGRADE_STEP.UPGRADE_STEP_NULL)
            {
                ExitBinUpgrade();
                Post((int)UpgradeProtrol.USER_MSG.MSG_BIN_CAN_UPGRD_SUCESS, 0, 0);
            }
            else
                m_frmCanCommSet.SetUpgradeStep(next);
        }
    }
}
