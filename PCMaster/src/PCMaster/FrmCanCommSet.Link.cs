using System;

namespace PCMaster
{
    /// <summary>
    /// Choosing the adapter (USB-CAN, PCAN, CAN-Ethernet box), its baud rate, and opening or
    /// closing the CAN link through m_canDev.
    /// </summary>
    public partial class FrmCanCommSet
    {
        private void InitSettings()
        {
            cbCanType.SelectedIndex = (int)m_canDev.canBoxSeclectType;
            cbCanBaudRate.SelectedIndex = (int)m_canDev.m_PcanBaudRateIndex;
            txtEthIp.Text = m_canDev.m_strEthIp;
            txtEthPort.Text = m_canDev.m_iEthPort.ToString();
        }

        /// <summary>
        /// Opens the chosen adapter; on success the link is CAN (CommStus 2) and polling starts.
        /// An adapter that doesn't answer is reported and CommStus stays as it was. On an open
        /// link the running adapter and its settings stay, and the form shows them again.
        /// </summary>
        public bool OpenCan()
        {
            int port;
            if (FrmMain.CommStus == 2)
            {
                InitSettings();
            }
            else
            {
                m_canDev.canBoxSeclectType = (uint)cbCanType.SelectedIndex;
                m_canDev.m_PcanBaudRateIndex = (uint)cbCanBaudRate.SelectedIndex;
                m_canDev.m_PcanBaudrate = CanDrvInterface.m_arrPcanBaudRate[cbCanBaudRate.SelectedIndex];
                m_canDev.m_strEthIp = txtEthIp.Text.Trim();
                if (int.TryParse(txtEthPort.Text, out port))
                    m_canDev.m_iEthPort = port;
                if (!m_canDev.OpenDevice())
                {
                    lblStatus.Text = FrmMain.m_lang == "en-US" ? "No CAN adapter found: " + cbCanType.Text : "未找到CAN设备: " + cbCanType.Text;
                    return false;
                }
                FrmMain.CommStus = 2;
                m_serial.RealSearchStep = E_REAL_SEARCH_STEP.SEARCH_ID_CAN_0x400;
            }
            lblStatus.Text = cbCanType.Text + (FrmMain.m_lang == "en-US" ? " open" : " 已打开");
            return true;
        }

        public void CloseCan()
        {
            m_canDev.CloseDevice();
            if (FrmMain.CommStus == 2)
            {
                FrmMain.CommStus = 0;
                m_serial.RealSearchStep = E_REAL_SEARCH_STEP.SEARCH_ID_NULL;
            }
            lblStatus.Text = cbCanType.Text + (FrmMain.m_lang == "en-US" ? " closed" : " 已关闭");
        }

        private void btnOpen_Click(object sender, EventArgs e) { OpenCan(); }

        private void btnClose_Click(object sender, EventArgs e) { CloseCan(); }
    }
}
