using System;
using System.IO.Ports;

namespace CommLib.Settings
{
    /// <summary>
    /// The line settings of a serial port: name, baud rate, parity and read time-out.
    /// </summary>
    [Serializable]
    public class SerialConnectionSettings
    {
        public SerialConnectionSettings()
        {
            PortName = "";
            BaudRate = 38400;
            Parity = SerialCommunicationBase.Parity.Even;
            ReadTotalTimeoutConstant = 500;
        }

        public SerialConnectionSettings(string portName, uint baudRate, SerialCommunicationBase.Parity parity)
            : this()
        {
            PortName = portName;
            BaudRate = baudRate;
            Parity = parity;
        }

        public string PortName { get; set; }
        public uint BaudRate { get; set; }
        public SerialCommunicationBase.Parity Parity { get; set; }
        /// <summary>
        /// Read time-out in milliseconds.
        /// </summary>
        public uint ReadTotalTimeoutConstant { get; set; }
        public string DeviceSerialNumber { get; set; }

        public string parityToString()
        {
            switch (Parity)
            {
                case SerialCommunicationBase.Parity.Even:
                    return "EVEN";
                case SerialCommunicationBase.Parity.Odd:
                    return "ODD";
                default:
                    return "NONE";
            }
        }

        /// <summary>
        /// A closed port with these settings, 8 data bits and one stop bit.
        /// </summary>
        public SerialPort GetSerialPort()
        {
            SerialPort port = new SerialPort(PortName, (int)BaudRate, (System.IO.Ports.Parity)Parity, 8, StopBits.One);
            port.ReadTimeout = (int)ReadTotalTimeoutConstant;
            port.WriteTimeout = (int)ReadTotalTimeoutConstant;
            return port;
        }
    }
}
