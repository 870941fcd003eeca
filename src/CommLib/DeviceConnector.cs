using System;
using System.IO.Ports;
using CommLib.Settings;
using Jalnetia.DeviceInterface;
using Modbus.Device;

namespace CommLib
{
    public static class DeviceConnector
    {
        /// <summary>
        /// Opens the port, asks the model of the device at that address and closes the port;
        /// -1 when no valid identity came back.
        /// </summary>
        public static int GetDeviceIdentity(string port, uint baudRate, SerialCommunicationBase.Parity parity, byte address, string deviceSerialNumber)
        {
            SerialConnectionSettings settings = new SerialConnectionSettings(port, baudRate, parity);
            try
            {
                SerialPort serialPort = settings.GetSerialPort();
                serialPort.Open();
                using (IModbusSerialMaster master = ModbusSerialMaster.CreateRtu(serialPort))
                {
                    ushort model = master.ReadDeviceModel(address);
                    return model > 0 ? model : -1;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(DateTime.Now);
                Console.WriteLine(ex.ToString());
                return -1;
            }
        }
    }
}
