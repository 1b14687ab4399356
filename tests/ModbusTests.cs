/*
 * Exercises the modbus class against the device on the port named by ELVABEX_PORT: open and close
 * with their status strings, single and block writes read back with function 3, raw replies,
 * broadcast, timeouts, identification text and CRC. The constructor opens the port and Dispose
 * closes it for every test, and the assembly setting in GroupConfigTests keeps tests from running
 * in parallel because all of them share one port and one device. Read wraps SendFc3 for one
 * register and puts modbusStatus in the failure message.
 */
using System;
using System.IO.Ports;
using Xunit;

namespace ConfiguratorELVABEX.Tests
{
    // Runs against the device stand-in started by stubs/run.sh, which serves addresses 1, 2 and 3.
    public class ModbusTests : IDisposable
    {
        /// <summary>
        /// Null when the variable is unset; GroupWriteTests reads the port name from here too.
        /// </summary>
        internal static readonly string Port = Environment.GetEnvironmentVariable("ELVABEX_PORT");
        readonly modbus mb = new modbus();

        public ModbusTests()
        {
            mb.Open(Port, 9600, Parity.None, StopBits.One);
        }

        public void Dispose()
        {
            mb.Close();
        }

        short Read(byte address, ushort register)
        {
            short[] values = new short[1];
            Assert.True(mb.SendFc3(address, register, 1, ref values, 3, "тест"), mb.modbusStatus);
            return values[0];
        }

        [Fact]
        public void PortOpensClosesAndReportsItsState()
        {
            modbus other = new modbus();
            // A missing port yields an error string starting with this text and the name, not an
            // exception.
            Assert.StartsWith("Ошибка открытия /tmp/нет-такого-порта", other.Open("/tmp/нет-такого-порта", 9600, Parity.None, StopBits.One));

            // Opening an open port only reports; the test ends by reopening, so that Dispose's
            // Close has a port to close.
            Assert.Equal(Port + " уже октрыт", mb.Open(Port, 9600, Parity.None, StopBits.One));
            Assert.True(mb.Close());
            Assert.Equal(Port + " успешно закрыт", mb.modbusStatus);
            Assert.False(mb.Close());
            Assert.Equal(Port + " не был открыт", mb.modbusStatus);
            Assert.False(mb.write1reg(1, 100, 1, "тест"));
            Assert.Equal("Порт не открыт", mb.modbusStatus);
            Assert.Equal(Port + " успешно открыт", mb.Open(Port, 9600, Parity.None, StopBits.One));
        }

        [Fact]
        public void SingleRegisterWritesAreReadBack()
        {
            // -2 travels as 0xFFFE and reads back signed.
            Assert.True(mb.write1reg(1, 100, -2, "тест"));
            Assert.Equal(-2, Read(1, 100));

            // writefunction takes the high and low bytes separately: 0x12 and 0x34 give 0x1234.
            mb.writefunction(1, 101, 0x12, 0x34, "тест");
            Assert.Equal("Успешно записан регистр тест", mb.modbusStatus);
            Assert.Equal(0x1234, Read(1, 101));

            byte[] reply = modbus.SendFc6(mb.sp, 1, 0, 102, 0xAB, 0xCD, 8);
            // A function 6 reply echoes the request: address 1, function 6, register 0 and 102,
            // then the value bytes.
            Assert.Equal(new byte[] { 1, 6, 0, 102, 0xAB, 0xCD }, new ArraySegment<byte>(reply, 0, 6));
            Assert.True(mb.CheckResponse(reply));
            Assert.Equal(unchecked((short)0xABCD), Read(1, 102));
        }

        [Fact]
        public void BlockWritesWithAndWithoutByteCountAreReadBack()
        {
            // The two calls differ only in sending the byte count; 0xFFFF reads back as -1, and
            // registers 110 to 113 are read together.
            Assert.True(mb.SendFc16(2, 110, 2, new ushort[] { 7, 0xFFFF }, "тест"));
            Assert.True(mb.SendFc16Old(2, 112, 2, new ushort[] { 8, 9 }, "тест"));

            short[] values = new short[4];
            Assert.True(mb.SendFc3(2, 110, 4, ref values, 4, "тест"));
            Assert.Equal(new short[] { 7, -1, 8, 9 }, values);
        }

        [Fact]
        public void RawReadReturnsTheWholeReply()
        {
            mb.write1reg(3, 120, 0x0102, "тест");
            byte[] reply = modbus.SendFc3or4(mb.sp, 3, 3, 0, 120, 0, 1);
            // The reply is address 3, function 3, byte count 2, then the value 0x0102 high byte
            // first.
            Assert.Equal(new byte[] { 3, 3, 2, 1, 2 }, new ArraySegment<byte>(reply, 0, 5));
            Assert.True(mb.CheckResponse(reply));
        }

        [Fact]
        public void BroadcastIsAppliedToEveryDeviceWithoutReply()
        {
            // Address 0 is a broadcast, so the call returns true without waiting for a reply.
            Assert.True(mb.write1reg(0, 130, 77, "тест"));
            Assert.Equal("Отправлен тест", mb.modbusStatus);
            // The turnaround delay after a broadcast, so that the next request is a frame of its own.
            System.Threading.Thread.Sleep(100);
            // Both served addresses took the broadcast value.
            Assert.Equal(77, Read(1, 130));
            Assert.Equal(77, Read(3, 130));
        }

        [Fact]
        public void AbsentDeviceTimesOut()
        {
            short[] values = new short[1];
            // No device serves address 4, so nothing answers and the read fails.
            Assert.False(mb.SendFc3(4, 0, 1, ref values, 3, "тест"));
            Assert.StartsWith("Ошибка при чтении тест", mb.modbusStatus);
        }

        [Fact]
        public void IdentificationStringsAreDecodedAsWindows1251()
        {
            // 0x0E is the Modbus Encapsulated Interface type for device identification; item 1 of
            // the result holds object 1.
            string[] id = mb.read_id_device_my(1, 0x0E, 1, 0, 0);
            Assert.Equal("Модуль канала", id[1]);
        }

        [Fact]
        public void RestartReachesTheDeviceAndThePortStillWorks()
        {
            // The restart frame ends with the CRC of its two bytes, so the device takes it.
            Assert.Equal(0x8901, modbus.ModRTU_CRC(new byte[] { 0x00, 0x5C }, 2));
            // The device sends nothing back for a restart, and the next write must still get its
            // own reply.
            mb.restart_110();
            Assert.True(mb.write1reg(1, 140, 5, "тест"));
            Assert.Equal(5, Read(1, 140));
        }

        [Fact]
        public void CrcFramesAndRefusesAChangedReply()
        {
            byte[] frame = { 1, 3, 0, 0, 0, 1, 0, 0 };
            byte[] crc = new byte[2];
            mb.GetCRC(frame, ref crc);
            // The CRC of 01 03 00 00 00 01 is 0x0A84 and is sent low byte first.
            Assert.Equal(new byte[] { 0x84, 0x0A }, crc);
            Assert.Equal(0x0A84, modbus.ModRTU_CRC(frame, 6));

            frame[6] = 0x84;
            frame[7] = 0x0A;
            Assert.True(mb.CheckResponse(frame));
            // Changing a data byte after the CRC was set makes the check fail.
            frame[5] = 2;
            Assert.False(mb.CheckResponse(frame));
        }
    }
}
