/*
 * Exception type that carries only a message, with no inner exception or extra data.
 */
using System;

namespace CommLib.Errors
{
    public class ModbusException : Exception
    {
        public ModbusException(string message)
            : base(message)
        {
        }
    }
}
