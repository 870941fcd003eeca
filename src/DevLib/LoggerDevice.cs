using System;
using System.Collections.Generic;

namespace DevLib
{
    /// <summary>
    /// A registered instrument: the device found on the line, its identity and its five
    /// logged channels under a LogID.
    /// </summary>
    [Serializable]
    public class LoggerDevice
    {
        public LoggerDevice()
        {
            ChannelList = new List<Channel>();
        }

        public Device Device { get; set; }
        public DeviceStructure DeviceStructure { get; set; }
        public List<Channel> ChannelList { get; set; }
        public string DeviceName { get; set; }
        /// <summary>
        /// The LogID, three digits: "007".
        /// </summary>
        public string DefinitionNumber { get; set; }
    }

    [Serializable]
    public class Channel
    {
        /// <summary>
        /// "C" + LogID + "/" + input number: "C007/1".
        /// </summary>
        public string ChannelNumber { get; set; }
        public string Definition { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// Digits after the decimal point of the raw register value, 0-5.
        /// </summary>
        public int DecimalPoint { get; set; }
        public bool UseAlarmValues { get; set; }
        public bool UseAlarmForSensorBreak { get; set; }
        public decimal LowerAlarmValue { get; set; }
        public decimal UpperAlarmValue { get; set; }
    }

    /// <summary>
    /// Who an instrument is: serial number, codes from its adapter, and its index (on the
    /// RS-485 line, its bus address).
    /// </summary>
    [Serializable]
    public class DeviceStructure
    {
        public uint CihazSeriNo { get; set; }
        public ushort ProgramKodu { get; set; }
        public uint LisansKodu { get; set; }
        public bool Available { get; set; }
        public uint ChipId { get; set; }
        public string ChipSerialNumber { get; set; }
        public uint CihazIndex { get; set; }
        public string Uretici { get; set; }
    }

    /// <summary>
    /// The table of registered instruments, stored in settings/dtable.odt.
    /// </summary>
    [Serializable]
    public class RegisteredDevices
    {
        public RegisteredDevices()
        {
            DeviceList = new List<LoggerDevice>();
        }

        public List<LoggerDevice> DeviceList { get; set; }

        public int Count
        {
            get { return DeviceList.Count; }
        }

        public bool Exists(string serialNo, int index)
        {
            return GetLoggerDevice(serialNo, index) != null;
        }

        /// <summary>
        /// Null when no registered device has that serial number and index.
        /// </summary>
        public LoggerDevice GetLoggerDevice(string serialNo, int index)
        {
            return DeviceList.Find(d => d.DeviceStructure.CihazSeriNo.ToString() == serialNo && d.DeviceStructure.CihazIndex == index);
        }
    }
}
