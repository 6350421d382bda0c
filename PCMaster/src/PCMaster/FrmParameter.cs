/*
 * Shows battery protection parameters in label rows and writes any register the user names. The
 * constructor builds two lookup tables over the designer's label arrays, and ShowWriteResult uses
 * them to turn a write-result number into one label. The Show0x18xxData methods copy strings from
 * SerialUpgrade's static fields into labels. For most of 0x18BA-0x18C1 the BMS type decides
 * between a fixed type 01 label and a type 02 group cell chosen by GroupCell. btn_Write_Click
 * checks the register and values, picks function 0x06 or 0x10 and queues the write on the shared
 * serial port.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace PCMaster
{
    /// <summary>
    /// The parameter page: protection thresholds read from the board, the RTC, and a write box
    /// for any register. Replies and write results reach it through FrmMain's WndProc.
    /// </summary>
    public partial class FrmParameter : Form
    {
        /// <summary>
        /// The owner form, through which SendCanData reaches the CAN device and btn_Write_Click
        /// reaches the serial port.
        /// </summary>
        private FrmMain m_FatherFrm;
        /// <summary>The type 02 groups in CAN id order (0x16B0 + n, write result 1270 + n).</summary>
        private Label[][] m_GroupRows;
        /// <summary>The type 01 parameters in CAN id order (0x18B0 + n, write result 1238 + n).</summary>
        private Label[] m_Type01Rows;

        public FrmParameter(FrmMain father)
        {
            m_FatherFrm = father;
            InitializeComponent();
            // The lbls_ arrays are read only after InitializeComponent has run. Cells follow
            // GroupCell's layout: 0 level one, 1-3 level two value, time and restore, 4-6 the same
            // for level three. The index is msg - 1270, so these 15 groups answer 1270-1284.
            m_GroupRows = new Label[][] { lbls_CellOV, lbls_SumOV, lbls_CellUV, lbls_SumUV, lbls_ChgOC, lbls_DisOC, lbls_ChgOT, lbls_DisOT,
                lbls_ChgUT, lbls_DisUT, lbls_DiffV, lbls_DiffT, lbls_LowSoc, lbls_MosOT, lbls_BoardOT };
            // Type 01 numbers each group's level one, level two, restore and time (the current
            // groups: level one, level two, time, level three and its time), then the balance and
            // short-circuit settings.
            List<Label> rows = new List<Label>();
            foreach (Label[] row in m_GroupRows)
            {
                // A null restore cell marks a current group. Such a row must have at least six
                // cells, because cells 4 and 5 are read; other rows need at least four. Cell-OV
                // with a restore adds cells 0, 1, 3, 2, so results 1238-1241 mark level one, level
                // two, restore and time.
                if (row[3] == null)
                    rows.AddRange(new Label[] { row[0], row[1], row[2], row[4], row[5] });
                else
                    rows.AddRange(new Label[] { row[0], row[1], row[3], row[2] });
            }
            // The last four type 01 numbers, after every group's entries.
            rows.AddRange(new Label[] { lbls_Bal[0], lbls_Bal[1], lbls_Short[0], lbls_Short[1] });
            m_Type01Rows = rows.ToArray();
        }

        /// <summary>Queues one CAN frame for the addressed board.</summary>
        private void SendCanData(uint canId, byte[] data, int len)
        {
            // The device is fetched on each call, and the id goes through GetCanID before it is
            // queued.
            CanDrvInterface canDev = m_FatherFrm.FrmCommSet.m_CanCommSetFrm.m_canDev;
            canDev.AddFrameToSendBuff(canDev.GetCanID(canId), data, len);
        }

        /// <summary>Sends mLParam as the len low bytes, most significant first (0xFF0211 gives FF 02 11).</summary>
        private void SendCanData_ProcSignal(uint canId, int len, uint mLParam)
        {
            byte[] data = new byte[len];
            for (int i = 0; i < len; i++)
            {
                // For len 3 and 0xFF0211 the shifts are 16, 8 and 0, giving FF, 02, 11. Bytes
                // above len are dropped, and len 0 sends an empty frame.
                data[i] = (byte)(mLParam >> (8 * (len - 1 - i)));
            }
            SendCanData(canId, data, len);
        }

        /// <summary>
        /// Cell of a group row for a group and chain code: 0x11 level one; 0x21-0x23 level two
        /// value, time and restore; 0x31-0x33 the same for level three. -1 for other codes.
        /// </summary>
        private static int GroupCell(int mLParam)
        {
            // Only the low byte counts. 0x32 gives group 3 and chain 2, so cell (3-2)*3+2 = 5, the
            // level-three time. 0x21 gives cell 1, and 0x12 gives -1.
            int groupSort = (mLParam & 0xFF) >> 4;
            int chainType = mLParam & 0x0F;
            if (groupSort == 1 && chainType == 1)
                return 0;
            if ((groupSort == 2 || groupSort == 3) && chainType >= 1 && chainType <= 3)
                return (groupSort - 2) * 3 + chainType;
            return -1;
        }

        /// <summary>Type 02: shows the value that the code selects in a group row (values in row order).</summary>
        private static void ShowGroup(ushort mLParam, Label[] row, params string[] values)
        {
            int cell = GroupCell(mLParam);
            // Cells missing from a row, such as a current group's restore, are skipped rather than
            // written. values needs at least cell+1 entries, and every caller passes seven.
            if (cell >= 0 && row[cell] != null)
                row[cell].Text = values[cell];
        }

        public void Show0x18BAData(ushort mLParam)
        {
            // Type 01 ignores mLParam and fills one fixed label. Any other type lets the code pick
            // the cell: 0x23 gives cell 3, so lbls_DiffV[3] gets the level-two restore string.
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                lbl_CellUV_TwoRestoreValue.Text = SerialUpgrade.m_strLessVoltTwoRestore;
            else
                ShowGroup(mLParam, lbls_DiffV, SerialUpgrade.m_strOverDiffVOne, SerialUpgrade.m_strOverDiffVTwo, SerialUpgrade.m_strOverDiffVTwoTime,
                    SerialUpgrade.m_strOverDiffVTwoRestore, SerialUpgrade.m_strOverDiffVThree, SerialUpgrade.m_strOverDiffVThreeTime, SerialUpgrade.m_strOverDiffVThreeRestore);
        }

        public void Show0x18BBData(ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                lbl_CellUV_TwoTime.Text = SerialUpgrade.m_strLessVoltTwoTime;
            else
                ShowGroup(mLParam, lbls_DiffT, SerialUpgrade.m_strOverDiffTOne, SerialUpgrade.m_strOverDiffTtwo, SerialUpgrade.m_strOverDiffTtwoTime,
                    SerialUpgrade.m_strOverDiffTtwoRestore, SerialUpgrade.m_strOverDiffTthree, SerialUpgrade.m_strOverDiffTthreeTime, SerialUpgrade.m_strOverDiffTthreeRestore);
        }

        public void Show0x18BCData(ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                lbl_SumUV_OneValue.Text = SerialUpgrade.m_strLessSumVoltOne;
            else
                ShowGroup(mLParam, lbls_LowSoc, SerialUpgrade.m_strLessSocOne, SerialUpgrade.m_strLessSocTwo, SerialUpgrade.m_strLessSocTwoTime,
                    SerialUpgrade.m_strLessSocTwoRestore, SerialUpgrade.m_strLessSocThree, SerialUpgrade.m_strLessSocThreeTime, SerialUpgrade.m_strLessSocThreeRestore);
        }

        public void Show0x18BDData(ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                lbl_SumUV_TwoValue.Text = SerialUpgrade.m_strLessSumVoltTwo;
            else
                ShowGroup(mLParam, lbls_MosOT, SerialUpgrade.m_strOverMosTOne, SerialUpgrade.m_strOverMosTtwo, SerialUpgrade.m_strOverMosTtwoTime,
                    SerialUpgrade.m_strOverMosTtwoRestore, SerialUpgrade.m_strOverMosTthree, SerialUpgrade.m_strOverMosTthreeTime, SerialUpgrade.m_strOverMosTthreeRestore);
        }

        public void Show0x18BEData(ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                lbl_SumUV_TwoRestoreValue.Text = SerialUpgrade.m_strLessSumVoltTwoRestore;
            else
                ShowGroup(mLParam, lbls_BoardOT, SerialUpgrade.m_strOverBoardTOne, SerialUpgrade.m_strOverBoardTtwo, SerialUpgrade.m_strOverBoardTtwoTime,
                    SerialUpgrade.m_strOverBoardTtwoRestore, SerialUpgrade.m_strOverBoardTthree, SerialUpgrade.m_strOverBoardTthreeTime, SerialUpgrade.m_strOverBoardTthreeRestore);
        }

        // Type 02 has no group for 0x16BF-0x16C1, so these show type 01 values only.
        public void Show0x18BFData(ushort mLParam)
        {
            // Other BMS types leave the page unchanged.
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                lbl_SumUV_TwoTime.Text = SerialUpgrade.m_strLessSumVoltTwoTime;
        }

        public void Show0x18C0Data(ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                lbl_ChgOC_OneValue.Text = SerialUpgrade.m_strOverChgCurOne;
        }

        public void Show0x18C1Data(ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                lbl_ChgOC_TwoValue.Text = SerialUpgrade.m_strOverChgCurTwo;
        }

        /// <summary>
        /// From here on the label is fixed and is filled whatever the BMS type.
        /// </summary>
        public void Show0x18C2Data() { lbl_ChgOC_TwoTime.Text = SerialUpgrade.m_strOverChgCurTwoTime; }
        public void Show0x18C3Data() { lbl_ChgOC_ThreeValue.Text = SerialUpgrade.m_strOverChgCurThree; }
        public void Show0x18C4Data() { lbl_ChgOC_ThreeTime.Text = SerialUpgrade.m_strOverChgCurThreeTime; }
        public void Show0x18C5Data() { lbl_DisOC_OneValue.Text = SerialUpgrade.m_strOverDisChgCurOne; }
        public void Show0x18C6Data() { lbl_DisOC_TwoValue.Text = SerialUpgrade.m_strOverDisChgCurTwo; }
        public void Show0x18C7Data() { lbl_DisOC_TwoTime.Text = SerialUpgrade.m_strOverDisChgCurTwoTime; }
        public void Show0x18C8Data() { lbl_DisOC_ThreeValue.Text = SerialUpgrade.m_strOverDisChgCurThree; }
        public void Show0x18C9Data() { lbl_DisOC_ThreeTime.Text = SerialUpgrade.m_strOverDisChgCurThreeTime; }
        public void Show0x18CAData() { lbl_ChgOT_OneValue.Text = SerialUpgrade.m_strOverChgTOne; }
        public void Show0x18CBData() { lbl_ChgOT_TwoValue.Text = SerialUpgrade.m_strOverChgTtwo; }
        public void Show0x18CCData() { lbl_ChgOT_TwoRestoreValue.Text = SerialUpgrade.m_strOverChgTtwoRestore; }
        public void Show0x18CDData() { lbl_ChgOT_TwoTime.Text = SerialUpgrade.m_strOverChgTtwoTime; }
        public void Show0x18CEData() { lbl_DisOT_OneValue.Text = SerialUpgrade.m_strOverDisChgTOne; }
        public void Show0x18CFData() { lbl_DisOT_TwoValue.Text = SerialUpgrade.m_strOverDisChgTtwo; }
        public void Show0x18D0Data() { lbl_DisOT_TwoRestoreValue.Text = SerialUpgrade.m_strOverDisChgTtwoRestore; }
        public void Show0x18D1Data() { lbl_DisOT_TwoTime.Text = SerialUpgrade.m_strOverDisChgTtwoTime; }
        public void Show0x18D2Data() { lbl_ChgUT_OneValue.Text = SerialUpgrade.m_strLessChgTOne; }
        public void Show0x18D3Data() { lbl_ChgUT_TwoValue.Text = SerialUpgrade.m_strLessChgTtwo; }
        public void Show0x18D4Data() { lbl_ChgUT_TwoRestoreValue.Text = SerialUpgrade.m_strLessChgTtwoRestore; }
        public void Show0x18D5Data() { lbl_ChgUT_TwoTime.Text = SerialUpgrade.m_strLessChgTtwoTime; }
        public void Show0x18D6Data() { lbl_DisUT_OneValue.Text = SerialUpgrade.m_strLessDisChgTOne; }
        public void Show0x18D7Data() { lbl_DisUT_TwoValue.Text = SerialUpgrade.m_strLessDisChgTtwo; }
        public void Show0x18D8Data() { lbl_DisUT_TwoRestoreValue.Text = SerialUpgrade.m_strLessDisChgTtwoRestore; }
        public void Show0x18D9Data() { lbl_DisUT_TwoTime.Text = SerialUpgrade.m_strLessDisChgTtwoTime; }
        /// <summary>
        /// Index 3 is restore and 2 is time, as in GroupCell's layout, so the restore codes
        /// (0x18DC, 0x18E0, ...) write cell 3.
        /// </summary>
        public void Show0x18DAData() { lbls_DiffV[0].Text = SerialUpgrade.m_strOverDiffVOne; }
        public void Show0x18DBData() { lbls_DiffV[1].Text = SerialUpgrade.m_strOverDiffVTwo; }
        public void Show0x18DCData() { lbls_DiffV[3].Text = SerialUpgrade.m_strOverDiffVTwoRestore; }
        public void Show0x18DDData() { lbls_DiffV[2].Text = SerialUpgrade.m_strOverDiffVTwoTime; }
        public void Show0x18DEData() { lbls_DiffT[0].Text = SerialUpgrade.m_strOverDiffTOne; }
        public void Show0x18DFData() { lbls_DiffT[1].Text = SerialUpgrade.m_strOverDiffTtwo; }
        public void Show0x18E0Data() { lbls_DiffT[3].Text = SerialUpgrade.m_strOverDiffTtwoRestore; }
        public void Show0x18E1Data() { lbls_DiffT[2].Text = SerialUpgrade.m_strOverDiffTtwoTime; }
        public void Show0x18E2Data() { lbls_LowSoc[0].Text = SerialUpgrade.m_strLessSocOne; }
        public void Show0x18E3Data() { lbls_LowSoc[1].Text = SerialUpgrade.m_strLessSocTwo; }
        public void Show0x18E4Data() { lbls_LowSoc[3].Text = SerialUpgrade.m_strLessSocTwoRestore; }
        public void Show0x18E5Data() { lbls_LowSoc[2].Text = SerialUpgrade.m_strLessSocTwoTime; }
        public void Show0x18E6Data() { lbls_MosOT[0].Text = SerialUpgrade.m_strOverMosTOne; }
        public void Show0x18E7Data() { lbls_MosOT[1].Text = SerialUpgrade.m_strOverMosTtwo; }
        public void Show0x18E8Data() { lbls_MosOT[3].Text = SerialUpgrade.m_strOverMosTtwoRestore; }
        public void Show0x18E9Data() { lbls_MosOT[2].Text = SerialUpgrade.m_strOverMosTtwoTime; }
        public void Show0x18EAData() { lbls_BoardOT[0].Text = SerialUpgrade.m_strOverBoardTOne; }
        public void Show0x18EBData() { lbls_BoardOT[1].Text = SerialUpgrade.m_strOverBoardTtwo; }
        public void Show0x18ECData() { lbls_BoardOT[3].Text = SerialUpgrade.m_strOverBoardTtwoRestore; }
        public void Show0x18EDData() { lbls_BoardOT[2].Text = SerialUpgrade.m_strOverBoardTtwoTime; }
        public void Show0x18EEData() { lbls_Bal[0].Text = SerialUpgrade.m_strBalOpenVolt; }
        public void Show0x18EFData() { lbls_Bal[1].Text = SerialUpgrade.m_strBalOpenDiffV; }
        public void Show0x18F0Data() { lbls_Short[0].Text = SerialUpgrade.m_strShortCirCurr; }
        public void Show0x18F1Data() { lbls_Short[1].Text = SerialUpgrade.m_strShortCirTime; }

        /// <summary>
        /// Marks the row of a per-register write result: wParam 1 written (and the restart tip),
        /// 0 read back another value, 3 no reply. lParam 0 numbers the rows as type 01 does
        /// (1238-1303); a group and chain code picks a cell of a type 02 group (1270-1284).
        /// Returns false for numbers that are not rows of this page.
        /// </summary>
        public bool ShowWriteResult(int msg, int wParam, int lParam)
        {
            // Stays null when a number or code maps to no label, and that makes the method return
            // false.
            Label row = null;
            // 1270-1284 lie inside both ranges, so lParam decides between them. msg 1240 with
            // lParam 0 gives m_Type01Rows[2]. msg 1271 with lParam 0x22 gives m_GroupRows[1][2],
            // the sum over-voltage level-two time.
            if (lParam == 0 && msg >= 1238 && msg < 1238 + m_Type01Rows.Length)
            {
                row = m_Type01Rows[msg - 1238];
            }
            else if (msg >= 1270 && msg < 1270 + m_GroupRows.Length && GroupCell(lParam) >= 0)
            {
                // The cell can still be null for a code the group lacks, for example a current
                // group's restore.
                row = m_GroupRows[msg - 1270][GroupCell(lParam)];
            }
            if (row == null)
                return false;
            // 1 gives green and 0 gives salmon; 3 and any other value give khaki.
            row.BackColor = wParam == 1 ? Color.PaleGreen : wParam == 0 ? Color.LightSalmon : Color.Khaki;
            // The restart tip appears only on a confirmed write.
            if (wParam == 1)
                ShowSetParamerResetTip();
            return true;
        }

        /// <summary>The registers whose echo ProcessRcvMsg checks with CheckModbusResult0x10.</summary>
        private static readonly ushort[] Func0x10Registers = { 0x102, 0x103, 0x106, 0x109, 0x10B, 0x10D, 0x10F, 0x123,
            0x126, 0x129, 0x17F, 0x18D, 0x19B, 0x1AB, 0x1F1, 0x203 };

        /// <summary>The registers whose write step reads back as many registers as were written (CheckModbusReadResponseData).</summary>
        private static readonly ushort[] ReadBackRegisters = { 0x22C, 0x251, 0x283, 0x293, 0x2B3, 0x2C3,
            0x380, 0x381, 0x382, 0x383, 0x384, 0x385 };

        /// <summary>
        /// Writes the values (decimal register words) from the register given in hex, with the
        /// function its echo check expects: 0x10 and any number of values for Func0x10Registers,
        /// one value with 0x06 or several with 0x10 for ReadBackRegisters, else 0x06 and one value.
        /// The write waits in the shared SerialUpgrade's queue for the next reply of the polling,
        /// and the register's WRITE_ACK step checks its echo.
        /// </summary>
        private void btn_Write_Click(object sender, EventArgs e)
        {
            ushort regAddr;
            E_REAL_SEARCH_STEP step;
            // Values split on spaces and commas with empty entries removed, so "1, 2" gives two
            // values. They are parsed as decimal, while the register is hex.
            string[] parts = txt_WriteValue.Text.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            ushort[] values = new ushort[parts.Length];
            // Empty input fails. Each failed parse clears the flag for good through &=.
            bool valuesOk = parts.Length > 0;
            for (int i = 0; i < parts.Length; i++)
            {
                valuesOk &= ushort.TryParse(parts[i], out values[i]);
            }
            // && binds tighter than ||, so the last line is one test. Register text "102" gives
            // 0x102 and the name MODBUS_RTU_WRITE_0x102_ACK; the hex is upper case without leading
            // zeros. A register with no such enum member is rejected.
            if (!ushort.TryParse(txt_WriteReg.Text.Trim(), NumberStyles.HexNumber, null, out regAddr) || !valuesOk
                || !Enum.TryParse("MODBUS_RTU_WRITE_0x" + regAddr.ToString("X") + "_ACK", out step)
                || values.Length > 1 && Array.IndexOf(Func0x10Registers, regAddr) < 0 && Array.IndexOf(ReadBackRegisters, regAddr) < 0)
            {
                // The message text follows FrmMain.m_lang: English for "en-US", Chinese otherwise.
                MessageBox.Show(FrmMain.m_lang == "en-US" ? "Register without a write step, a value that is not 0-65535, or several values for a one-value register"
                    : "寄存器不可写、数值不在0-65535之间或该寄存器只写一个值");
                return;
            }
            // Clears old result colours, so only this write's result shows.
            foreach (Control cell in tlp_Param.Controls)
            {
                cell.BackColor = Color.Empty;
            }
            SerialUpgrade serial = m_FatherFrm.FrmCommSet.Serialport;
            // A Func0x10Registers register uses 0x10 even for one value. Any register with several
            // values also uses 0x10; the check above allows that only for the two lists.
            if (Array.IndexOf(Func0x10Registers, regAddr) < 0 && values.Length == 1)
            {
                serial.queueSet0x06.Enqueue(new ParaSet0x06 { RegAddr = regAddr, u16Val = values[0], step = step });
            }
            else
            {
                byte[] data = new byte[values.Length * 2];
                for (int i = 0; i < values.Length; i++)
                {
                    // Each word goes high byte first: 300 is 0x012C, giving 01 2C.
                    data[2 * i] = (byte)(values[i] >> 8);
                    data[2 * i + 1] = (byte)values[i];
                }
                // len counts bytes, twice the number of values.
                serial.queueSet0x10.Enqueue(new ParaSet0x10 { RegAddr = regAddr, data = data, len = (ushort)data.Length, step = step });
            }
        }

        private void btn_ReadCellOV_Click(object sender, EventArgs e)
        {
            // The seven requests go out back to back without waiting for replies.
            SendMessage_OV1();
            SendMessage_OV2();
            SendMessage_OVR2();
            SendMessage_OVT2();
            SendMessage_OV3();
            SendMessage_OVR3();
            SendMessage_OVT3();
        }

        private void btn_ReadSumOV_Click(object sender, EventArgs e)
        {
            // The sum over-voltage row makes the same seven calls in the same order as the cell
            // row.
            SendMessage_TOV1();
            SendMessage_TOV2();
            SendMessage_TOVR2();
            SendMessage_TOVT2();
            SendMessage_TOV3();
            SendMessage_TOVR3();
            SendMessage_TOVT3();
        }

        private void btn_ReadCellUV_Click(object sender, EventArgs e)
        {
            // Only the level-one request is made for the cell under-voltage row.
            SendMessage_UV1();
        }

        private void btn_ReadRTC_Click(object sender, EventArgs e)
        {
            // One request covers the RTC read.
            SendMessage0x181B();
        }
    }
}
