using System;
using System.IO;
using System.Windows.Forms;
using BmsDevice;
using Xunit;
using static PCMaster.Tests.TestLink;

namespace PCMaster.Tests
{
    /// <summary>
    /// PCMaster's UDP and Bluetooth links as the program runs them: the main window's timer polls
    /// the stand-in board (stubs/BmsDevice) on a UDP port of 127.0.0.1, directly or through the
    /// Bluetooth host stand-in (stubs/Bluetooth), whose device list names that port.
    /// </summary>
    public class UdpBluetoothTests : IDisposable
    {
        private readonly int port = FreePort();
        private readonly BmsBoard board = new BmsBoard(new[] { 1 }, null);
        private readonly FrmMain main = new FrmMain();
        private readonly string devices = Path.GetTempFileName();

        public UdpBluetoothTests()
        {
            FrmMain.Msg_BoardNum = 1;
            FrmMain.m_bmsType = FrmMain.BMS_TYPE_01;
            board.Start(null, port);
            // One device per line: name, device address, UDP port.
            File.WriteAllText(devices, "BMS-BT-01 00:1A:7D:DA:71:13 " + port + "\n");
            // Process-wide; the Bluetooth side reads its device list from this file on connect.
            Environment.SetEnvironmentVariable("PCMASTER_BT_DEVICES", devices);
            main.Show();
        }

        public void Dispose()
        {
            // Both links are disconnected before the board stops, so no poll goes to a closed
            // port.
            main.FrmCommSet.Serialport.FrmUdpCommSet.Disconnect();
            main.FrmCommSet.Serialport.FrmBtCommSet.Disconnect();
            board.Stop();
            CloseTips();
            main.Dispose();
            File.Delete(devices);
        }

        [Fact]
        public void PollingOverUdpFillsTheMonitor()
        {
            board.Registers(1)[56] = 525;
            // 30000 − 125 gives −125 / 10 = −12.5 A; 525 gives 52.5 V.
            board.Registers(1)[57] = 30000 - 125;
            main.FrmCommSet.Serialport.FrmUdpCommSet.Connect("127.0.0.1", port);
            Label voltage = Field<Label>(main.DataMonitor, "lbl_Voltage");
            Assert.True(Pump(() => voltage.Text == 52.5f + "V", 10));
            Assert.Equal(-12.5f + "A", Field<Label>(main.DataMonitor, "lbl_Current").Text);
        }

        [Fact]
        public void AParameterWriteOverUdpReachesTheBoard()
        {
            main.FrmCommSet.Serialport.FrmUdpCommSet.Connect("127.0.0.1", port);
            main.mnuParameter.PerformClick();
            Field<TextBox>(main.Parameter, "txt_WriteReg").Text = "100";
            Field<TextBox>(main.Parameter, "txt_WriteValue").Text = "3000";
            Field<Button>(main.Parameter, "btn_Write").PerformClick();
            Assert.True(Pump(() => board.Registers(1)[0x100] == 3000, 10));
        }

        [Fact]
        public void SendingWhereNothingListensFailsTheWrite()
        {
            FrmUDPCommSet udp = main.FrmCommSet.Serialport.FrmUdpCommSet;
            udp.Connect("127.0.0.1", FreePort());
            // Connecting sets the status to 1; only a failed send clears it.
            Assert.Equal(1, udp.WriteSucessStatus);
            Assert.True(Pump(() => udp.WriteSucessStatus == 0, 10));
        }

        [Fact]
        public void PollingOverBluetoothFillsTheMonitor()
        {
            // 512 gives 51.2 V.
            board.Registers(1)[56] = 512;
            main.FrmCommSet.Serialport.FrmBtCommSet.Connect("BMS-BT-01");
            // 2 means connected; 0 means not connected.
            Assert.Equal(2, main.BtConnectStatus);
            Label voltage = Field<Label>(main.DataMonitor, "lbl_Voltage");
            Assert.True(Pump(() => voltage.Text == 51.2f + "V", 10));
        }

        [Fact]
        public void ADeviceThatIsNotThereLeavesBluetoothUnconnected()
        {
            FrmBluetoothCommSet bt = main.FrmCommSet.Serialport.FrmBtCommSet;
            bt.Connect("BMS-BT-99");
            Assert.Equal(0, main.BtConnectStatus);
            Assert.Equal(0, main.GetCommBtStatus());
            Assert.Contains("BMS-BT-99", Field<Label>(bt, "lblStatus").Text);
        }

        [Fact]
        public void TheBluetoothVersionHoldsTheFourBytesOfBlock0x200()
        {
            // Four version bytes, two per register with the high byte first, shown as two digits
            // each.
            board.Registers(1)[0x20D] = 0x0102;
            board.Registers(1)[0x20E] = 0x0304;
            SerialUpgrade serial = main.FrmCommSet.Serialport;
            serial.RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x200to0x250_ACK;
            // Reads 0x51 = 81 registers from 0x200, which is 0x200-0x250 inclusive. The reply is
            // fed straight to the parser, with no port involved.
            serial.ProcessRcvMsg(board.Answer(new byte[] { 0x81, 0x03, 0x02, 0x00, 0x00, 0x51, 0, 0 }));
            Assert.Equal("01.02.03.04", SerialUpgrade.m_BTVersion);
        }
    }
}
