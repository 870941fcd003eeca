/*
 * Checks that a USB search over adapters listed in a file returns exactly the registered logger
 * and fills in its details from a simulated serial line. The list reaches the search through the
 * FTDI_DEVICES_FILE environment variable, which must be set beforehand and cleared afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DevLib;
using CommLib;
using Jalnetia.DeviceManagement;
using Xunit;

namespace Jalnetia.Tests
{
    public class UsbTests
    {
        [Fact]
        public void UsbSearchHandsOverTheRegisteredInstrumentBehindAnAdapter()
        {
            using (SimulatedLine usbLine = new SimulatedLine(30, "1:24"))
            {
                string adapters = Path.Combine(TestSupport.StartupPath, "adapters.txt");
                // Four adapters are written, but only one device is expected back, so the search
                // must skip the other three entries.
                File.WriteAllLines(adapters, new[] {
                    "FT0001;ALMENIX USB;" + usbLine.ProgramPort + ";39300000010002000000",
                    "FT0002;Other adapter;" + usbLine.ProgramPort + ";3A300000010002000000",
                    "FT0003;ALMENIX USB;/dev/ttyUSB39;3B300000010002000000",
                    "FT0004;ALMENIX USB;" + usbLine.ProgramPort + ";3C30" });
                Environment.SetEnvironmentVariable("FTDI_DEVICES_FILE", adapters);
                RegisteredDevices table = new RegisteredDevices();
                LoggerDevice known = new LoggerDevice { DefinitionNumber = "012", DeviceStructure = new DeviceStructure { CihazSeriNo = 12345, CihazIndex = 0 } };
                table.DeviceList.Add(known);
                try
                {
                    List<LoggerDevice> found = new UsbConnector().GetAvailableLoggerDevices(table);

                    // Assert.Same requires the very object from the table, whose Device the search
                    // then fills in.
                    Assert.Same(known, Assert.Single(found));
                    Assert.Equal(24, known.Device.Code);
                    Assert.Equal(usbLine.ProgramPort, known.Device.SerialCommunicationSettings.PortName);
                    Assert.Equal(2u, known.Device.DeviceStructure.LisansKodu);
                    Assert.Equal(24, DeviceConnector.GetDeviceIdentity(usbLine.ProgramPort, 38400, SerialCommunicationBase.Parity.Even, 1, "FT0001"));
                    // Changing the fifth argument from 1 to 9 must make the identity query fail
                    // with -1.
                    Assert.Equal(-1, DeviceConnector.GetDeviceIdentity(usbLine.ProgramPort, 38400, SerialCommunicationBase.Parity.Even, 9, "FT0001"));
                }
                finally
                {
                    // Cleared in finally so that a failed assertion cannot leave later tests
                    // reading this file.
                    Environment.SetEnvironmentVariable("FTDI_DEVICES_FILE", null);
                }
            }
        }
    }
}
