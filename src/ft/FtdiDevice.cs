using System;
using System.IO;
using System.Linq;
using FTD2XX_NET;

namespace ft
{
    /// <summary>
    /// Устройство ft2232
    /// </summary>
    public static class FtdiDevice
    {
        /// <summary>
        /// Скорость обмена с устройством
        /// </summary>
        private const uint DEVICE_BAUD_RATE = 12500;

        /// <summary>
        /// Статус драйвера
        /// </summary>
        private static FTDI.FT_STATUS FtdiStatus { get; set; }
        /// <summary>
        /// Информация об устройстве
        /// </summary>
        private static FTDI.FT_DEVICE_INFO_NODE FtdiDeviceInfo { get; set; }
        /// <summary>
        /// Драйвер устройства
        /// </summary>
        private static FTDI FtdiDriver { get; set; }

        private static byte[] AesInitData { get; set; }
        private static byte[] AesSecretData { get; set; }
        private static byte[] AesDefaultSalt { get; set; }
        private static byte[] AesKey { get; set; }

        /// <summary>
        /// Допустимые имена устройств
        /// </summary>
        private static readonly string[] ValidDeviceNames = new string[] { "Cyvotro_Multi_Select" };

        /// <summary>
        /// Инициализация драйвера устройства
        /// </summary>
        public static void Initialize()
        {
            FtdiDriver = new FTDI();
            InitAesData();
        }

        #region Private methods
        /// <summary>
        /// Инициализация ключей AES
        /// </summary>
        private static void InitAesData()
        {
            AesInitData = new byte[32];
            using (var rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                rng.GetBytes(AesInitData);
            }
            AesSecretData = new byte[32];
            AesDefaultSalt = new byte[32];
        }

        /// <summary>
        /// Устраниение рисков нарушения конфигурации порта с помощью GUI
        /// </summary>
        private static void SetPortConfig()
        {
            FtdiStatus = FtdiDriver.SetBaudRate(DEVICE_BAUD_RATE);

            if (FtdiStatus != FTDI.FT_STATUS.FT_OK)
            {
                throw new IOException();
            }

            FtdiStatus = FtdiDriver.SetDataCharacteristics(
                FTDI.FT_DATA_BITS.FT_BITS_8,
                FTDI.FT_STOP_BITS.FT_STOP_BITS_2,
                FTDI.FT_PARITY.FT_PARITY_ODD);

            if (FtdiStatus != FTDI.FT_STATUS.FT_OK)
            {
                throw new IOException();
            }
        }
        #endregion

        /// <summary>
        /// Список устройств, доступных для подключения
        /// </summary>
        /// <returns>Список устройств, доступных для подключения</returns>
        /// <exception cref="IOException">Ошибка при чтении устройства</exception>
        public static FTDI.FT_DEVICE_INFO_NODE[] GetAvailableDeviceList()
        {
            uint numDevices = 0;
            FtdiStatus = FtdiDriver.GetNumberOfDevices(ref numDevices);

            if (FtdiStatus != FTDI.FT_STATUS.FT_OK)
            {
                throw new IOException();
            }

            FTDI.FT_DEVICE_INFO_NODE[] deviceInfoList = new FTDI.FT_DEVICE_INFO_NODE[numDevices];
            FtdiStatus = FtdiDriver.GetDeviceList(deviceInfoList);

            if (FtdiStatus != FTDI.FT_STATUS.FT_OK)
            {
                throw new IOException();
            }

            return deviceInfoList
                .Where(ftDeviceInfoNode => ValidDeviceNames.Contains(ftDeviceInfoNode.Description))
                .ToArray();
        }

        /// <summary>
        /// Выбор устройства
        /// </summary>
        /// <param name="deviceInfo">Информация об устройстве</param>
        public static void SetDevice(FTDI.FT_DEVICE_INFO_NODE deviceInfo)
        {
            FtdiDeviceInfo = deviceInfo;
        }

