/*
 * Handles each Modbus RTU reply frame received over the serial link and then sends at most one
 * queued request. ProcessRcvMsg first looks at m_UpgradeStep: in the idle step it picks a checker
 * from m_RealSearchStep, and in an upgrade step it calls the handler for that stage. After
 * dispatch it drains three shared request queues in a fixed order: queueSet0x06 single-register
 * writes, then queueSet0x10 multi-register writes, then queueGet0x03 reads. Each queue is only
 * served while the link status is 1 and no upgrade is running. Otherwise that queue is emptied.
 */
using System;

namespace PCMaster
{
    public partial class SerialUpgrade
    {
        /// <summary>
        /// Entry point for one received frame in readBuf, which is passed unchanged to every
        /// checker. The method reads m_UpgradeStep, m_RealSearchStep, FrmMain.m_bmsType and
        /// FrmMain.CommStus, and it consumes the three request queues. It returns early only after
        /// starting a queued send. That early return means at most one queued request goes out per
        /// received frame, and the next frame that arrives gives the next queued request its turn.
        /// </summary>
        public void ProcessRcvMsg(byte[] readBuf)
        {
            // The idle branch and the upgrade branches further down form a single if/else-if
            // chain, so each frame goes to exactly one of these paths. A frame goes to the
            // m_RealSearchStep dispatch only while no upgrade stage is set. If m_UpgradeStep
            // matches none of the listed stages, no checker runs at all, but the queue section
            // below still runs.
            if (E_UPGRADE_STEP.UPGRADE_STEP_NULL == m_UpgradeStep)//IDLE STEP
            {
                    // m_RealSearchStep names the reply that is currently expected, and each case
                    // hands readBuf to the checker for that request. There is no default case. A
                    // step that is not listed, such as SEARCH_ID_NULL, drops the frame without any
                    // check, and control goes on to the queue section below.
                    switch (m_RealSearchStep)
                    {
                        // The bulk-read replies each have their own checker that takes only the
                        // frame. The ranges follow one another: 0x00–0x7E, 0x80–0xFE, 0x100–0x177,
                        // 0x178–0x1DF, 0x1E0–0x1FF and 0x200–0x250. Together they cover the
                        // register map from 0x00 to 0x250, with a gap only where 0x7F and 0xFF
                        // fall.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E_ACK:
                            CheckModbusRead0x00to0x7EData(readBuf);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x80to0xFE_ACK:
                            CheckModbusRead0x80to0xFEData(readBuf);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177_ACK:
                            CheckModbusRead0x100to0x177Data(readBuf);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x178to0x1DF_ACK:
                            CheckModbusRead0x178to0x1DFData(readBuf);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x1E0to0x1FF_ACK:
                            CheckModbusRead0x1E0to0x1FFData(readBuf);
                            break;
                        // The last range read ends at 0x250. The registers above it, from 0x251 to
                        // 0x2C3, are read through the CheckModbusReadResponseData cases further
                        // down, which take a follow-up step instead of having their own checker.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x200to0x250_ACK:
                            CheckModbusRead0x200to0x250Data(readBuf);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xFE_ACK:
                            // Each write-ack case passes the register address in decimal as the
                            // first argument, and it matches the hex in the step name: 0xFE is 254
                            // and 0xFF is 255. CheckModbusResult0x06 is used for single-register
                            // (function 0x06) replies and CheckModbusResult0x10 for multi-register
                            // (function 0x10) replies. The third and fourth arguments are
                            // per-register constants passed through unchanged. Here both are 0.
                            CheckModbusResult0x06(254, readBuf, 254, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xFF_ACK:
                            CheckModbusResult0x06(255, readBuf, 255, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xF2_ACK:
                            // Send0xF2ModbusFrm writes 0xF2 and 0xF3 with function 0x10.
                            CheckModbusResult0x10(242, readBuf, 1202, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x100_ACK:
                            // From 0x100 onward the third argument is a register-specific constant
                            // instead of 0. For example, 0x100 = 256 is paired with 1142. Keep the
                            // first argument and the step name in step with each other when you
                            // add a case, because the decimal address is written by hand.
                            CheckModbusResult0x06(256, readBuf, 1142, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x102_ACK:
                            // 0x102 and 0x103 both pass 1144 as the third argument, so two
                            // different write acknowledgements share that value. 0x102 = 258 and
                            // 0x103 = 259 are both checked as function 0x10 replies.
                            CheckModbusResult0x10(258, readBuf, 1144, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x103_ACK:
                            CheckModbusResult0x10(259, readBuf, 1144, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x106_ACK:
                            // The function 0x10 writes from 0x106 to 0x10F step through addresses
                            // 0x106, 0x109, 0x10B, 0x10D and 0x10F. The third argument rises by 2
                            // each time, from 1146 to 1154. The gaps between addresses match
                            // multi-register writes, so the registers in between have no ack case
                            // of their own.
                            CheckModbusResult0x10(262, readBuf, 1146, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x109_ACK:
                            CheckModbusResult0x10(265, readBuf, 1148, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x10B_ACK:
                            CheckModbusResult0x10(267, readBuf, 1150, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x10D_ACK:
                            CheckModbusResult0x10(269, readBuf, 1152, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x10F_ACK:
                            CheckModbusResult0x10(271, readBuf, 1154, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x111_ACK:
                            // From 0x111 to 0x122 every case is a single-register 0x06 ack, one
                            // per address. The third-argument values are not in address order. For
                            // example, 0x113 passes 1170 while 0x115 passes 1164.
                            CheckModbusResult0x06(273, readBuf, 1156, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x112_ACK:
                            CheckModbusResult0x06(274, readBuf, 1158, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x113_ACK:
                            CheckModbusResult0x06(275, readBuf, 1170, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x114_ACK:
                            // 0x114 = 276 passes 0 as the third argument, like the 0xFE and 0xFF
                            // cases, unlike its neighbours that carry a nonzero constant.
                            CheckModbusResult0x06(276, readBuf, 0, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x115_ACK:
                            CheckModbusResult0x06(277, readBuf, 1164, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x116_ACK:
                            CheckModbusResult0x06(278, readBuf, 1172, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x117_ACK:
                            CheckModbusResult0x06(279, readBuf, 1173, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x118_ACK:
                            CheckModbusResult0x06(280, readBuf, 1180, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x119_ACK:
                            CheckModbusResult0x06(281, readBuf, 1211, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11A_ACK:
                            CheckModbusResult0x06(282, readBuf, 1300, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11B_ACK:
                            CheckModbusResult0x06(283, readBuf, 1301, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11C_ACK:
                            CheckModbusResult0x06(284, readBuf, 1160, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11D_ACK:
                            CheckModbusResult0x06(285, readBuf, 1182, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11E_ACK:
                            CheckModbusResult0x06(286, readBuf, 1162, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11F_ACK:
                            CheckModbusResult0x06(287, readBuf, 1166, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x120_ACK:
                            CheckModbusResult0x06(288, readBuf, 1174, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x121_ACK:
                            CheckModbusResult0x06(289, readBuf, 1184, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x122_ACK:
                            CheckModbusResult0x06(290, readBuf, 1185, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x123_ACK:
                            // 0x123, 0x126 and 0x129 return to function 0x10 checks with a gap of
                            // 3 registers between them. 0x12B then switches back to 0x06. The
                            // check function has to match the function code of the request that
                            // produced this step.
                            CheckModbusResult0x10(291, readBuf, 1168, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x126_ACK:
                            CheckModbusResult0x10(294, readBuf, 1473, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x129_ACK:
                            CheckModbusResult0x10(297, readBuf, 1232, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x12B_ACK:
                            CheckModbusResult0x06(299, readBuf, 1178, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x12C_ACK:
                            CheckModbusResult0x06(300, readBuf, 1176, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x12D_ACK:
                            CheckModbusResult0x06(301, readBuf, 1475, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x12E_ACK:
                            CheckModbusResult0x06(302, readBuf, 1476, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x12F_ACK:
                            CheckModbusResult0x06(303, readBuf, 1477, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x130_ACK:
                            // From 0x130 to 0x14D the cases are 0x06 acks whose third argument
                            // mostly counts up from 1238 to 1267. The order is not strict:
                            // 0x134–0x137 use 1246–1249, and 0x138–0x13B use 1242–1245 before the
                            // run resumes at 1250.
                            CheckModbusResult0x06(304, readBuf, 1238, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x131_ACK:
                            CheckModbusResult0x06(305, readBuf, 1239, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x132_ACK:
                            CheckModbusResult0x06(306, readBuf, 1240, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x133_ACK:
                            CheckModbusResult0x06(307, readBuf, 1241, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x134_ACK:
                            CheckModbusResult0x06(308, readBuf, 1246, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x135_ACK:
                            CheckModbusResult0x06(309, readBuf, 1247, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x136_ACK:
                            CheckModbusResult0x06(310, readBuf, 1248, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x137_ACK:
                            CheckModbusResult0x06(311, readBuf, 1249, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x138_ACK:
                            CheckModbusResult0x06(312, readBuf, 1242, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x139_ACK:
                            CheckModbusResult0x06(313, readBuf, 1243, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13A_ACK:
                            CheckModbusResult0x06(314, readBuf, 1244, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13B_ACK:
                            CheckModbusResult0x06(315, readBuf, 1245, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13C_ACK:
                            CheckModbusResult0x06(316, readBuf, 1250, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13D_ACK:
                            CheckModbusResult0x06(317, readBuf, 1251, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13E_ACK:
                            CheckModbusResult0x06(318, readBuf, 1252, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13F_ACK:
                            CheckModbusResult0x06(319, readBuf, 1253, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x140_ACK:
                            CheckModbusResult0x06(320, readBuf, 1254, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x141_ACK:
                            CheckModbusResult0x06(321, readBuf, 1255, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x142_ACK:
                            CheckModbusResult0x06(322, readBuf, 1256, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x143_ACK:
                            CheckModbusResult0x06(323, readBuf, 1257, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x144_ACK:
                            CheckModbusResult0x06(324, readBuf, 1258, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x145_ACK:
                            CheckModbusResult0x06(325, readBuf, 1259, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x146_ACK:
                            CheckModbusResult0x06(326, readBuf, 1260, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x147_ACK:
                            CheckModbusResult0x06(327, readBuf, 1261, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x148_ACK:
                            CheckModbusResult0x06(328, readBuf, 1262, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x149_ACK:
                            CheckModbusResult0x06(329, readBuf, 1263, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14A_ACK:
                            CheckModbusResult0x06(330, readBuf, 1264, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14B_ACK:
                            CheckModbusResult0x06(331, readBuf, 1265, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14C_ACK:
                            CheckModbusResult0x06(332, readBuf, 1266, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14D_ACK:
                            CheckModbusResult0x06(333, readBuf, 1267, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14E_ACK:
                            // From 0x14E the arguments depend on FrmMain.m_bmsType, which is read
                            // each time this case runs. BMS_TYPE_01 passes a running third value
                            // (1272 here) with 0. BMS_TYPE_02 passes a shared third value with a
                            // nonzero fourth. If m_bmsType is neither type, no branch runs and the
                            // frame is dropped without a check.
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                CheckModbusResult0x06(334, readBuf, 1272, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                // For BMS_TYPE_02, registers 0x14E to 0x151 all use 1278, and the
                                // fourth argument goes 17, 33, 35, 34. The same four-value cycle
                                // repeats for 0x156–0x159 with 1279, 0x15A–0x15D with 1280, and
                                // 0x15E–0x161 with 1281.
                                CheckModbusResult0x06(334, readBuf, 1278, 17);
                            }
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14F_ACK:
                            // Worked example: a reply for 0x14F = 335 goes to
                            // CheckModbusResult0x06(335, readBuf, 1273, 0) under BMS_TYPE_01, and
                            // to CheckModbusResult0x06(335, readBuf, 1278, 33) under BMS_TYPE_02.
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                CheckModbusResult0x06(335, readBuf, 1273, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                CheckModbusResult0x06(335, readBuf, 1278, 33);
                            }
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x150_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                CheckModbusResult0x06(336, readBuf, 1274, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                CheckModbusResult0x06(336, readBuf, 1278, 35);
                            }
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x151_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                CheckModbusResult0x06(337, readBuf, 1275, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                CheckModbusResult0x06(337, readBuf, 1278, 34);
                            }
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x152_ACK:
                            // 0x152 and 0x153 do not depend on the BMS type. They pass 1268 and
                            // 1269 with 0 no matter which type is selected, which breaks the
                            // type-dependent run between 0x151 and 0x154.
                            CheckModbusResult0x06(338, readBuf, 1268, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x153_ACK:
                            CheckModbusResult0x06(339, readBuf, 1269, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x154_ACK:
                            // For 0x154 and 0x155 the BMS_TYPE_02 branch uses 1277 with 35 and 34
                            // only. Under BMS_TYPE_01 the third argument keeps counting up, 1270
                            // for 0x154 and 1271 for 0x155, and reaches 1287 at 0x161.
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                CheckModbusResult0x06(340, readBuf, 1270, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                CheckModbusResult0x06(340, readBuf, 1277, 35);
                            }
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x155_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                CheckModbusResult0x06(341, readBuf, 1271, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                CheckModbusResult0x06(341, readBuf, 1277, 34);
                            }
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x156_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                CheckModbusResult0x06(342, readBuf, 1276, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                CheckModbusResult0x06(342, readBuf, 1279, 17);
                            }
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x157_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                // Under BMS_TYPE_01, 0x157 passes 1277 and 0x158 passes 1278.
                                // These are the same third values that BMS_TYPE_02 uses for other
                                // registers, so a third value on its own does not identify a
                                // register. The pair (third, fourth) together with m_bmsType does.
                                CheckModbusResult0x06(343, readBuf, 1277, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                CheckModbusResult0x06(343, readBuf, 1279, 33);
                            }
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x158_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                CheckModbusResult0x06(344, readBuf, 1278, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                CheckModbusResult0x06(344, readBuf, 1279, 35);
                            }
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x159_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                CheckModbusResult0x06(345, readBuf, 1279, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                CheckModbusResult0x06(345, readBuf, 1279, 34);
                            }
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15A_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                CheckModbusResult0x06(346, readBuf, 1280, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                CheckModbusResult0x06(346, readBuf, 1280, 17);
                            }
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15B_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                CheckModbusResult0x06(347, readBuf, 1281, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                CheckModbusResult0x06(347, readBuf, 1280, 33);
                            }
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15C_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                CheckModbusResult0x06(348, readBuf, 1282, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                CheckModbusResult0x06(348, readBuf, 1280, 35);
                            }
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15D_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                CheckModbusResult0x06(349, readBuf, 1283, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                CheckModbusResult0x06(349, readBuf, 1280, 34);
                            }
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15E_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                CheckModbusResult0x06(350, readBuf, 1284, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                CheckModbusResult0x06(350, readBuf, 1281, 17);
                            }
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15F_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                CheckModbusResult0x06(351, readBuf, 1285, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                CheckModbusResult0x06(351, readBuf, 1281, 33);
                            }
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x160_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                CheckModbusResult0x06(352, readBuf, 1286, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                CheckModbusResult0x06(352, readBuf, 1281, 35);
                            }
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x161_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                CheckModbusResult0x06(353, readBuf, 1287, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                CheckModbusResult0x06(353, readBuf, 1281, 34);
                            }
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x162_ACK:
                            // From 0x162 to 0x16D the cases no longer depend on the BMS type. The
                            // third argument runs from 1288 to 1299. After that, 0x16E and 0x16F
                            // jump to 1302 and 1303, because 1300 and 1301 are already used by
                            // 0x11A and 0x11B.
                            CheckModbusResult0x06(354, readBuf, 1288, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x163_ACK:
                            CheckModbusResult0x06(355, readBuf, 1289, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x164_ACK:
                            CheckModbusResult0x06(356, readBuf, 1290, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x165_ACK:
                            CheckModbusResult0x06(357, readBuf, 1291, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x166_ACK:
                            CheckModbusResult0x06(358, readBuf, 1292, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x167_ACK:
                            CheckModbusResult0x06(359, readBuf, 1293, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x168_ACK:
                            CheckModbusResult0x06(360, readBuf, 1294, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x169_ACK:
                            CheckModbusResult0x06(361, readBuf, 1295, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16A_ACK:
                            CheckModbusResult0x06(362, readBuf, 1296, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16B_ACK:
                            CheckModbusResult0x06(363, readBuf, 1297, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16C_ACK:
                            CheckModbusResult0x06(364, readBuf, 1298, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16D_ACK:
                            CheckModbusResult0x06(365, readBuf, 1299, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16E_ACK:
                            CheckModbusResult0x06(366, readBuf, 1302, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16F_ACK:
                            CheckModbusResult0x06(367, readBuf, 1303, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x170_ACK:
                            // 0x170, 0x171 and 0x172 pass odd values 1205, 1207 and 1209, which
                            // step by 2 while the address steps by 1.
                            CheckModbusResult0x06(368, readBuf, 1205, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x171_ACK:
                            CheckModbusResult0x06(369, readBuf, 1207, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x172_ACK:
                            CheckModbusResult0x06(370, readBuf, 1209, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x173_ACK:
                            // 0x173, 0x174 and 0x175 pass 0 for both trailing arguments, as do
                            // 0xFE, 0xFF and 0x114. 0x176 and 0x177 then go back to nonzero
                            // values, 1216 and 1220.
                            CheckModbusResult0x06(371, readBuf, 0, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x174_ACK:
                            CheckModbusResult0x06(372, readBuf, 0, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x175_ACK:
                            CheckModbusResult0x06(373, readBuf, 0, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x176_ACK:
                            CheckModbusResult0x06(374, readBuf, 1216, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x177_ACK:
                            CheckModbusResult0x06(375, readBuf, 1220, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x17F_ACK:
                            // 0x17F, 0x18D, 0x19B and 0x1AB are function 0x10 writes spaced 14, 14
                            // and 16 registers apart. No ack cases exist for the addresses between
                            // them.
                            CheckModbusResult0x10(383, readBuf, 1188, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x18D_ACK:
                            CheckModbusResult0x10(397, readBuf, 1192, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x19B_ACK:
                            CheckModbusResult0x10(411, readBuf, 1194, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1AB_ACK:
                            CheckModbusResult0x10(427, readBuf, 1196, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C3_ACK:
                            // 0x1C3 to 0x1E9 come in groups of three consecutive registers. Each
                            // group shares one third value, and the fourth value cycles 49, 51,
                            // 50. The group order is 1270, 1272, 1271, 1273, 1276, 1278, 1277,
                            // 1279, 1280, 1281, 1282, 1283, 1284. Example: 0x1C6 = 454 starts the
                            // second group and passes (1272, 49).
                            CheckModbusResult0x06(451, readBuf, 1270, 49);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C4_ACK:
                            CheckModbusResult0x06(452, readBuf, 1270, 51);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C5_ACK:
                            CheckModbusResult0x06(453, readBuf, 1270, 50);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C6_ACK:
                            // 0x1C6 to 0x1C8 reuse third value 1272, which the BMS_TYPE_01 branch
                            // of 0x14E also uses with fourth 0. Only the fourth value tells these
                            // checks apart.
                            CheckModbusResult0x06(454, readBuf, 1272, 49);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C7_ACK:
                            CheckModbusResult0x06(455, readBuf, 1272, 51);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C8_ACK:
                            CheckModbusResult0x06(456, readBuf, 1272, 50);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C9_ACK:
                            CheckModbusResult0x06(457, readBuf, 1271, 49);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CA_ACK:
                            CheckModbusResult0x06(458, readBuf, 1271, 51);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CB_ACK:
                            CheckModbusResult0x06(459, readBuf, 1271, 50);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CC_ACK:
                            CheckModbusResult0x06(460, readBuf, 1273, 49);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CD_ACK:
                            CheckModbusResult0x06(461, readBuf, 1273, 51);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CE_ACK:
                            CheckModbusResult0x06(462, readBuf, 1273, 50);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CF_ACK:
                            CheckModbusResult0x06(463, readBuf, 1276, 49);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D0_ACK:
                            CheckModbusResult0x06(464, readBuf, 1276, 51);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D1_ACK:
                            CheckModbusResult0x06(465, readBuf, 1276, 50);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D2_ACK:
                            CheckModbusResult0x06(466, readBuf, 1278, 49);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D3_ACK:
                            CheckModbusResult0x06(467, readBuf, 1278, 51);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D4_ACK:
                            CheckModbusResult0x06(468, readBuf, 1278, 50);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D5_ACK:
                            CheckModbusResult0x06(469, readBuf, 1277, 49);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D6_ACK:
                            CheckModbusResult0x06(470, readBuf, 1277, 51);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D7_ACK:
                            CheckModbusResult0x06(471, readBuf, 1277, 50);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D8_ACK:
                            CheckModbusResult0x06(472, readBuf, 1279, 49);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D9_ACK:
                            CheckModbusResult0x06(473, readBuf, 1279, 51);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DA_ACK:
                            CheckModbusResult0x06(474, readBuf, 1279, 50);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DB_ACK:
                            CheckModbusResult0x06(475, readBuf, 1280, 49);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DC_ACK:
                            CheckModbusResult0x06(476, readBuf, 1280, 51);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DD_ACK:
                            CheckModbusResult0x06(477, readBuf, 1280, 50);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DE_ACK:
                            CheckModbusResult0x06(478, readBuf, 1281, 49);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DF_ACK:
                            CheckModbusResult0x06(479, readBuf, 1281, 51);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E0_ACK:
                            CheckModbusResult0x06(480, readBuf, 1281, 50);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E1_ACK:
                            CheckModbusResult0x06(481, readBuf, 1282, 49);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E2_ACK:
                            CheckModbusResult0x06(482, readBuf, 1282, 51);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E3_ACK:
                            CheckModbusResult0x06(483, readBuf, 1282, 50);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E4_ACK:
                            CheckModbusResult0x06(484, readBuf, 1283, 49);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E5_ACK:
                            CheckModbusResult0x06(485, readBuf, 1283, 51);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E6_ACK:
                            CheckModbusResult0x06(486, readBuf, 1283, 50);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E7_ACK:
                            CheckModbusResult0x06(487, readBuf, 1284, 49);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E8_ACK:
                            CheckModbusResult0x06(488, readBuf, 1284, 51);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E9_ACK:
                            CheckModbusResult0x06(489, readBuf, 1284, 50);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F1_ACK:
                            // 0x1F1 = 497 is the only function 0x10 ack between 0x1E9 and 0x203.
                            CheckModbusResult0x10(497, readBuf, 1227, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F5_ACK:
                            // The cases from 0x1F5 to 0x1FF are 0x06 acks. Their third values are
                            // not consecutive: they include 1228, 1234, 1236, the 1540s and 1550s,
                            // and 1310 for 0x1FB. There is no case for 0x1FC.
                            CheckModbusResult0x06(501, readBuf, 1228, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F6_ACK:
                            CheckModbusResult0x06(502, readBuf, 1234, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F7_ACK:
                            CheckModbusResult0x06(503, readBuf, 1236, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F8_ACK:
                            CheckModbusResult0x06(504, readBuf, 1540, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F9_ACK:
                            CheckModbusResult0x06(505, readBuf, 1542, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1FA_ACK:
                            CheckModbusResult0x06(506, readBuf, 1544, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1FB_ACK:
                            CheckModbusResult0x06(507, readBuf, 1310, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1FD_ACK:
                            CheckModbusResult0x06(509, readBuf, 1548, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1FE_ACK:
                            CheckModbusResult0x06(510, readBuf, 1550, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1FF_ACK:
                            CheckModbusResult0x06(511, readBuf, 1554, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x203_ACK:
                            // 0x203 = 515 is checked as a function 0x10 reply with 1537.
                            CheckModbusResult0x10(515, readBuf, 1537, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x220_ACK:
                            CheckModbusResult0x06(544, readBuf, 1556, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x226_ACK:
                            CheckModbusResult0x06(550, readBuf, 1562, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x227_ACK:
                            // 0x227 to 0x22A all pass 1564, with the fourth value 1, 2, 3, 4
                            // following the address. 0x22B keeps fourth value 4 but switches the
                            // third to 1457.
                            CheckModbusResult0x06(551, readBuf, 1564, 1);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x228_ACK:
                            CheckModbusResult0x06(552, readBuf, 1564, 2);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x229_ACK:
                            CheckModbusResult0x06(553, readBuf, 1564, 3);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x22A_ACK:
                            CheckModbusResult0x06(554, readBuf, 1564, 4);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x22B_ACK:
                            CheckModbusResult0x06(555, readBuf, 1457, 4);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x3000_ACK:
                            // The 0x3000 read and write replies each have a checker that takes
                            // only the frame, like the bulk-range reads at the top of the switch.
                            CheckModbusRead0x3000Data(readBuf);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x3000_ACK:
                            CheckModbusWrite0x3000Data(readBuf);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x20E_ACK:
                            // The 0x20E ack is matched but the frame is not checked. The switch
                            // exits and the queue section runs as usual.
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x20F_ACK:
                            // From 0x20F onward the third argument is written as a hex literal
                            // with a ushort cast, for example 0x1662. The casts are constant
                            // conversions evaluated at compile time, and the decimal first
                            // argument still matches the address in the step name: 0x20F is 527.
                            CheckModbusResult0x06(527, readBuf, (ushort)0x1662, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x210_ACK:
                            CheckModbusResult0x06(528, readBuf, (ushort)0x577, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x211_ACK:
                            CheckModbusResult0x06(529, readBuf, (ushort)0x578, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x212_ACK:
                            CheckModbusResult0x06(530, readBuf, (ushort)0x579, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x213_ACK:
                            CheckModbusResult0x06(531, readBuf, (ushort)0x580, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x214_ACK:
                            CheckModbusResult0x06(532, readBuf, (ushort)0x581, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x215_ACK:
                            CheckModbusResult0x06(533, readBuf, (ushort)0x582, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x244_ACK:
                            // 0x244, 0x24B, 0x24C and 0x24F pass hex third values. 0x24B uses
                            // 0x1664 and 0x24C uses 0x1667, which are close to the 0x1662 used by
                            // 0x20F.
                            CheckModbusResult0x06(580, readBuf, (ushort)0x171E, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x24B_ACK:
                            CheckModbusResult0x06(587, readBuf, (ushort)0x1664, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x24C_ACK:
                            CheckModbusResult0x06(588, readBuf, (ushort)0x1667, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x24F_ACK:
                            CheckModbusResult0x06(591, readBuf, (ushort)0x518, 0);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x22C_ACK:
                            // CheckModbusReadResponseData takes a fifth argument: the step to hand
                            // over after this reply. The 0x22C write ack names READ_0x22C, so a
                            // write is followed by a read of the same register. The read ack then
                            // names SEARCH_ID_NULL, which ends that pair.
                            CheckModbusReadResponseData(556, readBuf, (ushort)0x1660, 0, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x22C_ACK);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x22C_ACK:
                            // Here the third argument is (ushort)0x22C, which is 556. That is the
                            // same number as the first argument, unlike the read acks further
                            // down, which pass constants in the 1458–1463 range.
                            CheckModbusReadResponseData(556, readBuf, (ushort)0x22C, 0, E_REAL_SEARCH_STEP.SEARCH_ID_NULL);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x251to0x2C3_ACK:
                            // The range read 0x251–0x2C3 passes 1458 and ends with SEARCH_ID_NULL.
                            // Each single register below, 0x251, 0x283, 0x293, 0x2B3 and 0x2C3,
                            // has a write ack that passes 0 and chains to its read step. The read
                            // step then passes 1459 to 1463 in turn.
                            CheckModbusReadResponseData(593, readBuf, 1458, 0, E_REAL_SEARCH_STEP.SEARCH_ID_NULL);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x251_ACK:
                            // Worked example: the write ack for 0x251 = 593 calls
                            // CheckModbusReadResponseData(593, readBuf, 0, 0, READ_0x251_ACK). The
                            // matching read reply then calls CheckModbusReadResponseData(593,
                            // readBuf, 1459, 0, SEARCH_ID_NULL).
                            CheckModbusReadResponseData(593, readBuf, 0, 0, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x251_ACK);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x251_ACK:
                            CheckModbusReadResponseData(593, readBuf, 1459, 0, E_REAL_SEARCH_STEP.SEARCH_ID_NULL);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x283_ACK:
                            CheckModbusReadResponseData(643, readBuf, 0, 0, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x283_ACK);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x283_ACK:
                            CheckModbusReadResponseData(643, readBuf, 1460, 0, E_REAL_SEARCH_STEP.SEARCH_ID_NULL);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x293_ACK:
                            CheckModbusReadResponseData(659, readBuf, 0, 0, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x293_ACK);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x293_ACK:
                            CheckModbusReadResponseData(659, readBuf, 1461, 0, E_REAL_SEARCH_STEP.SEARCH_ID_NULL);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x2B3_ACK:
                            CheckModbusReadResponseData(691, readBuf, 0, 0, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x2B3_ACK);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x2B3_ACK:
                            CheckModbusReadResponseData(691, readBuf, 1462, 0, E_REAL_SEARCH_STEP.SEARCH_ID_NULL);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x2C3_ACK:
                            CheckModbusReadResponseData(707, readBuf, 0, 0, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x2C3_ACK);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x2C3_ACK:
                            CheckModbusReadResponseData(707, readBuf, 1463, 0, E_REAL_SEARCH_STEP.SEARCH_ID_NULL);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x380to0x385_ACK:
                            // 0x380–0x385 repeat the same layout as 0x251–0x2C3. A range read
                            // passes 1496. Then each register from 0x380 = 896 to 0x385 = 901 has
                            // a write ack with 0 that chains to its read ack, and the read acks
                            // pass 1497 to 1502 in address order.
                            CheckModbusReadResponseData(896, readBuf, 1496, 0, E_REAL_SEARCH_STEP.SEARCH_ID_NULL);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x380_ACK:
                            CheckModbusReadResponseData(896, readBuf, 0, 0, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x380_ACK);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x380_ACK:
                            CheckModbusReadResponseData(896, readBuf, 1497, 0, E_REAL_SEARCH_STEP.SEARCH_ID_NULL);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x381_ACK:
                            CheckModbusReadResponseData(897, readBuf, 0, 0, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x381_ACK);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x381_ACK:
                            CheckModbusReadResponseData(897, readBuf, 1498, 0, E_REAL_SEARCH_STEP.SEARCH_ID_NULL);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x382_ACK:
                            CheckModbusReadResponseData(898, readBuf, 0, 0, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x382_ACK);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x382_ACK:
                            CheckModbusReadResponseData(898, readBuf, 1499, 0, E_REAL_SEARCH_STEP.SEARCH_ID_NULL);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x383_ACK:
                            CheckModbusReadResponseData(899, readBuf, 0, 0, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x383_ACK);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x383_ACK:
                            CheckModbusReadResponseData(899, readBuf, 1500, 0, E_REAL_SEARCH_STEP.SEARCH_ID_NULL);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x384_ACK:
                            CheckModbusReadResponseData(900, readBuf, 0, 0, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x384_ACK);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x384_ACK:
                            CheckModbusReadResponseData(900, readBuf, 1501, 0, E_REAL_SEARCH_STEP.SEARCH_ID_NULL);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x385_ACK:
                            CheckModbusReadResponseData(901, readBuf, 0, 0, E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x385_ACK);
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x385_ACK:
                            CheckModbusReadResponseData(901, readBuf, 1502, 0, E_REAL_SEARCH_STEP.SEARCH_ID_NULL);
                            break;

                    }
            }



                else if (E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_SET_CMD_ACK == m_UpgradeStep)
                {
                    // In the upgrade stages, readBuf goes to the handler for that stage and
                    // m_RealSearchStep is ignored. The five stages are checked in a fixed order,
                    // and each one has a dedicated checker named by function code: 0x06 for the
                    // upgrade set, 0x05 for the inquiry, 0x01 for the request, 0x02 for sending
                    // the file and 0x03 for finishing.
                    CheckModbusUpgradeSet0x06Data(readBuf);
                }
                else if (E_UPGRADE_STEP.BIN_INQUIRE_UPGRADE_CMD_ACK == m_UpgradeStep)
                {
                    CheckModbusUpgrade0x05Data(readBuf);
                }
                else if (E_UPGRADE_STEP.BIN_REQUEST_UPGRADE_CMD_ACK == m_UpgradeStep)
                {
                    CheckModbusUpgrade0x01Data(readBuf);
                }
                else if (E_UPGRADE_STEP.BIN_SEND_FILE_CMD == m_UpgradeStep)
                {
                    // BIN_SEND_FILE_CMD is compared as written, without an _ACK suffix, unlike the
                    // other four stages. A reply that arrives while m_UpgradeStep holds that value
                    // goes to CheckModbusUpgrade0x02Data.
                    CheckModbusUpgrade0x02Data(readBuf);
                }
                else if (E_UPGRADE_STEP.BIN_UPGRADE_FINISH_CMD_ACK == m_UpgradeStep)
                {
                    CheckModbusUpgrade0x03Data(readBuf);
                }

                // The queue section runs after every frame, including frames handled in an upgrade
                // stage. Writes queued for function 0x06 come first. If one is sent, the method
                // returns, and the 0x10 and 0x03 queues wait for a later frame.
                if (queueSet0x06.Count > 0)
                {
                    // Logs the time of day and the pending 0x06 count on the console before any
                    // decision is made, so the log shows the backlog even when the queue is about
                    // to be cleared.
                    Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " QUEUE NUMBER " + queueSet0x06.Count.ToString());
                    // m_UpgradeStep is read again here, after any handler above has run. The value
                    // a handler leaves behind is the one that decides whether queued requests may
                    // be sent.
                    if (m_UpgradeStep == E_UPGRADE_STEP.UPGRADE_STEP_NULL)
                    {
                        if (FrmMain.CommStus == 1)  //serialport OK
                        {
                            // serialAutoInquireFlag is held false across the 45 ms pause and the
                            // send, and it is set back to true before returning. Sleep blocks the
                            // thread that called ProcessRcvMsg for that whole time.
                            serialAutoInquireFlag = false;
                            System.Threading.Thread.Sleep(45);
                            // Count is checked again after the sleep, so Dequeue is not called on
                            // a queue that was emptied during the pause. If it was emptied,
                            // nothing is sent, but the flag is still restored and the method still
                            // returns.
                            if (queueSet0x06.Count > 0)
                            {
                                Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " QUEUE NUMBER " + queueSet0x06.Count.ToString());
                                paraOut0x06 = queueSet0x06.Dequeue();
                                // The dequeued entry supplies the register address, the 16-bit
                                // value and the step, and these are passed on to the send
                                // unchanged. paraOut0x06 is a field, so the last sent entry stays
                                // stored on the instance after this call.
                                SendModbusData_Func0x06(paraOut0x06.RegAddr, paraOut0x06.u16Val, paraOut0x06.step);
                            }
                            serialAutoInquireFlag = true;
                            // Returning here skips the 0x10 and 0x03 queues for this frame. The
                            // reply to the request just sent arrives as a later frame and comes
                            // back through this method, where the next queued item gets its turn.
                            return;
                        }
                        else
                        {
                            // When the link status is not 1, every pending 0x06 write is discarded
                            // rather than kept for later. Control then falls through to the 0x10
                            // queue, which gets the same check.
                            queueSet0x06.Clear();
                        }
                    }
                    else
                    {
                        // While an upgrade stage is active, queued 0x06 writes are dropped.
                        // Example: with m_UpgradeStep at BIN_SEND_FILE_CMD and two writes queued,
                        // CheckModbusUpgrade0x02Data runs, this queue is cleared to 0, and any
                        // nonempty 0x10 or 0x03 queue is cleared the same way, so nothing is sent.
                        queueSet0x06.Clear();
                    }
                }

                // Multi-register writes are reached only when no 0x06 write was sent on this
                // frame. That happens when the 0x06 queue was empty or was just cleared. The
                // gating and the 45 ms pause follow the 0x06 path.
                if (queueSet0x10.Count > 0)
                {
                    if (m_UpgradeStep == E_UPGRADE_STEP.UPGRADE_STEP_NULL)
                    {
                        if (FrmMain.CommStus == 1)  //串口连接正常
                        {
                            serialAutoInquireFlag = false;
                            System.Threading.Thread.Sleep(45);
                            if (queueSet0x10.Count > 0)
                            {
                                paraOut0x10 = queueSet0x10.Dequeue();
                                // Each queued 0x10 entry carries the start register, the data, a
                                // length and a step, and these go to SendModbusData_Func0x10 as
                                // stored.
                                SendModbusData_Func0x10(paraOut0x10.RegAddr, paraOut0x10.data, paraOut0x10.len, paraOut0x10.step);
                            }
                            serialAutoInquireFlag = true;
                            // As with the 0x06 path, at most one 0x10 write is sent per received
                            // frame, and the read queue below waits for a later frame.
                            return;
                        }
                        else
                        {
                            // When the link status is not 1, every pending 0x10 write is
                            // discarded, just as the 0x06 queue is above.
                            queueSet0x10.Clear();
                        }
                    }
                    else
                    {
                        queueSet0x10.Clear();
                    }
                }

                // Read requests have the lowest priority. A queued 0x03 read goes out only after
                // both write queues are empty, so it never runs ahead of a pending write. It uses
                // the same link-status and upgrade-stage checks.
                if (queueGet0x03.Count > 0)
                {
                    if (m_UpgradeStep == E_UPGRADE_STEP.UPGRADE_STEP_NULL)
                    {
                        if (FrmMain.CommStus == 1)  //串口连接正常
                        {
                            serialAutoInquireFlag = false;
                            System.Threading.Thread.Sleep(45);
                            if (queueGet0x03.Count > 0)
                            {
                                paraGet0x03 = queueGet0x03.Dequeue();
                                // Sends one function 0x03 read with the stored start register,
                                // count and step. The flag handling and the early return match the
                                // two write queues.
                                SendModbusData_Func0x03(paraGet0x03.RegAddr, paraGet0x03.len, paraGet0x03.step);
                            }
                            serialAutoInquireFlag = true;
                            return;
                        }
                        else
                        {
                            // When the link status is not 1, queued reads are dropped. After this
                            // the method ends without sending anything for this frame.
                            queueGet0x03.Clear();
                        }
                    }
                    else
                    {
                        // During an upgrade stage, pending reads are cleared, like the write
                        // queues. All three queues therefore end up empty whenever a frame is
                        // processed outside the idle step.
                        queueGet0x03.Clear();
                    }
                }
        
    }
}
}
