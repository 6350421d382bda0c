/*
 * Builds request frames for a connected board, sends them over whichever link is active, then
 * records in m_RealSearchStep the ACK state that matches the frame just sent. SendSearchCmd works
 * through a fixed set of Modbus read windows, or sends one CAN search frame. The Send0x…ModbusFrm
 * methods and SendModbusData_Func0x06 write one register or a short block. Every Modbus frame is
 * built in place inside a shared UpgradeProtrol array, so each call overwrites the previous frame,
 * and any byte a method does not set keeps its earlier value. The link is always chosen in the
 * same order: UDP when its form exists and reports status 1, else Bluetooth under the same test,
 * else the serial port.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace PCMaster
{
    public partial class SerialUpgrade
    {
        //查找主机过程
        private void SendSearchCmd(CanDrvInterface canInterface, int CommStus)
        {
            // canId and canData are used only on the CAN branch. canData starts as eight zero
            // bytes and only byte 0 is filled in, so the rest of the CAN payload is sent as zeros.
            uint canId;
            byte[] canData = new byte[8];

            // An exception raised while building or sending, for example by a serial write, is
            // caught below. In that case the final switch is skipped and m_RealSearchStep keeps
            // its request state.
            try
            {
                // Sets the big-endian start register (bytes 2-3) and register count (bytes 4-5)
                // for the current window. Each count makes the window end on the last address
                // named in the step. Steps with no case here leave these bytes as they were.
                switch (m_RealSearchStep)
                {
                    // Start 0x0000, count 0x7F = 127 registers, covering 0x0000 to 0x007E.
                    case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E:
                        UpgradeProtrol.ModbusReadBaseAry[2] = 0x00;
                        UpgradeProtrol.ModbusReadBaseAry[3] = 0;
                        UpgradeProtrol.ModbusReadBaseAry[4] = 0x00;
                        UpgradeProtrol.ModbusReadBaseAry[5] = 0x7F;
                        break;
                    // Start 0x0080, count 127, covering 0x0080 to 0x00FE.
                    case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x80to0xFE:
                        UpgradeProtrol.ModbusReadBaseAry[2] = 0x00;
                        UpgradeProtrol.ModbusReadBaseAry[3] = 0x80;
                        UpgradeProtrol.ModbusReadBaseAry[4] = 0x00;
                        UpgradeProtrol.ModbusReadBaseAry[5] = 0x7F;
                        break;
                    // Start 0x0100, count 0x78 = 120, covering 0x0100 to 0x0177.
                    case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177:
                        UpgradeProtrol.ModbusReadBaseAry[2] = 0x01;
                        UpgradeProtrol.ModbusReadBaseAry[3] = 0x00;
                        UpgradeProtrol.ModbusReadBaseAry[4] = 0x00;
                        UpgradeProtrol.ModbusReadBaseAry[5] = 0x78;
                        break;
                    // Start 0x0178, count 0x68 = 104, covering 0x0178 to 0x01DF.
                    case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x178to0x1DF:
                        UpgradeProtrol.ModbusReadBaseAry[2] = 0x01;
                        UpgradeProtrol.ModbusReadBaseAry[3] = 0x78;
                        UpgradeProtrol.ModbusReadBaseAry[4] = 0x00;
                        UpgradeProtrol.ModbusReadBaseAry[5] = 0x68;
                        break;
                    // Start 0x01E0, count 0x20 = 32, covering 0x01E0 to 0x01FF.
                    case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x1E0to0x1FF:
                        UpgradeProtrol.ModbusReadBaseAry[2] = 0x01;
                        UpgradeProtrol.ModbusReadBaseAry[3] = 0xE0;
                        UpgradeProtrol.ModbusReadBaseAry[4] = 0x00;
                        UpgradeProtrol.ModbusReadBaseAry[5] = 0x20;
                        break;
                    // Start 0x0200, count 0x51 = 81, covering 0x0200 to 0x0250.
                    case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x200to0x250:
                        UpgradeProtrol.ModbusReadBaseAry[2] = 0x02;
                        UpgradeProtrol.ModbusReadBaseAry[3] = 0x00;
                        UpgradeProtrol.ModbusReadBaseAry[4] = 0x00;
                        UpgradeProtrol.ModbusReadBaseAry[5] = 0x51;
                        break;
                }
                // CommStus 1 takes the Modbus branch and 2 the CAN branch. Any other value sends
                // nothing, but the final switch still moves the step to its ACK state.
                if (CommStus == 1) //MODBUS_RTU
                {
                    // Only BMS types 01 and 02 build and send a Modbus frame. For any other type
                    // nothing is written, yet the step still advances below.
                    if ((FrmMain.m_bmsType == FrmMain.BMS_TYPE_01) || (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02))//电池组 并机模式
                    {
                        // Outside parallel mode every read goes to the selected board. In parallel
                        // mode the address rotates through the boards, one board per call.
                        if (FrmMain.parallel_mode == false)
                        {
                            // The slave address is the selected board number plus
                            // ModbusAddrOffset, and the byte cast keeps only the low eight bits of
                            // the sum.
                            UpgradeProtrol.ModbusReadBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
                        }
                        else
                        {
                            // The address is 1 + ModbusAddrOffset + PercentAddr, read before
                            // PercentAddr advances. For example, with an offset of 10 and
                            // PercentAddr 2 the address is 13.
                            UpgradeProtrol.ModbusReadBaseAry[0] = (byte)(1 + UpgradeProtrol.ModbusAddrOffset + UpgradeProtrol.PercentAddr);//modbus地址偏移+主机地址偏移+主机数量偏移
                            // Advances the rotation and wraps it to 0 after BoardMaxNumber - 1, so
                            // with BoardMaxNumber 4 the values run 0, 1, 2, 3, 0. A BoardMaxNumber
                            // of 0 throws DivideByZeroException, which the catch below handles.
                            UpgradeProtrol.PercentAddr = (byte)((UpgradeProtrol.PercentAddr + 1) % UpgradeProtrol.BoardMaxNumber);
                            // Parallel mode sets an ACK state here directly. No case in the final
                            // switch matches an ACK value, so the step stays at this one whatever
                            // window was requested.
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E_ACK;
                            // Counts 0x78 and 0x68 belong to the 0x0100 and 0x0178 windows. For
                            // those two, the frame is rebuilt as a function 0x03 read of 127
                            // registers from 0x0000. The address is recomputed with the already
                            // advanced PercentAddr.
                            if (UpgradeProtrol.ModbusReadBaseAry[5] == 0x68 || UpgradeProtrol.ModbusReadBaseAry[5] == 0x78)
                            {
                                UpgradeProtrol.ModbusReadBaseAry[0] = (byte)(1 + UpgradeProtrol.ModbusAddrOffset + UpgradeProtrol.PercentAddr);
                                UpgradeProtrol.ModbusReadBaseAry[1] = 0x03;
                                UpgradeProtrol.ModbusReadBaseAry[2] = 0X00;
                                UpgradeProtrol.ModbusReadBaseAry[3] = 0X00;
                                UpgradeProtrol.ModbusReadBaseAry[4] = 0X00;
                                UpgradeProtrol.ModbusReadBaseAry[5] = 0x7F;
                            }

                            // Counts, in FrmParallel.ParalleSendSearchCount, each search read
                            // aimed at address 0x90 with function 0x03 and count 127.
                            if ((UpgradeProtrol.ModbusReadBaseAry[0] == 0x90) && (UpgradeProtrol.ModbusReadBaseAry[1] == 0x03) && (UpgradeProtrol.ModbusReadBaseAry[5] == 0x7F))
                            {
                                FrmParallel.ParalleSendSearchCount += 1;
                            }
                        }

                        //加上crc
                        byte[] crc = new byte[2];
                        // The CRC covers every byte except the last two. Its two bytes go to
                        // indexes 6 and 7, in the order ToModbus returns them, so the read buffer
                        // must be eight bytes long for the CRC to end the frame.
                        crc = PCMaster.Common.FileDialog.ToModbus(UpgradeProtrol.ModbusReadBaseAry, UpgradeProtrol.ModbusReadBaseAry.Length - 2);
                        UpgradeProtrol.ModbusReadBaseAry[6] = crc[0];
                        UpgradeProtrol.ModbusReadBaseAry[7] = crc[1];
                        // Blocks the calling thread for 5 ms before each Modbus search frame is
                        // sent.
                        Thread.Sleep(5);
                        // Logs the whole buffer as hex pairs separated by dashes, after the time
                        // of day.
                        string DebugModbus = System.BitConverter.ToString(UpgradeProtrol.ModbusReadBaseAry);
                        Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " Oblerex: Send Energy-Storage-Battery packet " + DebugModbus);
                        // UDP is tried first, then Bluetooth, then the serial port. A form that
                        // exists but reports a status other than 1 is passed over, and the serial
                        // port is used when neither check succeeds.
                        if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
                            FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusReadBaseAry, 0, UpgradeProtrol.ModbusReadBaseAry.Length);
                        else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)
                            m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusReadBaseAry, 0, UpgradeProtrol.ModbusReadBaseAry.Length);
                        else
                            m_serialPort.Write(UpgradeProtrol.ModbusReadBaseAry, 0, UpgradeProtrol.ModbusReadBaseAry.Length);
                    }
                }
                else if (CommStus == 2) //CAN
                {
                    // The search frame uses one fixed identifier, wider than the 11-bit standard
                    // range. Only data byte 0 changes between calls.
                    canId = 0x0400FF80;

                    //构建CAN报文数据
                    if (E_REAL_SEARCH_STEP.SEARCH_ID_CAN_0x400 == m_RealSearchStep)
                    {
                        // The parallel board number is used only when all three conditions hold:
                        // BMS type 02, page 1 and parallel mode on. Otherwise byte 0 carries the
                        // selected board number.
                        if ((FrmMain.m_bmsType == FrmMain.BMS_TYPE_02) && (FrmMain.CurrentPage == 1) && (FrmMain.parallel_mode))
                        {
                            canData[0] = (byte)CanParallelBoardNum;
                        }
                        else
                        {
                            canData[0] = (byte)FrmMain.Msg_BoardNum;    //目的地址
                        }

                        // Hands the frame to canInterface with data length 8. A CAN frame is built
                        // only for the SEARCH_ID_CAN_0x400 step, though other steps still advance
                        // in the switch below.
                        canInterface.AddFrameToSendBuff(canId, canData, 8);
                    }
                }
                // Moves each request step to its ACK counterpart. Steps not listed, including
                // every ACK state, are left unchanged.
                switch (m_RealSearchStep)
                {
                    case E_REAL_SEARCH_STEP.SEARCH_ID_CAN_0x400:
                        m_RealSearchStep = E_REAL_SEARCH_STEP.SEARCH_ID_CAN_0x400_ACK;
                        break;
                    case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E:
                        m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E_ACK;
                        break;
                    case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x80to0xFE:
                        m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x80to0xFE_ACK;
                        break;
                    case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177:
                        m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177_ACK;
                        break;
                    case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x178to0x1DF:
                        m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x178to0x1DF_ACK;
                        break;
                    case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x1E0to0x1FF:
                        m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x1E0to0x1FF_ACK;
                        break;
                    case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x200to0x250:
                        m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x200to0x250_ACK;
                        break;
                }
            }
            catch (Exception)
            {
                // The exception is neither logged nor rethrown, so clearing CommDataOk is its only
                // effect.
                FrmMain.CommDataOk = false;
            }
        }


        //0x00F2
        public void Send0xF2ModbusFrm(byte step, ushort current)
        {
            // Writes two registers from 0x00F2 in ModbusWriteMultiBaseAry and leaves byte 1 as the
            // buffer already holds it. The 12-byte frame is: address, byte 1, start 0x00F2, count
            // 2, step as a 16-bit value with a zero high byte, current big-endian, then two CRC
            // bytes.
            UpgradeProtrol.ModbusWriteMultiBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusWriteMultiBaseAry[2] = 0X00;
            UpgradeProtrol.ModbusWriteMultiBaseAry[3] = 0XF2;
            UpgradeProtrol.ModbusWriteMultiBaseAry[4] = 0X00;
            UpgradeProtrol.ModbusWriteMultiBaseAry[5] = 0X02;
            UpgradeProtrol.ModbusWriteMultiBaseAry[6] = 0X00;
            UpgradeProtrol.ModbusWriteMultiBaseAry[7] = step;
            // Splits current big-endian, so 0x1234 gives 0x12 then 0x34.
            UpgradeProtrol.ModbusWriteMultiBaseAry[8] = (byte)(current >> 8);
            UpgradeProtrol.ModbusWriteMultiBaseAry[9] = (byte)current;

            byte[] crc = new byte[2];
            // The CRC covers only the first 10 bytes and goes to indexes 10 and 11. A fixed length
            // is needed because the same buffer also holds the 14-byte frame of
            // Send0x123ModbusFrm, so it is at least 14 long and bytes past 11 can hold leftovers.
            crc = PCMaster.Common.FileDialog.ToModbus(UpgradeProtrol.ModbusWriteMultiBaseAry, 10);
            UpgradeProtrol.ModbusWriteMultiBaseAry[10] = crc[0];
            UpgradeProtrol.ModbusWriteMultiBaseAry[11] = crc[1];
            // This method has no try/catch, unlike SendSearchCmd. A failing serial write reaches
            // the caller and leaves m_RealSearchStep unchanged.
            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteMultiBaseAry, 0, 12); // send packet size is 12 bytes.
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteMultiBaseAry, 0, 12);
            else
                m_serialPort.Write(UpgradeProtrol.ModbusWriteMultiBaseAry, 0, 12);
            // The ACK state is set only after the write call returns.
            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xF2_ACK;

            // Logs only the 12 bytes that were sent, not the whole buffer.
            string DebugModbus = System.BitConverter.ToString(UpgradeProtrol.ModbusWriteMultiBaseAry, 0, 12);
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " Oblerex: Modbus Write: " + DebugModbus);
        }


        //0x00F6
        public void Send0xF6ModbusFrm(byte flag)
        {
            // Builds an 8-byte function 0x06 (write single register) frame for register 0x00F6,
            // with value 0x00 then flag, so flag 1 gives 00 F6 00 01. The high byte is fixed at 0,
            // so only values 0..255 can be written.
            UpgradeProtrol.ModbusWriteBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusWriteBaseAry[1] = 0X06;
            UpgradeProtrol.ModbusWriteBaseAry[2] = 0x00;
            UpgradeProtrol.ModbusWriteBaseAry[3] = 0xF6;
            UpgradeProtrol.ModbusWriteBaseAry[4] = 0x00;
            UpgradeProtrol.ModbusWriteBaseAry[5] = flag;


            byte[] crc = new byte[2];
            // As in SendSearchCmd, the CRC covers Length - 2 bytes and goes to indexes 6 and 7, so
            // the single-register buffer must be eight bytes long.
            crc = PCMaster.Common.FileDialog.ToModbus(UpgradeProtrol.ModbusWriteBaseAry, UpgradeProtrol.ModbusWriteBaseAry.Length - 2);
            UpgradeProtrol.ModbusWriteBaseAry[6] = crc[0];
            UpgradeProtrol.ModbusWriteBaseAry[7] = crc[1];
            // No exception is handled here, so a failed write skips the state change below.
            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else
                m_serialPort.Write(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            // This is the only state change the method makes, and it happens after the send.
            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xF6_ACK;

            string DebugModbus = System.BitConverter.ToString(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " Oblerex: Modbus Write: " + DebugModbus);
        }

        //0x00F7
        public void Send0xF7ModbusFrm(byte flag)
        {
            // Same frame as Send0xF6ModbusFrm but for register 0x00F7, so flag 0x05 gives 00 F7 00
            // 05, with its own ACK state.
            UpgradeProtrol.ModbusWriteBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusWriteBaseAry[1] = 0X06;
            UpgradeProtrol.ModbusWriteBaseAry[2] = 0x00;
            UpgradeProtrol.ModbusWriteBaseAry[3] = 0xF7;
            UpgradeProtrol.ModbusWriteBaseAry[4] = 0x00;
            UpgradeProtrol.ModbusWriteBaseAry[5] = flag;


            byte[] crc = new byte[2];
            crc = PCMaster.Common.FileDialog.ToModbus(UpgradeProtrol.ModbusWriteBaseAry, UpgradeProtrol.ModbusWriteBaseAry.Length - 2);
            UpgradeProtrol.ModbusWriteBaseAry[6] = crc[0];
            UpgradeProtrol.ModbusWriteBaseAry[7] = crc[1];
            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else
                m_serialPort.Write(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xF7_ACK;

            string DebugModbus = System.BitConverter.ToString(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " Oblerex: Modbus Write: " + DebugModbus);
        }

        //0x00FD
        public void Send0xFDModbusFrm(byte flag)
        {
            // Register 0x00FD, with the value's high byte fixed at 0 and the low byte set to flag.
            UpgradeProtrol.ModbusWriteBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusWriteBaseAry[1] = 0X06;
            UpgradeProtrol.ModbusWriteBaseAry[2] = 0x00;
            UpgradeProtrol.ModbusWriteBaseAry[3] = 0xFD;
            UpgradeProtrol.ModbusWriteBaseAry[4] = 0x00;
            UpgradeProtrol.ModbusWriteBaseAry[5] = flag;


            byte[] crc = new byte[2];
            crc = PCMaster.Common.FileDialog.ToModbus(UpgradeProtrol.ModbusWriteBaseAry, UpgradeProtrol.ModbusWriteBaseAry.Length - 2);
            UpgradeProtrol.ModbusWriteBaseAry[6] = crc[0];
            UpgradeProtrol.ModbusWriteBaseAry[7] = crc[1];
            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else
                m_serialPort.Write(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xFD_ACK;

            string DebugModbus = System.BitConverter.ToString(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " Oblerex: Modbus Write: " + DebugModbus);
        }

        //0x00FE
        public void Send0xFEModbusFrm(byte flag)
        {
            // Register 0x00FE, built and sent exactly like the 0x00F6 frame apart from the
            // register and ACK state.
            UpgradeProtrol.ModbusWriteBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusWriteBaseAry[1] = 0X06;
            UpgradeProtrol.ModbusWriteBaseAry[2] = 0x00;
            UpgradeProtrol.ModbusWriteBaseAry[3] = 0xFE;
            UpgradeProtrol.ModbusWriteBaseAry[4] = 0x00;
            UpgradeProtrol.ModbusWriteBaseAry[5] = flag;


            byte[] crc = new byte[2];
            crc = PCMaster.Common.FileDialog.ToModbus(UpgradeProtrol.ModbusWriteBaseAry, UpgradeProtrol.ModbusWriteBaseAry.Length - 2);
            UpgradeProtrol.ModbusWriteBaseAry[6] = crc[0];
            UpgradeProtrol.ModbusWriteBaseAry[7] = crc[1];
            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else
                m_serialPort.Write(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xFE_ACK;

            string DebugModbus = System.BitConverter.ToString(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " Oblerex: Modbus Write: " + DebugModbus);
        }

        //0x00FF
        public void Send0xFFModbusFrm(UInt16 flag)
        {
            // Register 0x00FF takes a full 16-bit value rather than one byte.
            UpgradeProtrol.ModbusWriteBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusWriteBaseAry[1] = 0X06;
            UpgradeProtrol.ModbusWriteBaseAry[2] = 0x00;
            UpgradeProtrol.ModbusWriteBaseAry[3] = 0xFF;
            // Splits flag big-endian by division and remainder: 0x0102 (258) gives 258 / 256 = 1
            // and 258 % 256 = 2.
            UpgradeProtrol.ModbusWriteBaseAry[4] = (byte)(flag / 256);
            UpgradeProtrol.ModbusWriteBaseAry[5] = (byte)(flag % 256);


            byte[] crc = new byte[2];
            crc = PCMaster.Common.FileDialog.ToModbus(UpgradeProtrol.ModbusWriteBaseAry, UpgradeProtrol.ModbusWriteBaseAry.Length - 2);
            UpgradeProtrol.ModbusWriteBaseAry[6] = crc[0];
            UpgradeProtrol.ModbusWriteBaseAry[7] = crc[1];
            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else
                m_serialPort.Write(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xFF_ACK;

            string DebugModbus = System.BitConverter.ToString(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " Oblerex: Modbus Write: " + DebugModbus);
        }

        //0x0121
        public void Send0x121ModbusFrm(UInt16 u16Val)
        {
            // Writes the full 16-bit u16Val to register 0x0121 with function 0x06.
            UpgradeProtrol.ModbusWriteBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusWriteBaseAry[1] = 0X06;
            UpgradeProtrol.ModbusWriteBaseAry[2] = 0x01;
            UpgradeProtrol.ModbusWriteBaseAry[3] = 0x21;
            // The shift and cast split u16Val big-endian, so 0xABCD gives 0xAB then 0xCD.
            UpgradeProtrol.ModbusWriteBaseAry[4] = (byte)(u16Val >> 8);
            UpgradeProtrol.ModbusWriteBaseAry[5] = (byte)(u16Val);


            byte[] crc = new byte[2];
            crc = PCMaster.Common.FileDialog.ToModbus(UpgradeProtrol.ModbusWriteBaseAry, UpgradeProtrol.ModbusWriteBaseAry.Length - 2);
            UpgradeProtrol.ModbusWriteBaseAry[6] = crc[0];
            UpgradeProtrol.ModbusWriteBaseAry[7] = crc[1];
            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else
                m_serialPort.Write(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x121_ACK;

            string DebugModbus = System.BitConverter.ToString(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " Oblerex: Modbus Write: " + DebugModbus);
        }

        //0x0122
        public void Send0x122ModbusFrm(UInt16 u16Val)
        {
            // Same as Send0x121ModbusFrm but for register 0x0122, with its own ACK state.
            UpgradeProtrol.ModbusWriteBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusWriteBaseAry[1] = 0X06;
            UpgradeProtrol.ModbusWriteBaseAry[2] = 0x01;
            UpgradeProtrol.ModbusWriteBaseAry[3] = 0x22;
            UpgradeProtrol.ModbusWriteBaseAry[4] = (byte)(u16Val >> 8);
            UpgradeProtrol.ModbusWriteBaseAry[5] = (byte)(u16Val);


            byte[] crc = new byte[2];
            crc = PCMaster.Common.FileDialog.ToModbus(UpgradeProtrol.ModbusWriteBaseAry, UpgradeProtrol.ModbusWriteBaseAry.Length - 2);
            UpgradeProtrol.ModbusWriteBaseAry[6] = crc[0];
            UpgradeProtrol.ModbusWriteBaseAry[7] = crc[1];
            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else
                m_serialPort.Write(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x122_ACK;

            string DebugModbus = System.BitConverter.ToString(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " Oblerex: Modbus Write: " + DebugModbus);
        }

        //0x0123
        public void Send0x123ModbusFrm()
        {
            // Block write of three registers from 0x0123 in ModbusWriteMultiBaseAry, with byte 1
            // left as the buffer holds it. The 14-byte frame is six header bytes, six date-time
            // bytes and two CRC bytes.
            UpgradeProtrol.ModbusWriteMultiBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusWriteMultiBaseAry[2] = 0x01;
            UpgradeProtrol.ModbusWriteMultiBaseAry[3] = 0x23;
            UpgradeProtrol.ModbusWriteMultiBaseAry[4] = 0x00;
            // A count of 3 registers matches the six data bytes that follow, two bytes per
            // register.
            UpgradeProtrol.ModbusWriteMultiBaseAry[5] = 3;

            // All fields come from one reading of DateTime.Now plus one second. The year byte is
            // the year minus 2000, and the cast wraps for years outside 2000..2255.
            System.DateTime sendTime = System.DateTime.Now.AddSeconds(1);
            UpgradeProtrol.ModbusWriteMultiBaseAry[6] = (byte)(sendTime.Year - 2000);    //year;
            UpgradeProtrol.ModbusWriteMultiBaseAry[7] = (byte)(sendTime.Month);   //month;
            UpgradeProtrol.ModbusWriteMultiBaseAry[8] = (byte)(sendTime.Day);       //day
            // The fields are plain binary numbers. At 10:15:59 the added second makes the hour,
            // minute and second bytes 10, 16 and 0 (0x0A, 0x10, 0x00).
            UpgradeProtrol.ModbusWriteMultiBaseAry[9] = (byte)(sendTime.Hour);       //hour
            UpgradeProtrol.ModbusWriteMultiBaseAry[10] = (byte)(sendTime.Minute);    //minute;
            // The added second carries into the other fields.
            UpgradeProtrol.ModbusWriteMultiBaseAry[11] = (byte)(sendTime.Second);   //second


            byte[] crc = new byte[2];
            // The CRC covers the first 12 bytes and goes to indexes 12 and 13. The send and the
            // log below both use the fixed length 14.
            crc = PCMaster.Common.FileDialog.ToModbus(UpgradeProtrol.ModbusWriteMultiBaseAry, 12);
            UpgradeProtrol.ModbusWriteMultiBaseAry[12] = crc[0]; //CRC_0;
            UpgradeProtrol.ModbusWriteMultiBaseAry[13] = crc[1]; //CRC_1;


            // Sends exactly 14 bytes over the first available link in the usual order.
            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteMultiBaseAry, 0, 14);
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteMultiBaseAry, 0, 14);
            else
                m_serialPort.Write(UpgradeProtrol.ModbusWriteMultiBaseAry, 0, 14);
            // Set after the write returns, so an exception from the write leaves the state
            // unchanged.
            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x123_ACK;

            string DebugModbus = System.BitConverter.ToString(UpgradeProtrol.ModbusWriteMultiBaseAry, 0, 14);
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " Oblerex: Modbus Write: " + DebugModbus);
        }


        /// <summary>
        /// General form of the single-register senders: any register and any 16-bit value, with the
        /// caller choosing the state left in m_RealSearchStep. RegAddr 0x00F6, u16Val 1 and
        /// MODBUS_RTU_WRITE_0xF6_ACK give the same bytes and the same final state as
        /// Send0xF6ModbusFrm(1).
        /// </summary>
        public void SendModbusData_Func0x06(ushort RegAddr, ushort u16Val, E_REAL_SEARCH_STEP step)
        {
            UpgradeProtrol.ModbusWriteBaseAry[0] = (byte)(FrmMain.Msg_BoardNum + UpgradeProtrol.ModbusAddrOffset);
            UpgradeProtrol.ModbusWriteBaseAry[1] = 0x06;
            // The register address is written big-endian like the value, so RegAddr 0x0121 gives
            // 0x01 then 0x21.
            UpgradeProtrol.ModbusWriteBaseAry[2] = (byte)(RegAddr >> 8);
            UpgradeProtrol.ModbusWriteBaseAry[3] = (byte)(RegAddr);
            UpgradeProtrol.ModbusWriteBaseAry[4] = (byte)(u16Val >> 8);
            UpgradeProtrol.ModbusWriteBaseAry[5] = (byte)(u16Val);


            byte[] crc = new byte[2];
            crc = PCMaster.Common.FileDialog.ToModbus(UpgradeProtrol.ModbusWriteBaseAry, UpgradeProtrol.ModbusWriteBaseAry.Length - 2);
            UpgradeProtrol.ModbusWriteBaseAry[6] = crc[0];
            UpgradeProtrol.ModbusWriteBaseAry[7] = crc[1];
            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            else
                m_serialPort.Write(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            // The given step is stored without any check, so whatever the caller passes becomes
            // the current state.
            m_RealSearchStep = step;

            string DebugModbus = System.BitConverter.ToString(UpgradeProtrol.ModbusWriteBaseAry, 0, UpgradeProtrol.ModbusWriteBaseAry.Length);
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " Oblerex: Modbus Write: " + DebugModbus);
        }
    }
}
