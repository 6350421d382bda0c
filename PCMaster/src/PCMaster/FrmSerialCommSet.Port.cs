using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace PCMaster
{
    /// <summary>
    /// Opening and closing the serial link, and the reader that feeds SerialUpgrade. Mono never
    /// raises SerialPort.DataReceived, so a thread polls the port instead.
    /// </summary>
    public partial class FrmSerialCommSet
    {
        private readonly SerialPort m_port = new SerialPort();
        private Thread m_reader;
        private volatile bool m_reading;

        private void InitSettings()
        {
            cbSerialPort_DropDown(null, EventArgs.Empty);
            if (cbSerialPort.Items.Count > 0)
                cbSerialPort.SelectedIndex = 0;
            cbSerialBaudRate.Text = Serialport.GetBaudRate.ToString();
            cbParity.SelectedIndex = 0;
            cbStopBits.SelectedIndex = 0;
        }

        private void cbSerialPort_DropDown(object sender, EventArgs e)
        {
            cbSerialPort.Items.Clear();
            cbSerialPort.Items.AddRange(SerialPort.GetPortNames());
        }

        /// <summary>
        /// Opens the port through SerialUpgrade, marks the serial link up and starts the polling at
        /// block 0x00-0x7E. A port that can't be opened leaves the link closed and says why.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (m_port.IsOpen)
                return;
            try
            {
                Serialport.BandSerialPort(m_port, FatherFrm.Handle);
                Serialport.OpenPort(cbSerialPort.Text, int.Parse(cbSerialBaudRate.Text),
                    (StopBits)Enum.Parse(typeof(StopBits), cbStopBits.Text), (Parity)Enum.Parse(typeof(Parity), cbParity.Text));
            }
            catch (Exception ex)
            {
                lblStatus.Text = "串口打开失败 " + cbSerialPort.Text + ": " + ex.Message;
                return;
            }
            FrmMain.CommStus = 1;
            FatherFrm.SetCommStatus(1);
            Serialport.RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
            m_reading = true;
            m_reader = new Thread(ReadPort) { IsBackground = true };
            m_reader.Start();
            lblStatus.Text = cbSerialPort.Text + " 已打开";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            m_reading = false;
            if (m_reader != null)
                m_reader.Join(1000);
            Serialport.RealSearchStep = E_REAL_SEARCH_STEP.SEARCH_ID_NULL;
            Serialport.ClosePort();
            FrmMain.CommStus = 0;
            FatherFrm.SetCommStatus(0);
            lblStatus.Text = "串口已关闭";
        }

        /// <summary>
        /// Reads what has arrived every 10 ms; a read that finds nothing closes the frame that the
        /// bytes before it made.
        /// </summary>
        private void ReadPort()
        {
            byte[] buf = new byte[4096];
            while (m_reading)
            {
                try
                {
                    int n = m_port.BytesToRead > 0 ? m_port.Read(buf, 0, buf.Length) : 0;
                    Serialport.ReceiveBytes(buf, n);
                }
                catch (Exception ex)
                {
                    // The upgrade may close and reopen the port to switch its baud rate.
                    Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " serial read: " + ex.Message);
                }
                Thread.Sleep(10);
            }
        }

        /// <summary>The dialog only hides, so the link and its settings stay.</summary>
        private void FrmSerialCommSet_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
