using System;

namespace ft
{
    /// <summary>
    /// Пакет обмена с устройством: заголовок 8 байт, затем блок данных.
    /// Заголовок: размер (2 байта), команда, код результата, флаги (бит 0 - шифрование), резерв, CRC16 блока данных (2 байта).
    /// </summary>
    public class Packet
    {
        public const int HeadSize = 8;

        public ushort Size { get; set; }
        public byte Command { get; set; }
        public byte ResultCode { get; set; }
        public bool IsEncrypted { get; set; }
        public ushort DataBlockCrc { get; set; }
        public byte[] DataBlock { get; set; }

        /// <summary>
        /// Заголовок и блок данных в виде массива байт
        /// </summary>
        public byte[] GetBytes()
        {
            int dataLength = DataBlock?.Length ?? 0;
            var buffer = new byte[HeadSize + dataLength];
            BitConverter.GetBytes(Size).CopyTo(buffer, 0);
            buffer[2] = Command;
            buffer[3] = ResultCode;
            buffer[4] = (byte)(IsEncrypted ? 1 : 0);
            BitConverter.GetBytes(DataBlockCrc).CopyTo(buffer, 6);
            DataBlock?.CopyTo(buffer, HeadSize);
            return buffer;
        }

        /// <summary>
        /// Заполнение полей заголовка из 8 байт
        /// </summary>
        public void FillHead(byte[] head)
        {
            Size = BitConverter.ToUInt16(head, 0);
            Command = head[2];
            ResultCode = head[3];
            IsEncrypted = (head[4] & 1) != 0;
            DataBlockCrc = BitConverter.ToUInt16(head, 6);
        }
    }
}
