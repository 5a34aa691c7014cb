// Stand-in for part of the maker's "Controlli" library (not available): the Modbus RTU CRC-16
// (polynomial 0xA001, initial value 0xFFFF, sent low byte first). Also compiled into stubs/RtuDevice.
namespace Controlli
{
    internal static class ModbusCrc
    {
        public static ushort Compute(byte[] buf, int offset, int count)
        {
            ushort crc = 0xFFFF;
            for (int i = offset; i < offset + count; i++)
            {
                crc ^= buf[i];
                for (int j = 0; j < 8; j++)
                {
                    crc = (ushort)(((crc & 1) != 0) ? ((crc >> 1) ^ 0xA001) : (crc >> 1));
                }
            }
            return crc;
        }

        /// <summary>Writes the CRC of buf[0..count) at buf[count], buf[count+1].</summary>
        public static void Append(byte[] buf, int count)
        {
            ushort crc = Compute(buf, 0, count);
            buf[count] = (byte)(crc & 0xFF);
            buf[count + 1] = (byte)(crc >> 8);
        }

        /// <summary>True when the last two bytes of buf[0..count) are the CRC of the bytes before them.</summary>
        public static bool Check(byte[] buf, int count)
        {
            return count >= 4 && Compute(buf, 0, count) == 0;
        }
    }
}
