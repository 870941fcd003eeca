using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using CommLib.Settings;

namespace DevLib
{
    /// <summary>
    /// One instrument model, or one instrument on the line once cloned from its model: its
    /// registers keyed by address (boxed int), its coils, its bus address and line settings.
    /// </summary>
    [Serializable]
    public class Device
    {
        public Device()
        {
            RegisterAddressTable = new Hashtable();
            AllRegistersTable = new Hashtable();
            CoilAddressTable = new Hashtable();
        }

        public int Code { get; set; }
        public string Name { get; set; }
        public string Category { get; set; }
        /// <summary>
        /// Bus address on the RS-485 line.
        /// </summary>
        public byte Address { get; set; }
        public Hashtable RegisterAddressTable { get; set; }
        public Hashtable AllRegistersTable { get; set; }
        public Hashtable CoilAddressTable { get; set; }
        public SerialConnectionSettings SerialCommunicationSettings { get; set; }
        public DeviceStructure DeviceStructure { get; set; }

        public void AddRegister(Register register)
        {
            RegisterAddressTable[register.Address] = register;
            AllRegistersTable[register.Address] = register;
        }

        public void AddCoil(Coil coil)
        {
            CoilAddressTable[coil.Address] = coil;
        }

        /// <summary>
        /// Null when the device has no register at that address.
        /// </summary>
        public Register GetRegisterByAddress(int address)
        {
            return (Register)RegisterAddressTable[address];
        }

        /// <summary>
        /// A deep copy: each device found on the line gets its own registers from the one
        /// loaded model.
        /// </summary>
        public Device Clone()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, this);
                stream.Position = 0;
                return (Device)formatter.Deserialize(stream);
            }
        }

        public override string ToString()
        {
            return Name + " (" + Code + ") @" + Address;
        }
    }
}
