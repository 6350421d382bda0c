namespace PCMaster
{
    /// <summary>
    /// Firmware upgrade state. UPGRADE_STEP_NULL (0) means no upgrade is running.
    /// </summary>
    public enum E_UPGRADE_STEP
    {
        UPGRADE_STEP_NULL,
        BIN_INQUIRE_UPGRADE_SET_CMD,
        BIN_INQUIRE_UPGRADE_SET_CMD_ACK,
        BIN_INQUIRE_UPGRADE_CMD,
        BIN_INQUIRE_UPGRADE_CMD_ACK,
        BIN_REQUEST_UPGRADE_CMD,
        BIN_REQUEST_UPGRADE_CMD_ACK,
        BIN_SEND_FILE_CMD,
        BIN_SEND_FILE_CMD_ACK,
        BIN_UPGRADE_FINISH_CMD,
        BIN_UPGRADE_FINISH_CMD_ACK
    }
}
