using System;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Linq;

namespace ConfiguratorELVABEX
{
    public class modbus
    {
        #region Constructors
        public SerialPort sp = new SerialPort();

        public modbus()
        {
            
        }
        #endregion

        /// <summary>
        /// This holds the text of the last operation's result. Callers read it after a call
        /// returns.
        /// </summary>
        public string modbusStatus;
        private byte[] readlog;
        private byte[] writelog;
        public const uint UINT_MAX = 4294967295u;

        public static string status = "";

        /// Port Opening
        public string Open(string portName, int baudrate, Parity parity, StopBits stopbits)
        {
            // When the port is already open, the settings passed in are ignored and the existing
            // ones stay in use.
            if (!sp.IsOpen)
            {
                sp.PortName = portName;
                sp.BaudRate = baudrate;
                // Modbus RTU frames use 8 data bits, so only the parity and the stop bits can be
                // chosen.
                sp.DataBits = 8;
                sp.Parity = parity;
                sp.StopBits = stopbits;
                sp.ReadTimeout = 1000;
                sp.WriteTimeout = 1000;
                try
                {
                    sp.Open();
                    }
                catch (Exception e)
                {
                    modbusStatus = "Ошибка открытия " + portName + ": " + e.Message;
                    return modbusStatus;
                }
                modbusStatus = portName + " успешно открыт";
                return modbusStatus;
            }
            else
            {
                modbusStatus = portName + " уже октрыт";
                return modbusStatus;
            }
        }

        /// Port Closeing
        public bool Close()
        {
            if (sp.IsOpen)
            {
                try
                {
                    sp.Close();
                }
                catch (Exception e)
                {
                    modbusStatus = "Ошибка закрытия " + sp.PortName + ": " + e.Message;
                    return false;
                }
                modbusStatus = sp.PortName + " успешно закрыт";
                return true;
            }
            else
            {
                // Closing a port that is not open reports false, the same as a failed close.
                modbusStatus = sp.PortName + " не был открыт";
                return false;
            }
        }
        /// Формирование сообщения Modbus
        private void BuildMessage(byte address, byte type, ushort start, ushort registers, ref byte[] message)
        {
            //Array to receive CRC bytes:
            byte[] CRC = new byte[2];

            message[0] = address;
            message[1] = type;
            message[2] = (byte)(start >> 8);
            message[3] = (byte)start;
            message[4] = (byte)(registers >> 8);
            message[5] = (byte)registers;

            // The CRC covers the whole frame, so any payload bytes past offset 5 must already be
            // in place before this call.
            GetCRC(message, ref CRC);
            message[message.Length - 2] = CRC[0];
            message[message.Length - 1] = CRC[1];
        }

        public void Build1Message(byte address, byte type, ushort start, ref byte[] message)
        {
            //Array to receive CRC bytes:
            byte[] CRC = new byte[2];

            message[0] = address;
            message[1] = type;
            message[2] = (byte)(start >> 8);
            message[3] = (byte)start;

            GetCRC(message, ref CRC);
            message[message.Length - 2] = CRC[0];
            message[message.Length - 1] = CRC[1];
        }
        // проверка ответа
        public bool CheckResponse(byte[] response)
        {
            //Perform a basic CRC check:
            byte[] CRC = new byte[2];
            GetCRC(response, ref CRC);
            // The check covers everything except the last two bytes and compares them low byte
            // first. A response shorter than two bytes makes the index negative and throws.
            if (CRC[0] == response[response.Length - 2] && CRC[1] == response[response.Length - 1])
                return true;
            else return false;
        }
       
        // чтение ответа
        public void GetResponse(ref byte[] response)
        {
            // Each call replaces readlog with a copy of the latest reply.
            readlog = new byte[response.Length];
            //Read bytes
            for (int i = 0; i < response.Length; i++)
            {
                // Each ReadByte blocks for up to ReadTimeout (1000 ms, set in Open). A device that
                // sends fewer bytes than response.Length causes a TimeoutException, which callers
                // turn into a false result or a status text.
                response[i] = (byte)sp.ReadByte();
                readlog[i] = response[i];
            }
        }

