/*
 * Searches serial ports for Modbus RTU devices by trying every combination of the loaded ports,
 * baud rates, parities and addresses. For each port, baud and parity it opens a fresh serial port
 * with one stop bit and wraps it in a Modbus master, then asks each address for its device model.
 * A nonzero answer is passed to the owner form's device list. The owner form also gets progress
 * updates, so LoadParameters and Owner must both be set before findDevices runs. A search ends
 * through finishSearch, which marks it finished, resets the progress bar and disposes the master.
 */
using System.Collections;
using System.IO.Ports;
using Jalnetia.DeviceInterface;
using Jalnetia.FileIO;
using DevLib;
using Modbus.Device;
using System.Diagnostics;

namespace EvtaDex.DeviceInterface
{
    public class DeviceFinder
    {
        /// <summary>
        /// Set from outside through AbortRequested; findDevices checks it before each address, so
        /// an abort takes effect between probes and not during one.
        /// </summary>
        private bool _abortRequested = false;

        /// <summary>
        /// At most one master is kept alive; it is disposed before each new port setting and again
        /// when the search ends.
        /// </summary>
        ModbusSerialMaster _master = null;

        Hashtable _supportedDevices = new Hashtable();

        /// <summary>
        /// Search lists given by LoadParameters; findDevices reads their lengths first, so none may
        /// be null.
        /// </summary>
        string[] _comPorts;
        uint[] _baudRates;
        int[] _parities;
        byte[] _addresses;

        public DeviceFinder()
        {
            _master = null;
        }

        public void LoadParameters(string[] comPorts,uint[] baudRates,int[] parities,byte[] addresses)
        {
            _comPorts = comPorts;
            _baudRates = baudRates;
            _parities = parities;
            _addresses = addresses;
        }

        private static CommLib.SerialCommunicationBase.Parity GetParity(int par)
        {
            switch (par)
            {
                case 0:
                    return CommLib.SerialCommunicationBase.Parity.None;
                case 1:
                    return CommLib.SerialCommunicationBase.Parity.Odd;
                case 2:
                    return CommLib.SerialCommunicationBase.Parity.Even;
                default:
                    return CommLib.SerialCommunicationBase.Parity.None;
            }
        }

        private static CommLib.SerialCommunicationBase.StopBit GetStopBits(int par)
        {
            switch (par)
            {
                case 0:
                    return CommLib.SerialCommunicationBase.StopBit.Two;
                case 1:
                    return CommLib.SerialCommunicationBase.StopBit.One;
                case 2:
                    return CommLib.SerialCommunicationBase.StopBit.One;
                default:
                    return CommLib.SerialCommunicationBase.StopBit.Two;
            }
        }

        /// <summary>
        /// Starting positions for the four nested loops in findDevices; ResetFinder sets them all
        /// back to zero.
        /// </summary>
        int _lastPortIndex;
        int _lastBaudIndex;
        int _lastParityIndex;
        byte _lastAddressIndex;

        /// <summary>
        /// Clears the progress state and the supported device table so the next findDevices call
        /// starts from the first combination.
        /// </summary>
        public void ResetFinder()
        {
            _lastAddressIndex = 0;
            _lastBaudIndex = 0;
            _lastParityIndex = 0;
            _lastPortIndex = 0;
            searchFinished = false;
            _supportedDevices.Clear();
        }

        bool searchFinished = false;
        CommSettingsForm _owner;

        public CommSettingsForm Owner
        {
            get { return _owner; }
            set { _owner = value; }
        }

        public DevLib.Device findDevices()
        {
            // Total probes drives the progress bar; for example 2 ports, 3 baud rates, 1 parity
            // and 4 addresses give 24.
            int total = _comPorts.Length * _baudRates.Length * _parities.Length * _addresses.Length;

            _owner.startProgressBar(total);

            if (_master != null)
            {
                _master.Dispose();
                _master = null;
            }

            int deviceCount = 0;

            for (int iPort = _lastPortIndex; iPort < _comPorts.Length; iPort++)
            {
                string comPort = _comPorts[iPort];
                for (int iBaud = _lastBaudIndex; iBaud < _baudRates.Length; iBaud++)
                {
                    uint baudRate = _baudRates[iBaud];
                    for (int iPar = _lastParityIndex; iPar < _parities.Length; iPar++)
                    {
                        bool breaked = false;
                        int intPar = _parities[iPar];

                        try
                        {
                            if (_master != null)
                                _master.Dispose();

                            SerialPort serialPort = new SerialPort();
                            serialPort.PortName = comPort;
                            serialPort.BaudRate = (int)baudRate;
                            // The int is cast straight to the framework enum, so 0, 1 and 2 mean
                            // None, Odd and Even.
                            serialPort.Parity = (System.IO.Ports.Parity)intPar;
                            serialPort.StopBits = System.IO.Ports.StopBits.One;

                            _master = ModbusSerialMaster.CreateRtu(serialPort);

                            // Short timeouts bound how long a silent address can stall the scan.
                            _master.Transport.ReadTimeout = 200;
                            _master.Transport.WriteTimeout = 200;

                            serialPort.Open();
                        }
                        catch
                        {
                            // Opening failed, so every address of this setting is counted as done
                            // to keep deviceCount in step with total.
                            deviceCount += _addresses.Length;

                            if (_master != null)
                            {
                                _master.Dispose();
                                _master = null;
                            }
                            continue;
                        }

                        for (byte iAddr = _lastAddressIndex; iAddr < _addresses.Length; iAddr++)
                        {
                            if (_abortRequested)
                            {
                                finishSearch();
                                return null;
                            }

                            deviceCount++;

                            _owner.updateProgressBar(deviceCount);

                            byte addr = _addresses[iAddr];
                            
                            ushort deviceModel = _master.ReadDeviceModel(addr);
                            Debug.WriteLine("DeviceModel: "+deviceModel);
                            // Only a nonzero model counts as a found device; deviceCount is passed
                            // along with the port settings and address.
                            if (deviceModel>0)
                                _owner.UpdateDeviceList(deviceCount, comPort, baudRate, (System.IO.Ports.Parity)intPar, addr);
                        }

                        if (breaked)
                            break;
                        continue;
                    }
                }
            }

            finishSearch();
            return null;
        }



        internal void updateDeviceList(DevLib.Device dev)
        {
            if (dev != null)
            {
                Debug.WriteLine("Cihaz bulundu: " + dev);              
            }
        }

        /// <summary>
        /// Shared exit for both normal completion and abort; with no live master it only updates
        /// the flag and the progress bar.
        /// </summary>
        private void finishSearch()
        {
            searchFinished = true;
            _owner.resetProgressBar();

            if (_master != null)
            {
                _master.Dispose();
                _master = null;
            }
        }

        public bool SearchFinished
        {
            get { return searchFinished; }
            set { searchFinished = value; }
        }

        public bool AbortRequested
        {
            get { return _abortRequested; }
            set { _abortRequested = value; }
        }
    }
}
