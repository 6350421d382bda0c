/*
 * Runs the upgrade page against a serial or UDP link and checks what reaches the board and what
 * the page shows. Each test gets a new FrmMain with the upgrade page open and its own temp folder.
 * Connect opens a socat pty pair, can start a board on the far end, and opens the near end through
 * the settings form at 38400 baud. LoadImage writes a seeded random image and loads it into the
 * page. The tests cover a full upgrade with a baud switch, a resent UDP frame, giving up on a
 * silent board, and starting with no file.
 */
using System;
using System.IO;
using System.Linq;
using BmsDevice;
using Xunit;
using static PCMaster.Tests.TestLink;

namespace PCMaster.Tests
{
    /// <summary>
    /// The upgrade page (page 6) as the program joins it: the serial link opened from its settings
    /// form on one end of a socat pty pair, the stand-in board (board 1) on the other end.
    /// </summary>
    public class UpgradeTests : IDisposable
    {
        /// <summary>
        /// A folder unique to each instance, deleted recursively in Dispose.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "pcm-upgrade-" + Guid.NewGuid().ToString("N").Substring(0, 8));
        private readonly FrmMain main = new FrmMain();
        private TestLink link;

        public UpgradeTests()
        {
            Directory.CreateDirectory(dir);
            FrmMain.m_lang = "zh-CN";
            // UpgradeVersion is static, so it is reset here and in Dispose; one test sets it to 1.
            FrmMain.UpgradeVersion = 0;
            main.Show();
            main.mnuUpgrade.PerformClick();
        }

        public void Dispose()
        {
            // link stays null in tests that never call Connect. Otherwise the port is closed
            // through the form's Close button before socat is killed.
            if (link != null)
            {
                Click(main, "btnClose");
                link.Dispose();
            }
            main.Dispose();
            Directory.Delete(dir, true);
            FrmMain.UpgradeVersion = 0;
        }

        /// <summary>Opens the serial link; the stand-in board answers on the other end when withBoard.</summary>
        private void Connect(bool withBoard)
        {
            link = new TestLink("upgrade");
            if (withBoard)
            {
                // It proposes 115200 baud, which the upgrade switches to and back from, and 260-byte
                // frames: a frame of 274 bytes, more than the 270 the frame buffer starts with.
                link.Start(new BmsBoard(new[] { 1 }, null) { ImagePath = dir + "/received.bin", BaudRate = 115200, FrameLen = 260 });
            }
            // The link starts at 38400, the rate the first test expects to be back in the combo
            // after the upgrade.
            main.FrmCommSet.Controls["cbSerialBaudRate"].Text = "38400";
            Open(main, link.Pc);
            // Pump doesn't fail on timeout, so with no board this wait simply ends after five
            // seconds.
            Pump(() => !FrmMain.OffLine, 5);
        }

        private string LoadImage(int length)
        {
            byte[] image = new byte[length];
            // Seed 10 gives the same image bytes on every run.
            new Random(10).NextBytes(image);
            string path = Path.Combine(dir, "bms_79000712.bin");
            File.WriteAllBytes(path, image);
            main.Upgrade.LoadBin(path);
            return path;
        }

        [Fact]
        public void AFileOfSeveralFramesUpgradesTheBoardByteForByte()
        {
            Connect(true);
            // 5 * 260 + 100 = 1400 bytes: five full 260-byte frames and a final 100-byte frame.
            string path = LoadImage(5 * 260 + 100);
            bool switched = false;
            main.Upgrade.StartUpgrade();
            Pump(() =>
            {
                // The switch is caught during the pump, because by the end the combo is back at
                // 38400.
                switched |= main.FrmCommSet.Controls["cbSerialBaudRate"].Text == "115200";
                return main.Upgrade.lbl_Status.Text == "升级完成";
            }, 30);

            Assert.Equal("升级完成", main.Upgrade.lbl_Status.Text);
            Assert.Equal(100, main.Upgrade.progressBar.Value);
            // Over serial the board keeps exactly the image's length, with no padding to whole
            // blocks.
            Assert.Equal(File.ReadAllBytes(path), File.ReadAllBytes(dir + "/received.bin"));
            Assert.True(switched);
            Assert.Equal("38400", main.FrmCommSet.Controls["cbSerialBaudRate"].Text);
            // polling goes on
            Assert.Equal(E_UPGRADE_STEP.UPGRADE_STEP_NULL, main.FrmCommSet.Serialport.UpgradeStep);
            // After the upgrade, polling has resumed.
            Assert.NotEqual(E_REAL_SEARCH_STEP.SEARCH_ID_NULL, main.FrmCommSet.Serialport.RealSearchStep);
        }

        [Fact]
        public void AFrameSentAgainAfterAFailedUdpWriteCarriesItsOwnOffset()
        {
            // Nothing listens on a free port, so frames sent here go nowhere.
            FrmUDPCommSet udp = main.FrmCommSet.Serialport.FrmUdpCommSet;
            udp.Connect("127.0.0.1", FreePort());
            // 3 * 256 = 768 bytes, three lines of 256.
            byte[] image = File.ReadAllBytes(LoadImage(3 * 256));
            SerialUpgrade serial = main.FrmCommSet.Serialport;
            serial.CurrentLineNo = 2;
            udp.WriteSucessStatus = 0; // the frame of line 1 didn't go out
            serial.SendModbusBinFileData();
            udp.Disconnect();

            // The static ModbusUpgradeBaseAry holds the frame that was just built.
            byte[] frame = UpgradeProtrol.ModbusUpgradeBaseAry;
            Assert.Equal(new byte[] { 0, 0, 1, 0 }, frame.Skip(6).Take(4));
            Assert.Equal(image.Skip(256).Take(256), frame.Skip(10).Take(256));
        }

        [Fact]
        public void WithNoBoardAnsweringTheUpgradeStopsAfterThreeTries()
        {
            Connect(false);
            LoadImage(300);
            FrmMain.UpgradeVersion = 1; // older protocol: three inquiries 0x0F05, then message 1429
            main.Upgrade.StartUpgrade();
            // Up to 60 seconds, because each of the three inquiries waits for its own timeout.
            Pump(() => main.Upgrade.lbl_Status.Text.EndsWith("升级中止"), 60);

            Assert.Equal("升级查询3次无应答, 升级中止", main.Upgrade.lbl_Status.Text);
            // After giving up, the upgrade step is cleared and polling goes on.
            Assert.Equal(E_UPGRADE_STEP.UPGRADE_STEP_NULL, main.FrmCommSet.Serialport.UpgradeStep);
            Assert.NotEqual(E_REAL_SEARCH_STEP.SEARCH_ID_NULL, main.FrmCommSet.Serialport.RealSearchStep);
        }

        [Fact]
        public void StartingWithNoFileChosenSaysSoAndSendsNothing()
        {
            // No link and no file. The one-second pump lets any posted work run before the check
            // that no upgrade step started.
            main.Upgrade.StartUpgrade();
            Pump(() => false, 1);

            Assert.Equal("请先选择升级文件", main.Upgrade.lbl_Status.Text);
            Assert.Equal(E_UPGRADE_STEP.UPGRADE_STEP_NULL, main.FrmCommSet.Serialport.UpgradeStep);
        }
    }
}
