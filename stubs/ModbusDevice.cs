// Stand-in for the gas-detector channel modules on the RS-485 line, which these machines lack:
// a Modbus RTU device that serves the slave addresses named on its command line, each with its
// own 16-bit registers (0 until written). Not part of the program.
// Usage: mono ModbusDevice.exe PORT ADDRESS...
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;

namespace ConfiguratorELVABEX
{
    static class ModbusDevice
    {
        static readonly Dictionary<byte, ushort[]> registers = new Dictionary<byte, ushort[]>();
        static readonly string[] identification = { "Заглушка", "Модуль канала", "1.0" };
        static SerialPort port;

        static void Main(string[] args)
        {
            foreach (string address in args.Skip(1))
                registers[Convert.ToByte(address)] = new ushort[65536];

            port = new SerialPort(args[0], 9600, Parity.None, 8, StopBits.One);
            // A frame ends with the silence after it.
            port.ReadTimeout = 20;
            port.Open();
            Console.WriteLine("Устройство на " + args[0] + ", адреса " + string.Join(", ", registers.Keys));

            List<byte> frame = new List<byte>();
            while (true)
            {
                try
                {
                    frame.Add((byte)port.ReadByte());
                }
                catch (TimeoutException)
                {
                    if (frame.Count > 0)
                        Handle(frame.ToArray());
                    frame.Clear();
                }
            }
        }

        static void Handle(byte[] f)
        {
            string head = BitConverter.ToString(f) + " -> ";
            if (f.Length < 4 || Crc(f, f.Length - 2) != (f[f.Length - 2] | f[f.Length - 1] << 8))
            {
                Console.WriteLine(head + "ошибка CRC, кадр отброшен");
                return;
            }

            byte address = f[0];
            bool broadcast = address == 0 || address == 255;
            if (!broadcast && !registers.ContainsKey(address))
            {
                Console.WriteLine(head + "адрес " + address + " не обслуживается");
                return;
            }
            IEnumerable<ushort[]> targets = broadcast ? registers.Values.ToArray() : new[] { registers[address] };
            head += "адрес " + address + ", функция " + f[1] + ": ";

            int start = f[2] << 8 | f[3];
            int count = f.Length > 5 ? f[4] << 8 | f[5] : 0;
            List<byte> reply = new List<byte> { address, f[1] };

            switch (f[1])
            {
                case 3:
                case 4:
                    ushort[] values = targets.First().Skip(start).Take(count).ToArray();
                    Console.WriteLine(head + "чтение " + count + " с регистра " + start + " = " + string.Join(" ", values));
                    reply.Add((byte)(2 * count));
                    foreach (ushort value in values)
                    {
                        reply.Add((byte)(value >> 8));
                        reply.Add((byte)value);
                    }
                    break;

                case 6:
                    foreach (ushort[] memory in targets)
                        memory[start] = (ushort)count;
                    Console.WriteLine(head + "регистр " + start + " = " + (ushort)count + " (0x" + count.ToString("X4") + ")");
                    reply = f.Take(6).ToList();
                    break;

                case 16:
                    // With the byte count the values start at offset 7, without it at offset 6.
                    int offset = f.Length == 9 + 2 * count ? 7 : 6;
                    List<ushort> written = new List<ushort>();
                    for (int i = 0; i < count; i++)
                        written.Add((ushort)(f[offset + 2 * i] << 8 | f[offset + 2 * i + 1]));
                    foreach (ushort[] memory in targets)
                        written.CopyTo(memory, start);
                    Console.WriteLine(head + "регистры с " + start + " = " + string.Join(" ", written));
                    reply.AddRange(f.Skip(2).Take(4));
                    break;

                case 43:
                    // Read device identification: the objects from the one asked for to the last,
                    // each as its id, length and Windows-1251 bytes.
                    Console.WriteLine(head + "идентификация с объекта " + f[4]);
                    reply.AddRange(new byte[] { f[2], f[3], 1, 0, 0, (byte)(identification.Length - f[4]) });
                    for (byte id = f[4]; id < identification.Length; id++)
                    {
                        byte[] text = Encoding.GetEncoding(1251).GetBytes(identification[id]);
                        reply.Add(id);
                        reply.Add((byte)text.Length);
                        reply.AddRange(text);
                    }
                    break;

                case 0x5C:
                    Console.WriteLine(head + "перезапуск");
                    return;

                // A Modbus slave answers an unsupported function with an exception reply (the
                // function code with bit 7 set, then code 01); this stub sends nothing, so the
                // caller only sees a timeout.
                default:
                    Console.WriteLine(head + "функция не поддерживается");
                    return;
            }

            if (broadcast)
                return;
            ushort crc = Crc(reply.ToArray(), reply.Count);
            reply.Add((byte)crc);
            reply.Add((byte)(crc >> 8));
            port.Write(reply.ToArray(), 0, reply.Count);
        }

        static ushort Crc(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (ushort)((crc & 1) != 0 ? crc >> 1 ^ 0xA001 : crc >> 1);
            }
            return crc;
        }
    }
}
