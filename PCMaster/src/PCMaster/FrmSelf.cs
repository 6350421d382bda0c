using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace PCMaster
{
    /// <summary>
    /// The Self page (page 3): one button per board command, the fault records the board holds,
    /// and the values that blocks 0x1E0 and 0x200 and the read-backs decode, by field name.
    /// Replies and results reach it through FrmMain's WndProc.
    /// </summary>
    public partial class FrmSelf : Form
    {
        private FrmMain m_FatherFrm;
        /// <summary>The result label of each command, by the write result message it gets.</summary>
        private readonly Dictionary<int, Label> m_Results = new Dictionary<int, Label>();
        /// <summary>The value rows, by SerialUpgrade field name.</summary>
        private readonly Dictionary<string, ListViewItem> m_Values = new Dictionary<string, ListViewItem>();
        /// <summary>The fault record being read (1-based).</summary>
        private ushort m_FaultNo;

        private static readonly string[] Block0x1E0 = { "m_strOverDiffTthreeTime", "m_strLessSocThree", "m_strLessSocThreeRestore",
            "m_strLessSocThreeTime", "m_strOverMosTthree", "m_strOverMosTthreeRestore", "m_strOverMosTthreeTime", "m_strOverBoardTthree",
            "m_strOverBoardTthreeRestore", "m_strOverBoardTthreeTime", "m_strBalanceSwVer", "m_strSubHdVer", "m_strFanOnTemp",
            "m_strSelfConsumption", "m_strHeatForceOnSwitch", "m_strFanForceOnSwitch", "m_strLimitModuleOnSwitch",
            "m_strActiveBalanceModuleOnSwitch", "m_strBalStopVolt", "m_strParallelModuleOnSwitch", "m_strTTprotocolOnSwitch",
            "m_strTCprotocolOnSwitch" };
        private static readonly string[] Block0x200 = { "m_BTMacAddress", "m_BTName", "m_BTVersion", "m_intCapLearn", "m_strOneLineComm",
            "m_strGolfCar", "m_strSoc0Volt", "m_strSoc0Time", "m_strSoc100Volt", "m_strSoc100Time", "m_strBluetoothDBm",
            "m_intOverrunProtect", "m_intTempFaultProtect", "m_intSocCalibrate", "m_intWNTType" };
        /// <summary>What each read-back message (CheckModbusReadResponseData) decodes.</summary>
        private static readonly Dictionary<int, string[]> ReadBacks = new Dictionary<int, string[]>
        {
            { 556, Enumerable.Range(0, 21).Select(i => "m_strSoc" + 5 * i).Concat(new[] { "m_intOcvOpenClose" }).ToArray() },
            { 1458, new[] { "m_strClientId", "m_strUsername", "m_strPassword", "m_strServerAddress", "m_strPort" } },
            { 1459, new[] { "m_strClientId" } },
            { 1460, new[] { "m_strUsername" } },
            { 1461, new[] { "m_strPassword" } },
            { 1462, new[] { "m_strServerAddress" } },
            { 1463, new[] { "m_strPort" } },
            { 1496, new[] { "m_strBmsMode", "m_strOffScreenTime", "m_strShutdownTime", "m_strBuzzerSwitch", "m_strBackBrightness",
                "m_strBacklightMode", "m_strBroadcastLanguages" } },
            { 1497, new[] { "m_strBmsMode" } },
            { 1498, new[] { "m_strOffScreenTime" } },
            { 1499, new[] { "m_strShutdownTime" } },
            { 1500, new[] { "m_strBuzzerSwitch" } },
            { 1501, new[] { "m_strBackBrightness", "m_strBacklightMode" } },
            { 1502, new[] { "m_strBroadcastLanguages" } },
        };

        public FrmSelf(FrmMain father)
        {
            m_FatherFrm = father;
            InitializeComponent();
            // 0xF6, 0xF7 and 0xFD have no reply check in SerialUpgrade, so no result comes for them.
            AddCommand("充电MOS 0x121", new[] { 1184 }, 1, a => Serial.Send0x121ModbusFrm(ushort.Parse(a[0])));
            AddCommand("放电MOS 0x122", new[] { 1185 }, 1, a => Serial.Send0x122ModbusFrm(ushort.Parse(a[0])));
            AddCommand("0xF2", new[] { 1202 }, 2, a => Serial.Send0xF2ModbusFrm(byte.Parse(a[0]), ushort.Parse(a[1])));
            AddCommand("0xF6", new int[0], 1, a => Serial.Send0xF6ModbusFrm(byte.Parse(a[0])));
            AddCommand("0xF7", new int[0], 1, a => Serial.Send0xF7ModbusFrm(byte.Parse(a[0])));
            AddCommand("0xFD", new int[0], 1, a => Serial.Send0xFDModbusFrm(byte.Parse(a[0])));
            AddCommand("0xFE", new[] { 254 }, 1, a => Serial.Send0xFEModbusFrm(byte.Parse(a[0])));
            AddCommand("0xFF", new[] { 255 }, 1, a => Serial.Send0xFFModbusFrm(ushort.Parse(a[0])));
            AddCommand("校时 0x123", new[] { 1168 }, 0, a => Serial.Send0x123ModbusFrm());
            foreach (string name in Block0x1E0.Concat(Block0x200).Concat(ReadBacks.Values.SelectMany(v => v)).Distinct())
            {
                m_Values[name] = lv_Values.Items.Add(new ListViewItem(new[] { Regex.Replace(name, "^m_(str|int)?", ""), "", "" }));
            }
        }

        private SerialUpgrade Serial
        {
            get { return m_FatherFrm.FrmCommSet.Serialport; }
        }

        /// <summary>A command row: its button, args argument boxes and the result label.</summary>
        private void AddCommand(string text, int[] resultMsgs, int args, Action<string[]> send)
        {
            int row = tlp_Commands.RowCount++;
            Button button = new Button { Text = text, AutoSize = true };
            TextBox[] boxes = Enumerable.Range(0, args).Select(i => new TextBox { Text = "0", Width = 70 }).ToArray();
            Label result = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            tlp_Commands.Controls.Add(button, 0, row);
            for (int i = 0; i < args; i++)
                tlp_Commands.Controls.Add(boxes[i], 1 + i, row);
            tlp_Commands.Controls.Add(result, 3, row);
            foreach (int msg in resultMsgs)
                m_Results[msg] = result;
            button.Click += (s, e) =>
            {
                try
                {
                    SendAlone(() => send(boxes.Select(b => b.Text).ToArray()));
                    result.Text = "已发送";
                }
                catch (Exception ex)
                {
                    result.Text = ex.Message;
                }
            };
        }

        /// <summary>
        /// Sends the way Btn_0x181AData_Click does on the serial link: the polling stops, and after
        /// the pause a polling reply still on the way has arrived, so the request's reply comes alone.
        /// A request that can't go out (a bad argument, no port) leaves the polling as it was.
        /// </summary>
        private void SendAlone(Action send)
        {
            E_REAL_SEARCH_STEP step = Serial.RealSearchStep;
            m_FatherFrm.SetRealSearchStepNull();
            Thread.Sleep(500);
            try
            {
                send();
            }
            catch
            {
                Serial.RealSearchStep = step;
                throw;
            }
        }

        private static string ResultText(int wParam)
        {
            return wParam == 1 ? "成功" : wParam == 3 ? "超时" : "失败";
        }

        /// <summary>
        /// A write result (w: 1 the board echoed it, 0 it didn't match, 3 no answer). False when
        /// msg is none of the commands'.
        /// </summary>
        public bool ShowWriteResult(int msg, int wParam)
        {
            Label result;
            if (!m_Results.TryGetValue(msg, out result))
                return false;
            result.Text = ResultText(wParam);
            return true;
        }

        private void ShowValues(IEnumerable<string> names)
        {
            foreach (string name in names)
            {
                object value = typeof(SerialUpgrade).GetField(name).GetValue(null);
                m_Values[name].SubItems[1].Text = Convert.ToString(value).TrimEnd('\0');
            }
        }

        /// <summary>Message 1451: block 0x1E0-0x1FF decoded.</summary>
        public void ShowModbus_0x1E0Data()
        {
            ShowValues(Block0x1E0);
        }

        /// <summary>Message 1452: block 0x200-0x250 decoded.</summary>
        public void ShowModbus_0x200Data()
        {
            ShowValues(Block0x200);
        }

        /// <summary>A read-back message (556, 1458-1463, 1496-1502): its values and whether it succeeded.</summary>
        public bool ShowReadBack(int msg, int wParam)
        {
            string[] names;
            if (!ReadBacks.TryGetValue(msg, out names))
                return false;
            ShowValues(names);
            foreach (string name in names)
                m_Values[name].SubItems[2].Text = ResultText(wParam);
            return true;
        }

        /// <summary>Reads the fault records from the first on.</summary>
        private void btn_ReadFaults_Click(object sender, EventArgs e)
        {
            lv_Faults.Items.Clear();
            UpgradeProtrol.m_s1839Data = new UpgradeProtrol.S_0x1839();
            try
            {
                SelectFault(1);
            }
            catch (Exception ex)
            {
                lbl_FaultStatus.Text = ex.Message;
            }
        }

        private void SelectFault(ushort n)
        {
            m_FaultNo = n;
            lbl_FaultStatus.Text = "读取记录 " + n;
            SendAlone(() => Serial.Send0x3000ModbusFrm_1(n));
        }

        /// <summary>
        /// Message 1198: the board took the record number (w 1), or not (0), or didn't answer (3).
        /// The record is then read; the timer waits for CheckModbusRead0x3000Data to keep it.
        /// </summary>
        public void ShowFaultSelected(int wParam)
        {
            if (wParam != 1)
            {
                EndFaults("记录 " + m_FaultNo + " 选择" + ResultText(wParam));
                return;
            }
            UpgradeProtrol.m_s1839Data.save_enable = 0;
            UpgradeProtrol.m_s1839Data.read_timeout = 0;
            UpgradeProtrol.m_s1839Data.checkSumCnt = 0;
            SendAlone(() => Serial.Send0x3000ModbusFrm(m_FaultNo));
            tmr_Fault.Start();
        }

        /// <summary>
        /// A kept record becomes a row. The reply tells the record's number (row_cnt) and, when it
        /// is the last one the board holds, sets modbus_end; otherwise the next one is selected.
        /// </summary>
        private void tmr_Fault_Tick(object sender, EventArgs e)
        {
            if (UpgradeProtrol.m_s1839Data.save_enable == 1)
            {
                UpgradeProtrol.m_s1839Data.save_enable = 0;
                tmr_Fault.Stop();
                AddFaultRow();
                if (UpgradeProtrol.m_s1839Data.modbus_end)
                    EndFaults("共 " + lv_Faults.Items.Count + " 条记录");
                else
                    SelectFault((ushort)(UpgradeProtrol.m_s1839Data.row_cnt + 1));
            }
            else if (UpgradeProtrol.m_s1839Data.checkSumCnt > 0)
                EndFaults("记录 " + m_FaultNo + " 校验失败");
            else if (++UpgradeProtrol.m_s1839Data.read_timeout >= 30)
                EndFaults("记录 " + m_FaultNo + " 无应答");
        }

        /// <summary>Stops the record reading and lets the polling go on from block 0x00.</summary>
        private void EndFaults(string status)
        {
            tmr_Fault.Stop();
            lbl_FaultStatus.Text = status;
            Serial.RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
        }

        private void AddFaultRow()
        {
            UpgradeProtrol.S_0x1839 d = UpgradeProtrol.m_s1839Data;
            lv_Faults.Items.Add(new ListViewItem(new[] { d.row_cnt.ToString(), d.err_time, d.err_id.ToString(), d.err_state,
                d.sum_volt.ToString(), d.sys_curr.ToString(), d.soc.ToString(), d.chg_mos_state, d.dischg_mos_state,
                d.max_cell_v + " (" + d.max_cell_v_no + ")", d.min_cell_v + " (" + d.min_cell_v_no + ")",
                d.max_t + " (" + d.max_t_no + ")", d.min_t + " (" + d.min_t_no + ")", d.err_code.ToString(),
                d.mos_t.ToString(), d.board_t.ToString(), d.soh.ToString(), d.parameter_address.ToString(),
                d.parameter_value.ToString(), d.parameter_result.ToString(),
                string.Join(" ", UpgradeProtrol.errorVolt), string.Join(" ", UpgradeProtrol.errorTemp) }));
        }
    }
}
