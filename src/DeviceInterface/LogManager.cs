/*
 * Logs five channel registers of one Modbus device into a per-day binary file, writing a 12-byte
 * record per slot, and keeps a copy of the day's records in memory for the parent form.
 * StartLoggingOperation has to run first: it creates or opens today's file, loads it into
 * arrayList, registers this instance with the shared InterlockedCommRS485 object and starts a 200
 * ms timer. Each runLogManager call is one poll: it sends queued register writes, reads either all
 * 100 holding registers or only registers 10-14, rebuilds the per-channel bitler flags and tracks
 * whether communication is alive. The timer callback reads the register table that the poll fills,
 * builds a status word from alarm limits, bitler and communicationIsAlive, and writes the record
 * to the file and to arrayList at the slot for the current time. The two paths share the register
 * values, bitler, communicationIsAlive and firstRead, and they run on different threads.
 */
using DevLib;
using RptLib;
using CommLib;
using CommLib.Errors;
using System.IO;
using System;
using System.Collections;
using System.Threading;
using System.Collections.Generic;
using System.Data;
using System.Resources;
using Jalnetia.Utilities;

namespace Jalnetia.DeviceInterface
{
    /// <summary>
    /// One instance serves one LoggerDevice; the timer callbacks run on thread-pool threads, while
    /// runLogManager runs on whichever thread calls it.
    /// </summary>
    public sealed class LogManager : IDisposable, ILoggerInterface
    {
        #region Variables
        /// <summary>
        /// Supplies the register table, the bus address and the per-channel settings (decimal
        /// point, alarm limits, alarm switches) used by both the poll and the timer.
        /// </summary>
        private LoggerDevice activeLoggerDevice;
        private readonly SingleDeviceForm parentForm;
        /// <summary>
        /// File name relative to PathInformation.LoggingPath; each tick compares it with the name
        /// for the current date to detect a day change.
        /// </summary>
        private string activeLogFileName;
        /// <summary>
        /// Opened for each record and closed right after it, but not set back to null, so it stays
        /// non-null once the first record is written; the day-change branches depend on that.
        /// </summary>
        private BinaryWriter activeLogWriter;
        /// <summary>
        /// Slot of the last written record; the same number is the record's file offset divided by
        /// 12, the arrayList index and the value mirrored to parentForm.Counter.
        /// </summary>
        private int counter;
        /// <summary>
        /// Timer period in milliseconds; ticks come several times per slot, so a record is written
        /// on the first tick after more than a second has passed.
        /// </summary>
        const int logFrequency = 200;
        /// <summary>
        /// Holds RSecondsInDay LoggingData entries, indexed by slot.
        /// </summary>
        private ArrayList arrayList;
        private LoggingData lastLoggedData;

        private Thread commThread;

        private System.Threading.Timer portRestartTimer;

        private System.Threading.Timer logTimer;

        /// <summary>
        /// Register writes wait here and are always sent before the next poll. Enqueue, dequeue and
        /// clear take a lock on the queue.
        /// </summary>
        private readonly Queue<WritePacket> oncelikliYazmaPaketKuyrugu;

        private uint index = 0;
        /// <summary>
        /// Once true, runLogManager returns at entry without touching the bus.
        /// </summary>
        private bool communicationTerminated;
        /// <summary>
        /// Set by the poll and read by the timer, where it becomes bit 0 of the status word.
        /// </summary>
        private bool communicationIsAlive;
        /// <summary>
        /// Gates the form updates in the timer; graph data is still updated when this is false.
        /// </summary>
        private bool activated;

        private DateTime statStartTime;
        /// <summary>
        /// Stays true until the first timer tick; while it is true, a full register read marks
        /// every register UpdateRequired.
        /// </summary>
        private bool firstRead = true;
        /// <summary>
        /// Stays true until the first record is written; that first record triggers
        /// ActivateChannelScale(0).
        /// </summary>
        private bool firstReadFullBlock = true;
        /// <summary>
        /// One flag per channel, true when the channel register equals its compare register (see
        /// GetSensorStatus); each poll replaces the whole array, so the timer thread reads either
        /// the old array or the new one.
        /// </summary>
        private bool[] bitler = new bool[ConstantValues.ChannelCountPerDevice];

        /// <summary>
        /// Starts true and is set again after each queued write, so the next read covers all 100
        /// registers.
        /// </summary>
        private bool readAllRegisters = true;

        /// <summary>
        /// Counts failed reads since the last good one; a good read sets it back to 0.
        /// </summary>
        private UInt16 errorCounter = 0;
        #endregion

        /// <summary>
        /// Fills arrayList up front so that any slot index is valid before a file is loaded; no
        /// file, bus or timer work happens until StartLoggingOperation.
        /// </summary>
        public LogManager(LoggerDevice activeLoggerDevice, SingleDeviceForm parentForm)
        {
            this.oncelikliYazmaPaketKuyrugu = new Queue<WritePacket>();

            this.activeLoggerDevice = activeLoggerDevice;
            this.parentForm = parentForm;

            arrayList = new ArrayList();
            for (int i = 0; i < ConstantValues.RSecondsInDay; i++)
            {
                arrayList.Add(new LoggingData());
            }
        }

