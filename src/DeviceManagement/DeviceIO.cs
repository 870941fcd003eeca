/*
 * Derives calibration display settings from the wrapped device's code. Codes 22 to 25 each have
 * their own instruction text, unit, decimal places, symmetric range, multiplier and step, and any
 * other code yields an empty string or zero for all of them. Every property reads device.Code on
 * each access, so nothing is cached.
 */
using System.Text;

using DevLib;
using Jalnetia.Localization;

namespace Jalnetia.DeviceManagement
{
    public sealed class DeviceIO
    {
        #region <Declarations>

        /// <summary>
        /// Stored as given; the constructor does not check it, so a null device makes every
        /// property throw on access.
        /// </summary>
        private readonly Device device;

        #endregion

        #region <Constructor>

        public DeviceIO(Device device)
        {
            this.device = device;
        }

        #endregion
        #region Properties
        public string GetCalibrationInstructions
        {
            get
            {
                switch (device.Code)
                {
                    case 22:
                        // The text comes from SLocale by key and is not held in this class.
                        return SLocale.GetString("miliVoltCalibrationInstructions");
                    case 23:
                        return SLocale.GetString("voltCalibrationInstructions");
                    case 24:
                        return SLocale.GetString("miliAmpereCalibrationInstructions");

                    case 25:
                        return SLocale.GetString("termocoupleCalibrationInstructions");

                    default:
                        return string.Empty;
                }
            }
        }
        public string GetUnit
        {
            get
            {
                switch (device.Code)
                {
                    case 22:
                        return "mV";
                    case 23:
                        return "V";
                    case 24:
                        return "mA";

                    case 25:
                        return "°C";

                    default:
                        return string.Empty;
                }
            }
        }
        /// <summary>
        /// Decimal places match the coefficient and increment below: 2 places for code 22 go with
        /// 0.01, 3 for codes 23 and 24 with 0.001, and 1 for code 25 with 0.1.
        /// </summary>
        public int GetDecimalPoint
        {
            get
            {
                switch (device.Code)
                {
                    case 22:
                        return 2;
                    case 23:
                        return 3;
                    case 24:
                        return 3;
                    case 25:
                        return 1;
                    default:
                        return 0;
                }
            }
        }
        /// <summary>
        /// Together with the minimum below, each range is symmetric around zero, for example -15 to
        /// 15 V for code 23 and -2000 to 2000 °C for code 25.
        /// </summary>
        public decimal GetMaximum
        {
            get
            {
                switch (device.Code)
                {
                    case 22:
                        return 75;
                    case 23:
                        return 15;
                    case 24:
                        return 30;
                    case 25:
                        return 2000;
                    default:
                        return 0;
                }
            }
        }
        public decimal GetMinimum
        {
            get
            {
                switch (device.Code)
                {
                    case 22:
                        return -75;
                    case 23:
                        return -15;
                    case 24:
                        return -30;
                    case 25:
                        return -2000;
                    default:
                        return 0;
                }
            }
        }
        /// <summary>
        /// Each coefficient is 10 to the power of minus GetDecimalPoint; for code 22 that is 10^-2
        /// = 0.01, and an unknown code gives 0.
        /// </summary>
        public decimal GetMulCoefficient
        {
            get
            {
                switch (device.Code)
                {
                    case 22:
                        return 0.01m;
                    case 23:
                        return 0.001m;
                    case 24:
                        return 0.001m;
                    case 25:
                        return 0.1m;
                    default:
                        return 0;
                }
            }
        }
        /// <summary>
        /// The step equals the coefficient for each known code, one unit in the last shown decimal
        /// place.
        /// </summary>
        public decimal GetIncrement
        {
            get
            {
                switch (device.Code)
                {
                    case 22:
                        return 0.01m;
                    case 23:
                        return 0.001m;
                    case 24:
                        return 0.001m;
                    case 25:
                        return 0.1m;

                    default:
                        return 0;
                }
            }
        }
        #endregion
    }
}
