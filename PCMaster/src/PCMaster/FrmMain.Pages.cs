using System;
using System.Drawing;
using System.Windows.Forms;

namespace PCMaster
{
    /// <summary>
    /// The main window: menu, page host, status line, the link timer and the dispatch of the
    /// messages that the protocol code posts to this window.
    /// </summary>
    public partial class FrmMain
    {
        public FrmDataMonitor DataMonitor;
        public FrmParallel Parallel;
        public FrmParameter Parameter;
        public FrmUpgrade Upgrade;
        public FrmSelf Self;

        /// <summary>Pages by page number (CurrentPage).</summary>
        private readonly Form[] pages = new Form[7];
        private readonly Panel pnlPages = new Panel { Dock = DockStyle.Fill };
        private readonly MenuStrip menu = new MenuStrip();
        public ToolStripMenuItem mnuMonitor, mnuParallel, mnuParameter, mnuUpgrade;
        private readonly ToolStripStatusLabel lblLink = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel lblResult = new ToolStripStatusLabel();
        /// <summary>
        /// 100 ms, so 10 link ticks a second.
        /// </summary>
        private readonly Timer tmrLink = new Timer { Interval = 100 };
        /// <summary>Link ticks since the parallel silence count last went up on CAN.</summary>
        private int m_CanSilenceTicks;

        public FrmMain()
        {
            Text = "PCMaster";
            ClientSize = new Size(1200, 850);
            StartPosition = FormStartPosition.CenterScreen;
            Font = new Font("微软雅黑", 9F);

            ToolStripMenuItem comm = new ToolStripMenuItem(T("通讯", "Link"));
            SerialUpgrade serial = FrmCommSet.Serialport;
            serial.FrmUdpCommSet = new FrmUDPCommSet(this);
            serial.FrmBtCommSet = new FrmBluetoothCommSet(this);
            comm.DropDownItems.Add(T("串口", "Serial"), null, (s, e) => FrmCommSet.Show());
            SettingsItem(comm, "UDP", serial.FrmUdpCommSet);
            SettingsItem(comm, T("蓝牙", "Bluetooth"), serial.FrmBtCommSet);
            SettingsItem(comm, "CAN", FrmCommSet.m_CanCommSetFrm);

            ToolStripMenuItem page = new ToolStripMenuItem(T("页面", "Page"));
            mnuMonitor = PageItem(page, T("实时监控", "Monitor"), (int)ePageIndex.ePageIndex_InitialPage);
            // Page number 1 must match the Host call for FrmParallel.
            mnuParallel = PageItem(page, T("并机", "Parallel"), 1);
            mnuParameter = PageItem(page, T("参数设置", "Parameters"), (int)ePageIndex.ePageIndex_Setting);
            mnuUpgrade = PageItem(page, T("升级", "Upgrade"), (int)ePageIndex.ePageIndex_Upgrade);
            PageItem(page, T("本机", "Self"), (int)ePageIndex.ePageIndex_Self);

            ToolStripMenuItem set = new ToolStripMenuItem(T("设置", "Settings"));
            ToolStripMenuItem bms = new ToolStripMenuItem(T("BMS类型", "BMS type"));
            ToolStripMenuItem mnuBms01 = Choice(bms, "BMS_TYPE_01", () => m_bmsType = BMS_TYPE_01);
            ToolStripMenuItem mnuBms02 = Choice(bms, "BMS_TYPE_02", () => m_bmsType = BMS_TYPE_02);
            ToolStripMenuItem lang = new ToolStripMenuItem(T("语言", "Language"));
            ToolStripMenuItem mnuZh = Choice(lang, "中文", () => m_lang = "zh-CN");
            ToolStripMenuItem mnuEn = Choice(lang, "English", () => m_lang = "en-US");
            // CheckedChanged also fires when Checked is set in code, so any such set writes
            // parallel_mode too.
            ToolStripMenuItem mnuParallelMode = new ToolStripMenuItem(T("并机模式", "Parallel mode")) { CheckOnClick = true, Checked = parallel_mode };
            mnuParallelMode.CheckedChanged += (s, e) => parallel_mode = mnuParallelMode.Checked;
            set.DropDownItems.AddRange(new ToolStripItem[] { bms, lang, mnuParallelMode });
            set.DropDownItems.Add(T("参数管理", "Parameter management"), null,
                (s, e) => UnlockParamManage(InputDialog.Show(T("请输入密码", "Password"), T("参数管理", "Parameter management"), "", m_lang)));
            // Choice items update their check marks only when clicked, so the starting marks are
            // set here from the current values.
            mnuBms01.Checked = m_bmsType == BMS_TYPE_01;
            mnuBms02.Checked = m_bmsType == BMS_TYPE_02;
            mnuEn.Checked = m_lang == "en-US";
            mnuZh.Checked = !mnuEn.Checked;
            menu.Items.AddRange(new ToolStripItem[] { comm, page, set });

            StatusStrip status = new StatusStrip();
            status.Items.AddRange(new ToolStripItem[] { lblLink, lblResult });

            // The Fill panel is added first: docking lays out the last-added controls first, so
            // the menu and status strip claim their edges and the panel gets the rest.
            Controls.Add(pnlPages);
            Controls.Add(status);
            Controls.Add(menu);
            MainMenuStrip = menu;

            DataMonitor = (FrmDataMonitor)Host(new FrmDataMonitor(), (int)ePageIndex.ePageIndex_InitialPage);
            Parallel = (FrmParallel)Host(new FrmParallel(), 1);
            Parameter = (FrmParameter)Host(new FrmParameter(this), (int)ePageIndex.ePageIndex_Setting);
            Upgrade = (FrmUpgrade)Host(new FrmUpgrade(this), (int)ePageIndex.ePageIndex_Upgrade);
            Self = (FrmSelf)Host(new FrmSelf(this), (int)ePageIndex.ePageIndex_Self);
            ShowPage((int)ePageIndex.ePageIndex_InitialPage);

            tmrLink.Tick += tmrLink_Tick;
            tmrLink.Start();
            Disposed += (s, e) => tmrLink.Dispose();
        }

