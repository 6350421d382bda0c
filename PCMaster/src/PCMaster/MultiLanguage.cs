namespace PCMaster
{
    /// <summary>
    /// Texts that change with the UI language, and the alarm-list state shared with the monitor.
    /// </summary>
    public static partial class MultiLanguage
    {
        public static string label_pStateOn = "在线";
        public static string label_pStateOff = "离线";
        public static string error_state_on = "发生";
        public static string error_state_off = "恢复";
        /// <summary>One slot per alarm byte (m_s40EData holds 22 per board).</summary>
        public static int[] FaultIndex = new int[22];
    }
}
