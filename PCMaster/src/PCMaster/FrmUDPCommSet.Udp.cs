using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace PCMaster
{
    /// <summary>
    /// The UDP link: each Modbus RTU frame goes to the board's address and port as one datagram,
    /// and each datagram that comes back is one frame for SerialUpgrade.
    /// </summary>
    public partial class FrmUDPCommSet
    {
        private UdpClient m_udp;

        private void btnConnect_Click(object sender, EventArgs e)
        {
            int port;
            if (!int.TryParse(txtPort.Text, out port))
            {
                lblStatus.Text = "端口无效: " + txtPort.Text;
                return;
            }
            Connect(txtAddress.Text, port);
        }

        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            Disconnect();
        }

        /// <summary>
        /// Opens the link to the board at address:port, marks UDP as the transport and starts the
        /// polling at block 0x00-0x7E. An address that can't be used leaves the link closed and says why.
        /// </summary>
        public void Connect(string address, int port)
        {
            Disconnect();
            UdpClient udp = new UdpClient();
            try
            {
                udp.Connect(address, port);
            }
            catch (Exception ex)
            {
                udp.Close();
                lblStatus.Text = "UDP连接失败 " + address + ":" + port + ": " + ex.Message;
                return;
            }
            m_udp = udp;
            WriteSucessStatus = 1;
            new Thread(() => Receive(udp)) { IsBackground = true }.Start();
            FrmMain.CommStus = 1;
            FatherFrm.SetCommUdpStatus(1);
            FatherFrm.FrmCommSet.Serialport.RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
            lblStatus.Text = address + ":" + port + " 已连接";
        }

        public void Disconnect()
        {
            UdpClient udp = m_udp;
            if (udp == null)
                return;
            m_udp = null;
            FatherFrm.SetCommUdpStatus(0);
            FatherFrm.FrmCommSet.Serialport.RealSearchStep = E_REAL_SEARCH_STEP.SEARCH_ID_NULL;
            FrmMain.CommStus = 0;
            udp.Close();
            lblStatus.Text = "UDP已断开";
        }

        /// <summary>
        /// Sends count bytes of buf from offset as one datagram. WriteSucessStatus is 0 when the
        /// send fails, or when the board's side refuses it afterwards (see Receive).
        /// </summary>
        public void WriteDataAsync(byte[] buf, int offset, int count)
        {
            UdpClient udp = m_udp;
            WriteSucessStatus = udp == null ? 0 : 1;
            try
            {
                if (udp != null)
                    udp.Client.Send(buf, offset, count, SocketFlags.None);
            }
            catch (Exception ex)
            {
                WriteSucessStatus = 0;
                Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " UDP send: " + ex.Message);
            }
        }

        /// <summary>
        /// Hands each datagram to SerialUpgrade until the link closes. When nothing listens at the
        /// board's port, the refusal of the last datagram comes back here as ConnectionRefused.
        /// </summary>
        private void Receive(UdpClient udp)
        {
            IPEndPoint from = null;
            while (m_udp == udp)
            {
                try
                {
                    FatherFrm.FrmCommSet.Serialport.ReceiveFrame(udp.Receive(ref from));
                }
                catch (SocketException ex) when (ex.SocketErrorCode == SocketError.ConnectionRefused)
                {
                    WriteSucessStatus = 0;
                }
                catch (Exception ex)
                {
                    if (m_udp == udp)
                        Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " UDP receive: " + ex.Message);
                }
            }
        }
    }
}
