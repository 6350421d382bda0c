using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace PCMaster
{
    /// <summary>
    /// Page 6: firmware upgrade over Modbus (serial, UDP, Bluetooth). It loads the .bin file,
    /// sets the first step that SerialUpgrade.ProcessUpgrade drives, and shows messages 1424-1446.
    /// </summary>
    public partial class FrmUpgrade : Form
    {
        private readonly FrmMain m_FatherFrm;
        /// <summary>
        /// Looked up on every use, so it always follows the current FrmCommSet.Serialport.
        /// </summary>
        private SerialUpgrade Serial { get { return m_FatherFrm.FrmCommSet.Serialport; } }

        public FrmUpgrade(FrmMain father)
        {
            m_FatherFrm = father;
            InitializeComponent();
            btn_File.Text = T("选择文件", "Choose file");
            btn_Target.Text = T("升级对象", "Target");
            label_Board.Text = T("板号", "Board");
            btn_Start.Text = T("开始升级", "Start");
            ShowTarget();
        }

        /// <summary>
        /// Any language other than "en-US" gets the Chinese text.
        /// </summary>
        private static string T(string zh, string en) => FrmMain.m_lang == "en-US" ? en : zh;

        /// <summary>
        /// Reads the image into UpgradeProtrol.m_binFileStream and fills what the frames carry:
        /// FileLen, FileDataLine (16-byte lines), the XOR of all bytes, the CRC-32 (IEEE) of the
        /// file, BinId (the last 8 hex digits of the file name, as the version the request frame
        /// must match) and BinSizeLevel (started 64 KiB blocks).
        /// </summary>
        public void LoadBin(string path)
        {
            // The read comes before any field is set, so a failing read leaves the previous file's
            // values untouched.
            byte[] bin = File.ReadAllBytes(path);
            uint xor = 0, crc = 0xFFFFFFFF;
            foreach (byte b in bin)
            {
                xor ^= b;
                crc ^= b;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            // RightToLeft takes the last run of 8 hex digits, so "fw_1A2B3C4D" gives 0x1A2B3C4D;
            // with no match BinId is 0.
            Match ver = Regex.Match(Path.GetFileNameWithoutExtension(path), "[0-9A-Fa-f]{8}", RegexOptions.RightToLeft);
            UpgradeProtrol.m_binFileStream = bin;
            // Counts started 64 KiB blocks: 65,537 bytes gives (65,537 + 65,535) >> 16 = 2, an
            // empty file gives 0.
            UpgradeProtrol.BinSizeLevel = (byte)((bin.Length + 0xFFFF) >> 16);
            Serial.FileLen = bin.Length;
            // Counts started 16-byte lines: 33 bytes gives 3.
            Serial.FileDataLine = (bin.Length + 15) / 16;
            Serial.binFileXorCheckSum = xor;
            // Reflected CRC-32 with preset 0xFFFFFFFF and final complement; an empty file ends
            // with Crc32 0 and XOR 0.
            Serial.Crc32 = ~crc;
            Serial.BinId = ver.Success ? Convert.ToUInt32(ver.Value, 16) : 0;
            // GetBytes follows machine byte order; on little-endian hosts the reverse puts the
            // most significant byte first, so 0x1A2B3C4D fills m_mcuSw with 1A 2B 3C 4D.
            byte[] id = BitConverter.GetBytes(Serial.BinId);
            Array.Reverse(id);
            id.CopyTo(UpgradeProtrol.m_mcuSw, 0);
            // Set last; StartUpgrade refuses to run while this is empty.
            Serial.strFilePath = path;
            lbl_File.Text = path + "  (" + bin.Length + " B)";
        }

        /// <summary>
        /// Starts an upgrade of the chosen file: CurrentLineNo 0 and the first step, with the
        /// poll state cleared so polling stays paused until ExitBinUpgrade resumes it.
        /// </summary>
        public void StartUpgrade()
        {
            if (string.IsNullOrEmpty(Serial.strFilePath))
            {
                lbl_Status.Text = T("请先选择升级文件", "Choose an upgrade file first");
                return;
            }
            if (FrmMain.OffLine)
            {
                lbl_Status.Text = T("未连接", "Offline");
                return;
            }
            FrmMain.UpgradeBoardNum = (int)nud_Board.Value;
            progressBar.Value = 0;
            // Stays disabled until an end message re-enables it.
            btn_Start.Enabled = false;
            // Clearing the poll step keeps polling paused during the upgrade.
            Serial.RealSearchStep = E_REAL_SEARCH_STEP.SEARCH_ID_NULL;
            // Every start sends the file from its first line.
            Serial.CurrentLineNo = 0;
            // Over CAN, CanDrvInterface.CanUpgradeProc drives the steps from the inquiry on.
            Serial.UpgradeStep = FrmMain.UpgradeVersion == 1 || FrmMain.CommStus == 2 ? E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_CMD : E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_SET_CMD;
        }

        /// <summary>
        /// Shows one message of the CAN upgrade (UpgradeProtrol.USER_MSG); CanDrvInterface has
        /// already left the upgrade when it reports an end.
        /// </summary>
        public void ShowCanUpgradeMsg(int msg, int wParam, int lParam)
        {
            UpgradeProtrol.USER_MSG m = (UpgradeProtrol.USER_MSG)msg;
            switch (m)
            {
                case UpgradeProtrol.USER_MSG.MSG_BIN_INQUIRE_UPGRADE: lbl_Status.Text = T("已发送升级查询", "Upgrade inquiry sent"); break;
                case UpgradeProtrol.USER_MSG.MSG_BIN_REQUEST_UPGRADE: lbl_Status.Text = T("已发送升级请求", "Upgrade request sent"); break;
                case UpgradeProtrol.USER_MSG.MSG_BIN_CAN_UPGRADING:
                    // ProgressBar.Value throws outside its 0-100 range, so the reported percentage
                    // is clamped first.
                    progressBar.Value = Math.Max(0, Math.Min(100, wParam));
                    lbl_Status.Text = T("升级进度 ", "Progress ") + progressBar.Value + "%";
                    break;
                case UpgradeProtrol.USER_MSG.MSG_BIN_CAN_UPGRD_SUCESS: lbl_Status.Text = T("升级完成", "Upgrade done"); break;
                case UpgradeProtrol.USER_MSG.MSG_BIN_INQUIRE_UPGRADE_ERR: lbl_Status.Text = T("升级查询3次无应答, 升级中止", "No reply to the inquiry after 3 tries, upgrade stopped"); break;
                case UpgradeProtrol.USER_MSG.MSG_BIN_REQUEST_UPGRADE_ERR: lbl_Status.Text = T("升级请求3次无应答, 升级中止", "No reply to the request after 3 tries, upgrade stopped"); break;
                case UpgradeProtrol.USER_MSG.MSG_BIN_CAN_UPGRD_ERR:
                    lbl_Status.Text = wParam == (int)UpgradeProtrol.UPGRADE_ERROR_CODE.ERROR_CAN_OFFLINE ? T("通讯中断, 升级中止", "Link lost, upgrade stopped") : T("升级失败", "Upgrade failed");
                    break;
            }
            // Any message other than the three in-progress ones, including an unknown value,
            // re-enables Start.
            btn_Start.Enabled = m != UpgradeProtrol.USER_MSG.MSG_BIN_INQUIRE_UPGRADE && m != UpgradeProtrol.USER_MSG.MSG_BIN_REQUEST_UPGRADE
                && m != UpgradeProtrol.USER_MSG.MSG_BIN_CAN_UPGRADING;
        }

        /// <summary>
        /// Shows one upgrade message (1424-1446). When the upgrade has ended, ExitBinUpgrade
        /// restores the frame length and baud rate and resumes polling.
        /// </summary>
        public void ShowUpgradeMsg(int msg, int wParam, int lParam)
        {
            bool end = false;
            string text = "";
            // An unknown message leaves text empty and clears the label.
            switch (msg)
            {
                case 1424: text = T("已发送升级设置查询", "Upgrade settings inquiry sent"); break;
                case 1425:
                    if (wParam == 0xA5 && lParam == 0x0C)
                        text = T("设备不支持该加密算法", "The board does not support this encryption");
                    else if (wParam == 0x55)
                        text = T("设备准备升级, 每帧字节数 ", "The board is ready, bytes per frame ") + Serial.FrameLen;
                    else if (wParam == 0xAA)
                        text = T("设备要求先发送升级请求", "The board asks for the upgrade request first");
                    else
                        text = T("设备拒绝升级: 0x", "The board refused: 0x") + wParam.ToString("X2");
                    // 0x55 (ready) and 0xAA (request first) keep the upgrade going; every other
                    // reply, the unsupported encryption included, ends it.
                    end = wParam != 0x55 && wParam != 0xAA;
                    break;
                case 1426: text = T("升级设置查询3次无应答, 升级中止", "No reply to the settings inquiry after 3 tries, upgrade stopped"); end = true; break;
                case 1427: text = T("已发送升级查询", "Upgrade inquiry sent"); break;
                case 1428: text = T("升级查询应答: 0x", "Inquiry reply: 0x") + wParam.ToString("X2"); break;
                case 1429: text = T("升级查询3次无应答, 升级中止", "No reply to the inquiry after 3 tries, upgrade stopped"); end = true; break;
                case 1440: text = T("已发送升级请求", "Upgrade request sent"); break;
                case 1441: text = T("升级请求应答: 0x", "Request reply: 0x") + wParam.ToString("X2") + " 0x" + lParam.ToString("X2"); break;
                case 1442: text = T("升级请求3次无应答, 升级中止", "No reply to the request after 3 tries, upgrade stopped"); end = true; break;
                case 1443:
                    // Clamped for the same reason as in the CAN path.
                    progressBar.Value = Math.Max(0, Math.Min(100, wParam));
                    text = T("升级进度 ", "Progress ") + progressBar.Value + "%";
                    break;
                case 1444:
                    // Only the pair 85/11 stops the upgrade; any other 1444 just reports the
                    // resent frame in lParam.
                    end = wParam == 85 && lParam == 11;
                    text = end ? T("通讯中断, 升级中止", "Link lost, upgrade stopped") : T("重发帧 ", "Resending frame ") + lParam;
                    break;
                case 1445:
                    end = wParam == 85 && lParam == 11;
                    text = end ? T("结束命令无应答, 升级中止", "No reply to the finish command, upgrade stopped") : T("已发送结束命令", "Finish command sent");
                    break;
                case 1446:
                    end = true;
                    text = wParam == 85 && lParam == 11 ? T("发送失败, 升级中止", "Sending failed, upgrade stopped") : T("升级完成", "Upgrade done");
                    break;
            }
            lbl_Status.Text = text;
            if (end)
            {
                // Runs only on an end, so polling stays paused while frames are still being
                // exchanged.
                Serial.ExitBinUpgrade();
                btn_Start.Enabled = true;
            }
        }

        private void ShowTarget()
        {
            lbl_Target.Text = FrmAndMore.isMasterUpgrade ? T("主机", "Master") : T("从机类型 ", "Slave type ") + FrmAndMore.iSlaveTypeIndex;
        }

        private void btn_File_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "bin|*.bin|*.*|*.*";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    LoadBin(dlg.FileName);
            }
        }

        private void btn_Target_Click(object sender, EventArgs e)
        {
            using (FrmAndMore dlg = new FrmAndMore())
                dlg.ShowDialog(this);
            // Refreshed however the dialog was closed, since it may have changed the target.
            ShowTarget();
        }

        private void btn_Start_Click(object sender, EventArgs e)
        {
            StartUpgrade();
        }
    }
}
