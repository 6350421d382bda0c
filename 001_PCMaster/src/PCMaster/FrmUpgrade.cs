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
        private SerialUpgrade Serial { get { return m_FatherFrm.FrmCommSet.Serialport; } }

        public FrmUpgrade(FrmMain father)
        {
            m_FatherFrm = father;
            InitializeComponent();
            ShowTarget();
        }

        /// <summary>
        /// Reads the image into UpgradeProtrol.m_binFileStream and fills what the frames carry:
        /// FileLen, FileDataLine (16-byte lines), the XOR of all bytes, the CRC-32 (IEEE) of the
        /// file, BinId (the last 8 hex digits of the file name, as the version the request frame
        /// must match) and BinSizeLevel (started 64 KiB blocks).
        /// </summary>
        public void LoadBin(string path)
        {
            byte[] bin = File.ReadAllBytes(path);
            uint xor = 0, crc = 0xFFFFFFFF;
            foreach (byte b in bin)
            {
                xor ^= b;
                crc ^= b;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            Match ver = Regex.Match(Path.GetFileNameWithoutExtension(path), "[0-9A-Fa-f]{8}", RegexOptions.RightToLeft);
            UpgradeProtrol.m_binFileStream = bin;
            UpgradeProtrol.BinSizeLevel = (byte)((bin.Length + 0xFFFF) >> 16);
            Serial.FileLen = bin.Length;
            Serial.FileDataLine = (bin.Length + 15) / 16;
            Serial.binFileXorCheckSum = xor;
            Serial.Crc32 = ~crc;
            Serial.BinId = ver.Success ? Convert.ToUInt32(ver.Value, 16) : 0;
            byte[] id = BitConverter.GetBytes(Serial.BinId);
            Array.Reverse(id);
            id.CopyTo(UpgradeProtrol.m_mcuSw, 0);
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
                lbl_Status.Text = "请先选择升级文件";
                return;
            }
            FrmMain.UpgradeBoardNum = (int)nud_Board.Value;
            progressBar.Value = 0;
            btn_Start.Enabled = false;
            Serial.RealSearchStep = E_REAL_SEARCH_STEP.SEARCH_ID_NULL;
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
                case UpgradeProtrol.USER_MSG.MSG_BIN_INQUIRE_UPGRADE: lbl_Status.Text = "已发送升级查询"; break;
                case UpgradeProtrol.USER_MSG.MSG_BIN_REQUEST_UPGRADE: lbl_Status.Text = "已发送升级请求"; break;
                case UpgradeProtrol.USER_MSG.MSG_BIN_CAN_UPGRADING:
                    progressBar.Value = Math.Max(0, Math.Min(100, wParam));
                    lbl_Status.Text = "升级进度 " + progressBar.Value + "%";
                    break;
                case UpgradeProtrol.USER_MSG.MSG_BIN_CAN_UPGRD_SUCESS: lbl_Status.Text = "升级完成"; break;
                case UpgradeProtrol.USER_MSG.MSG_BIN_INQUIRE_UPGRADE_ERR: lbl_Status.Text = "升级查询3次无应答, 升级中止"; break;
                case UpgradeProtrol.USER_MSG.MSG_BIN_REQUEST_UPGRADE_ERR: lbl_Status.Text = "升级请求3次无应答, 升级中止"; break;
                case UpgradeProtrol.USER_MSG.MSG_BIN_CAN_UPGRD_ERR:
                    lbl_Status.Text = wParam == (int)UpgradeProtrol.UPGRADE_ERROR_CODE.ERROR_CAN_OFFLINE ? "通讯中断, 升级中止" : "升级失败";
                    break;
            }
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
            switch (msg)
            {
                case 1424: text = "已发送升级设置查询"; break;
                case 1425:
                    if (wParam == 0xA5 && lParam == 0x0C)
                        text = "设备不支持该加密算法";
                    else if (wParam == 0x55)
                        text = "设备准备升级, 每帧 " + Serial.FrameLen + " 字节";
                    else if (wParam == 0xAA)
                        text = "设备要求先发送升级请求";
                    else
                        text = "设备拒绝升级: 0x" + wParam.ToString("X2");
                    end = wParam != 0x55 && wParam != 0xAA;
                    break;
                case 1426: text = "升级设置查询3次无应答, 升级中止"; end = true; break;
                case 1427: text = "已发送升级查询"; break;
                case 1428: text = "升级查询应答: 0x" + wParam.ToString("X2"); break;
                case 1429: text = "升级查询3次无应答, 升级中止"; end = true; break;
                case 1440: text = "已发送升级请求"; break;
                case 1441: text = "升级请求应答: 0x" + wParam.ToString("X2") + " 0x" + lParam.ToString("X2"); break;
                case 1442: text = "升级请求3次无应答, 升级中止"; end = true; break;
                case 1443:
                    progressBar.Value = Math.Max(0, Math.Min(100, wParam));
                    text = "升级进度 " + progressBar.Value + "%";
                    break;
                case 1444:
                    end = wParam == 85 && lParam == 11;
                    text = end ? "通讯中断, 升级中止" : "重发第 " + lParam + " 帧";
                    break;
                case 1445:
                    end = wParam == 85 && lParam == 11;
                    text = end ? "结束命令无应答, 升级中止" : "已发送结束命令";
                    break;
                case 1446:
                    end = true;
                    text = wParam == 85 && lParam == 11 ? "发送失败, 升级中止" : "升级完成";
                    break;
            }
            lbl_Status.Text = text;
            if (end)
            {
                Serial.ExitBinUpgrade();
                btn_Start.Enabled = true;
            }
        }

        private void ShowTarget()
        {
            lbl_Target.Text = FrmAndMore.isMasterUpgrade ? "主板" : "从机类型 " + FrmAndMore.iSlaveTypeIndex;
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
            ShowTarget();
        }

        private void btn_Start_Click(object sender, EventArgs e)
        {
            StartUpgrade();
        }
    }
}
