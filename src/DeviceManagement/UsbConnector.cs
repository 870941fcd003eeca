/*
 * Finds attached FTDI USB chips whose description contains "ALMENIX" and reads each chip's EEPROM
 * user area into a DeviceStructure. It then asks the device over its COM port for an identity
 * code, which selects a template from the DeviceFactory built in the constructor. The resulting
 * Device is matched against the registered devices, and a definition dialog is shown for unknown
 * ones. One FTDI adapter object is shared: for each chip it is opened by serial number, read, and
 * closed before the COM port is used. A failure on one chip is logged and enumeration goes on with
 * the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevLib;
using CommLib;
using Jalnetia.DataBase;
using Jalnetia.Utilities;
using Jalnetia.DeviceInterface;

namespace Jalnetia.DeviceManagement
{
    public sealed class UsbConnector
    {
        #region <Declarations>
        private readonly DeviceFactory deviceFactory;
        #endregion

        #region <Constructor>
        public UsbConnector()
        {
            
            ftdiAdapter = new FTD2XX_NET.FTDI();
            // Building the factory here loads every device definition file, so constructing a
            // connector does that file work as well.
            deviceFactory = new DeviceFactory();
        }
        #endregion

        #region <Methods>
        public uint getDeviceCount()
        {
            uint deviceCount = 0;
            ftdiAdapter.GetNumberOfDevices(ref deviceCount);
            return deviceCount;
        }

        private FTD2XX_NET.FTDI ftdiAdapter = null;

        /// <summary>
        /// The first ten user-area bytes hold the device serial number (bytes 0-3), the program
        /// code (4-5) and the licence code (6-9). BitConverter uses machine byte order, so on a
        /// little-endian PC the bytes 01 00 00 00 give serial number 1. The array must hold at
        /// least ten bytes, which the caller checks.
        /// </summary>
        private static void ParseUserArea(byte[] userArea, DeviceStructure dStr)
        {
            byte[] devSeriNumbyte = new byte[4];
            byte[] licenceCode = new byte[4];
            byte[] preCode = new byte[2];

            Array.Copy(userArea, 0, devSeriNumbyte, 0, 4);
            Array.Copy(userArea, 4, preCode, 0, 2);
            Array.Copy(userArea, 6, licenceCode, 0, 4);

            dStr.CihazSeriNo = BitConverter.ToUInt32(devSeriNumbyte, 0);
            dStr.ProgramKodu = BitConverter.ToUInt16(preCode, 0);
            dStr.LisansKodu = BitConverter.ToUInt32(licenceCode, 0);
        }

        public Device LoadAndCheckDeviceConnection(string port, string deviceSerialNumber, byte _devAdd)
        {
            // The returned identity is used as the device code for the factory lookup, and -1
            // returns null at once.
            int deviceID = DeviceConnector.GetDeviceIdentity(port, 38400, CommLib.SerialCommunicationBase.Parity.Even, _devAdd, deviceSerialNumber);

            if (deviceID == -1)
            {
                return null;
            }


            // Create Proper Device
            Device myDevice;
            try
            {
                // An identity the factory does not know makes Clone throw inside GetCreatedDevice,
                // and the catch below turns that into null.
                myDevice = deviceFactory.GetCreatedDevice(deviceID);
                if (myDevice == null)
                    return myDevice;

                // Set Communication Settings Of The Device
                myDevice.SerialCommunicationSettings = new CommLib.Settings.SerialConnectionSettings(port, 38400, CommLib.SerialCommunicationBase.Parity.Even);

            }
            catch (Exception exp)
            {
                Console.WriteLine(DateTime.Now);
                Console.WriteLine(exp.ToString());
                return null;
            }
            return myDevice;
        }



        public List<LoggerDevice> GetAvailableLoggerDevices(RegisteredDevices registeredDevices)
        {
            List<LoggerDevice> devices = new List<LoggerDevice>();


            uint devCount = 0;
            ftdiAdapter.GetNumberOfDevices(ref devCount);

            Console.WriteLine(DateTime.Now);
            Console.WriteLine("---------------------");
            Console.WriteLine("Bulunan Cihaz Sayısı:" + devCount);
            Console.WriteLine("---------------------\n\n");

            // The array is sized from the count read just before, and GetDeviceList fills it.
            FTD2XX_NET.FTDI.FT_DEVICE_INFO_NODE[] list = new FTD2XX_NET.FTDI.FT_DEVICE_INFO_NODE[devCount];
            ftdiAdapter.GetDeviceList(list);
            Console.WriteLine("Tüm cihaz Bilgileri");
            Console.WriteLine("--------------------------------------------------------");
            foreach (FTD2XX_NET.FTDI.FT_DEVICE_INFO_NODE detail in list)
            {
                Console.WriteLine(detail.SerialNumber + " " + detail.Description);
            }
            Console.WriteLine("--------------------------------------------------------");

            // i is the chip's position in this list; it becomes CihazIndex and, together with the
            // user-area serial number, keys the registered-device lookup.
            for (int i = 0; i < devCount; i++)
            {

                try
                {
                    if (!(list[i].Description.Contains("ALMENIX")))
                    {
                        continue;
                    }
                    // Opened by serial number; both normal paths below close it again before
                    // moving on.
                    ftdiAdapter.OpenBySerialNumber(list[i].SerialNumber);
                    int chipId = 0;
                    Console.WriteLine("eeprom okunuyor");
                    FTD2XX_NET.FTDI.FT232R_EEPROM_STRUCTURE ftEeData = new FTD2XX_NET.FTDI.FT232R_EEPROM_STRUCTURE();

                    ftdiAdapter.ReadFT232REEPROM(ftEeData);

                    Console.WriteLine(i + ": " + ftEeData.SerialNumber + " : " + ftEeData.Manufacturer);

                    //assign its structure
                    DeviceStructure lgrStructure = new DeviceStructure();

                    //get its comport
                    string comPortValue = "";
                    ftdiAdapter.GetCOMPort(out comPortValue);
                    //Read user area portion of the device's memory.
                    //PARSE USER AREA TO GET CIHAZ SERI NO AND LICENCE SERI NO
                    uint userAreaSize = 0;
                    ftdiAdapter.EEUserAreaSize(ref userAreaSize);
                    byte[] userAreaByte = new byte[userAreaSize];
                    // The size is queried first so that the buffer matches the user area.
                    ftdiAdapter.EEReadUserArea(userAreaByte, ref userAreaSize);

                    // Fewer than ten bytes cannot hold the three fields ParseUserArea reads, so
                    // the chip is closed and skipped.
                    if (userAreaByte.Length < 10)
                    {
                        ftdiAdapter.Close();
                        continue;
                    }

                    ParseUserArea(userAreaByte, lgrStructure);
                    lgrStructure.Available = true;
                    // chipId is never changed after being set to 0, so every structure gets ChipId
                    // 0.
                    lgrStructure.ChipId = (uint)chipId;
                    lgrStructure.ChipSerialNumber = list[i].SerialNumber;
                    lgrStructure.CihazIndex = (uint)i;
                    lgrStructure.Uretici = "ALMENIX ";

                    // The chip is closed before LoadAndCheckDeviceConnection talks to the device
                    // through its COM port, and that call uses device address 1.
                    ftdiAdapter.Close();

                    Device foundDevice = LoadAndCheckDeviceConnection(comPortValue, lgrStructure.ChipSerialNumber, 1);

                    if (foundDevice == null)
                        continue;

                    foundDevice.DeviceStructure = lgrStructure;

                    // A device whose registration the user declines gives null and is left out of
                    // the result.
                    LoggerDevice loggerDevice = GetRegisteredLoggerDevice(foundDevice, registeredDevices);
                    if (loggerDevice != null)
                        devices.Add(loggerDevice);
                }
                catch (Exception exp)
                {
                    Console.WriteLine(DateTime.Now);
                    Console.WriteLine(exp);
                }

            }
            // Only chips that answered, matched a factory template and are registered appear in
            // this list.
            return devices;
        }

        /// <summary>
        /// The registered logger device of a found device, with the device attached; null when
        /// the registration of an unknown device is refused.
        /// </summary>
        internal static LoggerDevice GetRegisteredLoggerDevice(Device foundDevice, RegisteredDevices registeredDevices)
        {
            DeviceStructure lgrStructure = foundDevice.DeviceStructure;

            // Registration is keyed by the serial number as text together with the enumeration
            // index.
            if (!(registeredDevices.Exists(lgrStructure.CihazSeriNo.ToString(), (int)lgrStructure.CihazIndex)))
            {
                NewDeviceDefinition frm = new NewDeviceDefinition(lgrStructure, registeredDevices, foundDevice);

                // The dialog is modal and only OK continues; the whole registry is then saved to
                // RegisteredDevicesTablePath.
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    LoggerDevice dev = registeredDevices.GetLoggerDevice(lgrStructure.CihazSeriNo.ToString(), (byte)lgrStructure.CihazIndex);
                    dev.Device = foundDevice;
                    IOHelper.SerializeToFile(PathInformation.RegisteredDevicesTablePath, registeredDevices);
                    return dev;
                }
                else
                    return null;
            }
            else
            {
                // A known device gets the newly found Device attached, and the registry is not
                // saved again.
                LoggerDevice dev = registeredDevices.GetLoggerDevice(lgrStructure.CihazSeriNo.ToString(), (byte)lgrStructure.CihazIndex);
                dev.Device = foundDevice;
                return dev;
            }
        }
        #endregion
    }
}