        public bool SendFc16(byte address, ushort start, ushort registers, ushort[] values, string name)
        {
            //Check if the port is open:
            if (sp.IsOpen)
            {
                // Stale bytes from an earlier exchange are dropped so they are not read as this
                // reply.
                sp.DiscardOutBuffer();
            sp.DiscardInBuffer();
            // The frame is 6 header bytes, 1 byte count, 2 bytes per register and 2 CRC bytes. For
            // 2 registers that is 9 + 4 = 13 bytes, with the values at offsets 7 to 10.
            byte[] message = new byte[9 + 2 * registers];
            //Response is fixed length 8 bytes:
            byte[] response = new byte[8];
            //Add bytecount:
            message[6] = (byte)(registers * 2);
            //Put write values into message prior to sending:
            for (int i = 0; i < registers; i++)
            {
                // Each value goes out high byte first. values must hold at least registers
                // entries, or the index throws.
                message[7 + 2 * i] = (byte)(values[i] >> 8);
                message[8 + 2 * i] = (byte)(values[i]);
            }
            BuildMessage(address, 16, start, registers, ref message);

            //*** SEND FAST WRITE ***
            try
            {
                sp.Write(message, 0, message.Length);
                writelog = message;


                //If address is 0, it's a broadcast, and the slave(s) will not send a response.
                if (address != 0 && address != 255)
                    GetResponse(ref response);
            }
            catch (Exception err)
            {
                modbusStatus = "Ошибка при записи группы регистров: " + err.Message;
                return false;
            }

            //Evaluate message:
            if (address != 0 && address != 255)
            {
                if (CheckResponse(response))
                {
                    modbusStatus = "Группа регистров '" + name + "' успешно записана";
                    return true;
                }
                else
                {
                        modbusStatus = "CRC ошибка при получении ответа записи группы регистров";
                        return false;
                }
            }
            else
            {
                    modbusStatus = "Отправлен " + name;
                    return true;
            }
        }
            else
            {
                modbusStatus = "Порт не открыт";
                return false;
            }
        }

        public bool SendFc16Old(byte address, ushort start, ushort registers, ushort[] values, string name)
        {
            //Check if the port is open:
            if (sp.IsOpen)
            {
                sp.DiscardOutBuffer();
                sp.DiscardInBuffer();
                // This frame has no byte-count byte, so the values start right after the register
                // count at offset 6. For 2 registers it is 8 + 4 = 12 bytes.
                byte[] message = new byte[8 + 2 * registers];
                //Response is fixed length 8 bytes:
                byte[] response = new byte[8];
                //Put write values into message prior to sending:
                for (int i = 0; i < registers; i++)
                {
                    message[6 + 2 * i] = (byte)(values[i] >> 8);
                    message[7 + 2 * i] = (byte)(values[i]);
                }
                BuildMessage(address, 16, start, registers, ref message);

                //*** SEND FAST WRITE ***
                try
                {
                    sp.Write(message, 0, message.Length);
                    writelog = message;


                    //If address is 0, it's a broadcast, and the slave(s) will not send a response.
                    if (address != 0 && address != 255)
                        GetResponse(ref response);
                }
                catch (Exception err)
                {
                    modbusStatus = "Ошибка при записи группы регистров: " + err.Message;
                    return false;
                }

                //Evaluate message:
                if (address != 0 && address != 255)
                {
                    if (CheckResponse(response))
                    {
                        modbusStatus = "Группа регистров '" + name + "' успешно записана";
                        return true;
                    }
                    else
                    {
                        modbusStatus = "CRC ошибка при получении ответа записи группы регистров";
                        return false;
                    }
                }
                else
                {
                    modbusStatus = "Отправлен " + name;
                    return true;
                }
            }
            else
            {
                modbusStatus = "Порт не открыт";
                return false;
            }
        }

