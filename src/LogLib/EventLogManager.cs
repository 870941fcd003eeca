/*
 * Records typed messages by appending one tab-separated line per message to events.log in the
 * program's base directory, through a single shared EventLogManager. LogMessage fixes its Time
 * when it is constructed, not when it is written. WriteLog locks the shared instance, so callers
 * on different threads in this process write whole lines one after another.
 */
using System;
using System.IO;

namespace LogLib
{
    public enum LogType
    {
        ERROR
    }

    public class LogMessage
    {
        public LogMessage(LogType type, string message)
        {
            Type = type;
            Message = message;
            Time = DateTime.Now;
        }

        public LogType Type { get; private set; }
        public string Message { get; private set; }
        public DateTime Time { get; private set; }
    }

    /// <summary>
    /// Appends messages, with their time and type, to events.log beside the program.
    /// </summary>
    public sealed class EventLogManager
    {
        /// <summary>
        /// Created eagerly by the static initializer, so every caller gets the same instance and
        /// the same lock.
        /// </summary>
        private static readonly EventLogManager instance = new EventLogManager();

        private readonly string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "events.log");

        public static EventLogManager Instance
        {
            get { return instance; }
        }

        public void WriteLog(LogMessage message)
        {
            lock (this)
            {
                // AppendAllText creates the file on the first write. I/O errors reach the caller.
                // The time is formatted in the current culture.
                File.AppendAllText(fileName, message.Time + "\t" + message.Type + "\t" + message.Message + Environment.NewLine);
            }
        }
    }
}
