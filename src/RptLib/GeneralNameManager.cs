using System;
using System.Globalization;

namespace RptLib
{
    /// <summary>
    /// Names of the day files and the per-second counter of a day.
    /// </summary>
    public static class GeneralNameManager
    {
        /// <summary>
        /// "P" + LogID + "D" + yyMMdd + ".orf": P007D261214.orf.
        /// </summary>
        public static string GetFileNameFromDate(DateTime date, string definitionNumber)
        {
            return "P" + definitionNumber + "D" + date.ToString("yyMMdd", CultureInfo.InvariantCulture) + ".orf";
        }

        /// <summary>
        /// The day a day file holds, as short date text.
        /// </summary>
        public static string DateFromFileName(string fileName)
        {
            string datePart = fileName.Substring(fileName.LastIndexOf('D') + 1, 6);
            return DateTime.ParseExact(datePart, "yyMMdd", CultureInfo.InvariantCulture).ToShortDateString();
        }

        /// <summary>
        /// Seconds since midnight: 14:00:00 gives 50400.
        /// </summary>
        public static int DailyCounterFromTime(DateTime time)
        {
            return (int)time.TimeOfDay.TotalSeconds;
        }

        /// <summary>
        /// "HH:mm:ss" of a seconds-of-day counter.
        /// </summary>
        public static string DailyTimeFromCounter(int counter)
        {
            return TimeSpan.FromSeconds(counter).ToString(@"hh\:mm\:ss");
        }

        public static string GetFormattedDeviceSerialNumber(string serialNumber)
        {
            return serialNumber.PadLeft(8, '0');
        }
    }
}
