/*
 * Watches a request and reply step machine for stalls, and moves it on when a reply does not come.
 * Each call compares m_RealSearchStep with the step seen on the previous call. A change clears the
 * per-step counter; no change adds one to it and to the shared UpgradeProtrol.m_timeoutTime. Once
 * the per-step counter passes a page-dependent limit, the switch picks the next step from the
 * stalled one. Stalled reads advance through the register read cycle or restart it, and most
 * stalled writes post a window message to m_hwnd and resume reading at 0x100to0x177.
 */
using System;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Windows.Forms;

namespace PCMaster
{
    public partial class SerialUpgrade
    {
        /// <summary>
        /// Runs one timeout check and returns nothing. Its results are changes to shared fields:
        /// the step, the two counters, FrmMain.CommDataOk, CanParallelBoardNum and
        /// UpgradeProtrol.TimeOutStepCount, plus any window messages it posts. It keeps no timer of
        /// its own, so time is counted only in calls, and a timeout can fire only if the caller
        /// runs this method again and again. Any write to m_RealSearchStep made between two calls
        /// counts as progress and restarts the count.
        /// </summary>
        protected void RecvRealDataTimeOutCheck()
        {
            // Progress test. m_LastSearchStep holds the step seen on the previous call, so a
            // different value means something moved the state machine since then, this method
            // included. When a switch branch below assigns a new step, the next call lands here
            // and starts the count for that step from zero.
            if (m_LastSearchStep != m_RealSearchStep)
            {
                // A new step starts with a clean count, so each step gets its full number of calls
                // before the switch below can act on it.
                m_RealDataRecvTimeOutCnt = 0;
                // Records the step so the next call can tell whether it changed again. In this
                // method only this line writes m_LastSearchStep.
                m_LastSearchStep = m_RealSearchStep;
            }
            else
            {
                // The step has not changed since the last call, so one more unit is counted
                // against it. The unit is one call, not a fixed time, so how long a timeout really
                // lasts depends on how often the caller runs this method.
                m_RealDataRecvTimeOutCnt += 1;
                // Shared counter on UpgradeProtrol, raised together with the per-step counter.
                // This method does not clear it when the step changes. Here it clears only at the
                // limit of 50 and in the two parallel-mode read branches below. Example: six steps
                // that each time out after 8 stalled calls leave it at 48, and the second stalled
                // call of the next step brings it to 50.
                UpgradeProtrol.m_timeoutTime += 1;
                
                // Stall limit for the link as a whole rather than for one step: 50 stalled calls,
                // counted across steps as described above.
                if (UpgradeProtrol.m_timeoutTime >= 50)
                {
                    // Cleared before the flag is dropped, so the flag is cleared again only after
                    // another 50 stalled calls.
                    UpgradeProtrol.m_timeoutTime = 0;
                    // This method only ever sets FrmMain.CommDataOk to false, never back to true.
                    FrmMain.CommDataOk = false;
                }
                // Per-step limit. The usual limit is 8 stalled calls, and it drops to 4 when
                // FrmMain.CurrentPage is 1 and FrmMain.CommStus is 1. Example: the step changes on
                // call n, and call n+1 records it and resets the counter. Calls n+2 to n+5 then
                // raise the counter to 4, so on that page the switch runs on call n+5, and
                // otherwise on call n+9. Past the limit, the switch is entered again on every
                // further stalled call until a branch changes the step.
                if (m_RealDataRecvTimeOutCnt >= 8 || (FrmMain.CurrentPage == 1 && FrmMain.CommStus == 1 && m_RealDataRecvTimeOutCnt >= 4))
                {
                    // Picks the next step from the one that stalled. There is no default case. A
                    // step with no case here, or with a case whose body is only break, keeps its
                    // value, so the counter goes on rising and this switch is entered on every
                    // later call without any change.
                    switch (m_RealSearchStep)
                    {
                        #region 40~
                        // Stalled wait in the SEARCH_ID_CAN_0x400 exchange. Both branches send the
                        // machine back to SEARCH_ID_CAN_0x400. They differ in how long they wait
                        // and in whether the board number moves on.
                        case E_REAL_SEARCH_STEP.SEARCH_ID_CAN_0x400_ACK:
                            // Quick path, taken only for FrmMain.BMS_TYPE_02 in parallel mode on
                            // page 1. All three conditions must hold. If any one is false, the
                            // slower branch below applies.
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02 && FrmMain.parallel_mode && FrmMain.CurrentPage == 1)
                            {
                                // The outer test has already required at least 4 stalled calls, so
                                // this test holds whenever control gets here. The branch therefore
                                // acts at the first chance the outer limit gives.
                                if (m_RealDataRecvTimeOutCnt >= 1)
                                {
                                    m_RealDataRecvTimeOutCnt = 0;
                                    // The step goes back to SEARCH_ID_CAN_0x400 and the board
                                    // number moves on in the same action, so a stalled board is
                                    // not asked again next. Example: with CanParallelBoardNum at
                                    // 2, a stall here leaves it at 3 and the step at
                                    // SEARCH_ID_CAN_0x400.
                                    m_RealSearchStep = E_REAL_SEARCH_STEP.SEARCH_ID_CAN_0x400;
                                    CanParallelBoardNum++;
                                    // The board number wraps to 1, not 0, so the values run from 1
                                    // to BoardMaxNumber. Example: with a limit of 4 the cycle is
                                    // 1, 2, 3, 4, 1.
                                    if (CanParallelBoardNum > UpgradeProtrol.BoardMaxNumber)
                                    {
                                        CanParallelBoardNum = 1;
                                    }

                                    // Console trace of the time of day and the new board number,
                                    // written on each board change made here.
                                    System.Console.WriteLine(System.DateTime.Now.TimeOfDay.ToString() + "CanParallelBoardNum  " + CanParallelBoardNum.ToString());


                                }
                            }
                            else
                            {
                                // Slower path for every other case. The outer test has already
                                // passed at 8, or at 4, so the switch reaches this case on each
                                // stalled call but acts only once the counter reaches 20. Example:
                                // with the outer limit at 8, calls 8 to 19 pass through with no
                                // change, and call 20 resets the step.
                                if (m_RealDataRecvTimeOutCnt >= 20)
                                {
                                    // The counter is cleared and the step is sent back, but
                                    // CanParallelBoardNum is left as it is, unlike in the parallel
                                    // branch above.
                                    m_RealDataRecvTimeOutCnt = 0;
                                    m_RealSearchStep = E_REAL_SEARCH_STEP.SEARCH_ID_CAN_0x400;
                                }
                            }
                            break;
                        #endregion

                        #region 0~17C 02
                        // Register read cycle. Outside parallel mode, a stalled read is not
                        // retried; the cycle moves on to the next block. The order is 0x00to0x7E,
                        // then 0x80to0xFE, then 0x100to0x177, then 0x178to0x1DF, and from there to
                        // 0x1E0to0x1FF or back to the start, as the cases below decide. So one
                        // block that gets no reply does not hold up the others.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E_ACK:
                            // In parallel mode the cycle is cut short. A stall on either of the
                            // first two blocks sends the machine back to 0x00to0x7E instead of
                            // going on.
                            if (!FrmMain.parallel_mode)
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x80to0xFE;
                            else
                            {
                                // Parallel mode resets both counters here. The next call's
                                // step-change check would also clear the per-step counter, but it
                                // does not clear m_timeoutTime. This line is what keeps repeated
                                // restarts of the first block from adding up to the 50-call limit
                                // that clears FrmMain.CommDataOk.
                                m_RealDataRecvTimeOutCnt = 0;
                                UpgradeProtrol.m_timeoutTime = 0;

                                // Restarts at the first block. The step still changes, from the
                                // _ACK value to the plain read value, so the next call sees
                                // progress.
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;

                            }

                            break;
                        #endregion
                        #region 80~FE 02
                        // Same split as the block above: outside parallel mode the cycle advances,
                        // and in parallel mode it restarts at 0x00to0x7E.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x80to0xFE_ACK:

                            if (!FrmMain.parallel_mode)
                            {
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                                // Adds one to element 5 of the shared
                                // UpgradeProtrol.TimeOutStepCount array. In this method, only the
                                // non-parallel timeout of 0x80to0xFE updates the array; other
                                // stalled steps leave it alone.
                                UpgradeProtrol.TimeOutStepCount[5]++;
                            }
                            else
                            {
                                // Both counters are reset for the same reason as in the 0x00to0x7E
                                // case above.
                                m_RealDataRecvTimeOutCnt = 0;
                                UpgradeProtrol.m_timeoutTime = 0;
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                            }
                            break;
                        #endregion
                        #region 100~11F 02
                        // No mode or page test here: a stall on 0x100to0x177 always moves on to
                        // 0x178to0x1DF.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177_ACK:
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x178to0x1DF;
                            break;
                        #endregion                   
                        #region 178~1DF 02
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x178to0x1DF_ACK:
                            // FrmMain.ParamManageTag decides whether the 0x1E0to0x1FF block is
                            // part of the cycle. With the tag at 1 it is read next. With any other
                            // value the cycle wraps to 0x00to0x7E and the blocks from 0x1E0 up are
                            // skipped.
                            if (FrmMain.ParamManageTag == 1)
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x1E0to0x1FF;
                            else
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                            break;
                        #endregion
                        #region 1E0~1FF 02
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x1E0to0x1FF_ACK:
                            // The next block depends on the page shown. On the setting, upgrade
                            // and initial pages the cycle restarts at 0x00to0x7E, and on the self
                            // page it goes on to 0x200to0x250. On any other page it loops back to
                            // 0x100to0x177, so the blocks below 0x100 are not read again from this
                            // path.
                            if (FrmMain.CurrentPage == (int)FrmMain.ePageIndex.ePageIndex_Setting || FrmMain.CurrentPage == (int)FrmMain.ePageIndex.ePageIndex_Upgrade || FrmMain.CurrentPage == (int)FrmMain.ePageIndex.ePageIndex_InitialPage)
                            {
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                            }
                            else if (FrmMain.CurrentPage == (int)FrmMain.ePageIndex.ePageIndex_Self)
                            {
                                // Only the self page reaches the 0x200to0x250 block from this
                                // case.
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x200to0x250;
                            }
                            else
                            {
                                // Any page value not named above comes here, including values that
                                // FrmMain.ePageIndex does not list.
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            }
                            break;
                        #endregion
                        #region 200~250 02
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x200to0x250_ACK:
                            // Same page test as in the 0x1E0to0x1FF case, but without the
                            // self-page branch. After 0x200to0x250, the self page goes back to
                            // 0x100to0x177 like the other pages not named.
                            if (FrmMain.CurrentPage == (int)FrmMain.ePageIndex.ePageIndex_Setting || FrmMain.CurrentPage == (int)FrmMain.ePageIndex.ePageIndex_Upgrade || FrmMain.CurrentPage == (int)FrmMain.ePageIndex.ePageIndex_InitialPage)
                            {
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                            }
                            else
                            {
                                m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            }
                            break;
                        #endregion
                        #region 02 类型
                        // Writes 0xF0, 0xF1, 0xF6, 0xF7, 0xFD, 0xFE and 0xFF share one branch. No
                        // message is posted, and the read cycle restarts at 0x00to0x7E rather than
                        // resuming at 0x100to0x177 as the writes from 0x100 up do.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xF0_ACK:
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xF1_ACK:
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xF6_ACK:
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xF7_ACK:
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xFD_ACK:
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xFE_ACK:
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xFF_ACK:
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                            break;

                        #endregion

                        #region F2~1
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0xF2_ACK:
                            // Stalled write at 0xF2. Unlike the other writes from 0xF0 to 0xFF, it
                            // posts message 1202 to m_hwnd before restarting the read cycle. Every
                            // PostMessage call in this method passes 3 as wParam; only the message
                            // ID and lParam differ between cases. PostMessage queues the message
                            // and returns without waiting for the window to handle it.
                            Win32API.PostMessage(this.m_hwnd, 1202, 3, 0);

                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                            break;
                        // Pattern for the writes from 0x100 up: post one message with an ID chosen
                        // for that case to m_hwnd, then resume reading at 0x100to0x177. The IDs
                        // are not in address order, so a case's ID cannot be worked out from its
                        // neighbours.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x100_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1142, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        // Writes 0x102 and 0x103 post the same message, 1144 with lParam 0, so the
                        // receiving window sees the same thing whichever of the two stalled.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x102_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1144, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x103_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1144, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x106_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1146, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x109_ACK:
                            // Writes 0x106 to 0x112 post even IDs that rise by two per case, from
                            // 1146 to 1158.
                            Win32API.PostMessage(this.m_hwnd, 1148, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x10B_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1150, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x10D_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1152, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x10F_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1154, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x111_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1156, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x112_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1158, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        // The order breaks here: 0x112 posts 1158, while 0x113 posts 1170.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x113_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1170, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        // Write 0x114 has an empty branch. Nothing is posted and the step stays at
                        // MODBUS_RTU_WRITE_0x114_ACK, so the switch comes back here on every later
                        // stalled call, and m_timeoutTime keeps climbing toward 50.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x114_ACK:
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x115_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1164, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x116_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1172, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x117_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1173, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x118_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1180, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x119_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1211, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11A_ACK:
                            // 0x11A and 0x11B post 1300 and 1301, IDs that fall between those
                            // posted by 0x16D and 0x16E.
                            Win32API.PostMessage(this.m_hwnd, 1300, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11B_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1301, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11C_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1160, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11D_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1182, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11E_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1162, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x11F_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1166, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x120_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1174, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x121_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1184, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x122_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1185, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x123_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1168, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        // 0x126 is handled like 0x114: an empty branch, with the step left
                        // unchanged.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x126_ACK:
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x129_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1232, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x12B_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1178, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x12C_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1176, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        // 0x12D, 0x12E and 0x12F also have empty branches, so a stall on any of
                        // them is not acted on here.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x12D_ACK:
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x12E_ACK:
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x12F_ACK:
                            break;
                        // From 0x130 to 0x14D the IDs run from 1238 up, nearly in address order.
                        // 0x138 to 0x13B take 1242 to 1245, ahead of the 1246 to 1249 used by
                        // 0x134 to 0x137.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x130_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1238, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x131_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1239, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x132_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1240, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x133_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1241, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x134_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1246, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x135_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1247, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x136_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1248, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x137_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1249, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x138_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1242, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x139_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1243, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13A_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1244, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13B_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1245, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13C_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1250, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13D_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1251, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13E_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1252, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x13F_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1253, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x140_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1254, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x141_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1255, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x142_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1256, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x143_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1257, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x144_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1258, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x145_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1259, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x146_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1260, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x147_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1261, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x148_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1262, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x149_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1263, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14A_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1264, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14B_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1265, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14C_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1266, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14D_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1267, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        // Writes 0x14E to 0x151 and 0x154 to 0x161 post a different message for
                        // each BMS type. FrmMain.BMS_TYPE_01 gets one ID per write with lParam 0.
                        // FrmMain.BMS_TYPE_02 gets an ID shared with other writes, told apart by
                        // lParam. Any other type posts nothing, yet the step still moves to
                        // 0x100to0x177.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14E_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                Win32API.PostMessage(this.m_hwnd, 1272, 3, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                // Message 1278 is posted from eight cases in this method. 0x14E,
                                // 0x14F, 0x150 and 0x151 send it under FrmMain.BMS_TYPE_02 with
                                // lParam 17, 33, 35 and 34. 0x158 sends it under
                                // FrmMain.BMS_TYPE_01 with 0, and 0x1D2, 0x1D3 and 0x1D4 send it
                                // with 49, 51 and 50. Each case gives a different lParam, so the
                                // ID and lParam together still point to a single case.
                                Win32API.PostMessage(this.m_hwnd, 1278, 3, 17);
                            }
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x14F_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                Win32API.PostMessage(this.m_hwnd, 1273, 3, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                Win32API.PostMessage(this.m_hwnd, 1278, 3, 33);
                            }
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x150_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                Win32API.PostMessage(this.m_hwnd, 1274, 3, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                Win32API.PostMessage(this.m_hwnd, 1278, 3, 35);
                            }
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x151_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                Win32API.PostMessage(this.m_hwnd, 1275, 3, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                Win32API.PostMessage(this.m_hwnd, 1278, 3, 34);
                            }
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        // 0x152 and 0x153 have no BMS type split and post 1268 and 1269 whatever
                        // the type.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x152_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1268, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x153_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1269, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        // Under FrmMain.BMS_TYPE_02 these two writes post 1277 with lParam 35 and
                        // 34, the same lParam pair that 0x150 and 0x151 use with 1278.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x154_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                Win32API.PostMessage(this.m_hwnd, 1270, 3, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                Win32API.PostMessage(this.m_hwnd, 1277, 3, 35);
                            }
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x155_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                Win32API.PostMessage(this.m_hwnd, 1271, 3, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                Win32API.PostMessage(this.m_hwnd, 1277, 3, 34);
                            }
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x156_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                Win32API.PostMessage(this.m_hwnd, 1276, 3, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                Win32API.PostMessage(this.m_hwnd, 1279, 3, 17);
                            }
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x157_ACK:

                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                // 1277 also comes from 0x154 and 0x155 under FrmMain.BMS_TYPE_02
                                // and from 0x1D5 to 0x1D7, and lParam 0 keeps this case apart from
                                // those.
                                Win32API.PostMessage(this.m_hwnd, 1277, 3, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                Win32API.PostMessage(this.m_hwnd, 1279, 3, 33);
                            }
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x158_ACK:

                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                // Under FrmMain.BMS_TYPE_01 this write posts 1278, the same ID
                                // that FrmMain.BMS_TYPE_02 uses for 0x14E to 0x151; only lParam 0
                                // tells them apart.
                                Win32API.PostMessage(this.m_hwnd, 1278, 3, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                Win32API.PostMessage(this.m_hwnd, 1279, 3, 35);
                            }
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x159_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                               // 1279 is posted under both types in this one case, with lParam 0
                               // for FrmMain.BMS_TYPE_01 and 34 for FrmMain.BMS_TYPE_02.
                               Win32API.PostMessage(this.m_hwnd, 1279, 3, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                Win32API.PostMessage(this.m_hwnd, 1279, 3, 34);
                            }
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15A_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                Win32API.PostMessage(this.m_hwnd, 1280, 3, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                // 1280 is posted under both types here as well: lParam 0 for
                                // FrmMain.BMS_TYPE_01 and 17 for FrmMain.BMS_TYPE_02. 0x15B to
                                // 0x15D reuse 1280 under FrmMain.BMS_TYPE_02 with 33, 35 and 34.
                                Win32API.PostMessage(this.m_hwnd, 1280, 3, 17);
                            }
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15B_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                Win32API.PostMessage(this.m_hwnd, 1281, 3, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                Win32API.PostMessage(this.m_hwnd, 1280, 3, 33);
                            }
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15C_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                Win32API.PostMessage(this.m_hwnd, 1282, 3, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                Win32API.PostMessage(this.m_hwnd, 1280, 3, 35);
                            }
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15D_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                Win32API.PostMessage(this.m_hwnd, 1283, 3, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                Win32API.PostMessage(this.m_hwnd, 1280, 3, 34);
                            }
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15E_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                Win32API.PostMessage(this.m_hwnd, 1284, 3, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                // From 0x15E to 0x161, the FrmMain.BMS_TYPE_02 messages use 1281
                                // with lParam in the order 17, 33, 35, 34. This is the same order
                                // as 0x14E to 0x151, 0x156 to 0x159 and 0x15A to 0x15D.
                                Win32API.PostMessage(this.m_hwnd, 1281, 3, 17);
                            }
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x15F_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                Win32API.PostMessage(this.m_hwnd, 1285, 3, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                Win32API.PostMessage(this.m_hwnd, 1281, 3, 33);
                            }
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x160_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                Win32API.PostMessage(this.m_hwnd, 1286, 3, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                Win32API.PostMessage(this.m_hwnd, 1281, 3, 35);
                            }
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x161_ACK:
                            if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_01)
                            {
                                Win32API.PostMessage(this.m_hwnd, 1287, 3, 0);
                            }
                            else if (FrmMain.m_bmsType == FrmMain.BMS_TYPE_02)
                            {
                                Win32API.PostMessage(this.m_hwnd, 1281, 3, 34);
                            }
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x162_ACK:
                            // From 0x162 to 0x16D the IDs rise by one per address, from 1288 to
                            // 1299, with no type split.
                            Win32API.PostMessage(this.m_hwnd, 1288, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x163_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1289, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x164_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1290, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x165_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1291, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x166_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1292, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x167_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1293, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x168_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1294, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x169_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1295, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16A_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1296, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16B_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1297, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16C_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1298, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16D_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1299, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16E_ACK:
                            // 0x16E and 0x16F continue at 1302 and 1303, past the 1300 and 1301
                            // that 0x11A and 0x11B post.
                            Win32API.PostMessage(this.m_hwnd, 1302, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x16F_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1303, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;


                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x170_ACK:
                            // 0x170 to 0x172 post the odd IDs 1205, 1207 and 1209.
                            Win32API.PostMessage(this.m_hwnd, 1205, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x171_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1207, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x172_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1209, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        // Empty branch: a stall on write 0x173 is left as it is, like 0x114.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x173_ACK:
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x174_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1223, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x175_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1225, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x176_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1216, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x177_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1220, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        #endregion

                        #region 178~1DF

                        // 0x178 and 0x186 have empty branches. In this block, only 0x17F, 0x18D,
                        // 0x19B, 0x1AB and the writes from 0x1C3 on post a message.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x178_ACK:
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x17F_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1188, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x186_ACK:
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x18D_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1192, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x19B_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1194, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1AB_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1196, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        // Writes 0x1C3 to 0x1E9 come in thirteen groups of three. Each group
                        // shares one ID and differs only in lParam, always in the order 49, 51,
                        // 50. Example: 0x1C3, 0x1C4 and 0x1C5 post 1270 with 49, 51 and 50, and
                        // 0x1C6 to 0x1C8 do the same with 1272. A write from 0x14E to 0x161 also
                        // posts each of these IDs, with lParam 0, so the window must check lParam
                        // to know which write stalled.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C3_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1270, 3, 49);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;

                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C4_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1270, 3, 51);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C5_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1270, 3, 50);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C6_ACK:
                            // The group IDs do not rise in order: after 1270 come 1272, then 1271,
                            // then 1273 and 1276.
                            Win32API.PostMessage(this.m_hwnd, 1272, 3, 49);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C7_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1272, 3, 51);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C8_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1272, 3, 50);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1C9_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1271, 3, 49);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                            
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CA_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1271, 3, 51);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CB_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1271, 3, 50);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CC_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1273, 3, 49);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CD_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1273, 3, 51);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CE_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1273, 3, 50);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1CF_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1276, 3, 49);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                            
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D0_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1276, 3, 51);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D1_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1276, 3, 50);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;

                        // The group for 1278 sits between those for 1276 and 1277, again out of
                        // numeric order.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D2_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1278, 3, 49);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D3_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1278, 3, 51);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D4_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1278, 3, 50);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D5_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1277, 3, 49);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D6_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1277, 3, 51);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D7_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1277, 3, 50);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D8_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1279, 3, 49);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1D9_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1279, 3, 51);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DA_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1279, 3, 50);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DB_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1280, 3, 49);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DC_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1280, 3, 51);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DD_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1280, 3, 50);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DE_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1281, 3, 49);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1DF_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1281, 3, 51);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        // The group for 1281 runs across the 0x1DF and 0x1E0 boundary: 0x1DE,
                        // 0x1DF and 0x1E0 post it with 49, 51 and 50.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E0_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1281, 3, 50);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E1_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1282, 3, 49);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E2_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1282, 3, 51);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E3_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1282, 3, 50);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E4_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1283, 3, 49);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E5_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1283, 3, 51);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E6_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1283, 3, 50);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E7_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1284, 3, 49);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E8_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1284, 3, 51);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1E9_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1284, 3, 50);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        #endregion
                        #region 1F0~1FF

                        // The writes from 0x1F1 to 0x1FF that have a case here each post one
                        // message with lParam 0. A write in this range without a case keeps its
                        // step, as the note on the switch describes.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F1_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1227, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F5_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1228, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F6_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1234, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F7_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1236, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                            
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F8_ACK:
                            // The IDs jump here: 0x1F8 to 0x1FA post 1540, 1542 and 1544, while
                            // 0x1FB posts 1310.
                            Win32API.PostMessage(this.m_hwnd, 1540, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1F9_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1542, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1FA_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1544, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1FB_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1310, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1FD_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1548, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x1FF_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1554, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        #endregion

                        #region 200~242

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x203_ACK:
                            // The writes listed from 0x203 to 0x24F post one message each and
                            // resume reading at 0x100to0x177, in the same way as the writes from
                            // 0x100 up.
                            Win32API.PostMessage(this.m_hwnd, 1537, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x20F_ACK:
                            // 0x20F posts 5730, one of the few IDs here above 5000, along with
                            // those of 0x244, 0x24B and 0x24C.
                            Win32API.PostMessage(this.m_hwnd, 5730, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x210_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1399, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x211_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1400, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x212_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1401, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x213_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1408, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x214_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1409, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x215_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1410, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x22B_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1457, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        // 0x22C posts nothing for either its write step or its read step; both
                        // only return to 0x100to0x177.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x22C_ACK:
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x22C_ACK:
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        #endregion

                        #region 240~253

                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x244_ACK:
                            // 0x244 posts 5918, the highest ID posted anywhere in this method.
                            Win32API.PostMessage(this.m_hwnd, 5918, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x24B_ACK:
                            Win32API.PostMessage(this.m_hwnd, 5732, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x24C_ACK:
                            Win32API.PostMessage(this.m_hwnd, 5735, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x24F_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1384, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        #endregion

                        #region 251~2C3

                        // From here on, stalled reads and writes at 0x251 to 0x2C3 post no message
                        // and only return control to the 0x100to0x177 read. No case in this method
                        // leads to these read steps, so a stall on one of them does not lead on to
                        // another block.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x251to0x2C3_ACK:
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x251_ACK:
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x251_ACK:
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x283_ACK:
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x283_ACK:
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x293_ACK:
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x293_ACK:
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x2B3_ACK:
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x2B3_ACK:
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x2C3_ACK:
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x2C3_ACK:
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        #endregion

                        #region 380~385
                        // The 0x380 to 0x385 block is handled the same way: a stalled read or
                        // write returns to the 0x100to0x177 read with no message.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x380to0x385_ACK:
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x380_ACK:
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x380_ACK:
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x381_ACK:
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x381_ACK:
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x382_ACK:
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x382_ACK:
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x383_ACK:
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x383_ACK:
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x384_ACK:
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x384_ACK:
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x385_ACK:
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x385_ACK:
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x100to0x177;
                            break;
                        #endregion
                        
                        #region================3000地址=============
                        // Among the writes at 0x100 and above, 0x3000 is the only one whose stall
                        // restarts the read cycle at 0x00to0x7E instead of resuming at
                        // 0x100to0x177. It posts 1198 first.
                        case E_REAL_SEARCH_STEP.MODBUS_RTU_WRITE_0x3000_ACK:
                            Win32API.PostMessage(this.m_hwnd, 1198, 3, 0);
                            m_RealSearchStep = E_REAL_SEARCH_STEP.MODBUS_RTU_READ_0x00to0x7E;
                            break;
                            #endregion
                    }
                }
            }

        }
    }
}
