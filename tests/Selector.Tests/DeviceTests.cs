/*
 * Tests the static device layer against the simulated FTDI device, plus CRC16, AES and status
 * decoding on fixed inputs. Handshake opens the single device, requests commands 2 and 3, and keys
 * AES from the serial that command 3 returns. Each test that sends commands calls Handshake first,
 * so it never depends on what an earlier test left open.
 */
using System;
using System.Linq;
using System.Text;
using ft;
using Xunit;

namespace Selector.Tests
{
    /// <summary>
    /// FtdiDevice is static: every test that talks to it stays in this class.
    /// </summary>
    public class DeviceTests
    {
        /// <summary>
        /// The start's handshake, step by step as App.InitDevice does it; returns the serial.
        /// </summary>
        internal static string Handshake()
        {
            FtdiDevice.Initialize();
            var deviceList = FtdiDevice.GetAvailableDeviceList();
            Assert.Single(deviceList);
            // The simulation lists exactly one device, so index 0 is it.
            FtdiDevice.SetDevice(deviceList[0]);
            FtdiDevice.Open();
            FtdiDevice.SendCommand(2, null, false);
            FtdiDevice.ReadCommand();
            FtdiDevice.SendCommand(3, null, false);
            Packet serialPacket = FtdiDevice.ReadCommand();
            // The test accepts only 0 from SetAesKey; the same serial bytes both key the
            // encryption and are returned as text.
            Assert.Equal(0, FtdiDevice.SetAesKey(serialPacket.DataBlock));
            return Encoding.ASCII.GetString(serialPacket.DataBlock);
        }

        [Fact]
        public void StartHandshakeGivesTheDeviceSerial()
        {
            Assert.Equal("SIM0000000000001", Handshake());
        }

        [Fact]
        public void StatusPollReportsBothHandSensors()
        {
            Handshake();
            // The simulated answer is {0x01, 0x30}, read as the little-endian word 0x3001. Bit 0
            // means active, and bits 12 and 13 are the two hand sensors.
            var status = new DeviceStatus(FtdiDevice.ProcessCommand(7, null, false).DataBlock);
            Assert.True(status.IsActive);
            Assert.True(status.IsSensorOk1 && status.IsSensorOk2);
        }

        [Fact]
        public void RefusedCommandThrows()
        {
            Handshake();
            // The simulation answers unknown commands with result code 1, which ProcessCommand has
            // to turn into InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => FtdiDevice.ProcessCommand(99, new byte[] { 1, 2, 3 }));
        }

        [Fact]
        public void EncryptedDataBlockRoundTripsUnalignedLength()
        {
            Handshake();
            // Twenty-one bytes pad up to two 16-byte blocks, 32 in all. Decrypting with the
            // original length 21 must return exactly the input.
            var data = Enumerable.Range(1, 21).Select(i => (byte)i).ToArray();
            var encrypted = FtdiDevice.EncryptDataBlock(data);
            Assert.Equal(32, encrypted.Length);
            Assert.NotEqual(data, encrypted.Take(21).ToArray());
            Assert.Equal(data, FtdiDevice.DecryptDataBlock(data.Length, encrypted.Length, encrypted));
        }

        [Fact]
        public void Crc16MatchesModbusCheckValue()
        {
            Assert.Equal(0x4B37, Crc16.Calculate(Encoding.ASCII.GetBytes("123456789")));
        }

        [Fact]
        public void AesMatchesFips197Vector()
        {
            // FIPS-197, appendix C.3 (AES-256)
            var key = Enumerable.Range(0, 32).Select(i => (byte)i).ToArray();
            // Plaintext bytes 0x00, 0x11, ..., 0xFF under key bytes 0x00 to 0x1F.
            var plain = Enumerable.Range(0, 16).Select(i => (byte)(i * 0x11)).ToArray();
            var expected = new byte[] { 0x8e, 0xa2, 0xb7, 0xca, 0x51, 0x67, 0x45, 0xbf, 0xea, 0xfc, 0x49, 0x90, 0x4b, 0x49, 0x60, 0x89 };
            var output = new byte[16];
            Aes.Encrypt(plain, key, 256, output);
            Assert.Equal(expected, output);
            var back = new byte[16];
            Aes.Decrypt(output, key, 256, back);
            Assert.Equal(plain, back);
        }

        [Fact]
        public void DeviceStatusMapsItsBits()
        {
            // The word is 0x2002: bit 1 gives IsBlocked and bit 13 gives IsSensorOk2. Bits 0 and
            // 12 are clear, so the device is not active and sensor 1 is not OK.
            var status = new DeviceStatus(new byte[] { 0x02, 0x20 });
            Assert.True(status.IsBlocked);
            Assert.True(status.IsSensorOk2);
            Assert.False(status.IsActive);
            Assert.False(status.IsSensorOk1);
            Assert.False(status.Reserved2);
        }
    }
}
