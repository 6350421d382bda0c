/*
 * Moves BMS parameter and clock values between this form's labels and the device. The
 * SendMessage_* methods and SendMessage0x181B clear a label and queue a read request. The Show*
 * methods copy strings already held in static SerialUpgrade fields into labels. Both sides branch
 * on FrmMain.m_bmsType: BMS_TYPE_01 uses one 0x18xx0080 request per value with a zero parameter,
 * while BMS_TYPE_02 groups values under 0x16B00080, 0x16B10080 and 0x16B20080 and selects one
 * value with a group/chain byte that the Show* methods decode the same way. Show0x181BData
 * compares the PC clock with SerialUpgrade.m_Rtc and resends the clock through
 * Btn_0x181AData_Click, as a CAN frame when CommStus is 2 or as a serial Modbus frame when it is
 * 1. Each request path here checks m_FatherFrm.IsUpgradeStepNull() before sending.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace PCMaster
{
    public partial class FrmParameter : Form
    {
        /// <summary>
        /// Chooses English only when FrmMain.m_lang equals "en-US" exactly; any other value, null
        /// included, gets the Chinese text. ZMessageBox.ShowMessage takes the title first and the
        /// message second.
        /// </summary>
        private void ShowSetParamerResetTip()
        {
            string strText;
            string strTip;
            if (FrmMain.m_lang == "en-US")
            {
                strText = "Please restart the BMS after setting parameter successfully";
                strTip = "Tip";
            }
            else
            {
                strText = "成功设置参数后请重启保护板";
                strTip = "提示";
            }
            FrmMain.ZMessageBox.ShowMessage(strTip,strText);
        }
        /// <summary>
        /// Checks the device clock held in SerialUpgrade.m_Rtc against the PC clock and triggers a
        /// resend when they differ by more than five seconds. It then shows m_Rtc in lbl_RTC. The
        /// resend path depends on CommStus and, off CAN, on SerialUpgrade.m_strPlatformVer.
        /// </summary>
        public void Show0x181BData()
        {
            // Send0x181ACanFrm packs the year as Year - 2000 into a single byte, so this warns for
            // years whose offset falls outside 0–99. The MessageBox blocks until it is dismissed,
            // and the method then carries on with the comparison anyway.
            if(DateTime.Now.Year > 2099 || DateTime.Now.Year < 2000)
            {
                string strText;
                if (FrmMain.m_lang == "en-US")
                {
                    strText = "Please check the computer date to prevent RTC calibration failure";
                }
                else
                {
                    strText = "请检查电脑日期以防RTC校准失败";
                }
                MessageBox.Show(strText);
            }
            DateTime now = new DateTime();
            now = DateTime.Now;
            // The interval is positive when the PC is ahead of the stored device time. For
            // example, PC 10:00:08 against m_Rtc 10:00:01 gives +7 s, and PC 10:00:01 against
            // m_Rtc 10:00:04 gives −3 s.
            TimeSpan interval = now.Subtract(SerialUpgrade.m_Rtc);

            //如果下位机RTC误差5秒钟则更新下位机RTC.
            if (FrmMain.CommStus == 2)
            {
                // Both bounds are strict. A drift of exactly ±5.0 s causes no resend, +7 s does,
                // and −3 s does not.
                if (interval.TotalSeconds > 5 || interval.TotalSeconds < (-5))
                {
                    // The click handler is reused with a placeholder sender. In this branch it
                    // only queues the CAN clock frame, and only when IsUpgradeStepNull() is true.
                    Btn_0x181AData_Click(new object(), new EventArgs());
                }
            }
            else
            {
                // This branch covers every CommStus other than 2. Btn_0x181AData_Click acts only
                // when CommStus is 1, so for any other value the version string is still cleared
                // below but nothing is sent.
                if(SerialUpgrade.m_strPlatformVer != null)
                {
                    // Platform strings equal to "BMS-GD230-303E" or containing "DL_TLSR" never get
                    // an automatic clock resend on this path.
                    if (SerialUpgrade.m_strPlatformVer != "BMS-GD230-303E" && !SerialUpgrade.m_strPlatformVer.Contains("DL_TLSR"))
                    {
                        if (interval.TotalSeconds > 5 || interval.TotalSeconds < (-5))
                        {
                            // Nulling the version before the click makes later calls skip this
                            // whole branch at the null test. The serial resync is therefore
                            // attempted at most once until something sets m_strPlatformVer again.
                            SerialUpgrade.m_strPlatformVer = null;
                            Btn_0x181AData_Click(new object(), new EventArgs());
                        }
                    }
                }
            }
            // This shows the stored m_Rtc, not the time just sent. After a resync the label keeps
            // the old device time until m_Rtc itself changes.
            lbl_RTC.Text = SerialUpgrade.m_Rtc.ToString();
        }
        /// <summary>
        /// Requests the device clock for BMS_TYPE_01 (ID 0x181B0080) or BMS_TYPE_02 (ID
        /// 0x161B0080). It sends only over CAN (CommStus 2) and only while IsUpgradeStepNull()
        /// holds. Other types, or other CommStus values, leave the label untouched and send
        /// nothing.
        /// </summary>
        private void SendMessage0x181B()
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01 || FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                if (FrmMain.CommStus == 2)
                {
                    if (m_FatherFrm.IsUpgradeStepNull())
                    {
                        // Blanking the label first leaves it empty until Show0x181BData writes
                        // m_Rtc into it again. A stale time cannot stay on screen as if it had
                        // just been read.
                        lbl_RTC.Text = "";
                        if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                        {
                            // The request carries no payload: a null buffer and length 0.
                            SendCanData(0x181B0080, null, 0);
                        }
                        else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                        {
                            SendCanData(0x161B0080, null, 0);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds a 6-byte clock frame from the PC time one second ahead: year offset, month, day,
        /// hour, minute, second. Worked example: at 31 Dec 2030 23:59:59.5 the send time is 1 Jan
        /// 2031 00:00:00.5, giving bytes 31, 1, 1, 0, 0, 0. Fractions of a second are dropped.
        /// </summary>
        private void Send0x181ACanFrm()
        {
            byte[] msg = new byte[6];

            //复位RTC.
            // One second is added, and it carries into the other fields.
            DateTime sendTime = DateTime.Now.AddSeconds(1);
            // The byte cast keeps only the offset from 2000. A year such as 2025 becomes 25, which
            // is why Show0x181BData warns when the PC year lies outside 2000–2099.
            msg[0] = (byte)(sendTime.Year - 2000);
            msg[1] = (byte)sendTime.Month;
            msg[2] = (byte)sendTime.Day;
            msg[3] = (byte)sendTime.Hour;
            msg[4] = (byte)sendTime.Minute;
            msg[5] = (byte)sendTime.Second;

            // For types other than BMS_TYPE_01 and BMS_TYPE_02 the frame is built but never
            // queued.
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                // GetCanID turns the base ID into the form the CAN device expects before
                // AddFrameToSendBuff queues the frame. The length 6 matches msg.
                m_FatherFrm.FrmCommSet.m_CanCommSetFrm.m_canDev.AddFrameToSendBuff(m_FatherFrm.FrmCommSet.m_CanCommSetFrm.m_canDev.GetCanID(0x181A0080), msg, 6);
            }
            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                m_FatherFrm.FrmCommSet.m_CanCommSetFrm.m_canDev.AddFrameToSendBuff(m_FatherFrm.FrmCommSet.m_CanCommSetFrm.m_canDev.GetCanID(0x161A0080), msg, 6);
            }
        }
        /// <summary>
        /// Sends the PC clock to the device by whichever link CommStus selects. Value 2 queues the
        /// CAN frame from Send0x181ACanFrm; value 1 goes through the serial port's Modbus 0x123
        /// frame. Both are skipped while IsUpgradeStepNull() is false.
        /// </summary>
        private void Btn_0x181AData_Click(object sender, EventArgs e)
        {
            if (FrmMain.CommStus == 2)
            {
                if (m_FatherFrm.IsUpgradeStepNull())
                {
                    Send0x181ACanFrm();
                }
            }
            else if (FrmMain.CommStus == 1)
            {
                if (m_FatherFrm.IsUpgradeStepNull())
                {
                    // The steps run in order: the parent's real search step is cleared, then the
                    // calling thread sleeps for 500 ms, and only then is the 0x123 frame sent.
                    // When this runs from a click, the form is unresponsive for that half second.
                    m_FatherFrm.SetRealSearchStepNull();
                    Thread.Sleep(500);
                    m_FatherFrm.FrmCommSet.Serialport.Send0x123ModbusFrm();
                }
            }
        }
        /// <summary>
        /// Refreshes every parameter label from the SerialUpgrade strings after a full read.
        /// BMS_TYPE_01 calls each Show method once. Every other type sweeps the group/chain codes
        /// of groups 1 and 2 through the eighteen methods from Show0x18B0Data to Show0x18C1Data.
        /// </summary>
        public void ShowModbus_0x100Data()
        {
            if(FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                // Under BMS_TYPE_01 the Show methods ignore mLParam, so 0 is only a placeholder.
                // The Show0x18C2Data–Show0x18F1Data calls exist only on this branch.
                Show0x181BData();
                Show0x18B0Data(0);
                Show0x18B1Data(0);
                Show0x18B2Data(0);
                Show0x18B3Data(0);
                Show0x18B4Data(0);
                Show0x18B5Data(0);
                Show0x18B6Data(0);
                Show0x18B7Data(0);
                Show0x18B8Data(0);
                Show0x18B9Data(0);
                Show0x18BAData(0);
                Show0x18BBData(0);
                Show0x18BCData(0);
                Show0x18BDData(0);
                Show0x18BEData(0);
                Show0x18BFData(0);
                Show0x18C0Data(0);
                Show0x18C1Data(0);
                Show0x18C2Data();
                Show0x18C3Data();
                Show0x18C4Data();
                Show0x18C5Data();
                Show0x18C6Data();
                Show0x18C7Data();
                Show0x18C8Data();
                Show0x18C9Data();
                Show0x18CAData();
                Show0x18CBData();
                Show0x18CCData();
                Show0x18CDData();
                Show0x18CEData();
                Show0x18CFData();
                Show0x18D0Data();
                Show0x18D1Data();
                Show0x18D2Data();
                Show0x18D3Data();
                Show0x18D4Data();
                Show0x18D5Data();
                Show0x18D6Data();
                Show0x18D7Data();
                Show0x18D8Data();
                Show0x18D9Data();
                Show0x18DAData();
                Show0x18DBData();
                Show0x18DCData();
                Show0x18DDData();
                Show0x18DEData();
                Show0x18DFData();
                Show0x18E0Data();
                Show0x18E1Data();
                Show0x18E2Data();
                Show0x18E3Data();
                Show0x18E4Data();
                Show0x18E5Data();
                Show0x18E6Data();
                Show0x18E7Data();
                Show0x18E8Data();
                Show0x18E9Data();
                Show0x18EAData();
                Show0x18EBData();
                Show0x18ECData();
                Show0x18EDData();
                Show0x18EEData();
                Show0x18EFData();
                Show0x18F0Data();
                Show0x18F1Data();
            }
            else
            {
                this.Show0x181BData();

                // The loops produce the codes 0x11–0x14 and 0x21–0x24. Group 1 reacts only to
                // chain 1, and no shown method handles chain 4, so 0x12–0x14 and 0x24 leave the
                // labels as they are.
                for (ushort i = 1; i <= 2; i++)
                {
                    for (ushort j = 1; j <= 4; j++)
                    {
                        // The high nibble of the low byte is the group and the low nibble is the
                        // chain. For example, i = 2 and j = 3 give 2 × 16 + 3 = 35 = 0x23, which
                        // decodes to group 2, chain 3.
                        ushort mLParam = (ushort)((i * 16) + j);
                        this.Show0x18B0Data(mLParam);
                        this.Show0x18B1Data(mLParam);
                        this.Show0x18B2Data(mLParam);
                        this.Show0x18B3Data(mLParam);
                        this.Show0x18B4Data(mLParam);
                        this.Show0x18B5Data(mLParam);
                        this.Show0x18B6Data(mLParam);
                        this.Show0x18B7Data(mLParam);
                        this.Show0x18B8Data(mLParam);
                        this.Show0x18B9Data(mLParam);
                        this.Show0x18BAData(mLParam);
                        this.Show0x18BBData(mLParam);
                        this.Show0x18BCData(mLParam);
                        this.Show0x18BDData(mLParam);
                        this.Show0x18BEData(mLParam);
                        this.Show0x18BFData(mLParam);
                        this.Show0x18C0Data(mLParam);
                        this.Show0x18C1Data(mLParam);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the group 3 labels, but only for BMS_TYPE_02. The outer loop runs once with i = 3,
        /// producing codes 0x31–0x34. This complements ShowModbus_0x100Data, which stops at group
        /// 2.
        /// </summary>
        public void ShowModbus_0x178Data()
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
            {
                for (ushort i = 3; i <= 3; i++)
                {
                    for (ushort j = 1; j <= 4; j++)
                    {
                        ushort mLParam = (ushort)((i * 16) + j);
                        this.Show0x18B0Data(mLParam);
                        this.Show0x18B1Data(mLParam);
                        this.Show0x18B2Data(mLParam);
                        this.Show0x18B3Data(mLParam);
                        this.Show0x18B4Data(mLParam);
                        this.Show0x18B5Data(mLParam);
                        this.Show0x18B6Data(mLParam);
                        this.Show0x18B7Data(mLParam);
                        this.Show0x18B8Data(mLParam);
                        this.Show0x18B9Data(mLParam);
                        this.Show0x18BAData(mLParam);
                        this.Show0x18BBData(mLParam);
                        this.Show0x18BCData(mLParam);
                        this.Show0x18BDData(mLParam);
                        this.Show0x18BEData(mLParam);
                        this.Show0x18BFData(mLParam);
                        this.Show0x18C0Data(mLParam);
                        this.Show0x18C1Data(mLParam);
                    }
                }
            }
        }
        /// <summary>
        /// Under BMS_TYPE_01, mLParam is ignored and lbl_CellOV_OneValue is set. For other types
        /// the code picks one lbl_CellOV_* label: group 1 has only a value, while groups 2 and 3
        /// use chain 1 for the value, 2 for the time and 3 for the restore value.
        /// </summary>
        public void Show0x18B0Data(ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                lbl_CellOV_OneValue.Text = SerialUpgrade.m_strOverVoltOne;
            }
            else
            {
                // Only the low byte of mLParam matters. For example, 0x0123 gives low byte 0x23,
                // which is group 2 and chain 3. Any group outside 1–3, or any unmatched chain,
                // writes no label.
                byte groupSort = (byte)((mLParam & 0xFF) >> 4);
                byte ChainType = (byte)(mLParam & 0x0F);

                if (groupSort == 0x01)
                {
                    if (ChainType == 0x01)
                    { 
                        lbl_CellOV_OneValue.Text = SerialUpgrade.m_strOverVoltOne;
                    }
                }
                else if (groupSort == 0x02)
                {
                    if (ChainType == 0x01)
                    {
                        lbl_CellOV_TwoValue.Text = SerialUpgrade.m_strOverVoltTwo;
                    }
                    else if (ChainType == 0x02)
                    {
                        lbl_CellOV_TwoTime.Text = SerialUpgrade.m_strOverVoltTwoTime;
                    }
                    else if (ChainType == 0x03)
                    {
                        lbl_CellOV_TwoRestoreValue.Text = SerialUpgrade.m_strOverVoltTwoRestore;
                    }
                }
                else if (groupSort == 0x03)
                {
                    if (ChainType == 0x01)
                    {
                        lbl_CellOV_ThreeValue.Text = SerialUpgrade.m_strOverVoltThree;
                    }
                    else if (ChainType == 0x02)
                    {
                        lbl_CellOV_ThreeTime.Text = SerialUpgrade.m_strOverVoltThreeTime;
                    }
                    else if (ChainType == 0x03)
                    {
                        lbl_CellOV_ThreeRestoreValue.Text = SerialUpgrade.m_strOverVoltThreeRestore;
                    }
                }
            }
        }
        /// <summary>
        /// Every SendMessage_* method follows the same pattern. It blanks the target label, then,
        /// over CAN only, sends a per-value ID with a zero parameter for BMS_TYPE_01 or a shared ID
        /// with a group/chain code for BMS_TYPE_02. The label is blanked even when nothing is sent.
        /// </summary>
        private void SendMessage_OV1()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint mLParam = 0;
                lbl_CellOV_OneValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // 0x18B00080 pairs with Show0x18B0Data, whose BMS_TYPE_01 branch refills
                        // lbl_CellOV_OneValue.
                        this.SendCanData_ProcSignal(0x18B00080, 4, mLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        // The low byte 0x11 is the group 1, chain 1 code that Show0x18B0Data maps
                        // back to lbl_CellOV_OneValue. BMS_TYPE_02 sends 3 as the second argument
                        // where BMS_TYPE_01 sends 4.
                        mLParam = 0xFF0211;
                        SendCanData_ProcSignal(0x16B00080, 3, mLParam);
                    }
                }
            }
        }
        /// <summary>
        /// Under BMS_TYPE_01 this writes lbl_CellOV_TwoValue. For other types it decodes mLParam
        /// like Show0x18B0Data but fills the lbl_SumOV_* labels. The same method therefore feeds
        /// different labels depending on m_bmsType.
        /// </summary>
        public void Show0x18B1Data(ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                lbl_CellOV_TwoValue.Text = SerialUpgrade.m_strOverVoltTwo;
            }
            else
            {
                byte groupSort = (byte)((mLParam & 0xFF) >> 4);
                byte ChainType = (byte)(mLParam & 0x0F);

                if (groupSort == 0x01)
                {
                    if (ChainType == 0x01)
                    {
                        lbl_SumOV_OneValue.Text = SerialUpgrade.m_strOverSumVoltOne;
                    }
                }
                else if (groupSort == 0x02)
                {
                    if (ChainType == 0x01)
                    {
                        lbl_SumOV_TwoValue.Text = SerialUpgrade.m_strOverSumVoltTwo;
                    }
                    else if (ChainType == 0x02)
                    {
                        lbl_SumOV_TwoTime.Text = SerialUpgrade.m_strOverSumVoltTwoTime;
                    }
                    else if (ChainType == 0x03)
                    {
                        lbl_SumOV_TwoRestoreValue.Text = SerialUpgrade.m_strOverSumVoltTwoRestore;
                    }
                }
                else if (groupSort == 0x03)
                {
                    if (ChainType == 0x01)
                    {
                        lbl_SumOV_ThreeValue.Text = SerialUpgrade.m_strOverSumVoltThree;
                    }
                    else if (ChainType == 0x02)
                    {
                        lbl_SumOV_ThreeTime.Text = SerialUpgrade.m_strOverSumVoltThreeTime;
                    }
                    else if (ChainType == 0x03)
                    {
                        lbl_SumOV_ThreeRestoreValue.Text = SerialUpgrade.m_strOverSumVoltThreeRestore;
                    }
                }
            }
        }
        /// <summary>
        /// Requests the second-level value. 0x18B10080 matches the BMS_TYPE_01 branch of
        /// Show0x18B1Data. Under BMS_TYPE_02, code 0x21 on 0x16B00080 is group 2, chain 1, which
        /// Show0x18B0Data writes to the same lbl_CellOV_TwoValue.
        /// </summary>
        private void SendMessage_OV2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint mLParam = 0;
                lbl_CellOV_TwoValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        this.SendCanData_ProcSignal(0x18B10080, 4, mLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        mLParam = 0xFF0221;
                        SendCanData_ProcSignal(0x16B00080, 3, mLParam);
                    }
                }
            }
        }
        /// <summary>
        /// Under BMS_TYPE_01 this writes lbl_CellOV_TwoRestoreValue. For other types the decoded
        /// group/chain selects among the lbl_CellUV_* labels, using the same chain layout of value,
        /// time and restore.
        /// </summary>
        public void Show0x18B2Data(ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                lbl_CellOV_TwoRestoreValue.Text = SerialUpgrade.m_strOverVoltTwoRestore;
            }
            else
            {
                byte groupSort = (byte)((mLParam & 0xFF) >> 4);
                byte ChainType = (byte)(mLParam & 0x0F);

                if (groupSort == 0x01)
                {
                    if (ChainType == 0x01)
                    {
                        lbl_CellUV_OneValue.Text = SerialUpgrade.m_strLessVoltOne;
                    }
                }
                else if (groupSort == 0x02)
                {
                    if (ChainType == 0x01)
                    {
                        lbl_CellUV_TwoValue.Text = SerialUpgrade.m_strLessVoltTwo;
                    }
                    else if (ChainType == 0x02)
                    {
                        lbl_CellUV_TwoTime.Text = SerialUpgrade.m_strLessVoltTwoTime;
                    }
                    else if (ChainType == 0x03)
                    {
                        lbl_CellUV_TwoRestoreValue.Text = SerialUpgrade.m_strLessVoltTwoRestore;
                    }
                }
                else if (groupSort == 0x03)
                {
                    if (ChainType == 0x01)
                    {
                        lbl_CellUV_ThreeValue.Text = SerialUpgrade.m_strLessVoltThree;
                    }
                    else if (ChainType == 0x02)
                    {
                        lbl_CellUV_ThreeTime.Text = SerialUpgrade.m_strLessVoltThreeTime;
                    }
                    else if (ChainType == 0x03)
                    {
                        lbl_CellUV_ThreeRestoreValue.Text = SerialUpgrade.m_strLessVoltThreeRestore;
                    }
                }
            }
        }
        /// <summary>
        /// Chain 3 selects the restore value. Code 0x23 and ID 0x18B20080 both lead back to
        /// lbl_CellOV_TwoRestoreValue, through Show0x18B0Data and Show0x18B2Data respectively.
        /// </summary>
        private void SendMessage_OVR2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint mLParam = 0;
                lbl_CellOV_TwoRestoreValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        this.SendCanData_ProcSignal(0x18B20080, 4, mLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        mLParam = 0xFF0223;
                        SendCanData_ProcSignal(0x16B00080, 3, mLParam);
                    }
                }
            }
        }
        /// <summary>
        /// Under BMS_TYPE_01 this writes lbl_CellOV_TwoTime. For other types it fills the
        /// lbl_SumUV_* labels from the m_strLessSumVolt* strings.
        /// </summary>
        public void Show0x18B3Data(ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                lbl_CellOV_TwoTime.Text = SerialUpgrade.m_strOverVoltTwoTime;
            }
            else
            {
                byte groupSort = (byte)((mLParam & 0xFF) >> 4);
                byte ChainType = (byte)(mLParam & 0x0F);

                if (groupSort == 0x01)
                {
                    if (ChainType == 0x01)
                    {
                        lbl_SumUV_OneValue.Text = SerialUpgrade.m_strLessSumVoltOne;
                    }
                }
                else if (groupSort == 0x02)
                {
                    if (ChainType == 0x01)
                    {
                        lbl_SumUV_TwoValue.Text = SerialUpgrade.m_strLessSumVoltTwo;
                    }
                    else if (ChainType == 0x02)
                    {
                        lbl_SumUV_TwoTime.Text = SerialUpgrade.m_strLessSumVoltTwoTime;
                    }
                    else if (ChainType == 0x03)
                    {
                        lbl_SumUV_TwoRestoreValue.Text = SerialUpgrade.m_strLessSumVoltTwoRestore;
                    }
                }
                else if (groupSort == 0x03)
                {
                    if (ChainType == 0x01)
                    {
                        lbl_SumUV_ThreeValue.Text = SerialUpgrade.m_strLessSumVoltThree;
                    }
                    else if (ChainType == 0x02)
                    {
                        lbl_SumUV_ThreeTime.Text = SerialUpgrade.m_strLessSumVoltThreeTime;
                    }
                    else if (ChainType == 0x03)
                    {
                        lbl_SumUV_ThreeRestoreValue.Text = SerialUpgrade.m_strLessSumVoltThreeRestore;
                    }
                }
            }
        }
        /// <summary>
        /// Chain 2 selects the time, so the code is 0x22 rather than 0x23. This request pairs with
        /// Show0x18B3Data's BMS_TYPE_01 branch through ID 0x18B30080.
        /// </summary>
        private void SendMessage_OVT2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint mLParam = 0;
                lbl_CellOV_TwoTime.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        this.SendCanData_ProcSignal(0x18B30080, 4, mLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        mLParam = 0xFF0222;
                        SendCanData_ProcSignal(0x16B00080, 3, mLParam);
                    }
                }
            }
        }

        /// <summary>
        /// The group 3 requests use codes 0x31, 0x33 and 0x32 on the same 0x16B00080 ID. Their
        /// replies land in the lbl_CellOV_Three* labels through Show0x18B0Data's group 3 branch.
        /// </summary>
        private void SendMessage_OV3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint mLParam = 0;
                lbl_CellOV_ThreeValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {

                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        mLParam = 0xFF0231;
                        SendCanData_ProcSignal(0x16B00080, 3, mLParam);
                    }
                }
            }
        }
        /// <summary>
        /// Code 0x33 is group 3, chain 3, which is lbl_CellOV_ThreeRestoreValue in Show0x18B0Data.
        /// </summary>
        private void SendMessage_OVR3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint mLParam = 0;
                lbl_CellOV_ThreeRestoreValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {

                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        mLParam = 0xFF0233;
                        SendCanData_ProcSignal(0x16B00080, 3, mLParam);
                    }
                }
            }
        }
        /// <summary>
        /// Code 0x32 is group 3, chain 2, which is lbl_CellOV_ThreeTime in Show0x18B0Data.
        /// </summary>
        private void SendMessage_OVT3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint mLParam = 0;
                lbl_CellOV_ThreeTime.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {

                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        mLParam = 0xFF0232;
                        SendCanData_ProcSignal(0x16B00080, 3, mLParam);
                    }
                }
            }
        }
        /// <summary>
        /// Under BMS_TYPE_01 this writes lbl_SumOV_OneValue. For other types it fills the
        /// lbl_ChgOC_* labels: chain 1 is the value and chain 2 is the time.
        /// </summary>
        public void Show0x18B4Data(ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                lbl_SumOV_OneValue.Text = SerialUpgrade.m_strOverSumVoltOne;
            }
            else
            {
                byte groupSort = (byte)((mLParam & 0xFF) >> 4);
                byte ChainType = (byte)(mLParam & 0x0F);

                if (groupSort == 0x01)
                {
                    if (ChainType == 0x01)
                    {
                        lbl_ChgOC_OneValue.Text = SerialUpgrade.m_strOverChgCurOne;
                    }
                }
                else if (groupSort == 0x02)
                {
                    if (ChainType == 0x01)
                    {
                        lbl_ChgOC_TwoValue.Text = SerialUpgrade.m_strOverChgCurTwo;
                    }
                    else if (ChainType == 0x02)
                    {
                        lbl_ChgOC_TwoTime.Text = SerialUpgrade.m_strOverChgCurTwoTime;
                    }
                    else if (ChainType == 0x03)
                    {
                    }
                }
                else if (groupSort == 0x03)
                {
                    if (ChainType == 0x01)
                    {
                        lbl_ChgOC_ThreeValue.Text = SerialUpgrade.m_strOverChgCurThree;
                    }
                    else if (ChainType == 0x02)
                    {
                        lbl_ChgOC_ThreeTime.Text = SerialUpgrade.m_strOverChgCurThreeTime;
                    }
                    else if (ChainType == 0x03)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// ID 0x18B40080 pairs with Show0x18B4Data's BMS_TYPE_01 branch. Under BMS_TYPE_02 the
        /// request moves to 0x16B10080, and code 0x11 there is decoded by Show0x18B1Data into
        /// lbl_SumOV_OneValue.
        /// </summary>
        private void SendMessage_TOV1()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint mLParam = 0;
                lbl_SumOV_OneValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        this.SendCanData_ProcSignal(0x18B40080, 4, mLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        mLParam = 0xFF0211;
                        SendCanData_ProcSignal(0x16B10080, 3, mLParam);
                    }
                }
            }
        }
        /// <summary>
        /// Under BMS_TYPE_01 this writes lbl_SumOV_TwoValue. For other types it fills the
        /// lbl_DisOC_* labels from the m_strOverDisChgCur* strings, decoded like Show0x18B4Data.
        /// </summary>
        public void Show0x18B5Data(ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                lbl_SumOV_TwoValue.Text = SerialUpgrade.m_strOverSumVoltTwo;
            }
            else
            {
                byte groupSort = (byte)((mLParam & 0xFF) >> 4);
                byte ChainType = (byte)(mLParam & 0x0F);

                if (groupSort == 0x01)
                {
                    if (ChainType == 0x01)
                    {
                        lbl_DisOC_OneValue.Text = SerialUpgrade.m_strOverDisChgCurOne;
                    }
                }
                else if (groupSort == 0x02)
                {
                    if (ChainType == 0x01)
                    {
                        lbl_DisOC_TwoValue.Text = SerialUpgrade.m_strOverDisChgCurTwo;
                    }
                    else if (ChainType == 0x02)
                    {
                        lbl_DisOC_TwoTime.Text = SerialUpgrade.m_strOverDisChgCurTwoTime;
                    }
                    else if (ChainType == 0x03)
                    { 
                    }
                }
                else if (groupSort == 0x03)
                {
                    if (ChainType == 0x01)
                    {
                        lbl_DisOC_ThreeValue.Text = SerialUpgrade.m_strOverDisChgCurThree;
                    }
                    else if (ChainType == 0x02)
                    {
                        lbl_DisOC_ThreeTime.Text = SerialUpgrade.m_strOverDisChgCurThreeTime;
                    }
                    else if (ChainType == 0x03)
                    { 
                    }
                }
            }
        }
        /// <summary>
        /// Code 0x21 on 0x16B10080 is group 2, chain 1 in Show0x18B1Data, which is
        /// lbl_SumOV_TwoValue. ID 0x18B50080 reaches the same label through Show0x18B5Data.
        /// </summary>
        private void SendMessage_TOV2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint mLParam = 0;
                lbl_SumOV_TwoValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        this.SendCanData_ProcSignal(0x18B50080, 4, mLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        mLParam = 0xFF0221;
                        SendCanData_ProcSignal(0x16B10080, 3, mLParam);
                    }
                }
            }
        }
        /// <summary>
        /// Under BMS_TYPE_01 this writes lbl_SumOV_TwoRestoreValue. For other types it fills the
        /// lbl_ChgOT_* labels, with value, time and restore on chains 1–3.
        /// </summary>
        public void Show0x18B6Data(ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                lbl_SumOV_TwoRestoreValue.Text = SerialUpgrade.m_strOverSumVoltTwoRestore;
            }
            else 
            {
                byte groupSort = (byte)((mLParam & 0xFF) >> 4);
                byte ChainType = (byte)(mLParam & 0x0F);

                if (groupSort == 0x01)
                {
                    if (ChainType == 0x01)
                    {
                        lbl_ChgOT_OneValue.Text = SerialUpgrade.m_strOverChgTOne;
                    }
                }
                else if (groupSort == 0x02)
                {
                    if (ChainType == 0x01)
                    {
                        lbl_ChgOT_TwoValue.Text = SerialUpgrade.m_strOverChgTtwo;
                    }
                    else if (ChainType == 0x02)
                    {
                        lbl_ChgOT_TwoTime.Text = SerialUpgrade.m_strOverChgTtwoTime;
                    }
                    else if (ChainType == 0x03)
                    {
                        lbl_ChgOT_TwoRestoreValue.Text = SerialUpgrade.m_strOverChgTtwoRestore;
                    }
                }
                else if (groupSort == 0x03)
                {
                    if (ChainType == 0x01)
                    {
                        lbl_ChgOT_ThreeValue.Text = SerialUpgrade.m_strOverChgTthree;
                    }
                    else if (ChainType == 0x02)
                    {
                        lbl_ChgOT_ThreeTime.Text = SerialUpgrade.m_strOverChgTthreeTime;
                    }
                    else if (ChainType == 0x03)
                    {
                        lbl_ChgOT_ThreeRestoreValue.Text = SerialUpgrade.m_strOverChgTthreeRestore;
                    }
                }
            }
        }
        /// <summary>
        /// Code 0x23 selects the restore value in group 2. ID 0x18B60080 matches Show0x18B6Data's
        /// BMS_TYPE_01 branch.
        /// </summary>
        private void SendMessage_TOVR2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint mLParam = 0;
                lbl_SumOV_TwoRestoreValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        this.SendCanData_ProcSignal(0x18B60080, 4, mLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        mLParam = 0xFF0223;
                        SendCanData_ProcSignal(0x16B10080, 3, mLParam);
                    }
                }
            }
        }
        /// <summary>
        /// Under BMS_TYPE_01 this writes lbl_SumOV_TwoTime. For other types it fills the
        /// lbl_DisOT_* labels from the m_strOverDisChgT* strings.
        /// </summary>
        public void Show0x18B7Data(ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                lbl_SumOV_TwoTime.Text = SerialUpgrade.m_strOverSumVoltTwoTime;
            }
            else
            {
                byte groupSort = (byte)((mLParam & 0xFF) >> 4);
                byte ChainType = (byte)(mLParam & 0x0F);

                if (groupSort == 0x01)
                {
                    if (ChainType == 0x01)
                    {
                        lbl_DisOT_OneValue.Text = SerialUpgrade.m_strOverDisChgTOne;
                    }
                }
                else if (groupSort == 0x02)
                {
                    if (ChainType == 0x01)
                    {
                        lbl_DisOT_TwoValue.Text = SerialUpgrade.m_strOverDisChgTtwo;
                    }
                    else if (ChainType == 0x02)
                    {
                        lbl_DisOT_TwoTime.Text = SerialUpgrade.m_strOverDisChgTtwoTime;
                    }
                    else if (ChainType == 0x03)
                    {
                        lbl_DisOT_TwoRestoreValue.Text = SerialUpgrade.m_strOverDisChgTtwoRestore;
                    }
                }
                else if (groupSort == 0x03)
                {
                    if (ChainType == 0x01)
                    {
                        lbl_DisOT_ThreeValue.Text = SerialUpgrade.m_strOverDisChgTthree;
                    }
                    else if (ChainType == 0x02)
                    {
                        lbl_DisOT_ThreeTime.Text = SerialUpgrade.m_strOverDisChgTthreeTime;
                    }
                    else if (ChainType == 0x03)
                    {
                        lbl_DisOT_ThreeRestoreValue.Text = SerialUpgrade.m_strOverDisChgTthreeRestore;
                    }
                }
            }
        }
        /// <summary>
        /// Code 0x22 selects the group 2 time, shown by Show0x18B1Data in lbl_SumOV_TwoTime. ID
        /// 0x18B70080 matches Show0x18B7Data's BMS_TYPE_01 branch.
        /// </summary>
        private void SendMessage_TOVT2()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint mLParam = 0;
                lbl_SumOV_TwoTime.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        this.SendCanData_ProcSignal(0x18B70080, 4, mLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        mLParam = 0xFF0222;
                        SendCanData_ProcSignal(0x16B10080, 3, mLParam);
                    }
                }
            }
        }
        /// <summary>
        /// Code 0x31 on 0x16B10080 returns through Show0x18B1Data's group 3, chain 1 branch into
        /// lbl_SumOV_ThreeValue.
        /// </summary>
        private void SendMessage_TOV3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint mLParam = 0;
                lbl_SumOV_ThreeValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {

                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        mLParam = 0xFF0231;
                        SendCanData_ProcSignal(0x16B10080, 3, mLParam);
                    }
                }
            }
        }
        /// <summary>
        /// Code 0x33 maps to lbl_SumOV_ThreeRestoreValue, and ShowModbus_0x178Data is what sweeps
        /// group 3.
        /// </summary>
        private void SendMessage_TOVR3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint mLParam = 0;
                lbl_SumOV_ThreeRestoreValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {

                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        mLParam = 0xFF0233;
                        SendCanData_ProcSignal(0x16B10080, 3, mLParam);
                    }
                }
            }
        }
        /// <summary>
        /// Code 0x32 maps to lbl_SumOV_ThreeTime in Show0x18B1Data.
        /// </summary>
        private void SendMessage_TOVT3()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint mLParam = 0;
                lbl_SumOV_ThreeTime.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {

                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        mLParam = 0xFF0232;
                        SendCanData_ProcSignal(0x16B10080, 3, mLParam);
                    }
                }
            }
        }
        /// <summary>
        /// Under BMS_TYPE_01 this writes lbl_CellUV_OneValue. For other types it fills the
        /// lbl_ChgUT_* labels, with value, time and restore on chains 1–3 in groups 2 and 3.
        /// </summary>
        public void Show0x18B8Data(ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                lbl_CellUV_OneValue.Text = SerialUpgrade.m_strLessVoltOne;
            }
            else
            {
                byte groupSort = (byte)((mLParam & 0xFF) >> 4);
                byte ChainType = (byte)(mLParam & 0x0F);

                if (groupSort == 0x01)
                {
                    if (ChainType == 0x01)
                    {
                        lbl_ChgUT_OneValue.Text = SerialUpgrade.m_strLessChgTOne;
                    }
                }
                else if (groupSort == 0x02)
                {
                    if (ChainType == 0x01)
                    {
                        lbl_ChgUT_TwoValue.Text = SerialUpgrade.m_strLessChgTtwo;
                    }
                    else if (ChainType == 0x02)
                    {
                        lbl_ChgUT_TwoTime.Text = SerialUpgrade.m_strLessChgTtwoTime;
                    }
                    else if (ChainType == 0x03)
                    {
                        lbl_ChgUT_TwoRestoreValue.Text = SerialUpgrade.m_strLessChgTtwoRestore;
                    }
                }
                else if (groupSort == 0x03)
                {
                    if (ChainType == 0x01)
                    {
                        lbl_ChgUT_ThreeValue.Text = SerialUpgrade.m_strLessChgTthree;
                    }
                    else if (ChainType == 0x02)
                    {
                        lbl_ChgUT_ThreeTime.Text = SerialUpgrade.m_strLessChgTthreeTime;
                    }
                    else if (ChainType == 0x03)
                    {
                        lbl_ChgUT_ThreeRestoreValue.Text = SerialUpgrade.m_strLessChgTthreeRestore;
                    }
                }
            }
        }
        /// <summary>
        /// BMS_TYPE_02 uses the third shared ID, 0x16B20080. Code 0x11 there goes through
        /// Show0x18B2Data into lbl_CellUV_OneValue, while BMS_TYPE_01's ID 0x18B80080 reaches it
        /// through Show0x18B8Data.
        /// </summary>
        private void SendMessage_UV1()
        {
            if (m_FatherFrm.IsUpgradeStepNull())
            {
                uint mLParam = 0;
                lbl_CellUV_OneValue.Text = "";
                if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        this.SendCanData_ProcSignal(0x18B80080, 4, mLParam);
                    }
                }
                else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                {
                    if (FrmMain.CommStus == 2)
                    {
                        mLParam = 0xFF0211;
                        SendCanData_ProcSignal(0x16B20080, 3, mLParam);
                    }
                }
            }
        }
        /// <summary>
        /// Under BMS_TYPE_01 this writes lbl_CellUV_TwoValue. For other types it fills the
        /// lbl_DisUT_* labels from the m_strLessDisChgT* strings, using the same group/chain decode
        /// as the other Show methods.
        /// </summary>
        public void Show0x18B9Data(ushort mLParam)
        {
            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
            {
                lbl_CellUV_TwoValue.Text = SerialUpgrade.m_strLessVoltTwo;
            }
            else
            {
                byte groupSort = (byte)((mLParam & 0xFF) >> 4);
                byte ChainType = (byte)(mLParam & 0x0F);

                if (groupSort == 0x01)
                {
                    if (ChainType == 0x01)
                    {
                        lbl_DisUT_OneValue.Text = SerialUpgrade.m_strLessDisChgTOne;
                    }
                }
                else if (groupSort == 0x02)
                {
                    if (ChainType == 0x01)
                    {
                        lbl_DisUT_TwoValue.Text = SerialUpgrade.m_strLessDisChgTtwo;
                    }
                    else if (ChainType == 0x02)
                    {
                        lbl_DisUT_TwoTime.Text = SerialUpgrade.m_strLessDisChgTtwoTime;
                    }
                    else if (ChainType == 0x03)
                    {
                        lbl_DisUT_TwoRestoreValue.Text = SerialUpgrade.m_strLessDisChgTtwoRestore;
                    }
                }
                else if (groupSort == 0x03)
                {
                    if (ChainType == 0x01)
                    {
                        lbl_DisUT_ThreeValue.Text = SerialUpgrade.m_strLessDisChgTthree;
                    }
                    else if (ChainType == 0x02)
                    {
                        lbl_DisUT_ThreeTime.Text = SerialUpgrade.m_strLessDisChgTthreeTime;
                    }
                    else if (ChainType == 0x03)
                    {
                        lbl_DisUT_ThreeRestoreValue.Text = SerialUpgrade.m_strLessDisChgTthreeRestore;
                    }
                }
            }
        }
    }
}
