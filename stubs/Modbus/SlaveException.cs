// Stand-in for the Modbus RTU master library (NModbus), which the package registry does not serve:
// the exception raised when a slave answers with a Modbus exception reply.
using System;

namespace Modbus
{
    public class SlaveException : Exception
    {
        public SlaveException(byte functionCode, byte slaveExceptionCode)
            : base("Modbus slave exception " + slaveExceptionCode + " for function code " + (functionCode & 0x7F) + ".")
        {
        }
    }
}
