/*
 * Holds one day of logged records for a single passive logger device as a fixed-length list of
 * LoggingData, one slot per record index. The caller sets LoggerDevice and desiredLogDate, then
 * calls loadDataFromFile. That derives the daily file name and reads the file's fixed-size binary
 * records into the slots, or fills zeroed records when the file is absent. GetLoggingGridArrayList
 * hands out that same list, so each load replaces its entries in place. The static
 * getFirstDateOfDevice scans the logging folder for the earliest date found in a device's file
 * names.
 */
#region

using System;
using System.IO;
using System.Collections;
using Jalnetia.DeviceInterface;
using System.Globalization;
using Jalnetia.Utilities;
using RptLib;
using DevLib;

#endregion


namespace Jalnetia.DeviceInterface
{
    /// <summary>
    /// Pasif cihazlar için tasarlanan sınıf olduğu için, güç verme bilgisi vermiyor. Onun dışında loglamanın ranlayacağı bütün yeteneklere uygun.
    /// </summary>
    internal class LogManager_passiveDevices : IDisposable, ILoggerInterface
    {
        #region neededObjects
        /// <summary>
        /// Always holds RSecondsInDay entries; the constructor creates them and LoadLogFileContents
        /// overwrites them slot by slot.
        /// </summary>
        private ArrayList arrayList;
        private SingleDeviceForm parentForm;
        private LoggerDevice loggerDevice;
        /// <summary>
        /// Set by OpenDailyLoggingFile. LoadLogFileContents takes the record date from this name,
        /// not from the path it is given.
        /// </summary>
        private String activeLogFileName;
        /// <summary>
        /// Selects which daily file OpenDailyLoggingFile opens, so it must be set before
        /// loadDataFromFile.
        /// </summary>
        public DateTime desiredLogDate = DateTime.Now;//default today!

        #endregion

        public LogManager_passiveDevices(SingleDeviceForm parentForm)
        {
            this.parentForm = parentForm;
            arrayList = new ArrayList();

            for (int j = 0; j < ConstantValues.RSecondsInDay; j++)
            {
                arrayList.Add(new LoggingData());
            }
        }

        internal void LoadLogFileContents(string activeLoggingFile)
        {
            string fileDate = RptLib.GeneralNameManager.DateFromFileName(activeLogFileName);

            // A missing file still yields a full day of records with all channels and the status
            // at zero, so the grid gets every row.
            if (!File.Exists(activeLoggingFile))
            {
                for (int i = 0; i < ConstantValues.RSecondsInDay; i++)
                {
                    arrayList[i] = new LoggingData(fileDate, i, 0, 0, 0, 0, 0, 0, loggerDevice);
                }
                return;
            }


            // FileShare.ReadWrite lets the file be read while another handle has it open for
            // writing.
            FileStream str = File.Open(activeLoggingFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            BinaryReader bReader = new BinaryReader(str);

            // Each record is 12 bytes: five 16-bit channel values and a 16-bit status, read
            // little-endian by BinaryReader. Record i starts at byte 12 × i, so record 10 begins
            // at byte 120.
            var array = bReader.ReadBytes(ConstantValues.RSecondsInDay * 12);
            bReader.Close();

            var recordReader = new BinaryReader(new MemoryStream(array));

            for (int i = 0; i < ConstantValues.RSecondsInDay; i++)
            {
                short ch1 = recordReader.ReadInt16();
                short ch2 = recordReader.ReadInt16();
                short ch3 = recordReader.ReadInt16();
                short ch4 = recordReader.ReadInt16();
                short ch5 = recordReader.ReadInt16();
                short statusShortValue = recordReader.ReadInt16();

                arrayList[i] = new LoggingData(fileDate,
                                               i, 
                                               ch1,
                                               ch2,
                                               ch3, 
                                               ch4,
                                               ch5,
                                               statusShortValue, 
                                               loggerDevice
                                               );
            }
        }

        public ArrayList GetLoggingGridArrayList()
        {
            return arrayList;
        }

        public LoggerDevice GetActiveLoggerDevice()
        {
            return loggerDevice;
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        public LoggerDevice LoggerDevice
        {
            get
            {
                return loggerDevice;
            }
            set
            {
                loggerDevice = value;
            }
        }

        public void loadDataFromFile()
        {
            // The order matters: the file name must be derived from desiredLogDate and the
            // definition number before the contents are read.
            OpenDailyLoggingFile(loggerDevice.DefinitionNumber);
            LoadMainFormContents();
        }

        public LoggingData getLastLoggedData()
        {
            return (LoggingData)arrayList[0];
        }

        private void OpenDailyLoggingFile(string deviceDefinitionNumber)
        {
            activeLogFileName = GeneralNameManager.GetFileNameFromDate(desiredLogDate, deviceDefinitionNumber);
        }

        internal void LoadMainFormContents()
        {
            LoadLogFileContents(PathInformation.LoggingPath + activeLogFileName);          
        }

        

        #region class_functions

        /// <summary>
        /// Starts from the current time and keeps any earlier date found in a matching file name.
        /// With no files it returns the current time, and a name date later than now never wins.
        /// The date is the six characters after P, the definition number and D, parsed as yyMMdd;
        /// characters that do not parse make ParseExact throw.
        /// </summary>
        public static DateTime getFirstDateOfDevice(string _deviceDefinitionNumber)
        {
            DirectoryInfo d = new DirectoryInfo(PathInformation.LoggingPath);

            FileInfo[] files = d.GetFiles("P" + _deviceDefinitionNumber + "D*.orf");


            DateTime firstLoggedDate = DateTime.Now;

            for (int i = 0; i < files.Length; i++)
            {
                //gelen dosya isminden tarih bilgisini almak için string i kırpıyoruz
                string FileNameDatePart = files[i].Name.Substring(_deviceDefinitionNumber.Length + 2, 6);//P32D140318

                DateTime thisFileDate = DateTime.ParseExact(FileNameDatePart, "yyMMdd", CultureInfo.InvariantCulture);
                if (firstLoggedDate > thisFileDate)
                    firstLoggedDate = thisFileDate;
            }
            return firstLoggedDate;
        }
        #endregion

       }
}//end namespace
