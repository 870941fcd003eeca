using System;
using System.Collections;
using System.Windows.Forms;
using DevLib;
using Modbus.Device;

namespace Jalnetia.DeviceInterface
{
    /// <summary>
    /// What a device window reads from the log manager behind it, active or passive.
    /// </summary>
    public interface ILoggerInterface
    {
        ArrayList GetLoggingGridArrayList();
        LoggerDevice GetActiveLoggerDevice();
        LoggingData getLastLoggedData();
    }

    public enum AlarmType
    {
        NoAlarm,
        UpperAlarmActive,
        LowerAlarmActive,
        SensorBreakAlarmActive
    }

    public static class ControlExtensions
    {
        /// <summary>
        /// Runs the action on the control's UI thread.
        /// </summary>
        public static void InvokeEx<T>(this T control, Action<T> action) where T : Control
        {
            if (control.InvokeRequired)
                control.Invoke(action, control);
            else
                action(control);
        }
    }

    public static class ModbusExtensions
    {
        /// <summary>
        /// The model code of the instrument at that address (holding register 0); 0 when no
        /// instrument answers.
        /// </summary>
        public static ushort ReadDeviceModel(this IModbusSerialMaster master, byte slaveAddress)
        {
            try
            {
                return master.ReadHoldingRegisters(slaveAddress, 0, 1)[0];
            }
            catch (TimeoutException)
            {
                return 0;
            }
        }
    }
}
