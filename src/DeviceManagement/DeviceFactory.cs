/*
 * Loads every device definition file when constructed and keeps each loaded Device in lookup
 * tables, keyed by file name and by device code. It also writes a tab-separated text dump of each
 * loaded device's registers into the working directory. GetCreatedDevice hands out a clone of a
 * loaded template. CreateDevice clones the template and then adds coils and registers read from
 * the "Coils$" and "Regs$" tables of the file the template came from. Both methods look the code
 * up in the tables filled by AddSupportedDevice, so a code counts as supported only when its file
 * loaded and registered without error.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using DevLib;
using Jalnetia.Utilities;
using System.IO;
using Jalnetia.DataBase;
using Jalnetia.FileIO;
using Jalnetia.Localization;
using System.Windows.Forms;

namespace Jalnetia.DeviceManagement
{
    public class DeviceFactory
    {
        #region <Declarations>
        /// <summary>
        /// Loaded devices keyed by the file name they were read from, filled alongside the two
        /// code-keyed tables.
        /// </summary>
        private readonly Hashtable supportedDeviceList = new Hashtable();
        /// <summary>
        /// Device templates keyed by Device.Code; both create methods clone from here, so callers
        /// never receive a stored template itself.
        /// </summary>
        private readonly Hashtable supportedDevices = new Hashtable();
        /// <summary>
        /// Maps Device.Code to its definition file name, which CreateDevice reopens as a data
        /// source to read coils and registers.
        /// </summary>
        private readonly Hashtable supportedDeviceFileNames = new Hashtable();
        #endregion

        #region <Constructor>
        public DeviceFactory()
        {
            // Loading runs in the constructor, so each new factory rereads every definition file
            // and rewrites every text dump.
            detectSupportedDevicesFromBinaryFile();
        }
        #endregion

        #region <Filling Supported Devices Data>
        /// <summary>
        /// A file that can't be read or registered is skipped, and loading goes on with the next.
        /// </summary>
        private void detectSupportedDevicesFromBinaryFile()
        {
            FileReader fileReader = new FileReader();
            try
            {
                // If listing the files throws, the outer catch logs it and the factory stays
                // empty.
                string[] deviceFileNames = fileReader.GetDeviceFileNames();
                foreach (string deviceFileName in deviceFileNames)
                {
                    try
                    {
                        // A file that deserializes to null is skipped before any table is filled.
                        Device device = (Device)IOHelper.DeSerializeFromFile(deviceFileName);
                        // Hashtable.Add throws on a duplicate key, so of two files with the same
                        // device code the later one is skipped.
                        if (device != null)
                        {
                            // Registration comes before the dump, so a device whose text file
                            // fails to write is still supported; the catch below only logs that
                            // failure.
                            AddSupportedDevice(deviceFileName, device);
                            writeDeviceToFile(device);
                        }

                    }
                    catch (Exception exp2)
                    {
                        Console.WriteLine(DateTime.Now);
                        Console.WriteLine(exp2.ToString());
                        continue;
                    }

                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(DateTime.Now);
                Console.WriteLine(exp);
                return;
            }
        }
        #endregion

        private void writeDeviceToFile(Device device)
        {

            // For a device named "X" this is ".\X.txt" relative to the working directory;
            // File.CreateText below overwrites any earlier dump with that name.
            string rootPath = ".\\" + device.Name + ".txt";
            // GetDirectoryName strips the file name, so a device name containing a backslash
            // creates the matching subfolders; for a plain name it is just the current directory.
            Directory.CreateDirectory(Path.GetDirectoryName(rootPath));

            using (System.IO.StreamWriter fileWriter = System.IO.File.CreateText(rootPath))
            {
                fileWriter.WriteLine("DEVICE_CODE_" + device.Name + "\t\t" + device.Code);
                fileWriter.WriteLine("DEVICE_NAME_" + device.Name + "\t\t" + device.Name);
                fileWriter.WriteLine("DEVICE_CATEGORY_" + device.Name + "\t\t" + device.Category);

                fileWriter.WriteLine("----------- Registers -----------");
                fileWriter.WriteLine("(entry.Key,\tAddress,\tName,\t\tActive,\t\tCanRead,\tCanWrite,\tDPoint,\tFactoryDefault,\tGeneralType,\t\tLength,\t\tMaximumValue,\tMinimumValue,\tPageNo,\tParamList.C,\tRawPref.Len,\tRefAddDP,\tScreenVal,\tValueType)");
                foreach (DictionaryEntry entry in device.RegisterAddressTable)
                {
                    Register r = (Register)entry.Value;
                    if (r == null)
                        continue;

                    // A null parameter list is replaced on the loaded device itself so its Count
                    // can be printed, and the template keeps that empty list afterwards.
                    if (r.ParameterList == null)
                        r.ParameterList = new List<Parameter>();

                    fileWriter.WriteLine("(" + entry.Key + ",\t\t" + r.Address + ",\t\t\t" + r.Name + ",\t\t" + r.Active + ",\t\t" + r.CanRead + ",\t\t" + r.CanWrite + ",\t\t" + r.DecimalPoint + ",\t\t" + r.FactoryDefault + ",\t\t\t\t" + r.GeneralType + ",\t\t" + r.Length + ",\t\t" + r.MaximumValue + ",\t\t\t" + r.MinimumValue + ",\t\t" + r.PageNo + ",\t\t" + r.ParameterList.Count + ",\t\t" + r.RawPreferences + ",\t\t" + r.ReferenceAddressForDecimalPoint + ",\t\t" + r.ScreenValue + ",\t\t" + r.ValueType + ");");
                    fileWriter.Flush();

                }

                // The second section lists AllRegistersTable with the same column layout, so a
                // register held in both tables appears in both sections.
                fileWriter.WriteLine("----------- ALL Registers -----------");
                fileWriter.WriteLine("(entry.Key,\tAddress,\tName,\t\tActive,\t\tCanRead,\tCanWrite,\tDPoint,\tFactoryDefault,\tGeneralType,\t\tLength,\t\tMaximumValue,\tMinimumValue,\tPageNo,\tParamList.C,\tRawPref.Len,\tRefAddDP,\tScreenVal,\tValueType)");
                foreach (DictionaryEntry entry in device.AllRegistersTable)
                {
                    Register r = (Register)entry.Value;
                    if (r == null)
                        continue;
                    if (r.ParameterList == null)
                        r.ParameterList = new List<Parameter>();

                    fileWriter.WriteLine("(" + entry.Key + ",\t\t" + r.Address + ",\t\t\t" + r.Name + ",\t\t" + r.Active + ",\t\t" + r.CanRead + ",\t\t" + r.CanWrite + ",\t\t" + r.DecimalPoint + ",\t\t" + r.FactoryDefault + ",\t\t\t\t" + r.GeneralType + ",\t\t" + r.Length + ",\t\t" + r.MaximumValue + ",\t\t\t" + r.MinimumValue + ",\t\t" + r.PageNo + ",\t\t" + r.ParameterList.Count + ",\t\t" + r.RawPreferences + ",\t\t" + r.ReferenceAddressForDecimalPoint + ",\t\t" + r.ScreenValue + ",\t\t" + r.ValueType + ");");
                    fileWriter.Flush();
                }
            }

        }

        #region <Auxiliary Methods>

        private void AddSupportedDevice(string fileName, Device device)
        {
            // The two code-keyed entries must stay in step, because CreateDevice looks up both the
            // template and its file name by the same code.
            supportedDeviceList.Add(fileName, device);
            supportedDevices.Add(device.Code, device);
            supportedDeviceFileNames.Add(device.Code, fileName);
        }

        #endregion


        public Device GetCreatedDevice(int deviceCode)
        {
            // For a code with no loaded device the lookup is null and Clone then throws
            // NullReferenceException; LoadAndCheckDeviceConnection catches that and returns null.
            return ((Device)supportedDevices[deviceCode]).Clone();
        }



        public Device CreateDevice(int deviceCode)
        {
            // The same unknown-code rule as in GetCreatedDevice applies, but here the exception
            // reaches the caller.
            Device retVal = ((Device)supportedDevices[deviceCode]).Clone();
            string fileName = (string)supportedDeviceFileNames[deviceCode];
            DatabaseCommunicator dbCommunicator = new DatabaseCommunicator(fileName);
            DataTable regTable = null, coilTable = null;
            try
            {
                // If the first query throws, both tables stay null and the bare clone is returned;
                // if only the second throws, registers are still added but no coils.
                regTable = dbCommunicator.VeriTablosuGetir("SELECT * FROM [Regs$]");
                coilTable = dbCommunicator.VeriTablosuGetir("SELECT * FROM [Coils$]");
            }
            catch (Exception exp)
            {
                Console.WriteLine(DateTime.Now);
                Console.WriteLine(exp.ToString());
            }
            if (coilTable != null)
            {
                for (int i = 0; i < coilTable.Rows.Count; i++)
                {
                    if (coilTable.Rows[i].ItemArray[0] == DBNull.Value)
                        continue;
                    else
                    {
                        Coil newCoil = new Coil();
                        // Convert.ToInt32 throws on a non-numeric address, and nothing in this
                        // method catches it, so one such row aborts CreateDevice.
                        int address = Convert.ToInt32(coilTable.Rows[i].ItemArray[0]);
                        string name = coilTable.Rows[i].ItemArray[1].ToString();
                        // Only the exact text "E" in the third column marks a coil active;
                        // lower-case "e" or an empty cell counts as inactive.
                        bool active = (coilTable.Rows[i].ItemArray[2].ToString() == "E");
                        string tr = coilTable.Rows[i].ItemArray[4].ToString();
                        string en = coilTable.Rows[i].ItemArray[5].ToString();
                        if (name == "RESERVED" || !active)
                            continue;

                        newCoil.Name = name;
                        newCoil.Address = address;
                        // Every coil and register built here is marked writable, whatever the
                        // sheet holds.
                        newCoil.CanWrite = true;
                        newCoil.TurkishDescription = tr;
                        newCoil.EnglishDescription = en;
                        retVal.AddCoil(newCoil);
                    }
                }
            }
            if (regTable != null)
            {
                for (int i = 0; i < regTable.Rows.Count; i++)
                {
                    if (regTable.Rows[i].ItemArray[0] == DBNull.Value)
                        continue;
                    else
                    {


                        Register newRegister = new Register();
                        int address = Convert.ToInt32(regTable.Rows[i].ItemArray[0]);
                        // An address of -1 skips the row, as an empty address cell does above.
                        if (address == -1)
                            continue;
                        string name = regTable.Rows[i].ItemArray[1].ToString();
                        // Register rows keep the active flag in the fourth column, not the third
                        // column used for coils.
                        bool active = (regTable.Rows[i].ItemArray[3].ToString() == "E");
                        string paramList = regTable.Rows[i].ItemArray[5].ToString();
                        string tr = regTable.Rows[i].ItemArray[7].ToString();
                        string en = regTable.Rows[i].ItemArray[8].ToString();
                        // Rows named RPA, RRA or RCA are left out, along with inactive rows.
                        if (name == "RPA" || name == "RRA" || name == "RCA" || !active)
                            continue;
                        try
                        {
                            // Each comma-separated item is either a "min..max" range or a named
                            // choice whose Id is its position; for "0..999" the limits become 0
                            // and 999. An empty item adds no choice.
                            string[] paramSt = paramList.Split(',');
                            for (int index = 0; index < paramSt.Length; index++)
                            {
                                string param = paramSt[index];
                                if (param.Contains(".."))
                                {
                                    string[] range = param.Split(new string[] { ".." }, StringSplitOptions.None);
                                    // An item with two ".." markers, such as "1..2..3", splits
                                    // into three parts and fails here.
                                    if (range.Length != 2)
                                    {
                                        throw new ArgumentException("Parametre bölümlerken sınır hatası");
                                    }
                                    // Convert.ToInt16 throws on text that is not a number or lies
                                    // outside -32768..32767, and a later range item overwrites an
                                    // earlier one.
                                    newRegister.MinimumValue = Convert.ToInt16(range[0]);
                                    newRegister.MaximumValue = Convert.ToInt16(range[1]);
                                }
                                else if (param.Length > 0)
                                {
                                    Parameter newParam = new Parameter();
                                    // The index counts every item, ranges and empty ones included,
                                    // so "0..9,ON,OFF" gives ON the Id 1 and OFF the Id 2; an
                                    // empty list splits into one empty item and adds nothing.
                                    newParam.Id = index;
                                    newParam.Name = param;
                                    newRegister.ParameterList.Add(newParam);
                                }
                            }
                        }
                        catch (Exception exp)
                        {
                            Console.WriteLine(DateTime.Now);
                            Console.WriteLine(exp.ToString());
                            // The exception is rethrown after logging, so a malformed parameter
                            // list aborts the whole CreateDevice call instead of skipping one
                            // register.
                            throw;
                        }
                        newRegister.Name = name;
                        newRegister.Address = address;
                        newRegister.CanWrite = true;
                        newRegister.TurkishDescription = tr;
                        newRegister.EnglishDescription = en;
                        retVal.AddRegister(newRegister);
                    }
                }
            }
            // Coils are added before registers, each in sheet row order.
            return retVal;
        }

        #region <Properties>
        public Hashtable SupportedDeviceFileNames
        {
            get
            {
                // Returns the live table rather than a copy, so changes made through it alter
                // which file CreateDevice opens for a code.
                return supportedDeviceFileNames;
            }
        }
        #endregion
    }
}
