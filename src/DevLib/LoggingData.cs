using System;
using RptLib;

namespace DevLib
{
    /// <summary>
    /// One second of one device: the five raw channel values and the status word, as a day
    /// file record holds them.
    /// </summary>
    public class LoggingData
    {
        public LoggingData()
        {
            RawValues = new short[5];
        }

        public LoggingData(string date, int counter, short ch1, short ch2, short ch3, short ch4, short ch5, short status, LoggerDevice device)
        {
            Date = date;
            Counter = counter;
            RawValues = new short[] { ch1, ch2, ch3, ch4, ch5 };
            Status = status;
            Device = device;
        }

        public string Date { get; private set; }
        /// <summary>
        /// Seconds since midnight.
        /// </summary>
        public int Counter { get; private set; }
        public short[] RawValues { get; private set; }
        /// <summary>
        /// Bit 0 communication alive, bits 1-5 sensor OK, bits 6-10 over the upper alarm, bits
        /// 11-15 under the lower alarm.
        /// </summary>
        public short Status { get; private set; }
        public LoggerDevice Device { get; private set; }

        public string Time
        {
            get { return GeneralNameManager.DailyTimeFromCounter(Counter); }
        }

        /// <summary>
        /// The channel's value scaled by its decimal point: raw 253 with one decimal is 25.3.
        /// </summary>
        public decimal GetValue(int channel)
        {
            int decimalPoint = Device == null ? 0 : Device.ChannelList[channel].DecimalPoint;
            return RawValues[channel] / (decimal)Math.Pow(10, decimalPoint);
        }
    }
}
