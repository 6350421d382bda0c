using PCMaster.Common;
using System;
using System.Threading;

namespace PCMaster
{
    public partial class SerialUpgrade
    {
        public ushort CanBinUpdateResendCnt
        {
            get { return m_CanBinUpdateResendCnt; }
            set { m_CanBinUpdateResendCnt = value; }
        }

        public ushort FileDataRecvTimeOutCnt
        {
            get { return m_FileDataRecvTimeOutCnt; }
            set { m_FileDataRecvTimeOutCnt = value; }
        }

        public ushort UpragdeFinishRecvTimeOutCnt
        {
            get { return m_UpragdeFinishRecvTimeOutCnt; }
            set { m_UpragdeFinishRecvTimeOutCnt = value; }
        }

        public int ReSendTimes
        {
            get { return m_ReSendTimes; }
            set { m_ReSendTimes = value; }
        }

        public int RecvF02TimeOutCnt
        {
            get { return m_RecvF02TimeOutCnt; }
            set { m_RecvF02TimeOutCnt = value; }
        }

        #region modbus帧
        /// <summary>
        /// 地址码    1G
        ///功能码    1   10-16 写入
        ///寄存器起始地址2   15 --> 21
        ///寄存器数量    2   04 --> 4
        ///字节数 1       8
        ///设定值 8       0x07......0x00 版本号79000712
        ///CRC校验      2       CRC
        ///
        public void SendModbusInquireSetBinUpgrade(int commUdpStatus, int commBtStatus, int commStatus)
        {
            // The slave address is the board number shifted by the protocol address offset. The
            // sum is truncated to a byte.
            UpgradeProtrol.ModbusUpgradeBaseAry[0] = (byte)((byte)(FrmMain.UpgradeBoardNum) + UpgradeProtrol.ModbusAddrOffset);//1
            UpgradeProtrol.ModbusUpgradeBaseAry[1] = 0x10;   //2
            UpgradeProtrol.ModbusUpgradeBaseAry[2] = 0x0f;   //3
            UpgradeProtrol.ModbusUpgradeBaseAry[3] = 0x06;   //4
            UpgradeProtrol.ModbusUpgradeBaseAry[4] = 0x00;
            UpgradeProtrol.ModbusUpgradeBaseAry[5] = 0x07;  //6

            // Multi-byte fields go out most significant byte first, so on a little-endian host the
            // bytes are reversed.
            Byte[] tmp = System.BitConverter.GetBytes(Crc32);
            //Reverse data byte order to comply with the protocol
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(tmp);
            }
            UpgradeProtrol.ModbusUpgradeBaseAry[6] = (byte)(tmp[0]);//7
            UpgradeProtrol.ModbusUpgradeBaseAry[7] = (byte)(tmp[1]);// 
            UpgradeProtrol.ModbusUpgradeBaseAry[8] = (byte)(tmp[2]);// 
            UpgradeProtrol.ModbusUpgradeBaseAry[9] = (byte)(tmp[3]);//10 

            tmp = System.BitConverter.GetBytes(BinId);
            //Reverse data byte order to comply with the protocol
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(tmp);
            }//11
            UpgradeProtrol.ModbusUpgradeBaseAry[10] = (byte)(tmp[0]);//11
            UpgradeProtrol.ModbusUpgradeBaseAry[11] = (byte)(tmp[1]);////12 
            UpgradeProtrol.ModbusUpgradeBaseAry[12] = (byte)(tmp[2]);// 13
            UpgradeProtrol.ModbusUpgradeBaseAry[13] = (byte)(tmp[3]);//14 

            // The version bytes are kept in m_mcuSw so the later request command can send the same
            // version.
            UpgradeProtrol.m_mcuSw[0] = (byte)(tmp[0]);//11
            UpgradeProtrol.m_mcuSw[1] = (byte)(tmp[1]);////12 
            UpgradeProtrol.m_mcuSw[2] = (byte)(tmp[2]);// 13
            UpgradeProtrol.m_mcuSw[3] = (byte)(tmp[3]);//14 

