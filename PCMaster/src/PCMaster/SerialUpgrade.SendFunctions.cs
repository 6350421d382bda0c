/*
 * Builds Modbus RTU request frames for the connected board, sends them over whichever link is
 * active, and records which reply the receive side should expect next. Each sender fills a shared
 * frame buffer on UpgradeProtrol. The buffer holds the slave address (the board number plus an
 * offset), a big-endian register address, a count or value, and the two bytes ToModbus returns for
 * everything before them. A frame goes to UDP when that form exists and reports status 1,
 * otherwise to Bluetooth under the same test, and otherwise to the serial port. m_RealSearchStep
 * is then set so incoming data can be matched to the request.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using PCMaster;
using PCMaster.Common;
using System.IO.Ports;
using static PCMaster.Common.FileDialog;

namespace PCMaster
{
    public partial class SerialUpgrade
    {
        /// <summary>
        /// Writes len bytes of data to registers starting at RegAddr. len is a byte count, so the
        /// register count field is len/2. Byte 1 is never written here, so the buffer must already
        /// hold the function code.
        /// </summary>
        public void SendModbusData_Func0x10(UInt16 RegAddr, byte[] data, UInt16 len, E_REAL_SEARCH_STEP step)
        {
            UpgradeProtrol.ModbusWriteMultiBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusWriteMultiBaseAry[2] = (byte)(RegAddr >> 8);
            UpgradeProtrol.ModbusWriteMultiBaseAry[3] = (byte)(RegAddr);
            // Example: RegAddr 0x1234 and len 4 give bytes 12 34 00 02, data at indices 6 to 9,
            // checksum at 10 and 11, and a 12-byte frame.
            UpgradeProtrol.ModbusWriteMultiBaseAry[4] = (byte)((len / 2) >> 8);
            UpgradeProtrol.ModbusWriteMultiBaseAry[5] = (byte)(len / 2);

            // The buffer must be at least 8 + len bytes long, or these writes throw
            // IndexOutOfRangeException.
            for (int i = 0; i < len; i++)
            {
                UpgradeProtrol.ModbusWriteMultiBaseAry[6 + i] = data[i];
            }
            byte[] checksum = new byte[2];
            checksum = ToModbus(UpgradeProtrol.ModbusWriteMultiBaseAry, 6 + len);
            UpgradeProtrol.ModbusWriteMultiBaseAry[6 + len] = checksum[0];
            UpgradeProtrol.ModbusWriteMultiBaseAry[7 + len] = checksum[1];
            // Link priority is UDP, then Bluetooth, then serial; a form counts only when it exists
            // and its parent reports status 1.
            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
            {
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteMultiBaseAry, 0, 8 + len);
            }
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)
            {
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteMultiBaseAry, 0, 8 + len);
            }
            else
            {
                m_serialPort.Write(UpgradeProtrol.ModbusWriteMultiBaseAry, 0, 8 + len);
            }
            // The caller-supplied step tells the receive handler which acknowledgement this frame
            // should produce.
            m_RealSearchStep = step;
            string str = BitConverter.ToString(UpgradeProtrol.ModbusWriteMultiBaseAry, 0, 8 + len);
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " Orin: Modbus Write: " + str);
        }

        /// <summary>
        /// Requests len/2 registers from RegAddr. Like the 0x10 sender, it leaves byte 1 untouched,
        /// so the function code must already be in the buffer.
        /// </summary>
        public void SendModbusData_Func0x03(UInt16 RegAddr, UInt16 len, E_REAL_SEARCH_STEP step)
        {
            UpgradeProtrol.ModbusReadBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusReadBaseAry[2] = (byte)((RegAddr) >> 8);
            UpgradeProtrol.ModbusReadBaseAry[3] = (byte)(RegAddr);
            UpgradeProtrol.ModbusReadBaseAry[4] = (byte)((len / 2) >> 8);
            UpgradeProtrol.ModbusReadBaseAry[5] = (byte)(len / 2);
            byte[] checksum = new byte[2];
            // The checksum covers all but the last two bytes of the buffer and is stored at
            // indices 6 and 7; these positions agree only when the buffer is 8 bytes long.
            checksum = ToModbus(UpgradeProtrol.ModbusReadBaseAry, UpgradeProtrol.ModbusReadBaseAry.Length - 2);
            UpgradeProtrol.ModbusReadBaseAry[6] = checksum[0];
            UpgradeProtrol.ModbusReadBaseAry[7] = checksum[1];
            // On this path the frame is logged before it is sent, not after.
            string str = BitConverter.ToString(UpgradeProtrol.ModbusReadBaseAry, 0, UpgradeProtrol.ModbusReadBaseAry.Length);
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " Orin: Modbus Read: " + str);

            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
            {
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusReadBaseAry, 0, UpgradeProtrol.ModbusReadBaseAry.Length);
            }
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)
            {
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusReadBaseAry, 0, UpgradeProtrol.ModbusReadBaseAry.Length);
            }
            else
            {
                m_serialPort.Write(UpgradeProtrol.ModbusReadBaseAry, 0, UpgradeProtrol.ModbusReadBaseAry.Length);
            }

            m_RealSearchStep = step;
        }

        /// <summary>
        /// 发送Modbus读取历史故障条数
        /// </summary>
        public void Send0x3000ModbusFrm_1(UInt16 fault_no)
        {
            // Unlike the generic senders, this one sets function code 0x06 itself: a
            // single-register write of fault_no to address 0x3000.
            UpgradeProtrol.ModbusWriteBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusWriteBaseAry[1] = 0x06;
            UpgradeProtrol.ModbusWriteBaseAry[2] = 0x30;
            UpgradeProtrol.ModbusWriteBaseAry[3] = 0x00;
            // Example: fault_no 0x0102 gives value bytes 01 02.
            UpgradeProtrol.ModbusWriteBaseAry[4] = (byte)(fault_no >> 8);
            UpgradeProtrol.ModbusWriteBaseAry[5] = (byte)(fault_no);
            byte[] checksum = new byte[2];
            checksum = ToModbus(UpgradeProtrol.ModbusWriteBaseAry, UpgradeProtrol.ModbusWriteBaseAry.Length-2);
            UpgradeProtrol.ModbusWriteBaseAry[6] = checksum[0];
            UpgradeProtrol.ModbusWriteBaseAry[7] = checksum[1];

            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
            {
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            }
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)
            {
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            }
            else
            {
                m_serialPort.Write(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            }

            // The receive side now expects the echo of this single-register write.
            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x3000_ACK;
            string str = BitConverter.ToString(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " Orin: Modbus Write: " + str);
        }

        /// <summary>
        /// 发送Modbus读取历史故障信息
        /// </summary>
        public void Send0x3000ModbusFrm(UInt16 fault_no)
        {
            // Blocks the calling thread for 200 ms before the frame is built.
            Thread.Sleep(200);
            UpgradeProtrol.ModbusReadBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusReadBaseAry[1] = 0x03;
            // The register is 0x3000 offset by the current row count in m_s1839Data, so row_cnt 5
            // reads 0x3005. A sum above 65535 makes Convert.ToUInt16 throw OverflowException.
            UInt16 Address = Convert.ToUInt16(0x3000 + UpgradeProtrol.m_s1839Data.row_cnt);
            // Here the expected step is set before the frame is sent.
            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x3000_ACK;
            UpgradeProtrol.ModbusReadBaseAry[2] = (byte)(Address >> 8);
            UpgradeProtrol.ModbusReadBaseAry[3] = (byte)(Address);
            // The count field is fixed at one register.
            UpgradeProtrol.ModbusReadBaseAry[4] = 0x00;
            UpgradeProtrol.ModbusReadBaseAry[5] = 0x01;
            byte[] checksum = new byte[2];
            checksum = ToModbus(UpgradeProtrol.ModbusReadBaseAry, UpgradeProtrol.ModbusReadBaseAry.Length - 2);
            UpgradeProtrol.ModbusReadBaseAry[6] = checksum[0];
            UpgradeProtrol.ModbusReadBaseAry[7] = checksum[1];

            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
            {
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusReadBaseAry, 0, UpgradeProtrol.ModbusReadBaseAry.Length);
            }
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)
            {
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusReadBaseAry, 0, UpgradeProtrol.ModbusReadBaseAry.Length);
            }
            else
            {
                m_serialPort.Write(UpgradeProtrol.ModbusReadBaseAry, 0, UpgradeProtrol.ModbusReadBaseAry.Length);
            }
            string str = BitConverter.ToString(UpgradeProtrol.ModbusReadBaseAry, 0, UpgradeProtrol.ModbusReadBaseAry.Length);
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " Orin: Modbus Read History Error: " + str);
        }

        /// <summary>
        /// 报文校验
        /// </summary>
        public byte CalcRealDataCheckSum(byte[] byteArr, int len)
        {
            // Null or empty input returns 0 rather than throwing.
            if (byteArr == null) return 0;
            if (byteArr.Length == 0) return 0;

            byte sum = 0;

            // Sums bytes 0 to len-2 and leaves out index len-1, the slot a trailing checksum byte
            // would occupy. A len of 0 or 1 returns 0, and a len beyond the array length throws.
            for (int i = 0; i < len - 1; i++)
            {
                // Byte addition wraps modulo 256 in the default unchecked context, so 0x80 + 0x90
                // gives 0x10.
                sum += byteArr[i];
            }

            return sum;
        }
    }
}