        /// Запись одного 16-битного регистра в устройство (адрес_устройства) (function_16)(регистр(2 байта))(значение(2 байта))
        public static byte[] SendFc6(SerialPort _port, byte address, byte addrRegistrer1, byte addrRegistrer2, byte registers1, byte registers2, int countReg)
        {
            byte[] temp = new byte[0];
            if (_port.IsOpen)
            {
                _port.DiscardOutBuffer();
                _port.DiscardInBuffer();
                byte[] dataToSend = new byte[] {address, 6, addrRegistrer1, addrRegistrer2, registers1, registers2};
                ushort CRCFull = ModRTU_CRC(dataToSend, dataToSend.Length);
                // The CRC low byte, which Modbus RTU sends first. For a CRC of 0x1234 the frame
                // ends 0x34, 0x12.
                byte CRCLow = (byte)CRCFull;
                // CRCFull >> 8 is promoted to int, so BitConverter returns four little-endian
                // bytes and element 0 is the CRC high byte. It goes last on the wire, after the
                // low byte.
                byte[] CRCHigh = BitConverter.GetBytes(CRCFull >> 8);// инвертированный порядок байт
                byte[] outcomeBytes = new byte[] {address, 6, addrRegistrer1, addrRegistrer2, registers1, registers2, CRCLow, CRCHigh[0] };
                // Write errors are swallowed here, so a failed send shows up only as the empty
                // result after the wait.
                try
                {
                    _port.Write(outcomeBytes, 0, outcomeBytes.Length);                
                }
                catch
                {
                }

                // 3,000,000 ticks at 100 ns each is a 300 ms wait for the reply. If nothing
                // arrives in time, the empty array from above is returned.
                long dTicksWait = 3000000;
                long dTicksStart = DateTime.Now.Ticks;
                while (DateTime.Now.Ticks - dTicksStart < dTicksWait)
                {

                    // The wait ends once countReg bytes are buffered, but the read then asks for 8
                    // bytes. Read may return fewer, and any slots not filled stay zero.
                    if (_port.BytesToRead >= countReg)
                    {

                        byte[] bufRead = new byte[outcomeBytes.Length];
                        temp = new byte[outcomeBytes.Length];
                        _port.Read(bufRead, 0, outcomeBytes.Length);

                        for (int i = 0; i < bufRead.Count(); i++)
                            temp[i] = bufRead[i];
                        break;
                    }
                    Thread.Sleep(1);
                }
            }
            return temp;
        }

        // Запись на последовательный порт функций работы с устройствами (адрес_устройства)(function write)(регистр(2 байта))(значение(2 байта))
        public void writefunction(byte address, ushort start, byte lo, byte hi, string name)
        {
            //Check if the port is open:
            if (sp.IsOpen)
            {
                sp.DiscardOutBuffer();
                sp.DiscardInBuffer();
                //Message is fixed length 8 bytes:
                byte[] message = new byte[8];
                //Response is fixed length 8 bytes:
                byte[] response = new byte[8];

                // Build1Message writes only offsets 0 to 3 and the CRC, so the value bytes have to
                // be set first. They are sent in the order given: lo at offset 4, then hi at
                // offset 5.
                message[4] = lo;
                message[5] = hi;

                Build1Message(address, 6, start, ref message);

                //*** SEND FAST WRITE ***
                try
                {
                    sp.Write(message, 0, message.Length);
                    writelog = message;
                    //If address is 0, it's a broadcast, and the slave(s) will not send a response.
                    if (address != 0 && address != 255)
                        GetResponse(ref response);
                }
                catch (Exception err)
                {
                    modbusStatus = "Ошибка при записи события: " + err.Message + " | пакет";
                    for (int i = 0; i < message.Length; i++)
                        modbusStatus += ":" + message[i].ToString() + ":";
                    return;
                }
                if (address != 0 && address != 255)
                {
                    if (CheckResponse(response))
                    {
                        modbusStatus =  "Успешно записан регистр " + name;
                    }
                    else
                    {
                        modbusStatus = "CRC ошибка";
                    }
                }
                else
                {
                    modbusStatus = "Отправлен " + name;
                }
            }
            else
            {
                modbusStatus = "Порт не открыт";
            }
        }

        // запись 16-битного регистра номер device (address) в тестов методе
        /// Запись на последовательный порт функций работы с устройствами (адрес_устройства)(function write)(регистр(2 байта))(значение(2 байта))
        public bool write1reg(byte address, ushort start, short value, string name)
        {
            //Check if the port is open:
            if (sp.IsOpen)
            {
                sp.DiscardOutBuffer();
                sp.DiscardInBuffer();
                //Message is fixed length 8 bytes:
                byte[] message = new byte[8];
                //Response is fixed length 8 bytes:
                byte[] response = new byte[8];

                // The arithmetic shift keeps the sign bits and the byte casts keep the
                // two's-complement pattern. A value of -2 is sent as 0xFF 0xFE.
                message[4] = (byte)(value >> 8);
                message[5] = (byte)value;

                Build1Message(address, 6, start, ref message);

                //*** SEND FAST WRITE ***
                try
                {
                    sp.Write(message, 0, message.Length);
                    writelog = message;
                    //If address is 0, it's a broadcast, and the slave(s) will not send a response.
                    if (address != 0 && address != 255)
                        GetResponse(ref response);
                }
                catch (Exception err)
                {
                    modbusStatus = "Ошибка при записи события: " + err.Message + " | пакет";
                    for (int i = 0; i < message.Length; i++)
                        modbusStatus += ":" + message[i].ToString() + ":";
                    return false;
                }

                if (address != 0 && address != 255)
                {
                    if (CheckResponse(response))
                    {
                        modbusStatus = "Успешно записан регистр " + name;
                        return true;
                    }
                    else
                    {
                        modbusStatus = "CRC ошибка";
                        return false;
                    }
                }
                else
                {
                    modbusStatus = "Отправлен " + name;
                    return true;
                }
            }
            else
            {
                modbusStatus = "Порт не открыт";
                return false;
            }
        }

