namespace PCMaster
{
    public partial class FrmMain
    {
        /// <summary>Link kinds in CommStus beyond 1 (Modbus RTU) and 2 (CAN): the CAN-over-Ethernet box.</summary>
        public enum COMMSTUS
        {
            COMM_ETH = 3
        }
    }
}
