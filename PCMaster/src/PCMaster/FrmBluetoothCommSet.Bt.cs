using System;
using Bluetooth;

namespace PCMaster
{
    /// <summary>
    /// The Bluetooth link through the Bluetooth host driver: the bytes of each frame go to the
    /// chosen device, and what the device sends back goes to SerialUpgrade as a frame.
    /// </summary>
    public partial class FrmBluetoothCommSet
    {
        private readonly BtHost m_host = new BtHost();

        private void cbDevice_DropDown(object sender, EventArgs e)
        {
            cbDevice.Items.Clear();
            cbDevice.Items.AddRange(BtHost.Devices());
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            Connect(cbDevice.Text);
        }

        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            Disconnect();
        }

        /// <summary>
        /// Connects to the device with this name or address, marks Bluetooth as the transport and
        /// starts the polling at block 0x00-0x7E. A device that isn't there leaves the link
        /// unconnected and says so.
        /// </summary>
        public void Connect(string device)
        {
            Disconnect();
            if (!m_host.Connect(device))
            {
                lblStatus.Text = "未找到蓝牙设备: " + device;
                return;
            }
            FatherFrm.BtConnectStatus = m_host.Status;
            WriteSucessStatus = 1;
            FrmMain.CommStus = 1;
            FrmMain.CommBtStus = 1;
            FatherFrm.SetCommBtStatus(1);
            FatherFrm.FrmCommSet.Serialport.RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
            lblStatus.Text = device + " 已连接";
        }

        public void Disconnect()
        {
            if (m_host.Status == 0)
                return;
            m_host.Disconnect();
            FatherFrm.BtConnectStatus = m_host.Status;
            FatherFrm.SetCommBtStatus(0);
            FrmMain.CommBtStus = 0;
            FrmMain.CommStus = 0;
            FatherFrm.FrmCommSet.Serialport.RealSearchStep = E_REAL_SEARCH_STEP.SEARCH_ID_NULL;
            lblStatus.Text = "蓝牙已断开";
        }

        /// <summary>Sends count bytes of buf from offset; WriteSucessStatus is 0 when the driver fails the send.</summary>
        public void WriteDataAsync(byte[] buf, int offset, int count)
        {
            WriteSucessStatus = m_host.Send(buf, offset, count) ? 1 : 0;
        }

        private void Host_Received(byte[] data)
        {
            FatherFrm.FrmCommSet.Serialport.ReceiveFrame(data);
        }
    }
}
