/*
 * Owns one Modbus RTU serial line and drives it from a single low-priority background thread that
 * the constructor starts. That thread runs a state machine in runComm. It asks the user for port
 * settings until a port opens, then probes each configured slave address once to fill deviceList.
 * After that, each pass runs one LogManager from logManagerList in turn. Forms add and remove log
 * managers under a lock on that list, while the register read and write helpers call the same
 * Modbus master directly from the caller's thread. Console output and errors go to a log file for
 * the life of the process.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using Modbus;
using Modbus.Device;
using CommLib;
using CommLib.Settings;
using System.Threading;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using DevLib;
using PrntLib;
using Jalnetia.DeviceManagement;
using Jalnetia.Properties;
using Jalnetia.Utilities;
using RptLib;
using System.IO.Ports;


namespace Jalnetia.DeviceInterface
{
    using Settings = Jalnetia.Properties.Settings;

    /// <summary>
    /// Reached only through getInstance, whose first call creates the instance and, with it, the
    /// communication thread.
    /// </summary>
    class InterlockedCommRS485
    {
        // Singleton instance
        private static InterlockedCommRS485 interlockedCommRS485 = null;

        const string LOG_FILE_NAME = "user_log.txt";
        
        /// <summary>
        /// Opened by the constructor and installed as Console's output and error writer, so Console
        /// writes from anywhere in the process land in this file.
        /// </summary>
        StreamWriter logWriter;

        #region communication states
        /// <summary>
        /// These are the values runComm switches on. 4 is not defined, so any value outside this
        /// set falls to the default branch, which goes back to port search.
        /// </summary>
        public const int COMM_STATE_SEARCHING_PORTS = 0;
        public const int COMM_STATE_SEARCHING_SLAVES = 1;
        public const int COMM_STATE_READING_SLAVES = 2;
        public const int COMM_STATE_EXIT_PROGRAM = 3;
        public const int COMM_STATE_NO_SLAVE_FOUND = 5;
        #endregion
        public int CommState
        {
            get
            {
                return commState;
            }
        }
        Thread commThread = null;
        bool killThread = false;
        /// <summary>
        /// Written only by the communication thread in runComm; CommState lets other threads poll
        /// its progress.
        /// </summary>
        int commState = COMM_STATE_SEARCHING_PORTS;

        /// <summary>
        /// searchForSlaves resets this to zero and adds one per probed address, so during a search
        /// it tells how many configured addresses have been tried so far.
        /// </summary>
        public int triedSlaveCount = 0;

        int usingResource = 0;
        bool commStarted = false;
        string portName = "";
       
        /// <summary>
        /// Created on the opened port by connectCommPort and recreated by ReConnectPort; every
        /// probe, read and write helper below goes through it.
        /// </summary>
        IModbusSerialMaster rtu = null;
        /// <summary>
        /// Loaded from the saved application settings before the dialog opens, edited by the
        /// dialog, and saved back only once a port has opened.
        /// </summary>
        SerialConnectionSettings sett = null;

        /// <summary>
        /// Filled by searchForSlaves on the communication thread; its count also sets the per-pass
        /// sleep at the end of runComm.
        /// </summary>
        public List<Device> deviceList = new List<Device>();
        DeviceStructure newDeviceStructure = null;

        public List<LogManager> logManagerList = new List<LogManager>();
       
        SerialPort SPort = null;

        DeviceFactory deviceFactory = new DeviceFactory();
        
        string vid = "";
        string pid = "";
        string serial = "";

        Stopwatch roundWatch = null;
        /// <summary>
        /// Position of the next LogManager to run in the round-robin over logManagerList; it is
        /// wrapped to zero when it has run past the end of the list.
        /// </summary>
        int currentLMIndex = 0;

        /// <summary>
        /// Deleting the old file first means the log holds only the current run; AutoFlush makes
        /// each Console write reach the file at once.
        /// </summary>
        InterlockedCommRS485()
        {
            if (File.Exists(LOG_FILE_NAME))
            {
                File.Delete(LOG_FILE_NAME);
            }
            logWriter = File.AppendText(LOG_FILE_NAME);
            logWriter.AutoFlush = true;
            Console.SetOut(logWriter);
            Console.SetError(logWriter); // Genel hata yakalayıcı burası da aynı dosyaya
            Console.WriteLine(DateTime.Now);
            Console.WriteLine("InterlockedCommRS485 gathered");
            

            // The thread starts before the constructor returns, so the port dialog can appear
            // while getInstance's first caller is still running.
            commThread = new Thread(runComm); //baska threadden gelen erisimlerden etkilenmemek icin/
            commThread.Name = "ComThread_runComm";            
            commThread.Priority = ThreadPriority.Lowest; //ana programın performansını dusurmamam icin
            commThread.IsBackground = true; // programı kapatınca ölsün
            commThread.Start();
        }

        public static InterlockedCommRS485 getInstance()
        {
            // Lazy creation: the first call builds the instance, which also starts the
            // communication thread; later calls return that same instance.
            if (interlockedCommRS485 == null) interlockedCommRS485 = new InterlockedCommRS485();

            return interlockedCommRS485;
        }
       
        public void addLMToList(LogManager lm)
        {
            // runComm takes this same lock when it picks the next manager, so a change to the list
            // never interleaves with that read.
            lock (logManagerList) logManagerList.Add(lm); 
        }
       
        public void removeLMToList(LogManager lm)
        {
            lock (logManagerList) logManagerList.Remove(lm);  
        }

        //RegDevForm da kapatınca sayfalardan gelen login managerları kaldırmak için yazıldı.
        public void clearLMToList()
        {
            // After clearing, runComm finds an empty list and runs no manager until one is added
            // again.
            lock (logManagerList) logManagerList.Clear();
        }


        /// <summary>
        /// Hands the devices found on the line over as registered logger devices. An unknown
        /// device opens a registration dialog; only if the user confirms is it added and the
        /// registered list saved.
        /// </summary>
        public List<LoggerDevice> GetAvailableLoggerDevices(RegisteredDevices registeredDevices)
        {
            List<LoggerDevice> loggerDeviceList = new List<LoggerDevice>();

            // Devices that get no registered logger device back are left out, so the result can be
            // shorter than deviceList.
            foreach (Device dev in deviceList)
            {
                LoggerDevice loggerDevice = UsbConnector.GetRegisteredLoggerDevice(dev, registeredDevices);
                if (loggerDevice != null)
                    loggerDeviceList.Add(loggerDevice);
            }

            return loggerDeviceList;
        }


        /// <summary>
        /// Closes and reopens the same serial port and builds a new Modbus master on it. With no
        /// port yet it does nothing. If the port name has vanished from the system's list, the old
        /// master is disposed and the port stays closed. Exceptions only reach the debug output.
        /// </summary>
        public void ReConnectPort()
        {
            try
            {
                if (SPort == null)
                {
                    return;
                }
                if (SPort.IsOpen)
                {
                    SPort.Close();
                    Thread.Sleep(700);
                }

                if (!SerialPort.GetPortNames().Contains(SPort.PortName))
                {
                    rtu.Dispose();
                    return;
                }
                
                SPort.Open();
                rtu = ModbusSerialMaster.CreateRtu(SPort);
                // Same retry policy as connectCommPort: three retries with 50 ms between them.
                rtu.Transport.WaitToRetryMilliseconds = 50;
                rtu.Transport.Retries = 3;


            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);

            }
        }

        /// <summary>
        /// True only when a port object exists, its name is still listed by the system, and it is
        /// open; any exception counts as false.
        /// </summary>
        public bool PortAvailable()
        {
            try
            {
                if (SPort == null || !SerialPort.GetPortNames().Contains(SPort.PortName))
                {
                    return false;
                }
                if (SPort.IsOpen)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                return false;
            }
        }
        
        /// <summary>
        /// Haberlesme ayarlari penceresini gosterir ve secilen COM portunu acar.
        /// </summary>
        /// <returns></returns>
        int connectCommPort()
        {
            // Returns 1 when the chosen port opened, -1 when the dialog ended with Abort, and 0
            // otherwise, including Cancel or a failure to open. runComm treats 0 as ask again, so
            // the dialog keeps coming back until a port opens or the user aborts.
            int connectState = 0;

            // Fills sett from the saved settings so the dialog starts from the last working
            // choice.
            loadLastCommSettings();
            
            CommSettingsForm settingsForm = new CommSettingsForm(sett);
            Thread.Sleep(1000);
            System.Windows.Forms.DialogResult dialogResult = settingsForm.ShowDialog();
            settingsForm.Dispose();

            if (dialogResult == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    SPort = sett.GetSerialPort();
                    SPort.Open();
                    rtu = ModbusSerialMaster.CreateRtu(SPort);
                    rtu.Transport.WaitToRetryMilliseconds = 50;
                    rtu.Transport.Retries = 3;

                    sett.DeviceSerialNumber = "OR84GJ6S";
                    if (SPort.IsOpen)
                    {
                        // Settings are saved only after the port is confirmed open, so a failed
                        // choice never replaces the last working one.
                        saveCommSettings();
                        // Once a port is open, any running process named Splash is ended; a
                        // process that can't be ended doesn't undo the open port.
                        JalnetiaInterface.killSplashProcess();

                        return 1;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from building or opening the port yields 0, so the dialog is
                    // shown again on the next pass.
                    return 0;
                }
            }
            else if (dialogResult == System.Windows.Forms.DialogResult.Abort)
            {
                //exit whole program
                return -1;
            }
            else
            {
                return connectState;
            }

            return connectState;
        }

        /// <summary>
        /// Stores port, baud rate, parity and timeout as strings; loadLastCommSettings parses them
        /// back.
        /// </summary>
        void saveCommSettings()
        {
            if (sett != null)
            {

                Settings.Default.Comm_Comport = sett.PortName;

                Settings.Default.Comm_Baudrate = Convert.ToString(sett.BaudRate);

                Settings.Default.Comm_Parity = sett.parityToString();

                Settings.Default.Comm_Timeout = Convert.ToString(sett.ReadTotalTimeoutConstant);
                Settings.Default.Save();

            }
        }

        /// <summary>
        /// Reuses sett if it already exists. An empty stored string leaves that value unchanged,
        /// and a value that fails to convert is ignored. Because both conversions share one try, a
        /// bad baud rate also skips the timeout.
        /// </summary>
        void loadLastCommSettings()
        {
            if (sett==null)
                sett = new SerialConnectionSettings();
            sett.PortName = Settings.Default.Comm_Comport;
            try
            {
                if (Settings.Default.Comm_Baudrate != "")
                sett.BaudRate = Convert.ToUInt32(Settings.Default.Comm_Baudrate);
                if (Settings.Default.Comm_Timeout != "")
                    sett.ReadTotalTimeoutConstant = Convert.ToUInt32(Settings.Default.Comm_Timeout);
            }
            catch (Exception e)
            {
            }

            // Only the exact strings EVEN, ODD and NONE are recognised; anything else, including
            // an empty value, gives EVEN.
            switch (Settings.Default.Comm_Parity)
            {
                case "EVEN":
                    sett.Parity = SerialCommunicationBase.Parity.EVEN;
                    break;
                case "ODD":
                    sett.Parity = SerialCommunicationBase.Parity.ODD;
                    break;
                case "NONE":
                    sett.Parity = SerialCommunicationBase.Parity.NONE;
                    break;
                default:
                    sett.Parity = SerialCommunicationBase.Parity.EVEN;
                    break;
            }
        }
 
        /// <summary>
        /// Case-sensitive exact match against each element; returns false for an empty array.
        /// </summary>
        bool ArrayContainsString(string[] array, string key)
        {                      
            foreach (var item in array)
            {                
                if (item.Equals(key))
                {
                    return true;
                }            
            }        
            return false;    
        }

        /// <summary>
        /// deviceList icerisine bagli cihazlar koyulur
        /// </summary>
        void searchForSlaves()
        {
            // Probes each configured address once, in list order, with a 50 ms gap between probes.
            // Devices that answer are appended to deviceList, which is not cleared here.
            triedSlaveCount = 0;
            //random address yuzunden 
            foreach (byte devAdd in Utilities.DGlobal.Settings.LineSettings.DeviceAddressList)
            {
                Thread.Sleep(50);

                triedSlaveCount++;

                Device dev = LoadAndCheckDeviceConnection(devAdd);
                if (dev == null)
                    continue;

                // Each found device gets its own structure; its address is stored as its index,
                // and its serial number is whatever serial holds at that moment.
                newDeviceStructure = new DeviceStructure();
                newDeviceStructure.Available = true;
                newDeviceStructure.ChipId = 0;
                newDeviceStructure.ChipSerialNumber = serial;
                newDeviceStructure.CihazIndex = devAdd;
                newDeviceStructure.Uretici = "ALMENIX ";

                dev.DeviceStructure = newDeviceStructure;
                dev.Address = devAdd;
                deviceList.Add(dev);
            }
        }

        /// <summary>
        /// Device ID'si ne ise, Device nesnesinin artık çocuğunu yüklüyoruz. Burada yaptığımız yalnızca içi boş bir device döndürmek.
        /// Bu fonkisyon çocuk device'ın gereksiz yere bellekte yer kaplamasını engeller.
        /// </summary>
        /// <param name="_devAdd"></param>
        /// <returns>Bir Cihaz alt sınıfı döndürüoyoruz.</returns>
        public Device LoadAndCheckDeviceConnection(byte _devAdd)
        {
            // Returns null when the address does not answer (identity -1), when the factory gives
            // no device for that identity, or when creation throws. Otherwise it returns a new
            // device of that type with default serial settings.
            Device dev;

            int devType = GetDeviceIdentity(_devAdd);

            if (devType == -1)
                return null;

            try
            {
                dev = deviceFactory.GetCreatedDevice(devType);

                if (dev == null)
                {
                    return dev;
                }

                dev.SerialCommunicationSettings = new SerialConnectionSettings("", 1, SerialCommunicationBase.Parity.EVEN);
            }
            catch (Exception e)
            {
                Console.WriteLine(DateTime.Now);
                Console.WriteLine(e.ToString());
                return null;
            }
            return dev;
        }

        /// <summary>
        /// <para>This function return the "device identity". If it is an error, -1 will be returned.</para>
        /// </summary>
        /// <param name="deviceAddress"></param>
        /// <returns></returns>
        public int GetDeviceIdentity(byte deviceAddress)
        {
            // ReadDeviceModel's result is passed through unchanged. Any exception is logged with a
            // timestamp and turned into -1, which LoadAndCheckDeviceConnection treats as no
            // device.
            int result;

            try
            {
                result = rtu.ReadDeviceModel(deviceAddress);
            }
            catch (Exception e)
            {
                Console.WriteLine(DateTime.Now);
                Console.WriteLine(e.ToString());
                result = -1;
            }
            finally
            {
            }

            return result;
        }

        public void WriteSingleRegister(byte deviceAddress, ushort outputAddress, short outputValue)
        {
            // The cast keeps the bit pattern, so -1 is sent as 65535 and -32768 as 32768. Modbus
            // exceptions are not caught here and reach the caller.
            rtu.WriteSingleRegister(deviceAddress, outputAddress, (ushort)outputValue); 
        }

        public ushort[] ReadMultipleHoldingRegisters(byte deviceAddress, ushort startingAddress, ushort numOfRegisters)
        {
            // Only the master's own retries apply; exceptions reach the caller.
            return rtu.ReadHoldingRegisters(deviceAddress, startingAddress, numOfRegisters);
        }

        public bool[] ReadCoils(byte deviceAddress, ushort startingAddress, ushort numOfBits)
        {
            return rtu.ReadCoils(deviceAddress, startingAddress, numOfBits);
        }

        /// <summary>
        /// This loop runs on the communication thread, and each pass runs one state step and then
        /// sleeps. Port search moves on only on success or, on Abort, to exit. Slave search chooses
        /// between reading and no-slave. Reading runs one manager per pass.
        /// </summary>
        void runComm()
        {
            while (!killThread)
            {

                Stopwatch stopWatch = Stopwatch.StartNew();
                
                switch (commState)
                {
                    //search for ports
                    case COMM_STATE_SEARCHING_PORTS:
                        {
                            int connected = connectCommPort();
                            // 0 leaves the state unchanged, so the next pass shows the settings
                            // dialog again.
                            if (connected > 0)
                            {
                                commState = COMM_STATE_SEARCHING_SLAVES;
                            }
                            else if (connected < 0)
                            {
                                commState = COMM_STATE_EXIT_PROGRAM;
                                JalnetiaInterface.killSplashProcess();
                            }
                        }
                        break;
                    
                    //look for cihaz.ids with known address
                    case COMM_STATE_SEARCHING_SLAVES:
                        {
                            searchForSlaves();
                            if (deviceList.Count > 0)
                            {
                                commState = COMM_STATE_READING_SLAVES;
                            }
                            else
                            {
                                commState = COMM_STATE_NO_SLAVE_FOUND;
                            }
                        }
                        break;
                    
                    //cihaz.ids are found, will read data from them
                    case COMM_STATE_READING_SLAVES:
                        {
                            LogManager logManager = null;
                            lock (logManagerList)
                            {
                                if (logManagerList.Count > 0)
                                {
                                    // The wrap happens before use rather than after the increment,
                                    // so a list that shrank since the last pass is still indexed
                                    // in range. The manager is taken under the lock that the list's
                                    // changes take, and runs outside it.
                                    if (currentLMIndex >= logManagerList.Count)
                                    {
                                        currentLMIndex = 0;
                                    }
                                    logManager = logManagerList[currentLMIndex];
                                }
                            }
                            if (logManager != null)
                            {
                                logManager.runLogManager();
                                // Advanced only after a manager has run, so while the list is
                                // empty the index stays where it is.
                                currentLMIndex++;
                            }
                        }
                        break;
                    
                    //Cihaz bulamadık.
                    case COMM_STATE_NO_SLAVE_FOUND:
                        {
                        }
                        // No branch leaves this state; with an empty deviceList each pass just
                        // sleeps 600 ms.
                        break;
                    
                    //bye bye
                    case COMM_STATE_EXIT_PROGRAM:
                        {
                            // Ends the loop after this pass's sleep, and the thread then returns.
                            killThread = true;
                        }
                        break;
                    
                    //Her ne okadarsa beklenmeyen bir durum icin                                                            
                    default:
                        {
                            Thread.Sleep(100);
                            commState = COMM_STATE_SEARCHING_PORTS;
                        }
                        break;
                }
                // The index is 1 right after the first manager of a round has run, so roundWatch
                // restarts once per round and measures from one round's start to the next. With a
                // single manager that happens on every pass.
                if (currentLMIndex == 1)
                {
                    if (roundWatch == null)
                    {
                        roundWatch = Stopwatch.StartNew();
                    }

                    roundWatch.Stop();
                    roundWatch.Restart();
                }

                // The sleep is split among the devices: with 3 devices each pass waits 600 / 3 =
                // 200 ms, and with none it waits 600 ms. Integer division gives 0 ms once there
                // are more than 600 devices.
                Thread.Sleep(600 / (deviceList.Count == 0 ? 1 : deviceList.Count));
                stopWatch.Stop();

            }//while (!killThread)
        }
    }
}
