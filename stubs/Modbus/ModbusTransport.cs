// Stand-in for the Modbus RTU master library (NModbus), which the package registry does not serve:
// the transport (time-outs, retries) that sends RTU frames over a System.IO.Ports.SerialPort.
using System;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace Modbus
{
    /// <summary>
    /// In this stub ModbusTransport is a concrete class bound to one SerialPort and does not
    /// implement IDisposable, unlike NModbus, where ModbusTransport is abstract and disposable.
    /// </summary>
    public class ModbusTransport
    {
        private readonly SerialPort port;

        internal ModbusTransport(SerialPort port)
        {
            this.port = port;
        }

        public int ReadTimeout
        {
            get { return port.ReadTimeout; }
            set { port.ReadTimeout = value; }
        }

        public int WriteTimeout
        {
            get { return port.WriteTimeout; }
            set { port.WriteTimeout = value; }
        }

        public int Retries { get; set; } = 3;

        public int WaitToRetryMilliseconds { get; set; } = 250;

        internal SerialPort Port { get { return port; } }

        /// <summary>Sends address + pdu with its CRC and returns the whole checked reply frame.</summary>
        internal byte[] Request(byte slave, byte[] pdu, int replyLength)
        {
            byte[] frame = new byte[pdu.Length + 3];
            frame[0] = slave;
            Array.Copy(pdu, 0, frame, 1, pdu.Length);
            AppendCrc(frame);

            Exception last = null;
            for (int attempt = 0; attempt <= Retries; attempt++)
            {
                if (attempt > 0)
                    Thread.Sleep(WaitToRetryMilliseconds);
                try
                {
                    port.DiscardInBuffer();
                    port.Write(frame, 0, frame.Length);

                    byte[] head = ReadExactly(2);
                    bool isException = (head[1] & 0x80) != 0;
                    byte[] reply = new byte[isException ? 5 : replyLength];
                    Array.Copy(head, reply, 2);
                    byte[] rest = ReadExactly(reply.Length - 2);
                    Array.Copy(rest, 0, reply, 2, rest.Length);

                    if (Crc(reply, reply.Length - 2) != (ushort)(reply[reply.Length - 2] | reply[reply.Length - 1] << 8))
                        throw new IOException("Modbus reply with a bad CRC.");
                    if (reply[0] != slave || (reply[1] & 0x7F) != pdu[0])
                        throw new IOException("Modbus reply from address " + reply[0] + ", function " + reply[1] + ".");
                    if (isException)
                        throw new SlaveException(reply[1], reply[2]);
                    return reply;
                }
                catch (SlaveException)
                {
                    throw;
                }
                catch (Exception ex) when (ex is IOException || ex is TimeoutException)
                {
                    last = ex;
                }
            }
            throw last;
        }

        private byte[] ReadExactly(int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
                read += port.Read(buffer, read, count - read);
            return buffer;
        }

        internal static ushort Crc(byte[] data, int length)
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

        private static void AppendCrc(byte[] frame)
        {
            ushort crc = Crc(frame, frame.Length - 2);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);
        }
    }
}