        /// <summary>
        /// Открыть связь с устройством
        /// </summary>
        /// <exception cref="InvalidOperationException">Драйвер/Девайс не определен</exception>
        /// <exception cref="IOException">Ошибка при подключении к устройству ft2232 или установкие его параметров</exception>
        public static void Open()
        {
            if (FtdiDriver == null)
            {
                throw new InvalidOperationException();
            }

            if (FtdiDeviceInfo == null)
            {
                throw new InvalidOperationException();
            }

            if (FtdiDriver.IsOpen)
            {
                return;
            }

            FtdiStatus = FtdiDriver.OpenByLocation(FtdiDeviceInfo.LocId);

            if (FtdiStatus != FTDI.FT_STATUS.FT_OK)
            {
                throw new IOException();
            }

            // A port that can't be configured is closed again, so a later Open configures it.
            try
            {
                SetPortConfig();
            }
            catch
            {
                FtdiDriver.Close();
                throw;
            }
        }

        /// <summary>
        /// Закрытие связи с устройством
        /// </summary>
        /// <exception cref="IOException">Ошибка при закрытии связи с устройством</exception>
        public static void Close()
        {
            if (FtdiDriver == null)
            {
                return;
            }

            if (!FtdiDriver.IsOpen)
            {
                return;
            }

            FtdiStatus = FtdiDriver.Close();

            if (FtdiStatus != FTDI.FT_STATUS.FT_OK)
            {
                throw new IOException();
            }
        }

        /// <summary>
        /// Посылка сообщения устройству
        /// </summary>
        /// <param name="cmd">Код команды</param>
        /// <param name="data">Данные</param>
        /// <param name="isEncripted">Флаг шифрования данных</param>
        /// <exception cref="IOException">Ошибка записи в устройство или неправильный размер записанных данных</exception>
        public static void SendCommand(byte cmd, byte[] data, bool isEncripted = false)
        {
            Packet packet = new Packet {Size = (ushort) (data?.Length ?? 0), Command = cmd, DataBlockCrc = (ushort) (data == null ? 0 : Crc16.Calculate(data)), DataBlock = data};
            if (packet.DataBlock != null & isEncripted)
            {
                packet.DataBlock = EncryptDataBlock(packet.DataBlock);
                packet.DataBlockCrc = Crc16.Calculate(packet.DataBlock);
            }

            uint bytesWritten = 0;
            byte[] buffer = packet.GetBytes();
            FtdiStatus = FtdiDriver.Write(buffer, buffer.Length, ref bytesWritten);

            if (FtdiStatus != FTDI.FT_STATUS.FT_OK)
            {
                throw new IOException();
            }

            if (bytesWritten != buffer.Length)
            {
                throw new IOException();
            }
        }

        /// <summary>
        /// Чтение сообщения устройства
        /// </summary>
        /// <returns>Пакет сообщения</returns>
        /// <exception cref="IOException">Ошибка чтения или неправильный размер данных</exception>
        public static Packet ReadCommand()
        {
            uint bytesRead = 0;
            Packet packet = new Packet();

            byte[] buffer = new byte[Packet.HeadSize];

            FtdiStatus = FtdiDriver.Read(buffer, (uint)buffer.Length, ref bytesRead);

            if (FtdiStatus != FTDI.FT_STATUS.FT_OK)
            {
                throw new IOException();
            }

            packet.FillHead(buffer);

            if (packet.Size <= 0)
            {
                return packet;
            }

            buffer = new byte[packet.Size];

            FtdiStatus = FtdiDriver.Read(buffer, (uint)buffer.Length, ref bytesRead);

            if (FtdiStatus != FTDI.FT_STATUS.FT_OK)
            {
                throw new IOException();
            }

            if (packet.IsEncrypted && packet.Size % 16 != 0)
            {
                //В буфере не считались последние байты числом кратным числу 16, поскольку при шифровании данных их количество выравнивается до 16 байт, добиваем число байт в буфере числом, кратным 16
                var padBuffer = new byte[16 - packet.Size % 16];

                FtdiStatus = FtdiDriver.Read(padBuffer, (uint)padBuffer.Length, ref bytesRead);

                if (FtdiStatus != FTDI.FT_STATUS.FT_OK)
                {
                    throw new IOException();
                }

                byte[] newBuffer = new byte[buffer.Length + padBuffer.Length];
                buffer.CopyTo(newBuffer, 0);
                padBuffer.CopyTo(newBuffer, buffer.Length);

                buffer = newBuffer;
            }

            packet.DataBlock = packet.IsEncrypted ? DecryptDataBlock(packet.Size, buffer.Length, buffer) : buffer;

            return packet;
        }

