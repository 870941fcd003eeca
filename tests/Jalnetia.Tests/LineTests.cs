/*
 * Runs the whole program against a simulated serial line and checks it end to end. StartedProgram
 * starts the UI on its own STA thread, drives the settings dialog through search and connect, and
 * waits for both device windows. xUnit builds that one fixture for every class in the "Line"
 * collection, so every test shares one running program, one line and one log manager per
 * instrument. Tests that change alarm limits or instrument registers put them back in finally
 * blocks, because later tests read the same instruments.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using CommLib;
using DevLib;
using Jalnetia.DeviceInterface;
using Jalnetia.DeviceManagement;
using Jalnetia.Utilities;
using RptLib;
using Xunit;

namespace Jalnetia.Tests
{
    /// <summary>
    /// The program started as Program.Main starts it, on a simulated line with two instruments
    /// (bus address 1: model 25, bus address 2: model 24): the settings dialog searches the line
    /// and connects, each unknown instrument is registered, and each gets its device window.
    /// </summary>
    public sealed class StartedProgram : IDisposable
    {
        /// <summary>
        /// Owned here and disposed last in Dispose, after the program has stopped using the port.
        /// </summary>
        private readonly SimulatedLine line;
        private readonly Thread mainThread;

        public StartedProgram()
        {
            string startupPath = TestSupport.StartupPath;
            // With no registered-device table, the start treats both instruments as unknown, so
            // exactly two registration dialogs are expected.
            File.Delete(PathInformation.RegisteredDevicesTablePath);
            File.Delete(PathInformation.GeneralSettingsPath);
            line = new SimulatedLine(20, "1:25 2:24");
            // Set before the program thread starts, so the program's first read of these settings
            // sees the simulated port.
            Properties.Settings.Default.Comm_Comport = line.ProgramPort;
            Properties.Settings.Default.Comm_Baudrate = "38400";
            Properties.Settings.Default.Comm_Parity = "EVEN";

            mainThread = new Thread(() =>
            {
                // Main is assigned on the UI thread; the test thread first uses it only after the
                // settings dialog exists, which the program shows only after this point.
                Main = new JalnetiaInterface();
                // Registers each instrument the hand-over asks about, as a user pressing OK.
                System.Windows.Forms.Timer registrar = new System.Windows.Forms.Timer { Interval = 200 };
                // A Windows Forms timer ticks on the thread that created it, so the OK click runs
                // on the UI thread that owns the dialog.
                registrar.Tick += (s, e) =>
                {
                    // ToArray takes a snapshot, because pressing OK closes the dialog and changes
                    // Application.OpenForms while the loop runs.
                    foreach (NewDeviceDefinition dialog in Application.OpenForms.OfType<NewDeviceDefinition>().ToArray())
                    {
                        RegistrationDialogs++;
                        dialog.buttonOk.PerformClick();
                    }
                };
                registrar.Start();
                Application.Run(Main);
            });
            // Windows Forms needs a single-threaded apartment; as a background thread it also
            // cannot keep the test process alive if Join times out.
            mainThread.SetApartmentState(ApartmentState.STA);
            mainThread.IsBackground = true;
            mainThread.Start();

            CommSettingsForm settingsForm = null;
            // The condition stores the form as it finds it, and it waits for the handle because
            // Invoke fails on a form without one.
            Assert.True(TestSupport.WaitFor(() => (settingsForm = Application.OpenForms.OfType<CommSettingsForm>().FirstOrDefault()) != null && settingsForm.IsHandleCreated), "settings dialog");
            settingsForm.Invoke(new MethodInvoker(() => settingsForm.buttonSearch.PerformClick()));
            // The count is read through Invoke because the list view belongs to the UI thread; two
            // items means addresses 1 and 2 have answered.
            Assert.True(TestSupport.WaitFor(() => (int)settingsForm.Invoke(new Func<int>(() => settingsForm.listViewDevices.Items.Count)) == 2), "search");
            // The search goes on through addresses 3-5, each a time-out, before it lets the port go.
            Thread.Sleep(4000);
            // Each entry is the item text and its Tag joined by a space, so a found device reads
            // like "<text> <tag>".
            FoundDevices = (string[])settingsForm.Invoke(new Func<string[]>(() => settingsForm.listViewDevices.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.Tag).ToArray()));
            settingsForm.Invoke(new MethodInvoker(() => settingsForm.buttonConnect.PerformClick()));
            // Connecting registers and opens windows, which can take longer, so this wait allows
            // 60 seconds instead of the default 30.
            Assert.True(TestSupport.WaitFor(() => OnUi(() => Main.MdiChildren.Length) == 2, 60), "device windows");
            Comm = InterlockedCommRS485.getInstance();
            // A snapshot of the managers at start-up; the tests look up instruments in this list
            // instead of the live one.
            Managers = Comm.logManagerList.ToList();
        }

        public JalnetiaInterface Main { get; private set; }
        internal InterlockedCommRS485 Comm { get; private set; }
        public List<LogManager> Managers { get; private set; }
        public string[] FoundDevices { get; private set; }
        public int RegistrationDialogs { get; private set; }

        /// <summary>
        /// Single throws unless exactly one manager has this bus address, so 1 and 2 are the only
        /// valid arguments here.
        /// </summary>
        public LogManager Manager(int address)
        {
            return Managers.Single(m => m.Device.Address == address);
        }

        public T OnUi<T>(Func<T> function)
        {
            // Control.Invoke blocks until the function has run on the UI thread and returns its
            // result as object, hence the cast.
            return (T)Main.Invoke(function);
        }

        public void Dispose()
        {
            // Closing the main form ends Application.Run on the UI thread; Join is bounded so a
            // hung close cannot stall test teardown.
            Main.Invoke(new MethodInvoker(Main.Close));
            mainThread.Join(10000);
            line.Dispose();
        }
    }

    /// <summary>
    /// xUnit creates one StartedProgram before the first test of any class in the "Line" collection
    /// and disposes it after the last one.
    /// </summary>
    [CollectionDefinition("Line")]
    public class LineCollection : ICollectionFixture<StartedProgram>
    {
    }

    [Collection("Line")]
    public class LineTests
    {
        private readonly StartedProgram program;

        public LineTests(StartedProgram program)
        {
            this.program = program;
        }

        [Fact]
        public void SettingsDialogSearchFindsBothInstrumentsAndStoresTheirAddresses()
        {
            Assert.Equal(2, program.FoundDevices.Length);
            // The search stores the found addresses both in the live settings and on disk; a fresh
            // GenSetting loaded from disk checks the saved copy.
            Assert.Equal(new byte[] { 1, 2 }, DGlobal.Settings.LineSettings.DeviceAddressList);
            Jalnetia.Settings.GenSetting saved = new Jalnetia.Settings.GenSetting();
            saved.Load();
            Assert.Equal(new byte[] { 1, 2 }, saved.LineSettings.DeviceAddressList);
            // Order and codes match the simulator's "1:25 2:24" spec, address 1 being model 25.
            Assert.Equal(new[] { 25, 24 }, program.Comm.deviceList.Select(d => d.Code));
            Assert.Equal(new byte[] { 1, 2 }, program.Comm.deviceList.Select(d => d.Address));
        }

        [Fact]
        public void HandOverRegistersUnknownInstrumentsOnceAndReusesThem()
        {
            // Two dialogs at start-up, one for each unknown instrument.
            Assert.Equal(2, program.RegistrationDialogs);
            RegisteredDevices saved = (RegisteredDevices)IOHelper.DeSerializeFromFile(PathInformation.RegisteredDevicesTablePath);
            Assert.Equal(new[] { "001", "002" }, saved.DeviceList.Select(d => d.DefinitionNumber));
            // Channel numbers are "C" + log id + "/" + channel, so channels 1 and 5 of device
            // "002" are C002/1 and C002/5.
            Assert.Equal(new[] { "C002/1", "C002/5" }, new[] { saved.DeviceList[1].ChannelList[0].ChannelNumber, saved.DeviceList[1].ChannelList[4].ChannelNumber });

            // Runs on the UI thread, because a registration dialog would be opened there if an
            // instrument were still unknown.
            List<LoggerDevice> again = program.OnUi(() => program.Comm.GetAvailableLoggerDevices(saved));

            // The count has not changed, so both instruments were matched in the saved table and
            // nothing new was registered.
            Assert.Equal(2, program.RegistrationDialogs);
            Assert.Equal(saved.DeviceList, again);
            Assert.Equal(program.Comm.deviceList, again.Select(d => d.Device));
        }

        /// <summary>
        /// Builds a registered-device table from the active logger devices of the running managers,
        /// as the configuration dialog expects.
        /// </summary>
        private RegisteredDevices Registered()
        {
            RegisteredDevices table = new RegisteredDevices();
            table.DeviceList.AddRange(program.Managers.Select(m => m.ActiveLoggerDevice));
            return table;
        }

        [Fact]
        public void LoggedSecondCarriesAlarmAndSensorBreakBitsIntoTheDayFile()
        {
            LogManager manager = program.Manager(1);
            LoggerDevice device = manager.ActiveLoggerDevice;
            device.ChannelList[0].UpperAlarmValue = 10;
            device.ChannelList[1].LowerAlarmValue = 100;
            device.ChannelList[1].UpperAlarmValue = 1000;
            // Raises the upper limits of channels 3 to 5 to 1000, so only the intended conditions
            // set bits in the status word.
            for (int n = 2; n < 5; n++)
                device.ChannelList[n].UpperAlarmValue = 1000;
            // Channel 3's low limit above its reading: the instrument shows the limit, a sensor break.
            manager.AddNewWritePacket(new LogManager.WritePacket(1, 52, 500));
            // Channel 4 shows its high limit at a break, and that limit is below zero: a break, under
            // its lower alarm.
            manager.AddNewWritePacket(new LogManager.WritePacket(1, 38, 1));
            manager.AddNewWritePacket(new LogManager.WritePacket(1, 58, -100));
            // The seven single bits 0, 1, 2, 5, 6, 12 and 14 sum to 1 + 2 + 4 + 32 + 64 + 4096 +
            // 16384 = 20583, which still fits in a short.
            const short expected = 1 + (1 << 1) + (1 << 2) + (1 << 5) + (1 << 6) + (1 << 12) + (1 << 14);
            try
            {
                // Writes keep coming, so each poll is a full read of all registers.
                Assert.True(TestSupport.WaitFor(() =>
                {
                    // Rewrites register 41 with 10 on every check, so a write is always pending
                    // while the test waits.
                    manager.AddNewWritePacket(new LogManager.WritePacket(1, 41, 10));
                    LoggingData last = manager.getLastLoggedData();
                    // RawValues[2] == 500 means channel 3 now reads its low limit of 500, so the
                    // logged second comes after the limit writes took effect.
                    return last != null && last.Status == expected && last.RawValues[2] == 500;
                }), "status word");
                LoggingData logged = manager.getLastLoggedData();

                // A day-file record is 12 bytes: five 16-bit raw values, then the 16-bit status
                // word at offset 10.
                byte[] record = new byte[12];
                // FileShare.ReadWrite lets this read open the file while the program still holds
                // it for writing.
                using (FileStream file = File.Open(PathInformation.LoggingPath + manager.ActiveLogFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // Records are indexed by the second of the day; for example, counter 50400
                    // (14:00:00) starts at byte 604800.
                    file.Seek(logged.Counter * 12, SeekOrigin.Begin);
                    file.Read(record, 0, 12);
                }
                Assert.Equal(logged.RawValues, Enumerable.Range(0, 5).Select(i => BitConverter.ToInt16(record, i * 2)));
                Assert.Equal(expected, BitConverter.ToInt16(record, 10));
            }
            finally
            {
                // Puts the three registers and the two alarm limits back to the values the other
                // tests assume.
                manager.AddNewWritePacket(new LogManager.WritePacket(1, 52, -2000));
                manager.AddNewWritePacket(new LogManager.WritePacket(1, 38, 0));
                manager.AddNewWritePacket(new LogManager.WritePacket(1, 58, 20000));
                device.ChannelList[0].UpperAlarmValue = 1000;
                device.ChannelList[1].LowerAlarmValue = 0;
            }
        }

        [Fact]
        public void DeviceWindowShowsTheLoggedSecondWithItsAlarmColour()
        {
            LogManager manager = program.Manager(2);
            Channel channel = manager.ActiveLoggerDevice.ChannelList[0];
            // The window for address 2 is found by its title prefix "(002)", and it is looked up
            // on the UI thread.
            SingleDeviceForm window = program.OnUi(() => program.Main.MdiChildren.OfType<SingleDeviceForm>().Single(f => f.Text.StartsWith("(002)")));
            channel.UseAlarmValues = true;
            channel.UpperAlarmValue = 1;
            try
            {
                // Labels and grid cells belong to the UI thread, so the whole check runs there;
                // with an upper limit of 1, any reading above 1 shows the upper-alarm colour.
                Assert.True(TestSupport.WaitFor(() => program.OnUi(() =>
                {
                    LoggingData last = manager.getLastLoggedData();
                    string shown = last == null ? null : last.GetValue(0).ToString("F3");
                    // The grid row index equals the logged counter, so the row for the last second
                    // must show the same three-decimal text as the label.
                    return shown != null && window.labelValue1.Text == shown
                        && (string)window.dataGridViewLog.Rows[last.Counter].Cells[1].Value == shown
                        && window.labelValue1.BackColor == DGlobal.Settings.UpperAlarmColor;
                })), "value, table row and alarm colour");
            }
            finally
            {
                channel.UseAlarmValues = false;
                channel.UpperAlarmValue = 0;
            }
        }

        [Fact]
        public void OnlineDataGivesALinePerChannelAndTheServerSendsIt()
        {
            // Both managers must have logged at least once before the online lines can hold
            // values.
            Assert.True(TestSupport.WaitFor(() => program.Managers.All(m => m.getLastLoggedData() != null)));

            string[] lines = program.Main.GetOnlineData();

            // Two instruments with five channels each give ten lines.
            Assert.Equal(10, lines.Length);
            LoggingData last = program.Manager(1).getLastLoggedData();
            Assert.StartsWith("C001/1 ", lines[0]);
            Assert.EndsWith(" °C", lines[0]);
            using (TcpClient client = new TcpClient())
            {
                // The program serves online data on loopback port 1234.
                client.Connect(System.Net.IPAddress.Loopback, 1234);
                BinaryWriter writer = new BinaryWriter(client.GetStream());
                BinaryReader reader = new BinaryReader(client.GetStream());
                // BinaryWriter.Write(string) sends a length-prefixed string, and ReadString reads
                // the reply in the same form.
                writer.Write("Action");
                writer.Flush();
                // Lines in the reply end with " \n"; empty pieces after the last separator are
                // dropped, leaving ten lines.
                string[] served = reader.ReadString().Split(new[] { " \n" }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(10, served.Length);
                Assert.Contains(served, l => l.StartsWith("C002/3 ") && l.EndsWith(" mA"));
            }
        }

        [Fact]
        public void ConfigurationDialogLoadsLimitsAndSendsAnEditedRegisterToTheInstrument()
        {
            LogManager manager = program.Manager(2);
            LoggerDevice device = manager.ActiveLoggerDevice;
            device.ChannelList[0].LowerAlarmValue = 5.5m;
            device.ChannelList[0].UpperAlarmValue = 19.25m;

            // The form is created, edited and disposed on the UI thread; the 0 is returned only
            // because OnUi needs a result.
            program.OnUi(() =>
            {
                using (ConfigurationForm form = new ConfigurationForm(Registered(), manager, program.Managers))
                {
                    Assert.Equal(5.5m, ModelAndFileTests.Find<NumericUpDown>(form, "numericUpDownCh1Lower").Value);
                    Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown filter = ModelAndFileTests.Find<Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown>(form, "registerNumericUpDown11");
                    Assert.Equal(10m, filter.Value);
                    filter.Value = 33;
                    // Saving sends the edited register to the instrument; the limits loaded into
                    // the form are saved unchanged.
                    form.SaveActiveDeviceConfiguration();
                }
                return 0;
            });

            Assert.Equal(5.5m, device.ChannelList[0].LowerAlarmValue);
            Assert.Equal(19.25m, device.ChannelList[0].UpperAlarmValue);
            // First waits until the program's copy of register 41 on the device model shows 33,
            // then reads the register back from the instrument over the line.
            Assert.True(TestSupport.WaitFor(() => device.Device.GetRegisterByAddress(41).Value == 33), "register 41 read back");
            Assert.Equal(33, program.Comm.ReadMultipleHoldingRegisters(2, 41, 1)[0]);
        }
    }
}