        /// <summary>
        /// The first callback comes after 500 ms, then one every logFrequency ms.
        /// </summary>
        private void StartLoggingTimer()
        {
            TimerCallback timerDelegate = new TimerCallback(MakeLogAndUpdateInterface);
            logTimer = new System.Threading.Timer(timerDelegate);
            logTimer.Change(500, logFrequency);
            statStartTime = System.DateTime.Now;
        }

        /// <summary>
        /// The date label comes from activeLogFileName, not from the path argument, so both should
        /// name the same day's file. The reader shares ReadWrite and the writer shares Read, so the
        /// timer can write records while this load is reading.
        /// </summary>
        internal void LoadLogFileContents(string activeLoggingFile)
        {
            string date = GeneralNameManager.DateFromFileName(activeLogFileName);

            BinaryReader binaryReader = new BinaryReader(File.Open(activeLoggingFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
            // The whole day is read into memory first; a file shorter than RSecondsInDay * 12
            // bytes makes ReadInt16 throw EndOfStreamException in the loop, while files created by
            // OpenDailyLoggingFile always have the full length.
            byte[] receivedData = binaryReader.ReadBytes(ConstantValues.RSecondsInDay * 12);
            binaryReader.Close();

            BinaryReader recordReader = new BinaryReader(new MemoryStream(receivedData));
            for (int i = 0; i < ConstantValues.RSecondsInDay; i++)
            {
                // Record layout: five channel values and then the status word, each an Int16, 12
                // bytes in all; slot 2, for example, covers bytes 24 to 35.
                short ch1 = recordReader.ReadInt16();
                short ch2 = recordReader.ReadInt16();
                short ch3 = recordReader.ReadInt16();
                short ch4 = recordReader.ReadInt16();
                short ch5 = recordReader.ReadInt16();
                short statusShortValue = recordReader.ReadInt16();

                arrayList[i] = new LoggingData(date, i, ch1, ch2, ch3, ch4, ch5, statusShortValue, activeLoggerDevice);
            }
        }

        /// <summary>
        /// Builds a window that ends at the current time: yesterday's records from the current
        /// time-of-day slot onward, followed by today's records from slot 0.
        /// </summary>
        internal void LoadLastOneDayData(string activeLoggingFile)
        {
            HiPerfTimer watch = new HiPerfTimer(true);
            DateTime now = DateTime.Now;
            string date = GeneralNameManager.DateFromFileName(activeLogFileName);
            BinaryReader binaryReader = new BinaryReader(File.Open(activeLoggingFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
            byte[] receivedData = binaryReader.ReadBytes(ConstantValues.RSecondsInDay * 12);
            binaryReader.Close();

            BinaryReader recordReader = new BinaryReader(new MemoryStream(receivedData));
            // Yesterday's file is named from now minus one day and this device's definition
            // number.
            string previousDayFileName = GeneralNameManager.GetFileNameFromDate(now.AddDays(-1), activeLoggerDevice.DefinitionNumber);

            BinaryReader previousDayReader = null;
            // If yesterday's file is missing, only today's records are copied, and they start at
            // arrayList index 0.
            if (File.Exists(PathInformation.LoggingPath + previousDayFileName))
            {
                BinaryReader previousDayBinaryStream = new BinaryReader(File.Open(PathInformation.LoggingPath + previousDayFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
                byte[] previousDayReceivedData = previousDayBinaryStream.ReadBytes(ConstantValues.RSecondsInDay * 12);
                previousDayBinaryStream.Close();
                previousDayReader = new BinaryReader(new MemoryStream(previousDayReceivedData));
            }

            // Slot for the current time of day, taken from yesterday's date at the same clock
            // time.
            int dayCounter = GeneralNameManager.DailyCounterFromTime(now.AddDays(-1));
            int previousSecond = dayCounter - 1;
            int index = 0;

            if (previousDayReader != null)
            {
                string currDate = GeneralNameManager.DateFromFileName(previousDayFileName);
                // Skips yesterday's records before the current slot; each record is 12 bytes.
                previousDayReader.BaseStream.Seek(dayCounter * 12, SeekOrigin.Begin);
                // Copies yesterday's slots dayCounter to RSecondsInDay - 1 into arrayList from
                // index 0 upward, keeping each record's own slot number and yesterday's date.
                for (int i = dayCounter; i < ConstantValues.RSecondsInDay; i++)
                {
                    short ch1 = previousDayReader.ReadInt16();
                    short ch2 = previousDayReader.ReadInt16();
                    short ch3 = previousDayReader.ReadInt16();
                    short ch4 = previousDayReader.ReadInt16();
                    short ch5 = previousDayReader.ReadInt16();
                    short statusShortValue = previousDayReader.ReadInt16();
                    arrayList[index++] = new LoggingData(currDate, i, ch1, ch2, ch3, ch4, ch5, statusShortValue, activeLoggerDevice);
                }
            }

            // The bound is dayCounter - 2: with dayCounter 36000, today's slots 0 to 35997 are
            // appended after yesterday's records, and arrayList entries past the last index
            // written keep their earlier contents.
            for (int i = 0; i < (previousSecond - 1); i++)
            {
                short ch1 = recordReader.ReadInt16();
                short ch2 = recordReader.ReadInt16();
                short ch3 = recordReader.ReadInt16();
                short ch4 = recordReader.ReadInt16();
                short ch5 = recordReader.ReadInt16();
                short statusShortValue = recordReader.ReadInt16();

                arrayList[index++] = new LoggingData(date, i, ch1, ch2, ch3, ch4, ch5, statusShortValue, activeLoggerDevice);
            }
            // Logs the finish time and the elapsed time of the load to the console.
            Console.WriteLine(DateTime.Now);
            Console.WriteLine(watch.StopAndGetValue);
        }

        /// <summary>
        /// Reloads arrayList from the file that activeLogFileName currently names.
        /// </summary>
        internal void LoadMainFormContents()
        {
            LoadLogFileContents(PathInformation.LoggingPath + activeLogFileName);
        }

        /// <summary>
        /// The order matters: the file must exist before it is loaded, and the timer starts last;
        /// its first tick may still come before the first poll has filled the registers.
        /// </summary>
        public void StartLoggingOperation()
        {
            OpenDailyLoggingFile(activeLoggerDevice.DefinitionNumber);
            LoadMainFormContents();
            startCommunication();
            StartLoggingTimer();
        }

        /// <summary>
        /// Each tick checks whether more than a second has passed since slot counter; if so, it
        /// writes one record for the current slot and pushes it to the form.
        /// </summary>
        private void MakeLogAndUpdateInterface(Object state)
        {
            try
            {
                // Seeding counter with the current slot makes the first tick see a gap under one
                // second and return, so the first record comes on a later tick; clearing firstRead
                // also changes how a full read marks registers.
                if (firstRead)
                {
                    counter = GeneralNameManager.DailyCounterFromTime(DateTime.Now);
                    parentForm.Counter = counter;
                    firstRead = false;
                }

                // Elapsed time is measured from the clock time of the last logged slot.
                DateTime previousDateTime = DateTime.Parse(GeneralNameManager.DailyTimeFromCounter(counter));
                DateTime now = DateTime.Now;

                TimeSpan timeDifference = now - previousDateTime;

                // Registers 10 to 14 hold the five channel values that runLogManager stores in the
                // table.
                Hashtable hashtable = activeLoggerDevice.Device.RegisterAddressTable;
                short ch1 = ((Register)hashtable[10]).Value;
                short ch2 = ((Register)hashtable[11]).Value;
                short ch3 = ((Register)hashtable[12]).Value;
                short ch4 = ((Register)hashtable[13]).Value;
                short ch5 = ((Register)hashtable[14]).Value;

                // From 0.49 s after the last slot, each tick refreshes the alarm status with
                // invert set to true; at counter value 86399 both this refresh and the return
                // below are skipped, so every tick runs the full path, including the date check.
                if (timeDifference.TotalSeconds >= .49 && counter != 86399)
                {
                    CreateStatusBytes(new short[] { ch1, ch2, ch3, ch4, ch5 }, true);
                }

                // For example, if the last record was slot 12:00:01, ticks at 12:00:01.6 and
                // 12:00:01.8 only refresh alarms, and a tick at 12:00:02.2 goes on to write.
                if (timeDifference.TotalSeconds <= 1 && counter != 86399)
                    return;

                // A change of date gives a different file name; the counter returns to 0 and the
                // new day's file is created and loaded.
                if (activeLogFileName != GeneralNameManager.GetFileNameFromDate(now, activeLoggerDevice.DefinitionNumber))
                {
                    counter = 0;
                    parentForm.Counter = 0;
                    // The file switch happens only after this instance has written at least one
                    // record.
                    if (activeLogWriter != null)
                    {
                        activeLogWriter.Close();
                        OpenDailyLoggingFile(activeLoggerDevice.DefinitionNumber);
                        LoadLogFileContents(PathInformation.LoggingPath + activeLogFileName);
                        if (activated)
                        {
                            parentForm.UpdateScroll(counter);
                        }
                    }
                }

                // The channels are read again so that the record holds the newest values,
                // including any the poll stored during the file switch.
                hashtable = activeLoggerDevice.Device.RegisterAddressTable;
                ch1 = ((Register)hashtable[10]).Value;
                ch2 = ((Register)hashtable[11]).Value;
                ch3 = ((Register)hashtable[12]).Value;
                ch4 = ((Register)hashtable[13]).Value;
                ch5 = ((Register)hashtable[14]).Value;

                // The status is built from the same five values that go into the record, and this
                // call passes invert as false.
                short statusValue = CreateStatusBytes(new short[] { ch1, ch2, ch3, ch4, ch5 }, false);

                // FileMode.Open needs the file to exist; FileShare.Read lets LoadLogFileContents
                // read while the record is written.
                if (System.IO.File.Exists(PathInformation.LoggingPath + activeLogFileName))
                {
                    try
                    {
                        activeLogWriter = new BinaryWriter(System.IO.File.Open(PathInformation.LoggingPath + activeLogFileName, FileMode.Open, FileAccess.Write, FileShare.Read));
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(DateTime.Now);
                        Console.WriteLine(e.ToString());
                        // When the file cannot be opened, the tick ends without a record and
                        // counter is left unchanged, so the next tick tries again with the same
                        // gap.
                        return;
                    }
                }
                else
                {
                    // The file is missing: before any record has been written the tick just
                    // returns; after that, the day's file is created again and reloaded.
                    if (activeLogWriter == null)
                    {
                        return;
                    }
                    counter = 0;
                    parentForm.Counter = 0;
                    activeLogWriter.Close();
                    OpenDailyLoggingFile(activeLoggerDevice.DefinitionNumber);
                    LoadLogFileContents(PathInformation.LoggingPath + activeLogFileName);

                    if (counter >= 15 && parentForm.Scrolling)
                    {
                        parentForm.UpdateScroll(counter);
                    }
                }

                // The counter moves forward to the current second before the write, so the file
                // record and the in-memory table share one slot, and the next tick measures its
                // time from this second.
                counter = GeneralNameManager.DailyCounterFromTime(now);
                parentForm.Counter = counter;

                // The record goes to byte counter * 12; slot 3600, for example, starts at byte
                // 43200.
                activeLogWriter.Seek(counter * 12, SeekOrigin.Begin);
                byte[] LogDataByteValues = new byte[12];

                // BitConverter uses the machine's byte order while BinaryReader reads
                // little-endian, so the layouts agree on little-endian hosts.
                Array.Copy(BitConverter.GetBytes(ch1), 0, LogDataByteValues, 0, 2);
                Array.Copy(BitConverter.GetBytes(ch2), 0, LogDataByteValues, 2, 2);
                Array.Copy(BitConverter.GetBytes(ch3), 0, LogDataByteValues, 4, 2);
                Array.Copy(BitConverter.GetBytes(ch4), 0, LogDataByteValues, 6, 2);
                Array.Copy(BitConverter.GetBytes(ch5), 0, LogDataByteValues, 8, 2);
                // The status word takes bytes 10 and 11, after the five channels.
                Array.Copy(BitConverter.GetBytes(statusValue), 0, LogDataByteValues, 10, 2);


                activeLogWriter.Write(LogDataByteValues);

                if (activeLogWriter != null)
                {
                    // Closing after each record means the file is not held open between ticks.
                    activeLogWriter.Close();
                }
                lastLoggedData = new LoggingData(now.ToShortDateString(), counter, ch1, ch2, ch3, ch4, ch5, statusValue, activeLoggerDevice);
                // The in-memory copy takes the same slot as the file record, so the grid matches
                // the file.
                arrayList[counter] = lastLoggedData;

                if (parentForm.GraphAlreadyLoaded)
                {
                    parentForm.UpdateGraphData(lastLoggedData, counter);
                }

                if (activated)
                {
                    if (parentForm.GraphUpdateActive)
                    {
                        parentForm.updateGeneralBarGrid(lastLoggedData);
                    }

                    if (parentForm.GraphAlreadyLoaded)
                    {
                        parentForm.updateGraphics(lastLoggedData);
                    }

                    // The scroll follows only from slot 15 onward.
                    if (counter >= 15 && parentForm.Scrolling)
                    {
                        parentForm.UpdateScroll(counter);
                    }

                    // The channel scale is activated once, on the first record, and only if the
                    // form is active at that moment.
                    if (firstReadFullBlock)
                    {
                        parentForm.ActivateChannelScale(0);
                    }
                }

                // This is cleared after the first record even when the form is not active, so a
                // later activation does not call ActivateChannelScale.
                if (firstReadFullBlock)
                {
                    firstReadFullBlock = false;
                }
            }
            catch (Exception e)
            {
                // Any exception ends only this tick; the timer keeps firing.
                Console.WriteLine(DateTime.Now);
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Builds a 16-bit status word and reports alarms to the form: bit 0 is
        /// communicationIsAlive, bit i+1 is set when bitler[i] is false, bit i+6 means above the
        /// upper limit and bit i+11 means below the lower limit. For example, with channel 0 above
        /// its limit, every bitler flag false and the link alive, the value is 1 + 62 + 64 = 127.
        /// </summary>
        private short CreateStatusBytes(short[] chValues, bool invert)
        {
            Int32 status = 0;
            bool activaAlarm = false;
            bool[] alarmTypes = new bool[ConstantValues.ChannelCountPerDevice];
            AlarmType[] alarmTypeEnum = new AlarmType[ConstantValues.ChannelCountPerDevice];
            for (int i = 0; i < ConstantValues.ChannelCountPerDevice; ++i)
            {
                int decimalMultiplier = activeLoggerDevice.ChannelList[i].DecimalPoint;
                // Limits are scaled to raw register units: with DecimalPoint 1, an upper limit of
                // 25.57 becomes 255.7 and the Int16 cast cuts it to 255, so a raw value of 260
                // sets the upper bit.
                decimalMultiplier = (int)Math.Pow(10,decimalMultiplier);

                Int16 rawUpperAlarmValue = (Int16)((double)activeLoggerDevice.ChannelList[i].UpperAlarmValue * decimalMultiplier);
                Int16 rawLowerAlarmValue = (Int16)((double)activeLoggerDevice.ChannelList[i].LowerAlarmValue * decimalMultiplier);

                // The over and under bits are set whether or not UseAlarmValues is on; only the
                // alarm flags below depend on it.
                status += (chValues[i] > rawUpperAlarmValue ? 1 : 0) << (i + 6);
                status += (chValues[i] < rawLowerAlarmValue ? 1 : 0) << (i + 11);
                bool cond1 = (chValues[i] > rawUpperAlarmValue) && activeLoggerDevice.ChannelList[i].UseAlarmValues;
                bool cond2 = (chValues[i] < rawLowerAlarmValue) && activeLoggerDevice.ChannelList[i].UseAlarmValues;
                bool cond3 = bitler[i] && activeLoggerDevice.ChannelList[i].UseAlarmForSensorBreak;
                alarmTypes[i] = cond2 || cond1 || cond3;
                // When several conditions hold, the order is sensor break, then upper, then lower.
                if (cond3)
                {
                    alarmTypeEnum[i] = AlarmType.SensorBreakAlarmActive;
                }
                else if (cond1)
                {
                    alarmTypeEnum[i] = AlarmType.UpperAlarmActive;
                }
                else if (cond2)
                {
                    alarmTypeEnum[i] = AlarmType.LowerAlarmActive;
                }
                else
                {
                    alarmTypeEnum[i] = AlarmType.NoAlarm;
                }
                // The first loop gathers only limit alarms; sensor-break alarms are added in the
                // second loop.
                activaAlarm |= cond2;
                activaAlarm |= cond1;
            }

            for (int i = 1; i <= ConstantValues.ChannelCountPerDevice; ++i)
            {
                // Sets bits 1 upward for channels whose bitler flag is false, and adds enabled
                // sensor-break alarms to the overall flag.
                status += (bitler[i - 1] ? 0 : 1) << (i);
                bool cond3 = bitler[i - 1] && activeLoggerDevice.ChannelList[i - 1].UseAlarmForSensorBreak;
                activaAlarm |= cond3;
            }

            // The form gets one overall flag, one alarm type per channel and the invert value
            // passed in by the caller.
            parentForm.ChangeAlarmStatus(1, activaAlarm, alarmTypeEnum, invert);
            status += (communicationIsAlive ? 1 : 0);
            // The cast keeps the low 16 bits of status.
            return (short)status;
        }

        private byte GetChannelAndCommStatus()
        {
            Int32 status = 0;
            for (int i = 1; i <= ConstantValues.ChannelCountPerDevice; ++i)
            {
                status += (bitler[i - 1] ? 0 : 1) << (i);
            }

            status += (communicationIsAlive ? 1 : 0);
            return (byte)status;
        }

        /// <summary>
        /// Adds this instance to the shared InterlockedCommRS485 list and clears the terminate
        /// flag, so later runLogManager calls go ahead.
        /// </summary>
        private void startCommunication()
        {
            InterlockedCommRS485.getInstance().addLMToList(this);
            communicationTerminated = false;
        }

        private void startCommunication_old()
        {

            try
            {
                if (commThread != null && commThread.IsAlive)
                {
                    Console.WriteLine(DateTime.Now);
                    Console.WriteLine("hala çalışıyor");
                }
                else
                {
                    commThread = new Thread(surekliOku);
                    commThread.Name = "ComThread_Device_" + activeLoggerDevice.Device.Address;
                    commThread.IsBackground = true;
                    commThread.Start();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// One poll per call: queued writes go first, then one register read, then the
        /// communication state is updated; nothing is done after terminateAllOperations.
        /// </summary>
        public void runLogManager()
        {
            if (communicationTerminated == false)
            {
                try
                {
                    // An unavailable port goes to the outer catch, which reports the link down at
                    // once, clears the queue and reconnects.
                    if (!InterlockedCommRS485.getInstance().PortAvailable())
                    {
                        throw new Exception("Serial port fatal error");
                    }
                    while (oncelikliYazmaPaketKuyrugu.Count > 0)
                    {
                        // Any write forces the next read to cover all registers, so the written
                        // values are read back.
                        readAllRegisters = true;
                        WritePacket packet;
                        // The dequeue shares the queue lock with AddNewWritePacket, which may
                        // enqueue from another thread.
                        lock (oncelikliYazmaPaketKuyrugu) packet = oncelikliYazmaPaketKuyrugu.Dequeue();
                        try
                        {
                            InterlockedCommRS485.getInstance().WriteSingleRegister(activeLoggerDevice.Device.Address, packet.regAddress, packet.regValue);
                            parentForm.OwnerFormForDevice.ChangeCommunicationStatus(true, null, activeLoggerDevice);
                            communicationIsAlive = true;
                        }
                        catch (ModbusException e)
                        {
                            System.Console.WriteLine(System.DateTime.Now);
                            System.Console.WriteLine("----> ERROR WHILE WRITING REGISTERS");
                            // A failed write drops every packet still queued and reports the link
                            // down at once, without the three-failure threshold used for reads.
                            lock (oncelikliYazmaPaketKuyrugu) oncelikliYazmaPaketKuyrugu.Clear();
                            parentForm.OwnerFormForDevice.ChangeCommunicationStatus(false, e.Message, activeLoggerDevice);
                            communicationIsAlive = false;
                        }
                        catch (Exception e)
                        {
                            System.Console.WriteLine(System.DateTime.Now);
                            System.Console.WriteLine("----> FATAL COMM ERROR");
                            lock (oncelikliYazmaPaketKuyrugu) oncelikliYazmaPaketKuyrugu.Clear();
                            parentForm.OwnerFormForDevice.ChangeCommunicationStatus(false, e.Message, activeLoggerDevice);
                            communicationIsAlive = false;
                        }
                        // Pauses 2 ms between consecutive writes.
                        Thread.Sleep(2);
                    }

                    try
                    {
                        ushort[] values;
                        Hashtable registerTable;
                        if (readAllRegisters)
                        {
                            // values is indexed by register address, so every register in the
                            // table must have an address below 100.
                            values= InterlockedCommRS485.getInstance().ReadMultipleHoldingRegisters(activeLoggerDevice.Device.Address, 0, 100);
                            foreach (DictionaryEntry entry in activeLoggerDevice.Device.RegisterAddressTable)
                            {
                                Register reg = (Register)entry.Value;
                                // UpdateRequired is set when the link was down, before the first
                                // timer tick, or when the value changed; this code only sets it,
                                // never clears it.
                                if (!(communicationIsAlive && !firstRead && (reg.Value == values[reg.Address])))
                                {
                                    reg.UpdateRequired = true;
                                }
                                reg.Value = (short)values[reg.Address];
                            }
                            // Later polls read only the five channels until the next write sets
                            // this again.
                            readAllRegisters= false;
                        }
                        else
                        {
                            // Fast path: only channel registers 10-14 are read, and values[0..4]
                            // map to those addresses.
                            values = InterlockedCommRS485.getInstance().ReadMultipleHoldingRegisters(activeLoggerDevice.Device.Address, 10, 5);
                            ((Register)activeLoggerDevice.Device.RegisterAddressTable[10]).Value = (short)values[0];
                            ((Register)activeLoggerDevice.Device.RegisterAddressTable[11]).Value = (short)values[1];
                            ((Register)activeLoggerDevice.Device.RegisterAddressTable[12]).Value = (short)values[2];
                            ((Register)activeLoggerDevice.Device.RegisterAddressTable[13]).Value = (short)values[3];
                            ((Register)activeLoggerDevice.Device.RegisterAddressTable[14]).Value = (short)values[4];
                        }
                        registerTable = activeLoggerDevice.Device.RegisterAddressTable;
                        
                        // Registers 35 and up, 50 and up, and 55 and up change only on a full
                        // read; the fast path refreshes only the channel values these flags
                        // compare against.
                        bitler = new bool[] {
                            GetSensorStatus(registerTable,values,0),
                            GetSensorStatus(registerTable,values,1),
                            GetSensorStatus(registerTable,values,2),
                            GetSensorStatus(registerTable,values,3),
                            GetSensorStatus(registerTable,values,4)
                            };

                        // A change to the form is reported only when the link comes back up.
                        if (!communicationIsAlive)
                        {
                            parentForm.OwnerFormForDevice.ChangeCommunicationStatus(true, null, activeLoggerDevice);
                        }
                        communicationIsAlive = true;
                        errorCounter = 0;
                    }
                    catch (ModbusException e)
                    {
                        System.Console.WriteLine(System.DateTime.Now);
                        System.Console.WriteLine("----> ERROR WHILE READING REGISTERS OR BITS");
                        // Tracing from a live link: failures one to three find errorCounter at 0,
                        // 1 and 2 and leave the link up; the fourth finds 3 and reports it down.
                        // While the link is down, further failures only add to the count.
                        if (communicationIsAlive && (errorCounter >= 3))
                        {
                            parentForm.OwnerFormForDevice.ChangeCommunicationStatus(false, e.Message, activeLoggerDevice);
                            communicationIsAlive = false;
                        }
                        errorCounter++;//3 haberleşme hatasından sonra haberleşmenin hatalı olduğunu bildirsin.
                    }
                    catch (Exception e)
                    {
                        System.Console.WriteLine(System.DateTime.Now);
                        System.Console.WriteLine("----> FATAL COMM ERROR");
                        if (communicationIsAlive && (errorCounter >= 3))
                        {
                            parentForm.OwnerFormForDevice.ChangeCommunicationStatus(false, e.Message, activeLoggerDevice);
                            communicationIsAlive = false;
                        }
                        errorCounter++;
                        // Non-Modbus failures also reconnect the port; Modbus errors do not.
                        InterlockedCommRS485.getInstance().ReConnectPort();
                    }
                }
                catch (Exception e)
                {
                    System.Console.WriteLine(System.DateTime.Now);
                    System.Console.WriteLine("----> Unknown communication error");
                    System.Console.WriteLine(System.DateTime.Now);
                    System.Console.WriteLine(e.ToString());
                    // Unexpected errors report the link down at once, drop queued writes and
                    // reconnect the port.
                    parentForm.OwnerFormForDevice.ChangeCommunicationStatus(false, e.Message, activeLoggerDevice);
                    communicationIsAlive = false;
                    lock (oncelikliYazmaPaketKuyrugu) oncelikliYazmaPaketKuyrugu.Clear();
                    errorCounter++;
                    InterlockedCommRS485.getInstance().ReConnectPort();
                }
                catch
                {
                    System.Console.WriteLine(System.DateTime.Now);
                    System.Console.WriteLine("Thread den cikmak uzerydi !!!!!!!!!!!!");
                }
            }
        }

        /// <summary>
        /// Register 35+n chooses the compare register: 50+n when it is 0, otherwise 55+n; the
        /// result is true when channel register 10+n equals it. For n = 2 that means registers 37,
        /// 52 or 57, and 12.
        /// </summary>
        private bool GetSensorStatus(Hashtable aTable, ushort[] degerler, byte inputNum)
        {
            bool retVal;
            if (((Register)aTable[35 + inputNum]).Value == 0)
            {
                // The channel value is taken from register 10+n, which both reads have updated:
                // values begins at register 0 after a full read and at register 10 otherwise.
                retVal = ((Register)aTable[50 + inputNum]).Value == ((Register)aTable[10 + inputNum]).Value;
            }
            else
            {
                retVal = ((Register)aTable[55 + inputNum]).Value == ((Register)aTable[10 + inputNum]).Value;
            }
            return retVal;
        }

        private void surekliOku()
        {
            while (communicationTerminated == false)
            {
                try
                {
                    while (oncelikliYazmaPaketKuyrugu.Count > 0)
                    {
                        WritePacket packet;
                        lock (oncelikliYazmaPaketKuyrugu) packet = oncelikliYazmaPaketKuyrugu.Dequeue();
                        try
                        {
                            InterlockedCommRS485.getInstance().WriteSingleRegister(activeLoggerDevice.Device.Address
                                ,packet.regAddress,packet.regValue);
                            parentForm.OwnerFormForDevice.ChangeCommunicationStatus(true, null, activeLoggerDevice);
                            communicationIsAlive = true;
                        }
                        catch (ModbusException e)
                        {
                            System.Console.WriteLine(System.DateTime.Now);
                            System.Console.WriteLine("----> ERROR WHILE WRITING REGISTERS");
                            lock (oncelikliYazmaPaketKuyrugu) oncelikliYazmaPaketKuyrugu.Clear();
                            parentForm.OwnerFormForDevice.ChangeCommunicationStatus(false, e.Message, activeLoggerDevice);
                            communicationIsAlive = false;
                        }
                        catch (Exception e)
                        {
                            System.Console.WriteLine(System.DateTime.Now);
                            System.Console.WriteLine("----> FATAL COMM ERROR");
                            lock (oncelikliYazmaPaketKuyrugu) oncelikliYazmaPaketKuyrugu.Clear();
                            parentForm.OwnerFormForDevice.ChangeCommunicationStatus(false, e.Message, activeLoggerDevice);
                            communicationIsAlive = false;
                        }
                        Thread.Sleep(500);

                    }

                    try
                    {
                        ushort[] values;
                        values = InterlockedCommRS485.getInstance().
                            ReadMultipleHoldingRegisters(activeLoggerDevice.Device.Address, 0, 100);
                        foreach (DictionaryEntry entry in activeLoggerDevice.Device.RegisterAddressTable)
                        {
                            Register reg = (Register)entry.Value;
                            if (!(communicationIsAlive && !firstRead && (reg.Value == values[reg.Address])))
                            {
                                reg.UpdateRequired = true;
                            }
                            reg.Value = (short)values[reg.Address];
                        }
                        bitler = InterlockedCommRS485.getInstance().ReadCoils(activeLoggerDevice.Device.Address, 0,
                           ConstantValues.ChannelCountPerDevice);

                        if (!communicationIsAlive)
                        {
                            parentForm.OwnerFormForDevice.ChangeCommunicationStatus(true, null, activeLoggerDevice);
                        }
                        communicationIsAlive = true;
                    }
                    catch (ModbusException e)
                    {
                        Console.WriteLine(System.DateTime.Now);
                        Console.WriteLine("----> ERROR WHILE READING REGISTERS OR BITS");
                        if (communicationIsAlive)
                        {
                            parentForm.OwnerFormForDevice.ChangeCommunicationStatus(false, e.Message, activeLoggerDevice);
                        }
                        communicationIsAlive = false;
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(System.DateTime.Now);
                        Console.WriteLine("----> FATAL COMM ERROR");
                        if (communicationIsAlive)
                        {
                            parentForm.OwnerFormForDevice.ChangeCommunicationStatus(false, e.Message, activeLoggerDevice);
                        }
                        communicationIsAlive = false;
                        break;
                    }

                    Thread.Sleep(10);

                }
                catch (Exception e)
                {
                    Console.WriteLine(System.DateTime.Now);
                    Console.WriteLine("----> Unknown communication error");
                    Console.WriteLine(System.DateTime.Now);
                    Console.WriteLine(e.ToString());
                    parentForm.OwnerFormForDevice.ChangeCommunicationStatus(false, e.Message, activeLoggerDevice);
                    communicationIsAlive = false;
                    lock (oncelikliYazmaPaketKuyrugu) oncelikliYazmaPaketKuyrugu.Clear();
                }

                catch
                {
                    Console.WriteLine(System.DateTime.Now);
                    Console.WriteLine("Thread den cikmak uzerydi !!!!!!!!!!!!");
                }
            }
        }

        /// <summary>
        /// Callable from any thread; the packet is sent at the start of the next runLogManager
        /// call, addressed to activeLoggerDevice.Device.Address, and dropped if an earlier write
        /// fails or the port is unavailable.
        /// </summary>
        internal void AddNewWritePacket(WritePacket packet)
        {
            lock(oncelikliYazmaPaketKuyrugu)
            {
                packet.deviceAddress = 1;
                oncelikliYazmaPaketKuyrugu.Enqueue(packet);
            }
        }

        internal void terminateAllOperations_old()
        {
            try
            {
                communicationTerminated = true;
                while (commThread.IsAlive) Thread.Sleep(1);
                if (portRestartTimer != null) portRestartTimer.Dispose();
                if (logTimer != null) logTimer.Dispose();
                if (commThread.IsAlive) commThread.Abort();
            }
            catch
            {
                System.Console.WriteLine(System.DateTime.Now);
                System.Console.WriteLine("error on form close");
            }
        }

        /// <summary>
        /// Sets only the flag that runLogManager checks at entry; the log timer keeps ticking until
        /// Dispose, and startCommunication clears the flag again.
        /// </summary>
        internal void terminateAllOperations()
        {
            try
            {
                communicationTerminated = true;
            }
            catch
            {
                System.Console.WriteLine(System.DateTime.Now);
                System.Console.WriteLine("error on form close");
            }
        }

        /// <summary>
        /// The file is named from today's date and the definition number; a new file is filled with
        /// zeros to the full RSecondsInDay * 12 bytes, so any slot's seek and read stays inside it,
        /// and an existing file is left untouched.
        /// </summary>
        private void OpenDailyLoggingFile(string deviceDefinitionNumber)
        {
            // Eğer dosya yoksa oluştur.

            activeLogFileName = GeneralNameManager.GetFileNameFromDate(DateTime.Now, deviceDefinitionNumber);
            string fileName = PathInformation.LoggingPath + activeLogFileName;
            if (!File.Exists(fileName))
            {
                File.WriteAllBytes(fileName, new byte[ConstantValues.RSecondsInDay * 12]);
            }
        }


        #region Properties

        /// <summary>
        /// Replacing the device changes what both the poll and the timer read, starting with their
        /// next access.
        /// </summary>
        public LoggerDevice ActiveLoggerDevice
        {
            get { return activeLoggerDevice; }
            set { activeLoggerDevice = value; }
        }

        /// <summary>
        /// Returns the list itself, which the timer and the loaders overwrite slot by slot.
        /// </summary>
        public ArrayList GetLoggingGridArrayList()
        {
            return arrayList;
        }

        public bool Activated
        {
            get { return activated; }
            set { activated = value; }
        }

        /// <summary>
        /// Replaces the Device inside the current LoggerDevice; the register table and the bus
        /// address come from it on the next access.
        /// </summary>
        public Device Device
        {
            get { return activeLoggerDevice.Device; }
            set { activeLoggerDevice.Device = value; }
        }



        /// <summary>
        /// LoadLogFileContents takes its date label from this name, and each tick compares it with
        /// the name for the current date.
        /// </summary>
        public string ActiveLogFileName
        {
            get { return activeLogFileName; }
            set { activeLogFileName = value; }
        }
        #endregion

        public void Dispose() //IDisposable schnittstelle
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Stops the log timer and closes the writer; runLogManager calls are stopped only by
        /// terminateAllOperations.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (logTimer != null)
                {
                    logTimer.Dispose();
                }
                if (portRestartTimer != null)
                {
                    portRestartTimer.Dispose();
                }
                if (activeLogWriter != null)
                {
                    activeLogWriter.Close();
                    activeLogWriter = null;
                }
            }
        }

        /// <summary>
        /// Returns null until the first record has been written.
        /// </summary>
        public LoggingData getLastLoggedData()
        {
            return lastLoggedData;
        }

        public uint Index
        {
            get { return index; }
            set { index = value; }
        }
        /// <summary>
        /// Stays true until the first timer tick has seeded counter.
        /// </summary>
        public bool FirstRead
        {
            get { return firstRead; }
        }

        public LoggerDevice GetActiveLoggerDevice()
        {
            return activeLoggerDevice;
        }

        /// <summary>
        /// Devices are matched by serial number and index, not by object reference.
        /// </summary>
        public static bool IsDeviceActive(LoggerDevice device, List<LogManager> logManagerList)
        {
            // Returns at the first match; an empty list gives false.
            foreach (LogManager lManager in logManagerList)
            {
                if (lManager.ActiveLoggerDevice.DeviceStructure.CihazSeriNo == device.DeviceStructure.CihazSeriNo
                    && lManager.ActiveLoggerDevice.DeviceStructure.CihazIndex == device.DeviceStructure.CihazIndex)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// One single-register write; regValue is passed as a signed 16-bit value to
        /// WriteSingleRegister.
        /// </summary>
        internal class WritePacket
        {
            public byte deviceAddress;
            public ushort regAddress;
            public short regValue;
            public WritePacket(byte dA, ushort rA, short rV)
            {
                deviceAddress = dA;
                regAddress = rA;
                regValue = rV;
            }
        }
    }
}