            UpgradeProtrol.ModbusUpgradeBaseAry[14] = (byte)FrmMain.UpgradeFiletEncAlgo;   // 0--no need encry ,1--encry
            // Byte 15 tells the board the link type: 4 for Bluetooth or UDP, and 5 or 6 for serial
            // status 1 or 2. For any other status the previous value stays.
            if (commBtStatus == 1 || commUdpStatus == 1)
                UpgradeProtrol.ModbusUpgradeBaseAry[15] = 0x04;    //15
            else if (commStatus == 1)
                UpgradeProtrol.ModbusUpgradeBaseAry[15] = 0x05;
            else if (commStatus == 2)
                UpgradeProtrol.ModbusUpgradeBaseAry[15] = 0x06;

            tmp = System.BitConverter.GetBytes(FileLen);
            //Reverse data byte order to comply with the protocol
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(tmp);
            }
            // Indexing from the end takes the four low-order bytes whatever the width of FileLen.
            UpgradeProtrol.ModbusUpgradeBaseAry[16] = (byte)(tmp[tmp.Length - 4]);   // 17
            UpgradeProtrol.ModbusUpgradeBaseAry[17] = (byte)(tmp[tmp.Length - 3]);
            UpgradeProtrol.ModbusUpgradeBaseAry[18] = (byte)(tmp[tmp.Length - 2]);
            UpgradeProtrol.ModbusUpgradeBaseAry[19] = (byte)(tmp[tmp.Length - 1]);

            byte[] modbus = new byte[2];
            // The CRC covers the first 20 bytes and is appended as bytes 20 and 21, giving a
            // 22-byte frame.
            modbus = FileDialog.ToModbus(UpgradeProtrol.ModbusUpgradeBaseAry, 20);
            UpgradeProtrol.ModbusUpgradeBaseAry[20] = modbus[0];
            UpgradeProtrol.ModbusUpgradeBaseAry[21] = modbus[1];

            Thread.Sleep(500);
            String strRecvCmdWaitTime = BitConverter.ToString(UpgradeProtrol.ModbusUpgradeBaseAry, 0, 22);
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " Oblerex: Send Modbus Inquire Set Upgrade Energy-Storage-Battery packet " + strRecvCmdWaitTime);
            
            // The link is chosen in a fixed order: UDP, then Bluetooth, then serial.
            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
            {
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusUpgradeBaseAry, 0, 22);
            }
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus()==1)
            {
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusUpgradeBaseAry, 0, 22);
            }
            else
            {
                m_serialPort.Write(UpgradeProtrol.ModbusUpgradeBaseAry, 0, 22);
            }

            // The step moves to waiting for the acknowledgement only after the write, so the
            // receive side matches replies to this command.
            m_UpgradeStep = E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_SET_CMD_ACK;
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1424, 0, 0);
        }

        ///地址码   1
        ///功能码   1   10
        ///寄存器起始地址2   15 --> 3
        ///寄存器数量    2   00 --> 2
        ///字节数        1   02
        ///设定值    2       0xaa ack或者 0x55nack   w1w0----->msb,lsb
        ///CRC校验      2       CRC
        public void SendModbusInquireBinUpgrade()
        {
            UpgradeProtrol.ModbusUpgradeBaseAry[0] = (byte)((byte)(FrmMain.UpgradeBoardNum) + UpgradeProtrol.ModbusAddrOffset);//1
            UpgradeProtrol.ModbusUpgradeBaseAry[1] = 0x10;   //2
            UpgradeProtrol.ModbusUpgradeBaseAry[2] = 0x0f;   //3
            UpgradeProtrol.ModbusUpgradeBaseAry[3] = 0x05;   //4
            UpgradeProtrol.ModbusUpgradeBaseAry[4] = 0x00;   //5
            UpgradeProtrol.ModbusUpgradeBaseAry[5] = 0x02;  //6]

            // Bytes 6 and 7 select the target image: 0 for the master, and 1, 2 or 3 for the slave
            // types.
            if (FrmAndMore.isMasterUpgrade)
            {
                UpgradeProtrol.ModbusUpgradeBaseAry[6] = 0X00;   //7
                UpgradeProtrol.ModbusUpgradeBaseAry[7] = 0X00;   //8
            }
            else
            {
                if (FrmAndMore.iSlaveTypeIndex == 0)//新从机
                {
                    UpgradeProtrol.ModbusUpgradeBaseAry[6] = 0X01;   //7
                    UpgradeProtrol.ModbusUpgradeBaseAry[7] = 0X01;   //8
                }
                else if (FrmAndMore.iSlaveTypeIndex == 1)//旧从机，0x8000-0xA000
                {
                    UpgradeProtrol.ModbusUpgradeBaseAry[6] = 0X02;   //7
                    UpgradeProtrol.ModbusUpgradeBaseAry[7] = 0X02;   //8
                }
                else if (FrmAndMore.iSlaveTypeIndex == 2)//旧旧从机，0x8000-0xC000
                {
                    UpgradeProtrol.ModbusUpgradeBaseAry[6] = 0X03;   //7
                    UpgradeProtrol.ModbusUpgradeBaseAry[7] = 0X03;   //8
                }
            }

            // BinSizeLevel goes in byte 8 ahead of the frame CRC.
            UpgradeProtrol.ModbusUpgradeBaseAry[8] = UpgradeProtrol.BinSizeLevel;//9

            UpgradeProtrol.ModbusUpgradeBaseAry[9] = 0X00;//10

            byte[] modbus = new byte[2];
            modbus = FileDialog.ToModbus(UpgradeProtrol.ModbusUpgradeBaseAry, 10);
            UpgradeProtrol.ModbusUpgradeBaseAry[10] = modbus[0];
            UpgradeProtrol.ModbusUpgradeBaseAry[11] = modbus[1];


            String strRecvCmdWaitTime = BitConverter.ToString(UpgradeProtrol.ModbusUpgradeBaseAry, 0, 12);
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " Oblerex: Send Modbus Upgrade Energy-Storage-Battery packet " + strRecvCmdWaitTime);

            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
            {
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusUpgradeBaseAry, 0, 12);
            }
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)
            {
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusUpgradeBaseAry, 0, 12);
            }
            else
            {
                m_serialPort.Write(UpgradeProtrol.ModbusUpgradeBaseAry, 0, 12);
            }

            m_UpgradeStep = E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_CMD_ACK;
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1427, 0, 0);

            Thread.Sleep(500);
        }

        /// <summary>
        ///客户端地址  1   
        ///功能码 1   0x10
        ///寄存器起始地址2   15-->1
        ///寄存器数量 2   0x00-->4
        ///字节数 1   0x08
        ///CRC 4   文件异或校验和
        ///VERSION 8   版本号，需与输入文件名的版本号匹配

        public void SendModbusRequestBinUpgrade()
        {
            Thread.Sleep(100);//需适当延时800us后， 才能发送下一个命令
            UpgradeProtrol.ModbusUpgradeBaseAry[0] = (byte)((byte)(FrmMain.UpgradeBoardNum) + UpgradeProtrol.ModbusAddrOffset);//1
            UpgradeProtrol.ModbusUpgradeBaseAry[1] = 0x10;   //2
            UpgradeProtrol.ModbusUpgradeBaseAry[2] = 0x0f;   //3
            UpgradeProtrol.ModbusUpgradeBaseAry[3] = 0x01;   //4
            UpgradeProtrol.ModbusUpgradeBaseAry[4] = 0x00;
            UpgradeProtrol.ModbusUpgradeBaseAry[5] = 0x04;  //6

            UpgradeProtrol.ModbusUpgradeBaseAry[6] = (byte)(binFileXorCheckSum >> 24);//7
            UpgradeProtrol.ModbusUpgradeBaseAry[7] = (byte)(binFileXorCheckSum >> 16);//8
            UpgradeProtrol.ModbusUpgradeBaseAry[8] = (byte)(binFileXorCheckSum >> 8);//9
            UpgradeProtrol.ModbusUpgradeBaseAry[9] = (byte)(binFileXorCheckSum);//10

            UpgradeProtrol.ModbusUpgradeBaseAry[10] = (byte)(UpgradeProtrol.m_mcuSw[0]);//11
            UpgradeProtrol.ModbusUpgradeBaseAry[11] = (byte)(UpgradeProtrol.m_mcuSw[1]);// 
            UpgradeProtrol.ModbusUpgradeBaseAry[12] = (byte)(UpgradeProtrol.m_mcuSw[2]);// 
            UpgradeProtrol.ModbusUpgradeBaseAry[13] = (byte)(UpgradeProtrol.m_mcuSw[3]);//14 

            byte[] modbus = new byte[2];
            modbus = FileDialog.ToModbus(UpgradeProtrol.ModbusUpgradeBaseAry, 14);
            UpgradeProtrol.ModbusUpgradeBaseAry[14] = modbus[0];
            UpgradeProtrol.ModbusUpgradeBaseAry[15] = modbus[1];

            string strRecvCmdWaitTime = BitConverter.ToString(UpgradeProtrol.ModbusUpgradeBaseAry, 0, 16);
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " Oblerex: Send Modbus Upgrade Energy-Storage-Battery packet " + strRecvCmdWaitTime);

            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
            {
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusUpgradeBaseAry, 0, 16);
            }
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)
            {
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusUpgradeBaseAry, 0, 16);
            }
            else
            {
                m_serialPort.Write(UpgradeProtrol.ModbusUpgradeBaseAry, 0, 16);
            }
            m_UpgradeStep = E_UPGRADE_STEP.BIN_REQUEST_UPGRADE_CMD_ACK;
            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1440, 0, 0);
        }

        /// <summary>
        ///客户端地址码 1
        ///功能码    1   0x10
        ///寄存器起始地址2   15-->2
        ///寄存器总数量    2   0x02 --> 25
        ///字节数                1   0x32
        ///设定值75  数据长度（N）2+一帧数据长度    数据字节数/2
        ///lba  2   非零
        ///数据字节数（不包括crc）（除非最后一帧）
        ///crc  2   

        //</summary>
        public void SendModbusBinFileData()
        {
            // If the tool is offline with neither Bluetooth nor UDP active, the transfer is
            // aborted before any frame is built.
            if (FrmMain.OffLine && FrmCommSet.FatherFrm.GetCommBtStatus() == 0 && FrmCommSet.FatherFrm.GetCommUdpStatus()==0)
            {
                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1444, 85, 11);
                ExitBinUpgrade();
                return;
            }
            UpgradeProtrol.ModbusUpgradeBaseAry[0] = (byte)((byte)(FrmMain.UpgradeBoardNum) + UpgradeProtrol.ModbusAddrOffset);//1
            UpgradeProtrol.ModbusUpgradeBaseAry[1] = 0x10;   //2
            UpgradeProtrol.ModbusUpgradeBaseAry[2] = 0x0f;   //3
            UpgradeProtrol.ModbusUpgradeBaseAry[3] = 0x02;   //4
            // The register count covers the payload in 16-bit registers: data plus LBA, data CRC
            // and frame CRC, halved. A frameLen of 256 gives (256 + 6) / 2 = 131 registers, sent
            // high byte first.
            UpgradeProtrol.ModbusUpgradeBaseAry[4] = (byte)(((frameLen + 6) / 2) >> 8);
            UpgradeProtrol.ModbusUpgradeBaseAry[5] = (byte)((frameLen + 6) / 2);//6

            Int32 isLastLine = 0;
            byte[] tmpFileData = new byte[frameLen];

            #region BT write failure
            // When the previous Bluetooth or UDP write reported failure, the line counter steps
            // back so the same file data is sent again.
            if (FrmBtCommSet != null && FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)
            {
                if (FrmBtCommSet.WriteSucessStatus == 0)
                    m_CurrentLineNo--;
            }
            #endregion

            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
            {
                if (FrmUdpCommSet.WriteSucessStatus == 0)
                    m_CurrentLineNo--;
            }
            // LBA is the byte offset of this frame in the file, big-endian in bytes 6 to 9. For
            // example, line 3 with frameLen 256 gives 768.
            UInt32 LBA = Convert.ToUInt32(m_CurrentLineNo * frameLen);
            UpgradeProtrol.ModbusUpgradeBaseAry[6] = (byte)(LBA >> 24);//7
            UpgradeProtrol.ModbusUpgradeBaseAry[7] = (byte)(LBA >> 16);//8
            UpgradeProtrol.ModbusUpgradeBaseAry[8] = (byte)(LBA >> 8);//9
            UpgradeProtrol.ModbusUpgradeBaseAry[9] = (byte)(LBA);//10
            for (int i = 0; i < frameLen; i++)
            {
                // Bytes past the end of the file are sent as zeros, so the frame length stays
                // fixed. A frame that needs padding marks the last line.
                if ((frameLen * m_CurrentLineNo + i) < m_FileLength)
                {
                    tmpFileData[i] = UpgradeProtrol.m_binFileStream[frameLen * m_CurrentLineNo + i];
                    UpgradeProtrol.ModbusUpgradeBaseAry[10 + i] = UpgradeProtrol.m_binFileStream[frameLen * m_CurrentLineNo + i];//11
                }
                else
                {
                    tmpFileData[i] = 0;
                    UpgradeProtrol.ModbusUpgradeBaseAry[10 + i] = 0;//11
                    isLastLine = 1;
                }
            }

            // The counter advances only after the frame is filled, so on return it names the next
            // line to send.
            m_CurrentLineNo++;


            byte[] modbus = new byte[2];
            // The first CRC covers only the file data and sits right after it. The second covers
            // the whole frame, including that first CRC, and closes it. The full frame is frameLen
            // + 14 bytes.
            modbus = FileDialog.ToModbus(tmpFileData, frameLen);
            UpgradeProtrol.ModbusUpgradeBaseAry[(frameLen + 10)] = modbus[0];
            UpgradeProtrol.ModbusUpgradeBaseAry[(frameLen + 11)] = modbus[1];
            //tcp不需要crc check pc2，lcd需要，encry
            modbus = FileDialog.ToModbus(UpgradeProtrol.ModbusUpgradeBaseAry, frameLen + 12);
            UpgradeProtrol.ModbusUpgradeBaseAry[(frameLen + 12)] = modbus[0];
            UpgradeProtrol.ModbusUpgradeBaseAry[(frameLen + 13)] = modbus[1];
            try
            {
                if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
                {
                    FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusUpgradeBaseAry, 0, (frameLen + 14));
                }
                else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus() == 1)
                {
                    m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusUpgradeBaseAry, 0, (frameLen + 14));
                }
                else
                {
                    m_serialPort.Write(UpgradeProtrol.ModbusUpgradeBaseAry, 0, (frameLen + 14));
                }
            }
            catch (Exception)
            {
                Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "Upgrade bin 升级失败 ");
                ExitBinUpgrade();
                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1446, 85, 11);
                return;
            }

            // Versions 0 and 2 get no fixed pause here, because their pacing comes from the resend
            // logic in ProcessUpgrade. Other versions sleep per frame, and slaves wait longer than
            // the master.
            if ((FrmMain.UpgradeVersion == 0) || (FrmMain.UpgradeVersion == 2))
            { }
            else
            {
                //Order of the next command must be 800us later than sending
                if (FrmAndMore.isMasterUpgrade)
                {
                    if (GetBaudRate == 115200)
                        Thread.Sleep(5 +FrmMain.FileTransferIntervalTime); //ms
                    else
                        Thread.Sleep(10 +FrmMain.FileTransferIntervalTime);
                }
                else
                {
                    if (GetBaudRate == 115200)
                        Thread.Sleep(100+FrmMain.FileTransferIntervalTime); //ms
                    else
                        Thread.Sleep(50+FrmMain.FileTransferIntervalTime);
                }
            }

            // m_CurrentLineNo has already been advanced, so the extra frameLen * 100 term looks
            // one frame ahead. With frameLen 256, a 2560-byte file and counter 3: (76800 + 25600)
            // / 2560 = 40. The result can go over 100 before the end, so the last line forces
            // exactly 100.
            Int32 percent = (m_CurrentLineNo * frameLen * 100 + frameLen * 100) / (Int32)(m_FileLength);

            // Reaching the padded frame moves the state machine to the finish command on its next
            // tick.
            if (isLastLine == 1)
            {
                percent = 100;
                m_UpgradeStep = E_UPGRADE_STEP.BIN_UPGRADE_FINISH_CMD;
            }
            else
            {
            }

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1443, percent, isLastLine);
        }

        public void SendModbusBinUpgradeFinish()
        {
            Thread.Sleep(50);
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " Modbus Upgrade finish bin 0x03:");
            UpgradeProtrol.ModbusUpgradeBaseAry[0] = (byte)((byte)(FrmMain.UpgradeBoardNum) + UpgradeProtrol.ModbusAddrOffset);//1
            UpgradeProtrol.ModbusUpgradeBaseAry[1] = 0x10;   //2
            UpgradeProtrol.ModbusUpgradeBaseAry[2] = 0x0f;   //3
            UpgradeProtrol.ModbusUpgradeBaseAry[3] = 0x03;   //4
            UpgradeProtrol.ModbusUpgradeBaseAry[4] = 0x00;
            UpgradeProtrol.ModbusUpgradeBaseAry[5] = 0x01;  //6

            UpgradeProtrol.ModbusUpgradeBaseAry[6] = 0X00;//7
            UpgradeProtrol.ModbusUpgradeBaseAry[7] = 0X00;//8

            byte[] modbus = new byte[2];
            modbus = FileDialog.ToModbus(UpgradeProtrol.ModbusUpgradeBaseAry, 8);
            UpgradeProtrol.ModbusUpgradeBaseAry[8] = modbus[0];
            UpgradeProtrol.ModbusUpgradeBaseAry[9] = modbus[1];

            String strRecvCmdWaitTime = BitConverter.ToString(UpgradeProtrol.ModbusUpgradeBaseAry, 0, 10);
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " Oblerex: Send Modbus " + strRecvCmdWaitTime);

            if (FrmUdpCommSet != null && FrmUdpCommSet.FatherFrm.GetCommUdpStatus() == 1)
            {
                FrmUdpCommSet.WriteDataAsync(UpgradeProtrol.ModbusUpgradeBaseAry, 0, 10);
            }
            else if (m_FrmBtCommSet != null && m_FrmBtCommSet.FatherFrm.GetCommBtStatus()==1)
            {
                m_FrmBtCommSet.WriteDataAsync(UpgradeProtrol.ModbusUpgradeBaseAry, 0, 10);
            }
            else
            {
                m_serialPort.Write(UpgradeProtrol.ModbusUpgradeBaseAry, 0, 10);
            }

            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1445, 0, 0);
            m_UpgradeStep = E_UPGRADE_STEP.BIN_UPGRADE_FINISH_CMD_ACK;
        }
        #endregion


        public void ExitBinUpgrade()
        {
            Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " exti CAN Upgrade  ");
            // frameLen returns to 256 so the next upgrade starts from the default frame size.
            frameLen = 256;
            FrmMain.bootOrAPP = 1;//1 app or dsp ,0 boot 
            m_UpgradeStep = E_UPGRADE_STEP.UPGRADE_STEP_NULL;
            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
            //4.7.3 finish upgrade ,we restore bps as original
            if (((FrmMain.UpgradeVersion == 2) || (FrmMain.UpgradeVersion == 0)) && m_serialPort != null)
            {
                if (m_serialPort.BaudRate != m_DefaultBaudRate)
                {
                    curBaudRate = m_DefaultBaudRate;
                    SwitchBaudRate(curBaudRate);
                    FrmCommSet.updateCbSerialBaudRate(curBaudRate);
                }
            }

            #region BT
            //== 2 is connected in dll.
            if (FrmCommSet.FatherFrm.BtConnectStatus == 2)
            {
                FrmCommSet.FatherFrm.SetCommStatus(0);
                FrmCommSet.FatherFrm.SetCommBtStatus(0);
            }
            #endregion
        }

        public void ProcessUpgrade(int commUdpStatus, int commBtStatus, int commStatus)
        {
            int tmp;
            switch (m_UpgradeStep)
            {
                //Notice Server to  prepare upgrade.
                case E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_SET_CMD:
                    SendModbusInquireSetBinUpgrade(commUdpStatus, commBtStatus, commStatus);
                    break;

                case E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_SET_CMD_ACK:
                    tmp = 0;
                    if (commUdpStatus == 1)
                    {
                        tmp = 30;
                    }
                    else if (commBtStatus == 1)
                    {
                        tmp = 10;
                    }
                    else
                    {
                        tmp = 300;
                    }

                    m_UpragdeFinishRecvTimeOutCnt++;
                    // Each tick without an answer counts up. Once the per-link limit is reached,
                    // the request is retried, and the third timeout gives up.
                    if (m_UpragdeFinishRecvTimeOutCnt >= tmp)
                    {
                        lineErrCount++;

                        if (lineErrCount >= 3)
                        {
                            m_UpragdeFinishRecvTimeOutCnt = 0;
                            lineErrCount = 0;
                            // Version 0 falls back to version 1 and the older inquire command when
                            // the set command is never acknowledged. Version 2 stops and reports
                            // instead.
                            if (FrmMain.UpgradeVersion == 0)
                            {
                                FrmMain.UpgradeVersion = 1;
                                m_UpgradeStep = E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_CMD;
                            }
                            else if (FrmMain.UpgradeVersion == 2)
                            {
                                m_UpgradeStep = E_UPGRADE_STEP.UPGRADE_STEP_NULL;
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                                Win32API.PostMessage(m_hwnd, 1426, 0, 0);
                            }

                        }
                        else
                        {
                            m_UpragdeFinishRecvTimeOutCnt = 0;
                            m_UpgradeStep = E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_SET_CMD;
                        }
                    }
                    break;
                case E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_CMD:
                    SendModbusInquireBinUpgrade();
                    break;

                case E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_CMD_ACK:
                    tmp = 75;
                    if (commUdpStatus == 1)
                    {
                        tmp = 10;
                    }
                    else if (commBtStatus == 1)
                    {
                        tmp = 5;
                    }
                    else
                    {
                        tmp = 75;
                    }
                    m_UpragdeFinishRecvTimeOutCnt++;
                    if (m_UpragdeFinishRecvTimeOutCnt >= tmp)
                    {
                        lineErrCount++;

                        // After three unanswered inquiries the upgrade stops and the search state
                        // machine resumes reading registers.
                        if (lineErrCount >= 3)
                        {
                            m_UpragdeFinishRecvTimeOutCnt = 0;
                            lineErrCount = 0;
                            m_UpgradeStep = E_UPGRADE_STEP.UPGRADE_STEP_NULL;
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                            Win32API.PostMessage(m_hwnd, 1429, 0, 0);
                        }
                        else
                        {
                            m_UpragdeFinishRecvTimeOutCnt = 0;
                            m_UpgradeStep = E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_CMD;
                        }
                    }
                    break;
                case E_UPGRADE_STEP.BIN_REQUEST_UPGRADE_CMD:
                    SendModbusRequestBinUpgrade();
                    break;

                case E_UPGRADE_STEP.BIN_REQUEST_UPGRADE_CMD_ACK:
                    if (FrmAndMore.isMasterUpgrade)
                    {
                        tmp = 200;
                    }
                    else
                    {
                        tmp = 250;
                    }
                    if (commUdpStatus == 1)
                    {
                        tmp = 20;
                    }
                    else if (commBtStatus == 1)
                    {
                        tmp = 15;
                    }

                    m_UpragdeFinishRecvTimeOutCnt++;
                    if (m_UpragdeFinishRecvTimeOutCnt >= tmp)
                    {
                        lineErrCount++;

                        if (lineErrCount >= 3)
                        {
                            m_UpragdeFinishRecvTimeOutCnt = 0;
                            lineErrCount = 0;
                            m_UpgradeStep = E_UPGRADE_STEP.UPGRADE_STEP_NULL;
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                            Win32API.PostMessage(m_hwnd, 1442, 0, 0);
                            // A Bluetooth link that reports connected (value 2) is dropped when
                            // the request finally fails.
                            if (FrmCommSet.FatherFrm.BtConnectStatus == 2)
                            {
                                FrmCommSet.FatherFrm.SetCommStatus(0);
                                FrmCommSet.FatherFrm.SetCommBtStatus(0);
                            }
                        }
                        else
                        {
                            // Retrying the request marks the board as being in boot mode before
                            // resending.
                            FrmMain.bootOrAPP = 0;
                            m_UpragdeFinishRecvTimeOutCnt = 0;
                            m_UpgradeStep = E_UPGRADE_STEP.BIN_REQUEST_UPGRADE_CMD;
                        }
                    }
                    break;

                case E_UPGRADE_STEP.BIN_SEND_FILE_CMD:
                    #region f20300
                    // This resend path applies only after at least one line has been sent and
                    // while no transfer delay is pending. Version 1 and delayed transfers take the
                    // next branch instead.
                    if ((FrmMain.UpgradeVersion != 1) && (m_CurrentLineNo != 0) && m_transDelayTime <= 0)
                    {
                        if (FrmMain.UpgradeVersion == 2 || FrmMain.UpgradeVersion == 0)
                        {
                            tmp = 150;
                            if (commUdpStatus == 1)
                            {
                                tmp = 15;
                            }
                            else if (commBtStatus == 1)
                            {
                                tmp = 9;
                            }

                            RecvF02TimeOutCnt++;
                            // For versions 0 and 2, a missing acknowledgement resends the previous
                            // line every tmp ticks, at most 10 times. For example, with tmp 150
                            // the resends fall at ticks 150, 300 … 1500.
                            if (RecvF02TimeOutCnt % tmp == 0 && RecvF02TimeOutCnt <= tmp * 10)
                            {
                                //Resend condition 1, previous upgrade was miss interval timeout 

                                m_CurrentLineNo--;
                                m_UpgradeStep = E_UPGRADE_STEP.BIN_SEND_FILE_CMD;
                                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1444, 165, m_CurrentLineNo);

                                m_Resend = 1;
                                // Only for serial port type 1, a short pause comes before the
                                // resend.
                                if (UpgradeProtrol.serial_port_type == 1)
                                    Thread.Sleep(5);
                                SendModbusBinFileData();
                            }

                            // Past tmp * 11 ticks (1650 for serial) the upgrade is abandoned and
                            // the window is notified.
                            if (RecvF02TimeOutCnt > tmp * 11)
                            {
                                Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1444, 85, 11);
                                ExitBinUpgrade();
                                return;
                            }
                        }
                    }
                    else if (((FrmMain.UpgradeVersion == 1) || (m_transDelayTime > 0)) && ((m_serialPort != null && !m_serialPort.IsOpen && FrmMain.CommBtStus == 0) || (FrmMain.CommBtStus == 1 && FrmCommSet.FatherFrm.BtConnectStatus == 2)))
                    {
                        tmp = 150;
                        if (commUdpStatus == 1)
                        {
                            tmp = 15;
                        }
                        else if (commBtStatus == 1)
                        {
                            tmp = 9;
                        }
                        m_UpragdeFinishRecvTimeOutCnt++;
                        if (m_UpragdeFinishRecvTimeOutCnt % tmp == 0 && m_UpragdeFinishRecvTimeOutCnt <= tmp * 10)
                        {
                            //Resend condition 2, SerialPort is close
                            m_CurrentLineNo--;
                            m_UpgradeStep = E_UPGRADE_STEP.BIN_SEND_FILE_CMD;
                            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1444, 165, m_CurrentLineNo);
                            SendModbusBinFileData();
                        }

                        if (m_UpragdeFinishRecvTimeOutCnt > tmp * 11)
                        {
                            m_UpragdeFinishRecvTimeOutCnt = 0;
                            Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1444, 85, 11);
                            ExitBinUpgrade();
                        }
                    }
                    else
                        SendModbusBinFileData();
                    break;
                    #endregion
                #region f20300 not used
                // Reaching this step ends the upgrade as a failure.
                case E_UPGRADE_STEP.BIN_SEND_FILE_CMD_ACK:
                    Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + "Upgrade bin 升级失败 ");
                    ExitBinUpgrade();
                    break;
                #endregion
                case E_UPGRADE_STEP.BIN_UPGRADE_FINISH_CMD:
                    SendModbusBinUpgradeFinish();
                    break;

                case E_UPGRADE_STEP.BIN_UPGRADE_FINISH_CMD_ACK:
                    tmp = 100;
                    if (commUdpStatus == 1)
                    {
                        tmp = 30;
                    }
                    else if (commBtStatus == 1)
                    {
                        tmp = 50;
                    }
                    if (FrmAndMore.isMasterUpgrade)
                    {

                    }
                    else
                    {
                        // Slave boards get twice the wait for the finish acknowledgement.
                        tmp = tmp * 2;
                    }

                    m_UpragdeFinishRecvTimeOutCnt++;
                    // The finish step times out with a strict greater-than, one tick later than
                    // the other steps.
                    if (m_UpragdeFinishRecvTimeOutCnt > tmp)
                    {
                        m_UpragdeFinishRecvTimeOutCnt = 0;
                        ExitBinUpgrade();
                        Win32API.PostMessage(UpgradeProtrol.m_hwnd, 1445, 85, 11);
                    }
                    else
                    {
                        // While still waiting, the finish command is sent once more at a single
                        // tick: 20 for serial, 10 for Bluetooth, 15 for UDP.
                        if (((m_UpragdeFinishRecvTimeOutCnt == 20 && commBtStatus == 0) || (m_UpragdeFinishRecvTimeOutCnt == 10 && commBtStatus == 1 || (m_UpragdeFinishRecvTimeOutCnt == 15 && commUdpStatus == 1))))
                        {
                            if (m_UpgradeStep != E_UPGRADE_STEP.UPGRADE_STEP_NULL)
                            {
                                SendModbusBinUpgradeFinish();
                            }

                        }
                    }
                    break;
            }
        }

    }

}
