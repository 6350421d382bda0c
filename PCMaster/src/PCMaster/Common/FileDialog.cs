namespace PCMaster.Common
{
    public static partial class FileDialog
    {
        /// <summary>
        /// Modbus RTU CRC-16 (init 0xFFFF, reflected polynomial 0xA001) of the first len bytes,
        /// returned low byte first, the order in which it goes on the wire.
        /// </summary>
        public static byte[] ToModbus(byte[] buf, int len)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < len; i++)
            {
                crc ^= buf[i];
                for (int b = 0; b < 8; b++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return new byte[] { (byte)crc, (byte)(crc >> 8) };
        }
    }
}
