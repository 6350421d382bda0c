using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static PCMaster.Tests.TestLink;

namespace PCMaster.Tests
{
    /// <summary>
    /// The protocol core as the program drives it: SerialUpgrade writes its requests to a serial
    /// port (one end of a socat pty pair; the test reads the other end) and posts what it decodes
    /// to a real window.
    /// </summary>
    public class CoreTests : IDisposable
    {
        /// <summary>A window that records the messages reaching its WndProc.</summary>
        private sealed class MsgWindow : Form
        {
            /// <summary>
            /// WM_USER is 0x400, and private messages run up to 0x7FFF. The marker sits at the top
            /// of that range so the filter below also records it.
            /// </summary>
            private const int Marker = 0x7FFF;
            private readonly List<int[]> got = new List<int[]>();

            protected override void WndProc(ref Message m)
            {
                // Only messages in 0x400..0x7FFF are kept, because the system messages every form
                // receives fall below 0x400 and would pollute the record.
                if (m.Msg >= 0x400 && m.Msg <= Marker)
                    got.Add(new[] { m.Msg, (int)m.WParam, (int)m.LParam });
                base.WndProc(ref m);
            }

            /// <summary>Posts a marker behind all that was posted and pumps until it arrives.</summary>
            public List<int[]> Drain()
            {
                // Posted messages are taken in the order they were posted, so once the marker is
                // handled, everything posted before it has been handled too.
                Win32API.PostMessage(Handle, Marker, 0, 0);
                Pump(() => got.Any(g => g[0] == Marker), 10);
                // Fails here if the pump timed out, so an empty result always means nothing was
                // posted, never that nothing arrived yet.
                Assert.Contains(got, g => g[0] == Marker);
                List<int[]> result = got.Where(g => g[0] != Marker).ToList();
                // Cleared so the next Drain returns only what was posted after this one.
                got.Clear();
                return result;
            }
        }

        private readonly MsgWindow window = new MsgWindow();
        private readonly SerialUpgrade serial = new SerialUpgrade();
        private readonly TestLink link = new TestLink("core");

        public CoreTests()
        {
            link.Open(serial, window.Handle);
            // These fields are static and outlive each test instance, so every test sets them
            // afresh.
            FrmMain.Msg_BoardNum = 1;
            FrmMain.parallel_mode = false;
            FrmMain.m_bmsType = FrmMain.BMS_TYPE_01;
            UpgradeProtrol.TimeOutStepCount[5] = 0;
        }

        public void Dispose()
        {
            link.Dispose();
            window.Dispose();
        }

        private static byte[] Hex(string s)
        {
            // Takes bytes separated by single spaces; a doubled space gives an empty token, which
            // is not a hex byte and throws.
            return s.Split(' ').Select(h => Convert.ToByte(h, 16)).ToArray();
        }

        /// <summary>A 0x00-0x7E reply of board 2 (address 0x52) with the given registers set.</summary>
        private static byte[] Reply0x00(params int[] regValue)
        {
            // 127 registers cover 0x00 through 0x7E inclusive; regValue is register/value pairs.
            return Reply(2, 0x00, 127, regValue);
        }

        [Fact]
        public void RequestFramesCarryAddressRegisterCountAndCrc()
        {
            // The count is given in bytes and sent in registers: 26 goes out as 0x000D. The last
            // two bytes are the Modbus CRC-16, low byte first.
            serial.SendModbusData_Func0x03(0x22C, 26, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x22C_ACK);
            Assert.Equal(Hex("81 03 02 2C 00 0D 5B BE"), link.Receive(8));
            // The step passed in is kept, so the reply gets parsed as that block.
            Assert.Equal(E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x22C_ACK, serial.RealSearchStep);

            // 3000 is 0x0BB8.
            serial.SendModbusData_Func0x06(0x100, 3000, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x100_ACK);
            Assert.Equal(Hex("81 06 01 00 0B B8 90 B4"), link.Receive(8));

            // Four data bytes go as 2 registers (00 02); the length argument is in bytes.
            serial.SendModbusData_Func0x10(0x251, Hex("12 34 56 78"), 4, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x251_ACK);
            Assert.Equal(Hex("81 10 02 51 00 02 12 34 56 78 28 02"), link.Receive(12));
        }

