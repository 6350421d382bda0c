// Stand-in for PEAK-System's PCAN-Basic .NET wrapper (PCANBasic.dll is Windows-only and not
// available here): only the types that PCMaster names, with the library's values.
namespace Peak.Can.Basic
{
    /// <summary>Bit-rate codes (BTR0/BTR1) of a PCAN channel.</summary>
    public enum TPCANBaudrate : ushort
    {
        PCAN_BAUD_1M = 0x0014,
        PCAN_BAUD_500K = 0x001C,
        PCAN_BAUD_250K = 0x011C,
        PCAN_BAUD_125K = 0x031C,
        PCAN_BAUD_100K = 0x432F
    }
}
