/*
 * Holds fixed time conversion counts and the channel count per device as static readonly values,
 * computed once when the class is first used.
 */
namespace Jalnetia.Utilities
{
    /// <summary>
    /// Sabitleri depolar.
    /// </summary>
    public static class ConstantValues
    {
        /// <summary>
        /// Bir gün içindeki saniye
        /// </summary>
        public static readonly int RSecondsInDay = 60 * 60 * 24;
        /// <summary>
        /// Bir gün içindeki dakika
        /// </summary>
        public static readonly int RMinutesInDay = 60 * 24;
        /// <summary>
        /// Bir gün içindeki saat
        /// </summary>
        public static readonly int RHoursInDay = 24;
        /// <summary>
        /// Five channels per device, typed ushort unlike the int day counts.
        /// </summary>
        public static readonly ushort ChannelCountPerDevice = 5;
    }
}