        [Fact]
        public void ReadReply0x00To0x7EFillsTheTablesAndPostsEachTableWithTheBoardNumber()
        {
            // No request went out, so the step a reply is parsed under is set by hand.
            serial.RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E_ACK;
            // 4 cells, 2 sensors; 53.2 V, 15.0 A, SOC 90.5 %.
            serial.ProcessRcvMsg(Reply0x00(0, 3301, 1, 3302, 2, 3303, 3, 3304, 48, 65, 49, 66,
                56, 532, 57, 30150, 58, 905, 60, 4, 61, 2));

            // Fixes the posting order. LParam carries board 2, or 0 for the posts that name no
            // board. Worked: 57 = 30150 gives (30150 − 30000) / 10 = 15.0 A; 48 = 65 gives 65 − 40
            // = 25.
            var expected = new List<int[]>
            {
                new[] { Win32API.WM_CHANGE402MSG, 0, 2 }, new[] { Win32API.WM_CHANGE408MSG, 0, 2 },
                new[] { Win32API.WM_CHANGE400MSG, 1, 2 }, new[] { Win32API.WM_CHANGE400MSG, 2, 2 },
                new[] { Win32API.WM_CHANGE401MSG, 1, 2 }, new[] { Win32API.WM_CHANGE404MSG, 0, 2 },
                new[] { Win32API.WM_CHANGE405MSG, 0, 2 }, new[] { Win32API.WM_CHANGE407MSG, 0, 2 },
                new[] { Win32API.WM_CHANGE40AMSG, 0, 0 }, new[] { Win32API.WM_CHANGE406MSG, 0, 2 },
                new[] { Win32API.WM_CHANGE403MSG, 0, 2 }, new[] { Win32API.WM_CHANGE40DMSG, 0, 0 },
                new[] { Win32API.WM_CHANGE40CMSG, 0, 0 }, new[] { Win32API.WM_CHANGE40BMSG, 0, 0 },
                new[] { Win32API.WM_CHANGE409MSG, 0, 2 }, new[] { Win32API.WM_CHANGE40EMSG, 0, 2 },
                new[] { Win32API.WM_CHANGE40FMSG, 0, 0 },
            };
            Assert.Equal(expected, window.Drain());
            // Tables are indexed by board − 1, so board 2 lands at index 1.
            Assert.Equal(53.2f, UpgradeProtrol.m_s402Data[1].sum_volt);
            Assert.Equal(15.0f, UpgradeProtrol.m_s402Data[1].sys_curr);
            Assert.Equal(90.5f, UpgradeProtrol.m_s402Data[1].soc);
            Assert.Equal(new[] { 3.301f, 3.302f, 3.303f, 3.304f }, UpgradeProtrol.m_s400Data[1].cell_volt.Take(4));
            Assert.Equal(new[] { 25f, 26f }, UpgradeProtrol.m_s401Data[1].cell_temp.Take(2));
            // A parsed block moves the step on to the next block read.
            Assert.Equal(E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x80to0xFE, serial.RealSearchStep);
        }

        [Fact]
        public void BlockReadWithAnotherFunctionOrLengthIsIgnored()
        {
            // A sentinel value, so any write from a rejected frame would show.
            UpgradeProtrol.m_s402Data[1].sum_volt = 1f;
            byte[] wrongFunction = Reply0x00(56, 532);
            // Byte 1 is the function code.
            wrongFunction[1] = 0x04;
            byte[] wrongLength = Reply0x00(56, 532);
            // Byte 2 is the byte count: 127 registers give 254 = 0xFE, so 0xFC is two short.
            wrongLength[2] = 0xFC;
            foreach (byte[] frame in new[] { wrongFunction, wrongLength })
            {
                serial.RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E_ACK;
                serial.ProcessRcvMsg(frame);
                Assert.Empty(window.Drain());
                Assert.Equal(1f, UpgradeProtrol.m_s402Data[1].sum_volt);
                // The step is unchanged, so the read stays pending.
                Assert.Equal(E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E_ACK, serial.RealSearchStep);
            }
        }

        [Fact]
        public void WriteEchoPostsItsResultWith1AndAWrongEchoWith0()
        {
            serial.SendModbusData_Func0x06(0x100, 3000, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x100_ACK);
            serial.ProcessRcvMsg(link.Receive(8));   // the board echoes the request
            // A matching echo posts 1142 with WParam 1.
            Assert.Equal(new[] { new[] { 1142, 1, 0 } }, window.Drain());
            // After a good write the step moves on to reading 0x100-0x177 back.
            Assert.Equal(E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177, serial.RealSearchStep);

            serial.SendModbusData_Func0x06(0x100, 3000, E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x100_ACK);
            byte[] echo = link.Receive(8);
            // Byte 5 is the value's low byte, so the echo now says 3001 instead of 3000.
            echo[5] ^= 1;
            serial.ProcessRcvMsg(echo);
            Assert.Equal(new[] { new[] { 1142, 0, 0 } }, window.Drain());
        }
    }
}
