// Stand-in for the Modbus RTU master library (NModbus), which the package registry does not serve:
// the RTU master (function codes 1, 3 and 6) over a System.IO.Ports.SerialPort.
using System;
using System.IO.Ports;

namespace Modbus.Device
{
    public interface IModbusSerialMaster : IDisposable
    {
        ModbusTransport Transport { get; }
        ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints);
        bool[] ReadCoils(byte slaveAddress, ushort startAddress, ushort numberOfPoints);
        void WriteSingleRegister(byte slaveAddress, ushort registerAddress, ushort value);
    }

    public class ModbusSerialMaster : IModbusSerialMaster
    {
        private ModbusSerialMaster(SerialPort port)
        {
            Transport = new ModbusTransport(port);
        }

        /// <summary>The port may still be closed; it is opened by the caller.</summary>
        public static ModbusSerialMaster CreateRtu(SerialPort serialPort)
        {
            return new ModbusSerialMaster(serialPort);
        }

        public ModbusTransport Transport { get; private set; }

        public ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            // NModbus rejects a numberOfPoints outside 1 to 125 with an ArgumentException before
            // sending anything; this stub sends any count.
            byte[] reply = Transport.Request(slaveAddress, Pdu(3, startAddress, numberOfPoints), 5 + 2 * numberOfPoints);
            ushort[] values = new ushort[numberOfPoints];
            for (int i = 0; i < numberOfPoints; i++)
                values[i] = (ushort)(reply[3 + 2 * i] << 8 | reply[4 + 2 * i]);
            return values;
        }

        public bool[] ReadCoils(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            // This stub has no 1 to 2000 coil-count check, which NModbus makes before sending.
            byte[] reply = Transport.Request(slaveAddress, Pdu(1, startAddress, numberOfPoints), 5 + (numberOfPoints + 7) / 8);
            bool[] values = new bool[numberOfPoints];
            for (int i = 0; i < numberOfPoints; i++)
                values[i] = (reply[3 + i / 8] & (1 << (i % 8))) != 0;
            return values;
        }

        public void WriteSingleRegister(byte slaveAddress, ushort registerAddress, ushort value)
        {
            Transport.Request(slaveAddress, Pdu(6, registerAddress, value), 8);
        }

        public void Dispose()
        {
            Transport.Port.Close();
            Transport.Port.Dispose();
        }

        // Function code, then two big-endian words: the layout of requests 1, 3 and 6.
        private static byte[] Pdu(byte functionCode, ushort first, ushort second)
        {
            return new byte[] { functionCode, (byte)(first >> 8), (byte)first, (byte)(second >> 8), (byte)second };
        }
    }
}