        // Тестовый метод отпрпавляет свои функции по запросу связи
        public static byte[] SendFc3or4(SerialPort _port, byte address, byte func3or4, byte start1, byte start2, byte registers1, byte registers2)
        {
            byte[] temp = new byte[0];
            if (_port.IsOpen)
            {
                _port.DiscardOutBuffer();
                _port.DiscardInBuffer();
                byte[] dataToSend = new byte[] {address, func3or4, start1, start2, registers1, registers2};
                ushort CRCFull = ModRTU_CRC(dataToSend,dataToSend.Length);
                byte CRCLow = (byte) CRCFull;
                byte[] CRCHigh = BitConverter.GetBytes(CRCFull >> 8);// инвертированный порядок байт
                byte[] outcomeBytes = new byte[] {address, func3or4, start1, start2, registers1, registers2, CRCLow, CRCHigh[0]};
                 try
                {                 
                    _port.Write(outcomeBytes, 0, outcomeBytes.Length);
                }
                 catch (Exception err)            // поймай 
                {
                    // Errors go to the static status field, which is shared by every instance, not
                    // to modbusStatus.
                    status = Convert.ToString(err);
            }
                // This is a fixed 200 ms wait with no retry. Only bytes already buffered at that
                // moment are read.
                Thread.Sleep(200);
                    if (_port.BytesToRead > 0)
                    {
                        // The length uses only the low byte of the register count: 5 + 2 *
                        // registers2. Read may fill fewer bytes than that.
                        byte[] bufRead = new byte[5 + registers2 * 2];
                        _port.Read(bufRead, 0, 5 + registers2 * 2);
                        temp = bufRead;
                    }
            }
            return temp;
        }

        // Радирование(чтение) значений регистров и запись в команду
        public bool SendFc3(byte address, ushort start, ushort registers, ref short[] values, int holdin, string name)
        {
            //Check if the port is open:
            if (sp.IsOpen)
            {
                sp.DiscardOutBuffer();
                sp.DiscardInBuffer();
                //Message is fixed length 8 bytes:
                byte[] message = new byte[8];
                //Function is fixed for command: read 3-holding, read 4-input
                //Response - 5+number of 2-bytes values requested
                //potential 250 bytes max as per Modbus spec.
                byte[] response = new byte[5 + 2 * registers];
                BuildMessage(address, (byte)holdin, start, registers, ref message);

                //*** SEND FAST WRITE ***
                try
                {
                    sp.Write(message, 0, message.Length);
                    writelog = message;
                    GetResponse(ref response);
                }
                catch (Exception err)
                {
                    modbusStatus = "Ошибка при чтении " + name + ":" + err.Message + " | пакет";
                    for (int i = 0; i < message.Length; i++)
                        modbusStatus += ":" + message[i].ToString() + ":";
                    return false;
                }

                if (CheckResponse(response))
                {
                    // This runs registers times. values must be at least that long.
                    for (int i = 0; i < (response.Length - 5) / 2; i++)
                    {
                        // Each register is rebuilt high byte first into a short, so the top bit
                        // gives the sign. The bytes 0xFF 0xFE become -2, and 0x12 0x34 become
                        // 0x1234.
                        values[i] = response[2 * i + 3];
                        values[i] <<= 8;
                        values[i] += response[2 * i + 4];
                    }
                    modbusStatus = "Чтение получилось";
                    return true;
                }
                else
                {
                    modbusStatus = "CRC ошибка";
                    return false;
                }
            }
            else
            {
                modbusStatus = "Порт не открыт";
                return false;
            }
        }

