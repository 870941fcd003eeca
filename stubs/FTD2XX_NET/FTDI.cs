// Stand-in for the FTDI D2XX driver's managed wrapper (a device driver, not to be had here): the
// members UsbConnector calls. The attached adapters are read from the text file named by the
// environment variable FTDI_DEVICES_FILE, one adapter a line, fields separated by ';':
//   serial number; description; COM port (e.g. /dev/ttyUSB0); user-area bytes in hex
// No adapters when the variable is unset or the file is missing.
using System;
using System.Collections.Generic;
using System.IO;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED,
        }

        public class FT_DEVICE_INFO_NODE
        {
            public string SerialNumber;
            public string Description;
        }

        public class FT232R_EEPROM_STRUCTURE
        {
            public string SerialNumber;
            public string Manufacturer;
        }

        private string[] opened;

        private static List<string[]> Adapters()
        {
            List<string[]> adapters = new List<string[]>();
            string file = Environment.GetEnvironmentVariable("FTDI_DEVICES_FILE");
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
                return adapters;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] fields = line.Split(';');
                if (fields.Length < 4)
                    continue;
                for (int i = 0; i < fields.Length; i++)
                    fields[i] = fields[i].Trim();
                adapters.Add(fields);
            }
            return adapters;
        }

        public FT_STATUS GetNumberOfDevices(ref uint count)
        {
            count = (uint)Adapters().Count;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] list)
        {
            List<string[]> adapters = Adapters();
            for (int i = 0; i < list.Length && i < adapters.Count; i++)
                list[i] = new FT_DEVICE_INFO_NODE { SerialNumber = adapters[i][0], Description = adapters[i][1] };
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenBySerialNumber(string serialNumber)
        {
            opened = Adapters().Find(a => a[0] == serialNumber);
            return opened == null ? FT_STATUS.FT_DEVICE_NOT_FOUND : FT_STATUS.FT_OK;
        }

        public FT_STATUS ReadFT232REEPROM(FT232R_EEPROM_STRUCTURE eeprom)
        {
            if (opened == null)
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            eeprom.SerialNumber = opened[0];
            // This stub always sets Manufacturer to "FTDI", while the real wrapper reads the
            // manufacturer string stored in the device's EEPROM.
            eeprom.Manufacturer = "FTDI";
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetCOMPort(out string portName)
        {
            portName = opened == null ? "" : opened[2];
            return opened == null ? FT_STATUS.FT_DEVICE_NOT_OPENED : FT_STATUS.FT_OK;
        }

        public FT_STATUS EEUserAreaSize(ref uint size)
        {
            if (opened == null)
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            size = (uint)UserArea().Length;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS EEReadUserArea(byte[] buffer, ref uint bytesRead)
        {
            if (opened == null)
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            byte[] userArea = UserArea();
            bytesRead = (uint)Math.Min(userArea.Length, buffer.Length);
            Array.Copy(userArea, buffer, bytesRead);
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Close()
        {
            if (opened == null)
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            opened = null;
            return FT_STATUS.FT_OK;
        }

        private byte[] UserArea()
        {
            string hex = opened[3];
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
            return bytes;
        }
    }
}
