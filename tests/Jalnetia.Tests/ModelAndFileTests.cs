/*
 * Tests model loading, device creation from a workbook, day-file naming and reading, the saved
 * device table, active-device checks and log-id changes in the configuration dialog, all without a
 * running program. Each test builds its own DeviceFactory, LoggerDevice or table, but writes into
 * the settings, dlog and model folders beside the exe. Tests that add extra files delete them in
 * finally blocks, so later runs see the same folders. NewLoggerDevice and Find are also used by
 * the line tests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevLib;
using Jalnetia.DataBase;
using Jalnetia.DeviceInterface;
using Jalnetia.DeviceManagement;
using Jalnetia.FileIO;
using Jalnetia.Reporting;
using Jalnetia.Utilities;
using RptLib;
using Xunit;

namespace Jalnetia.Tests
{
    public class ModelAndFileTests
    {
        /// <summary>
        /// StartupPath creates the settings and dlog folders, which the tests below write into.
        /// </summary>
        public ModelAndFileTests()
        {
            Assert.NotNull(TestSupport.StartupPath);
        }

        [Fact]
        public void ModelFilesLoadPastABadFileAndCloneOnePerDevice()
        {
            // An unreadable model file sorted first in the folder; the factory must still load the
            // real models after it.
            string badFile = Path.Combine(PathInformation.DeviceDataFilePath, "0bad.oddf");
            File.WriteAllText(badFile, "no model");
            try
            {
                DeviceFactory factory = new DeviceFactory();
                Device first = factory.GetCreatedDevice(25);
                Device second = factory.GetCreatedDevice(25);

                Assert.Equal("TC-5", first.Name);
                Assert.Equal(24, factory.GetCreatedDevice(24).Code);
                // Changing the first copy's register 41 leaves the second at its model default of
                // 10, so each call returns a separate clone.
                first.GetRegisterByAddress(41).Value = 77;
                Assert.Equal(10, second.GetRegisterByAddress(41).Value);
                // The parameter lists are separate objects too, not shared between clones.
                Assert.NotSame(first.GetRegisterByAddress(20).ParameterList, second.GetRegisterByAddress(20).ParameterList);
                // No model file has code 99.
                Assert.Throws<NullReferenceException>(() => factory.GetCreatedDevice(99));
                FileReader reader = new FileReader();
                // Two calls give the same list.
                Assert.Equal(reader.GetDeviceFileNames(), reader.GetDeviceFileNames());
            }
            finally
            {
                // Removed so later tests and runs do not load the bad file.
                File.Delete(badFile);
            }
        }

        [Fact]
        public void CreateDeviceBuildsRegistersAndCoilsFromTheWorkbook()
        {
            string workbook = Path.Combine(TestSupport.StartupPath, "model25.xlsx");
            TestSupport.WriteWorkbook(workbook,
                Tuple.Create("Regs", new[] {
                    new object[] { "Adres", "Ad", "Tip", "Aktif", "Uzunluk", "Parametreler", "Not", "Türkçe", "English" },
                    new object[] { 20, "TYPE1", "R", "E", 1, "J,K,T", null, "Giriş Tipi", "Input type" },
                    new object[] { 25, "LOW1", "R", "E", 1, "-100..900", null, "Alt", "Low" },
                    new object[] { 41, "FLT2", "R", "E", 1, null, null, "Filtre", "Filter" },
                    new object[] { 90, "RPA", "R", "E", 1, "0..1", null, "", "" },
                    new object[] { 91, "OFF", "R", "H", 1, "0..1", null, "", "" },
                    new object[] { -1, "PAD", "R", "E", 1, "0..1", null, "", "" },
                    new object[] { null, "EMPTY" } }),
                Tuple.Create("Coils", new[] {
                    new object[] { "Adres", "Ad", "Aktif", "Not", "Türkçe", "English" },
                    new object[] { 8, "SB9", "E", null, "Kopuk", "Break" },
                    new object[] { 9, "RESERVED", "E", null, "", "" } }));
            DeviceFactory factory = new DeviceFactory();

            // Created before the override below, so model 24 comes from its usual file.
            Device plain = factory.CreateDevice(24);
            factory.SupportedDeviceFileNames[25] = workbook;
            // Model 25 is rebuilt from the workbook written above instead of its usual file.
            Device device = factory.CreateDevice(25);

            Assert.Equal(10, plain.GetRegisterByAddress(41).Value);
            // "J,K,T" becomes three parameters with ids 0, 1 and 2 in that order, and "-100..900"
            // becomes minimum -100 and maximum 900.
            Assert.Equal(new[] { "J", "K", "T" }, device.GetRegisterByAddress(20).ParameterList.Select(p => p.Name));
            Assert.Equal(new[] { 0, 1, 2 }, device.GetRegisterByAddress(20).ParameterList.Select(p => p.Id));
            Assert.Equal(-100, device.GetRegisterByAddress(25).MinimumValue);
            Assert.Equal(900, device.GetRegisterByAddress(25).MaximumValue);
            Assert.Equal("Alt", device.GetRegisterByAddress(25).TurkishDescription);
            Assert.Empty(device.GetRegisterByAddress(41).ParameterList);
            // Rows 90 (empty descriptions) and 91 (Aktif "H") give no register, and neither does
            // the RESERVED coil at 9.
            Assert.Null(device.GetRegisterByAddress(90));
            Assert.Null(device.GetRegisterByAddress(91));
            Assert.Equal("SB9", ((Coil)device.CoilAddressTable[8]).Name);
            Assert.False(device.CoilAddressTable.ContainsKey(9));
            // Querying a sheet the workbook lacks throws ArgumentException.
            Assert.Throws<ArgumentException>(() => new DatabaseCommunicator(workbook).VeriTablosuGetir("SELECT * FROM [Yok$]"));
        }

        [Fact]
        public void PassiveDeviceReadsAMissingDayAsZerosAndFindsItsFirstDay()
        {
            // Day files are named P + log id + D + yyMMdd + ".orf"; "777" has two days and "77"
            // one, each file holding a single zeroed 12-byte record.
            File.WriteAllBytes(PathInformation.LoggingPath + "P777D260101.orf", new byte[12]);
            File.WriteAllBytes(PathInformation.LoggingPath + "P777D251231.orf", new byte[12]);
            File.WriteAllBytes(PathInformation.LoggingPath + "P77D251130.orf", new byte[12]);
            LogManager_passiveDevices passive = new LogManager_passiveDevices(null);
            // No file exists for log id "778" on 2020-02-29, so loading that day has no data to
            // read.
            passive.LoggerDevice = new LoggerDevice { DefinitionNumber = "778" };
            passive.desiredLogDate = new DateTime(2020, 2, 29);

            passive.loadDataFromFile();

            ArrayList day = passive.GetLoggingGridArrayList();
            // A missing day still gives one entry per second, 86400 in all, so the last index is
            // 86399.
            LoggingData last = (LoggingData)day[86399];
            Assert.Equal(86399, last.Counter);
            Assert.Equal(new DateTime(2020, 2, 29).ToShortDateString(), last.Date);
            Assert.All(day.Cast<LoggingData>(), d => Assert.True(d.Status == 0 && d.RawValues.All(v => v == 0)));
            // The earliest day is 2025-12-31, ahead of 2026-01-01; the prefix "P777D" does not
            // match the "P77D" file, so each id finds only its own files.
            Assert.Equal(new DateTime(2025, 12, 31), LogManager_passiveDevices.getFirstDateOfDevice("777"));
            Assert.Equal(new DateTime(2025, 11, 30), LogManager_passiveDevices.getFirstDateOfDevice("77"));
        }

        [Fact]
        public void DayFileNamesAndCountersFollowTheDay()
        {
            // 23:00 still belongs to the 14th, giving yyMMdd 261214.
            Assert.Equal("P007D261214.orf", GeneralNameManager.GetFileNameFromDate(new DateTime(2026, 12, 14, 23, 0, 0), "007"));
            Assert.Equal(new DateTime(2026, 12, 14).ToShortDateString(), GeneralNameManager.DateFromFileName("P007D261214.orf"));
            // The counter is seconds since midnight: 14 × 3600 = 50400.
            Assert.Equal(50400, GeneralNameManager.DailyCounterFromTime(new DateTime(2026, 12, 14, 14, 0, 0)));
            // 86399 is the last second of the day.
            Assert.Equal("23:59:59", GeneralNameManager.DailyTimeFromCounter(86399));
        }

        [Fact]
        public void RegisteredDeviceTableIsWrittenAndReadBack()
        {
            string file = Path.Combine(TestSupport.StartupPath, "settings", "dtable-test.odt");
            RegisteredDevices table = new RegisteredDevices();
            table.DeviceList.Add(NewLoggerDevice(new DeviceFactory().GetCreatedDevice(25), 3, "003"));
            File.WriteAllText(file, "no table");
            // A file that does not hold a serialized table reads as null.
            Assert.Null(IOHelper.DeSerializeFromFile(file));

            IOHelper.SerializeToFile(file, table);
            RegisteredDevices read = (RegisteredDevices)IOHelper.DeSerializeFromFile(file);

            Assert.True(read.Exists("0", 3));
            Assert.False(read.Exists("0", 4));
            Assert.Equal("C003/5", read.GetLoggerDevice("0", 3).ChannelList[4].ChannelNumber);
            // After the round trip, register 0 of this model-25 device still holds 25.
            Assert.Equal(25, read.GetLoggerDevice("0", 3).Device.GetRegisterByAddress(0).Value);
            // A missing file also reads as null.
            Assert.Null(IOHelper.DeSerializeFromFile(file + ".missing"));
        }

        [Fact]
        public void OnlyTheLoggedOneOfTwoLineDevicesWithSerialZeroIsActive()
        {
            DeviceFactory factory = new DeviceFactory();
            LoggerDevice first = NewLoggerDevice(factory.GetCreatedDevice(25), 1, "001");
            LoggerDevice second = NewLoggerDevice(factory.GetCreatedDevice(24), 2, "002");
            List<LogManager> logged = new List<LogManager> { new LogManager(first, null) };

            // Only the device that has a LogManager in the list counts as active.
            Assert.True(LogManager.IsDeviceActive(first, logged));
            Assert.False(LogManager.IsDeviceActive(second, logged));
        }

        [Fact]
        public void ConfigurationLogIdChangeRewritesLayoutsUnlessAnActiveDeviceHoldsIt()
        {
            DeviceFactory factory = new DeviceFactory();
            LoggerDevice first = NewLoggerDevice(factory.GetCreatedDevice(25), 1, "001");
            LoggerDevice second = NewLoggerDevice(factory.GetCreatedDevice(24), 2, "002");
            RegisteredDevices table = new RegisteredDevices();
            table.DeviceList.Add(first);
            table.DeviceList.Add(second);
            LogManager firstManager = new LogManager(first, null);
            List<LogManager> active = new List<LogManager> { firstManager, new LogManager(second, null) };
            ReportManager reports = new ReportManager();
            reports.ReportFormatList.Add(new GeneralReportFormat());
            reports.ReportFormatList[0].SelectedChannelsNumberList.AddRange(new[] { "C001/1", "C002/1" });
            ReportManager graphs = new ReportManager();
            GraphicsFormat graph = new GraphicsFormat();
            graph.SelectedChannelsNumberList.Add("C001/2");
            graph.ChannelPropertyList.Add(new GraphChannelProperty(new Channel { ChannelNumber = "C001/2" }));
            graphs.ReportFormatList.Add(graph);
            // Both format files are written before the form opens, so the save below has channel
            // numbers to rewrite.
            IOHelper.SerializeToFile(PathInformation.ReportFormatSettingsPath, reports);
            IOHelper.SerializeToFile(PathInformation.GraphFormatSettingsPath, graphs);

            using (ConfigurationForm form = new ConfigurationForm(table, firstManager, active))
            {
                System.Windows.Forms.NumericUpDown logId = Find<System.Windows.Forms.NumericUpDown>(form, "numericUpDownDeviceDefinitionNumber");
                logId.Value = 2;
                // Log id 2 belongs to the other active device, so the dialog marks it as in use.
                Assert.Equal("LogID Kullanımda (Aktif)!", Find<System.Windows.Forms.Label>(form, "labelDeviceDefinitionNumberValidity").Text);
                form.SaveActiveDeviceConfiguration();
                Assert.Equal("001", first.DefinitionNumber);
                // Saving with the taken id changes nothing and puts the control back to the
                // device's own id.
                Assert.Equal(1, logId.Value);

                logId.Value = 9;
                form.SaveActiveDeviceConfiguration();
            }

            // Log id 9 is free, so saving renames the device and its channel numbers to "009" and
            // C009/n.
            Assert.Equal("009", first.DefinitionNumber);
            Assert.Equal("C009/1", first.ChannelList[0].ChannelNumber);
            ReportManager savedReports = (ReportManager)IOHelper.DeSerializeFromFile(PathInformation.ReportFormatSettingsPath);
            // Only channels of the renamed device change in the saved layouts; C002/1 stays.
            Assert.Equal(new[] { "C009/1", "C002/1" }, savedReports.ReportFormatList[0].SelectedChannelsNumberList);
            GraphicsFormat savedGraph = (GraphicsFormat)((ReportManager)IOHelper.DeSerializeFromFile(PathInformation.GraphFormatSettingsPath)).ReportFormatList[0];
            Assert.Equal("C009/2", savedGraph.SelectedChannelsNumberList[0]);
            Assert.Equal("C009/2", savedGraph.ChannelPropertyList[0].LinkedChannel.ChannelNumber);
            // The saved registered-device table also holds the new log id.
            Assert.Equal("009", ((RegisteredDevices)IOHelper.DeSerializeFromFile(PathInformation.RegisteredDevicesTablePath)).GetLoggerDevice("0", 1).DefinitionNumber);
        }

        /// <summary>
        /// Sets the device's bus address and builds five °C channels numbered "C" + logId + "/" +
        /// n, so log id "003" gives C003/1 to C003/5.
        /// </summary>
        internal static LoggerDevice NewLoggerDevice(Device device, byte address, string logId)
        {
            device.Address = address;
            LoggerDevice loggerDevice = new LoggerDevice { Device = device, DeviceName = device.Name, DefinitionNumber = logId };
            loggerDevice.DeviceStructure = new DeviceStructure { CihazIndex = address };
            for (int n = 1; n <= 5; n++)
                loggerDevice.ChannelList.Add(new Channel { ChannelNumber = "C" + logId + "/" + n, Unit = "°C", DecimalPoint = 1, UpperAlarmValue = 1000 });
            return loggerDevice;
        }

        internal static T Find<T>(System.Windows.Forms.Control control, string name) where T : System.Windows.Forms.Control
        {
            // Searches every nested control; Single throws unless exactly one control has the
            // name.
            return (T)control.Controls.Find(name, true).Single();
        }
    }
}
