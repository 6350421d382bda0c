using System;
using System.Linq;

namespace PCMaster
{
    public partial class SerialUpgrade
    {
        /// <summary>
        /// Takes what the serial reader read from the port. Modbus RTU ends a frame with a pause on
        /// the line: the bytes gather in rcv_buffer until a read finds nothing new (count 0), and
        /// then they go on as one frame.
        /// </summary>
        public void ReceiveBytes(byte[] data, int count)
        {
            if (count > 0)
            {
                rcv_buffer.AddRange(data.Take(count));
                return;
            }
            if (rcv_buffer.Count == 0)
                return;
            byte[] frame = rcv_buffer.ToArray();
            rcv_buffer.Clear();
            ReceiveFrame(frame);
        }

        /// <summary>
        /// One whole received frame. A frame shorter than a one-register read reply (7 bytes) or
        /// with a wrong CRC is dropped; a good one is kept in ParallelBuffer for the parallel page and handed to
        /// ProcessRcvMsg.
        /// </summary>
        public void ReceiveFrame(byte[] frame)
        {
            if (frame.Length < 7)
                return;
            byte[] crc = PCMaster.Common.FileDialog.ToModbus(frame, frame.Length - 2);
            if (crc[0] != frame[frame.Length - 2] || crc[1] != frame[frame.Length - 1])
                return;
            FrmMain.CommDataOk = true;
            ParallelBuffer = frame;
            try
            {
                ProcessRcvMsg(frame);
            }
            catch (Exception ex)
            {
                Console.WriteLine(DateTime.Now.TimeOfDay.ToString() + " frame not handled: " + ex.Message);
            }
        }
    }
}