        /// <summary>A settings form keeps its link: closing it only hides it.</summary>
        private static void SettingsItem(ToolStripMenuItem parent, string text, Form settings)
        {
            // Only a user close is turned into hiding, so the form and its link stay alive and
            // Show can reopen it; application exit still closes it.
            settings.FormClosing += (s, e) =>
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    settings.Hide();
                }
            };
            parent.DropDownItems.Add(text, null, (s, e) => settings.Show());
        }

        /// <summary>
        /// Read at call time: menu texts keep the language they were built with, while texts set on
        /// each tick follow a change at once.
        /// </summary>
        private static string T(string zh, string en) => m_lang == "en-US" ? en : zh;

        private Form Host(Form page, int index)
        {
            // A form must stop being top-level before it can be added to a panel's Controls.
            page.TopLevel = false;
            page.FormBorderStyle = FormBorderStyle.None;
            page.Dock = DockStyle.Fill;
            pnlPages.Controls.Add(page);
            pages[index] = page;
            return page;
        }

        private ToolStripMenuItem PageItem(ToolStripMenuItem parent, string text, int index)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            item.Click += (s, e) => ShowPage(index);
            parent.DropDownItems.Add(item);
            return item;
        }

        /// <summary>A menu item that is checked alone among its siblings when clicked.</summary>
        private static ToolStripMenuItem Choice(ToolStripMenuItem parent, string text, Action set)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            item.Click += (s, e) =>
            {
                set();
                // Every sibling must be a ToolStripMenuItem or this cast throws; bms and lang hold
                // only Choice items.
                foreach (ToolStripMenuItem other in parent.DropDownItems)
                    other.Checked = other == item;
            };
            parent.DropDownItems.Add(item);
            return item;
        }

        /// <summary>Shows the page with this number; the polling code reads CurrentPage.</summary>
        public void ShowPage(int index)
        {
            CurrentPage = index;
            for (int i = 0; i < pages.Length; i++)
                if (pages[i] != null)
                    pages[i].Visible = i == index;
        }

        /// <summary>Parameter management (block 0x1E0 polling) opens only with the board's password.</summary>
        public void UnlockParamManage(string password)
        {
            if (password == SerialUpgrade.m_strParameterPassword)
                ParamManageTag = 1;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Runs each time the handle is created, so a recreated handle is handed over again and
            // posted messages keep reaching WndProc.
            FrmCommSet.Serialport.BandSerialPort(null, Handle);
        }

        private void tmrLink_Tick(object sender, EventArgs e)
        {
            int udp = GetCommUdpStatus(), bt = GetCommBtStatus(), serial = GetCommStatus();
            FrmCommSet.Serialport.ProcessSendMsg(FrmCommSet.m_CanCommSetFrm.m_canDev, CommStus);
            // CommStus 2 is CAN; 1 uses whichever of UDP, Bluetooth or serial reports 1; 0 is
            // offline.
            if (CommStus == 2)
                FrmCommSet.m_CanCommSetFrm.m_canDev.CanUpgradeProc(UpgradeBoardNum);
            else
                FrmCommSet.Serialport.ProcessUpgrade(udp, bt, serial);
            OffLine = CommStus == 0 || (CommStus == 1 && udp != 1 && bt != 1 && serial != 1);
            // On CAN the count goes by seconds: its 20 there, like 200 link ticks elsewhere, is 20 s,
            // longer than the CAN search (about 0.9 s a board) takes to come round to a board again.
            if (!OffLine && (CommStus != 2 || ++m_CanSilenceTicks % 10 == 0))
                Parallel.AddOneConnTimeOutCnt();
            // When several links report 1, UDP wins over Bluetooth and Bluetooth over serial.
            string link = CommStus == 2 ? "CAN" : udp == 1 ? "UDP" : bt == 1 ? T("蓝牙", "Bluetooth") : T("串口", "Serial");
            lblLink.Text = OffLine ? T("未连接", "Offline")
                : link + (CommDataOk ? T(" 通讯正常", " data OK") : T(" 通讯异常", " no reply"));
        }

        /// <summary>Upgrade, Self page and fault-record messages are not write results.</summary>
        private static bool IsWriteResult(int msg)
        {
            return (msg >= 1142 && msg <= 1564 || msg >= 5728 && msg <= 5918) && msg != 1198
                && !(msg >= 1424 && msg <= 1452) && !(msg >= 1458 && msg <= 1463) && !(msg >= 1496 && msg <= 1502);
        }

        protected override void WndProc(ref Message m)
        {
            // On a 64-bit process a wParam or lParam beyond the int range makes these casts throw.
            // Handled messages never reach base.WndProc.
            if (!Dispatch(m.Msg, (int)m.WParam, (int)m.LParam))
                base.WndProc(ref m);
        }

        /// <summary>Hands a posted message to its page; false for messages that are not the protocol's.</summary>
        private bool Dispatch(int msg, int w, int l)
        {
            // First match wins: the upgrade, Self and fault-record branches must stay above the
            // write-result branch, whose ranges overlap them.
            if (msg == Win32API.WM_CHANGE400MSG) DataMonitor.Show0x400Data((ushort)w, l);
            else if (msg == Win32API.WM_CHANGE401MSG) DataMonitor.Show0x401Data((ushort)w, l);
            else if (msg == Win32API.WM_CHANGE402MSG) { DataMonitor.Show0x402Data(l); Parallel.Show0x402Data(l); }
            else if (msg == Win32API.WM_CHANGE403MSG) DataMonitor.Show0x403Data(l);
            else if (msg == Win32API.WM_CHANGE404MSG) DataMonitor.Show0x404Data(l);
            else if (msg == Win32API.WM_CHANGE405MSG) DataMonitor.Show0x405Data(l);
            else if (msg == Win32API.WM_CHANGE406MSG) { DataMonitor.Show0x406Data(l); Parallel.Show0x406Data(l); }
            else if (msg == Win32API.WM_CHANGE407MSG) DataMonitor.Show0x407Data(l);
            else if (msg == Win32API.WM_CHANGE408MSG) DataMonitor.Show0x408Data(l);
            else if (msg == Win32API.WM_CHANGE409MSG) DataMonitor.Show0x409Data(l);
            else if (msg == Win32API.WM_CHANGE40DMSG) DataMonitor.Show0x40DData();
            else if (msg == 0x46B) DataMonitor.Show0x46BData();
            else if (msg == 0x5A9) Parameter.ShowModbus_0x100Data();
            else if (msg == 0x5AA) Parameter.ShowModbus_0x178Data();
            else if (msg >= 1424 && msg <= 1446)
            {
                Upgrade.ShowUpgradeMsg(msg, w, l);
                // Upgrade messages return without setting CommDataOk.
                return true;
            }
            else if (msg >= (int)UpgradeProtrol.USER_MSG.MSG_BIN_INQUIRE_UPGRADE && msg <= (int)UpgradeProtrol.USER_MSG.MSG_BIN_CAN_UPGRD_ERR)
            {
                Upgrade.ShowCanUpgradeMsg(msg, w, l);
                return true;
            }
            else if (msg == 1451) Self.ShowModbus_0x1E0Data();
            else if (msg == 1452) Self.ShowModbus_0x200Data();
            else if (msg == 1198) Self.ShowFaultSelected(w);
            else if (Self.ShowReadBack(msg, w)) { }
            else if (IsWriteResult(msg) || msg == 254 || msg == 255)
            {
                Parameter.ShowWriteResult(msg, w, l);
                Self.ShowWriteResult(msg, w);
                // w is 1 for success and 3 for no reply; any other value shows as failed.
                lblResult.Text = T("写入 ", "Write ") + msg + (w == 1 ? T(" 成功", " OK") : w == 3 ? T(" 无应答", " no reply") : T(" 失败", " failed"));
                // A write with no reply does not mark the link as having data.
                if (w == 3)
                    return true;
            }
            else
                return false;
            // Nothing here clears CommDataOk; every handled message except those returned above
            // sets it.
            CommDataOk = true;
            return true;
        }
    }
}