        /// <summary>
        /// Выполнение команды с обработкой результата
        /// </summary>
        /// <param name="cmd">Код команды</param>
        /// <param name="data">Данные</param>
        /// <param name="isEncripted">Флаг шифрования данных</param>
        /// <returns>Возвращает код результата</returns>
        /// <exception cref="IOException">Ошибка передачи данных</exception>
        /// <exception cref="InvalidOperationException">Код результата не равен 0x00</exception>
        public static Packet ProcessCommand(byte cmd, byte[] data, bool isEncripted = false)
        {
            SendCommand(cmd, data, isEncripted);
            Packet packet = ReadCommand();
            if (packet.ResultCode != 0x00)
            {
                throw new InvalidOperationException();
            }
            return packet;
        }

        /// <summary>
        /// Установка ключа AES
        /// </summary>
        /// <param name="salt">Соль</param>
        public static byte SetAesKey(byte[] salt)
        {
            AesKey = Aes.GenerateKey(AesInitData, AesSecretData, salt, AesDefaultSalt);
            return ProcessCommand(20, AesInitData).ResultCode;
        }

        /// <summary>
        /// Декодирование данных полученных по интерфейсу 
        /// </summary>
        /// <param name="dataBufferLength">Длинна данных в буфере</param>
        /// <param name="dataBlockSize">Размер блока данных</param>
        /// <param name="dataBuffer">Буфер данных</param>
        /// <returns>Дешифрованные данные блока</returns>
        internal static byte[] DecryptDataBlock(int dataBufferLength, int dataBlockSize, byte[] dataBuffer)
        {
            int offset = 0;
            byte[] newDataBuffer = new byte[dataBufferLength];

            using (var decryptionStream = new MemoryStream())
            {
                while (offset * 16 < dataBuffer.Length)
                {
                    var block = new byte[16];
                    Array.Copy(dataBuffer, offset * 16, block, 0, 16);

                    var decrypted = new byte[16];
                    Aes.Decrypt(block, AesKey, 256, decrypted);

                    decryptionStream.Write(decrypted, 0, decrypted.Length);
                    offset++;
                }
                Array.Copy(decryptionStream.ToArray(), 0, newDataBuffer, 0, dataBufferLength);
            }

            return newDataBuffer;
        }

        /// <summary>
        /// Зашифровать блок данных
        /// </summary>
        /// <param name="data">Данные</param>
        /// <returns>Зашифрованные данные блока</returns>
        internal static byte[] EncryptDataBlock(byte[] data)
        {
            int dataLength = data.Length;
            if (dataLength % 16 != 0)
            {
                dataLength = dataLength + 16 - dataLength % 16;
            }

            var block = new byte[16];
            var encryptedBlock = new byte[16];

            var encryptedData = new byte[dataLength];

            var rnd = new Random(DateTime.Now.Millisecond);

            // Дополним данные случайными байтами до кратного 16-ти
            data.CopyTo(encryptedData, 0);
            for (int i = data.Length; i < dataLength; i++)
            {
                encryptedData[i] = (byte)rnd.Next(0, 255);
            }

            for (int i = 0, j = dataLength / 16; i < j; i++)
            {
                for (int k = 0; k < 16; k++)
                {
                    block[k] = encryptedData[i * 16 + k];
                }

                Aes.Encrypt(block, AesKey, 256, encryptedBlock);

                for (int k = 0; k < 16; k++)
                {
                    encryptedData[i * 16 + k] = encryptedBlock[k];
                }
            }

            return encryptedData;
        }
    }
}
