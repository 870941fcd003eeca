// Stand-in for the instrument on the RS-485 line: a Modbus RTU slave on the instrument's end of the
// line (see stubs/serial-line), playing one or more bus addresses, each with a model code.
//   DeviceSimulator <port> <address>:<modelCode> [<address>:<modelCode> ...] [--baud N] [--parity None|Odd|Even]
// Each address has holding registers 0-99 and coils 0-4 and answers function codes 1, 3 and 6.
// Register 0 = model code, 10-14 = the five channel values (moving over time), 70 = bus address,
// 71 = baud index (0 9600, 1 19200, 2 38400), 72 = parity index (0 None, 1 Odd, 2 Even); the rest
// plain values inside the model's limits. Model 25: thermocouple, one decimal; model 24: mA, three
// decimals. Every write is printed to stdout.
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace DeviceSimulator
{
    internal static class Program
    {
        private static readonly Dictionary<byte, ushort[]> registers = new Dictionary<byte, ushort[]>();
        private static readonly Dictionary<byte, bool[]> coils = new Dictionary<byte, bool[]>();
        private static readonly DateTime started = DateTime.Now;

        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: DeviceSimulator <port> <address>:<modelCode> [...] [--baud N] [--parity None|Odd|Even]");
                return 1;
            }
            int baud = 38400;
            Parity parity = Parity.Even;
            for (int i = 1; i < args.Length; i++)
            {
                if (args[i] == "--baud")
                    baud = int.Parse(args[++i]);
                else if (args[i] == "--parity")
                    parity = (Parity)Enum.Parse(typeof(Parity), args[++i], true);
                else
                {
                    string[] pair = args[i].Split(':');
                    byte address = byte.Parse(pair[0]);
                    registers[address] = CreateRegisters(address, ushort.Parse(pair[1]), baud, parity);
                    coils[address] = new bool[5];
                }
            }

            SerialPort port = new SerialPort(args[0], baud, parity, 8, StopBits.One);
            port.ReadTimeout = 100;
            port.Open();
            Console.WriteLine("DeviceSimulator on " + args[0] + ", addresses " + string.Join(", ", registers.Keys));

            List<byte> buffer = new List<byte>();
            byte[] chunk = new byte[256];
            while (true)
            {
                try
                {
                    int n = port.Read(chunk, 0, chunk.Length);
                    for (int i = 0; i < n; i++)
                        buffer.Add(chunk[i]);
                }
                catch (TimeoutException)
                {
                }
                while (buffer.Count >= 8)
                {
                    byte[] request = buffer.GetRange(0, 8).ToArray();
                    if (Crc(request, 6) != (ushort)(request[6] | request[7] << 8))
                    {
                        buffer.RemoveAt(0);
                        continue;
                    }
                    buffer.RemoveRange(0, 8);
                    byte[] reply = Handle(request);
                    if (reply != null)
                        port.Write(reply, 0, reply.Length);
                }
            }
        }

        private static ushort[] CreateRegisters(byte address, ushort model, int baud, Parity parity)
        {
            bool milliAmps = model == 24;
            ushort[] r = new ushort[100];
            r[0] = model;
            for (int ch = 0; ch < 5; ch++)
            {
                r[5 + ch] = 0;                                      // shift
                r[20 + ch] = (ushort)(milliAmps ? 0 : 1);           // input type
                r[25 + ch] = (ushort)(milliAmps ? 4000 : 0);        // scale low
                r[30 + ch] = (ushort)(milliAmps ? 20000 : 10000);   // scale high
                r[35 + ch] = 0;                                     // sensor-break mode
                r[40 + ch] = 10;                                    // filter
                r[45 + ch] = (ushort)(milliAmps ? 3 : 1);           // decimal point
                r[50 + ch] = (ushort)(short)(milliAmps ? 0 : -2000);    // low limit
                r[55 + ch] = (ushort)(milliAmps ? 30000 : 20000);       // high limit
            }
            r[70] = address;
            r[71] = (ushort)(baud == 9600 ? 0 : baud == 19200 ? 1 : 2);
            r[72] = (ushort)(parity == Parity.None ? 0 : parity == Parity.Odd ? 1 : 2);
            UpdateChannels(r);
            return r;
        }

        /// <summary>Channel values: a slow sine per channel around the model's mid value, held inside the
        /// channel's low and high limit (registers 50-59): a value out of range shows the limit, which the
        /// program reads as a sensor break.</summary>
        private static void UpdateChannels(ushort[] r)
        {
            bool milliAmps = r[0] == 24;
            double seconds = (DateTime.Now - started).TotalSeconds;
            for (int ch = 0; ch < 5; ch++)
            {
                double mid = milliAmps ? 12000 : 250;
                double amplitude = milliAmps ? 6000 : 40;
                double period = 60 + 20 * ch;
                short value = (short)Math.Round(mid + amplitude * Math.Sin(2 * Math.PI * seconds / period + ch));
                value = Math.Min(Math.Max(value, (short)r[50 + ch]), (short)r[55 + ch]);
                r[10 + ch] = (ushort)value;
            }
        }

        private static byte[] Handle(byte[] request)
        {
            byte address = request[0];
            byte function = request[1];
            ushort[] r;
            if (!registers.TryGetValue(address, out r))
                return null;
            int first = request[2] << 8 | request[3];
            int second = request[4] << 8 | request[5];

            switch (function)
            {
                case 3:
                    if (second < 1 || first + second > r.Length)
                        return Exception(address, function, 2);
                    UpdateChannels(r);
                    byte[] registerReply = new byte[5 + 2 * second];
                    registerReply[2] = (byte)(2 * second);
                    for (int i = 0; i < second; i++)
                    {
                        registerReply[3 + 2 * i] = (byte)(r[first + i] >> 8);
                        registerReply[4 + 2 * i] = (byte)r[first + i];
                    }
                    return Frame(address, function, registerReply);
                case 1:
                    bool[] c = coils[address];
                    if (second < 1 || first + second > c.Length)
                        return Exception(address, function, 2);
                    int byteCount = (second + 7) / 8;
                    byte[] coilReply = new byte[5 + byteCount];
                    coilReply[2] = (byte)byteCount;
                    for (int i = 0; i < second; i++)
                        if (c[first + i])
                            coilReply[3 + i / 8] |= (byte)(1 << (i % 8));
                    return Frame(address, function, coilReply);
                case 6:
                    if (first >= r.Length)
                        return Exception(address, function, 2);
                    r[first] = (ushort)second;
                    Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " write: address " + address + ", register " + first + ", value " + (short)second);
                    return request;
                default:
                    return Exception(address, function, 1);
            }
        }

        private static byte[] Exception(byte address, byte function, byte code)
        {
            return Frame(address, (byte)(function | 0x80), new byte[] { 0, 0, code, 0, 0 });
        }

        /// <summary>Fills in address, function code and the CRC of a reply whose data is already in place.</summary>
        private static byte[] Frame(byte address, byte function, byte[] reply)
        {
            reply[0] = address;
            reply[1] = function;
            ushort crc = Crc(reply, reply.Length - 2);
            reply[reply.Length - 2] = (byte)crc;
            reply[reply.Length - 1] = (byte)(crc >> 8);
            return reply;
        }

        private static ushort Crc(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }
    }
}
