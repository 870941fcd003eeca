using System;
using System.Collections.Generic;

namespace DevLib
{
    /// <summary>
    /// One holding register of an instrument: its raw value and what the model file says of it.
    /// </summary>
    [Serializable]
    public class Register
    {
        public Register()
        {
            ParameterList = new List<Parameter>();
        }

        public int Address { get; set; }
        public string Name { get; set; }
        public short Value { get; set; }
        /// <summary>
        /// Set when a read brought a new value that the screen has not shown yet.
        /// </summary>
        public bool UpdateRequired { get; set; }
        public short MinimumValue { get; set; }
        public short MaximumValue { get; set; }
        /// <summary>
        /// The named choices of a selector register; the choice's position is the register value.
        /// </summary>
        public List<Parameter> ParameterList { get; set; }
        public bool CanWrite { get; set; }
        public bool CanRead { get; set; }
        public bool Active { get; set; }
        public string TurkishDescription { get; set; }
        public string EnglishDescription { get; set; }
        public int DecimalPoint { get; set; }
        public short FactoryDefault { get; set; }
        public string GeneralType { get; set; }
        public int Length { get; set; }
        public int PageNo { get; set; }
        public string RawPreferences { get; set; }
        public int ReferenceAddressForDecimalPoint { get; set; }
        public string ScreenValue { get; set; }
        public string ValueType { get; set; }
    }

    [Serializable]
    public class Parameter
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    [Serializable]
    public class Coil
    {
        public int Address { get; set; }
        public string Name { get; set; }
        public bool CanWrite { get; set; }
        public string TurkishDescription { get; set; }
        public string EnglishDescription { get; set; }
    }
}