        /// id_device широковещательное чтение строки функция read_id_device_my чтение категорий 
        public string[] read_id_device_my(byte adress, byte type_interface, byte id_category, byte id_string, int index)
        {
            // Slots beyond the count returned stay null. More than 67 strings throws inside the
            // try, which returns null.
            string[] str = new string[67];
            byte[] temp = new byte[7];
            // The 9-byte header is read in one go, and resp[7] is taken as the number of strings
            // that follow.
            byte[] resp = new byte[9];
            byte[] CRC = new byte[2];
            sp.DiscardInBuffer();
            sp.DiscardOutBuffer();

            temp[0] = adress;
            temp[1] = 43;
            temp[2] = type_interface;
            temp[3] = id_category;
            temp[4] = id_string;

            GetCRC(temp, ref CRC);
            temp[temp.Length - 2] = CRC[0];
            temp[temp.Length - 1] = CRC[1];
            try
            {
                sp.Write(temp, 0, temp.Length);
                GetResponse(ref resp);

                byte count = 0;
                for (int i = 0; i < resp[7]; i++)
                {
                    // Each string is a length byte followed by that many bytes, decoded as
                    // Windows-1251. One more byte after each string is read and dropped.
                    count = (byte)sp.ReadByte();
                    byte[] bytesString = new byte[count];// строка
                    for (int j = 0; j < count; j++)
                    {
                        bytesString[j] = (byte)sp.ReadByte();
                    }
                    str[i] = Encoding.GetEncoding(1251).GetString(bytesString, 0, count);
                    sp.ReadByte(); //  байта пустота?
                }
            }
            catch (Exception)
            {
                // Any failure, including a read timeout, returns null instead of partial strings.
                return null;
            }
            return str;
        }

        // Перезагрузка у калибровочной платы многоканального
        public void restart_110()
        {
            sp.DiscardOutBuffer();
            sp.DiscardInBuffer();
            // These bytes are sent as they are, with no CRC added and no reply read. The port is
            // not checked, so a closed port throws from Write.
            byte[] data = new byte[] { 0, 92, 1, 137 };
            sp.Write(data, 0, data.Length);            // для 300 v2 полный сброс                    
            // The board gets a second after the reset before the next command can go out.
            Thread.Sleep(1000);
        }

        #region CRC Computation
        // Функция Для того чтобы сформировать запрос fc16 обе эти фунции считают crc16 потом устанавливают два последних байта  сообщения
        public void GetCRC(byte[] message, ref byte[] CRC)
        {
            //Function expects that messages are stripped of any
            //header / footer, so cut it to length -2
            //The message contains high- and low- with the high-order being first.
            //This allows messages to be changed and resent
            //CRC is calculated against the pure message
            ushort CRCFull = 0xFFFF;
            char CRCLSB;

            // The last two bytes are skipped because they are the slots for the CRC itself.
            // Callers must size the array with those two bytes included, and a buffer of two bytes
            // or fewer leaves the CRC at 0xFFFF.
            for (int i = 0; i < (message.Length) - 2; i++)
            {
                CRCFull = (ushort)(CRCFull ^ message[i]);

                for (int j = 0; j < 8; j++)
                {
                    CRCLSB = (char)(CRCFull & 0x0001);
                    // The shift is done on a ushort, so the top bit is already zero and the mask
                    // keeps the same value.
                    CRCFull = (ushort)((CRCFull >> 1) & 0x7FFF);

                    if (CRCLSB == 1)
                        CRCFull = (ushort)(CRCFull ^ 0xA001);
                }
            }
            // The low byte goes to CRC[0] and the high byte to CRC[1], matching the RTU order in
            // which the low byte is sent first.
            CRC[1] = (byte)((CRCFull >> 8) & 0xFF);
            CRC[0] = (byte)(CRCFull & 0xFF);
        }

        //Считает crc16
        public static ushort ModRTU_CRC(byte[] buf, int len)
        {
            // This is the same CRC-16 as GetCRC (start 0xFFFF, reflected polynomial 0xA001), but
            // it covers exactly len bytes instead of all but the last two.
            ushort crc = 0xFFFF; //начальная инициализация crc

            for (int pos = 0; pos < len; pos++)
            {
                crc ^= buf[pos]; // 1. У первого байта из пакета производится операция XOR с младшим байтом(!) crc.

                for (int i = 8; i != 0; i--)
                { // 2. Цикл проверки и сдвигов.
                    if ((crc & 0x0001) != 0)
                    { // Если младший бит(!) равен 1, то
                        crc >>= 1; // выполняется сдвиг вправо
                        crc ^= 0xA001; // и вычисленное crc суммируется с полиномом.
                    }
                    else crc >>= 1; // Если младший бит(!) равен 0, то происходит только сдвиг вправо.
                }
            }
            return crc; // crc вычислен и готов к использованию
        }
        #endregion CRC Computation
    }
}
