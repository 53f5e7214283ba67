namespace ft
{
    /// <summary>
    /// CRC16 (полином 0x8005 в отражённом виде 0xA001, начальное значение 0xFFFF - вариант MODBUS)
    /// </summary>
    public static class Crc16
    {
        public static ushort Calculate(byte[] data)
        {
            ushort crc = 0xFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return crc;
        }
    }
}
