// Stand-in for FTDI's managed driver (FTD2XX_NET) and for the device behind it, which no registry
// serves. It shows one simulated device and answers the commands the program sends; it does not
// encrypt its answers. Only the members that ft.FtdiDevice calls are here.
using System;
using System.Collections.Generic;
using System.Text;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS { FT_OK, FT_DEVICE_NOT_FOUND, FT_IO_ERROR }

        public enum FT_DATA_BITS : byte { FT_BITS_8 = 8 }

        public enum FT_STOP_BITS : byte { FT_STOP_BITS_2 = 2 }

        public enum FT_PARITY : byte { FT_PARITY_ODD = 1 }

        public class FT_DEVICE_INFO_NODE
        {
            public string Description;
            public uint LocId;
        }

        private const string DeviceDescription = "Cyvotro_Multi_Select";
        private const uint DeviceLocId = 0x0211;
        private const string DeviceSerial = "SIM0000000000001";
        private const int HeadSize = 8;

        private readonly Queue<byte> answer = new Queue<byte>();

        public bool IsOpen { get; private set; }

        public FT_STATUS GetNumberOfDevices(ref uint devcount)
        {
            // Always one device, unlike FTD2XX_NET, which reports the devices its driver finds.
            devcount = 1;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            devicelist[0] = new FT_DEVICE_INFO_NODE { Description = DeviceDescription, LocId = DeviceLocId };
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenByLocation(uint location)
        {
            if (location != DeviceLocId)
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            IsOpen = true;
            answer.Clear();
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Close()
        {
            IsOpen = false;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS SetBaudRate(uint baudRate)
        {
            // The baud rate is ignored here; FTD2XX_NET sets it on the device.
            return IsOpen ? FT_STATUS.FT_OK : FT_STATUS.FT_IO_ERROR;
        }

        public FT_STATUS SetDataCharacteristics(FT_DATA_BITS dataBits, FT_STOP_BITS stopBits, FT_PARITY parity)
        {
            return IsOpen ? FT_STATUS.FT_OK : FT_STATUS.FT_IO_ERROR;
        }

        /// <summary>
        /// Takes one packet (8-byte head: size, command, ...; then the data block) and queues the answer.
        /// </summary>
        public FT_STATUS Write(byte[] dataBuffer, int numBytesToWrite, ref uint numBytesWritten)
        {
            if (!IsOpen || numBytesToWrite < HeadSize)
                return FT_STATUS.FT_IO_ERROR;
            // Nothing goes to hardware: the answer is queued at once from the command byte alone.
            numBytesWritten = (uint)numBytesToWrite;
            byte command = dataBuffer[2];
            switch (command)
            {
                case 2:
                    Answer(command, 0, new byte[] { 1, 0 });
                    break;
                case 3:
                    Answer(command, 0, Encoding.ASCII.GetBytes(DeviceSerial));
                    break;
                case 20:
                    Answer(command, 0, null);
                    break;
                case 7:
                    // bit 0: active; bits 12 and 13: both hand sensors OK
                    Answer(command, 0, new byte[] { 0x01, 0x30 });
                    break;
                default:
                    Answer(command, 1, null);
                    break;
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Read(byte[] dataBuffer, uint numBytesToRead, ref uint numBytesRead)
        {
            if (!IsOpen)
                return FT_STATUS.FT_IO_ERROR;
            numBytesRead = 0;
            // Returns at once with whatever is queued, possibly fewer bytes than asked for.
            // FTD2XX_NET's Read waits for the requested count until its read timeout.
            while (numBytesRead < numBytesToRead && answer.Count > 0)
                dataBuffer[numBytesRead++] = answer.Dequeue();
            return FT_STATUS.FT_OK;
        }

        private void Answer(byte command, byte resultCode, byte[] data)
        {
            var head = new byte[HeadSize];
            BitConverter.GetBytes((ushort)(data?.Length ?? 0)).CopyTo(head, 0);
            head[2] = command;
            head[3] = resultCode;
            foreach (var b in head)
                answer.Enqueue(b);
            if (data != null)
                foreach (var b in data)
                    answer.Enqueue(b);
        }
    }
}
