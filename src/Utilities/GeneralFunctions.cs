/*
 * Converts temperatures between Celsius and Fahrenheit in decimal; for example 100 gives 212 one
 * way and 212 gives 100 back.
 */
using CommLib;
using LogLib;

namespace Jalnetia.Utilities
{
    /// <summary>
    /// General functions
    /// </summary>
    public static class GeneralFunctions
    {
        public static decimal CelciusToFahrenheit(decimal value)
        {
            return ((value * 1.8M) + 32M);
        }

        public static decimal FahrenheitToCelcius(decimal value)
        {
            return ((value - 32M) / 1.8M);
        }
    }
}
