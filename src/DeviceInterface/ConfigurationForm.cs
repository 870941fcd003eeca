/*
 * Shows and edits one logger device's settings on a tabbed dialog: device identity, communication
 * parameters and five input channels. The constructor runs in a fixed order. It records every
 * control's parent, drops or restores the analog-input-type selectors by device code, and binds
 * each register control to the device register with the same address in
 * registerControlsWithAddressKey. It then fills the plain controls from the LoggerDevice, pushes
 * register values into the bound controls and reapplies each channel's decimal point. Saving
 * queues write packets through logManager only for registers whose screen value differs from the
 * device. It also copies names, units and alarm settings into the LoggerDevice, may renumber the
 * channels and rewrite the report and graph settings files, and then persists the
 * registered-devices table. The shared flags configurationWillBeRead, sameDefNumberFound and
 * configurationChanged carry state between these steps and the callers.
 */
using System;
using System.Collections;
using CommLib;
using DevLib;
using RptLib;
using System.Collections.Generic;
using Jalnetia.DeviceInterface.RegisterControls;
using Jalnetia.Utilities;
using Jalnetia.Reporting;
using Jalnetia.DeviceManagement;
using ZedGraph;

namespace Jalnetia.DeviceInterface
{
    public partial class ConfigurationForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Created per device in AdjustConfControlsConsideringDevice; setNumericUpDownParameters
        /// reads its decimal point, coefficient, step and limits for registers 5–9 and 20–39, so it
        /// must exist before any register value is pushed into those controls.
        /// </summary>
        private DeviceIO deviceIO;
        /// <summary>
        /// Taken once from logManager.ActiveLoggerDevice in the constructor; every read and save in
        /// this form works on this same object.
        /// </summary>
        private readonly LoggerDevice loggerDevice;
        private readonly LogManager logManager;
        /// <summary>
        /// Scanned for clashing definition numbers while the user edits, updated with the new
        /// decimal points on save, and serialized to disk at the end of
        /// SaveActiveDeviceConfiguration.
        /// </summary>
        private readonly RegisteredDevices registeredDevices;
        /// <summary>
        /// Builds only the designer controls; registeredDevices, logManager and loggerDevice stay
        /// unset, and the rest of the class expects the three-argument constructor.
        /// </summary>
        public ConfigurationForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// The call order below matters; each step relies on tables or values that the step before
        /// it prepared.
        /// </summary>
        public ConfigurationForm(RegisteredDevices registeredDevices, LogManager logManager, List<LogManager> _logManagerList)
            : this()
        {
            this.registeredDevices = registeredDevices;
            this.logManager = logManager;
            this.loggerDevice = logManager.ActiveLoggerDevice;
            this.logManagerList = _logManagerList;

            // The clash message box starts hidden;
            // numericUpDownDeviceDefinitionNumber_ValueChanged shows it when another device
            // already uses the chosen number.
            tbxMessage.Visible = false;
            
            // Needs logManager assigned above, since it reads registers 70, 71 and 72 from the
            // active device.
            InitializeDeviceCommunicationParameters();
            
            registerControlsWithAddressKey.Clear();                                 //Aktif cihaz değiştiğinde registerControlsWithAddressKey tablosunu sil.
            // Must run before AdjustConfControlsConsideringDevice removes the analog-input-type
            // controls, otherwise their original parents would not be on record and they could not
            // be put back later.
            saveAllControlProperties(this);                                         //Ana kanaldaki tüm Control'ları sakla.
            // Runs before GenerateControlTables so that controls removed for devices other than
            // code 25 are no longer in the tree and are never bound to a register.
            AdjustConfControlsConsideringDevice(loggerDevice);            
            
            // Binds each register control to the device register with the same address.
            GenerateControlTables(loggerDevice);
            // Touches only plain controls, but it sets the decimal-point combo indices that
            // decimalPointChanged reads at the end of this constructor.
            InitializeChannelControls(this.loggerDevice);

            // configurationWillBeRead is still true on this first pass, so the configuration
            // registers are loaded too, and the flag is cleared once the pass ends.
            updateRegisterControl(loggerDevice);

            // Reapplies the decimal point of channels 1–5 (keys 45–49) now that the alarm and
            // offset controls are bound and filled. The combo index already equals the places set
            // during loading, so the rescale divides by 10^0 and leaves the values as loaded.
            // These calls mainly bring the steps, limits and places of the lower and upper alarm
            // boxes into line.
            decimalPointChanged(45);
            decimalPointChanged(46);
            decimalPointChanged(47);
            decimalPointChanged(48);
            decimalPointChanged(49);
        }

        /// <summary>
        /// Fills the communication group from registers 70–72 of the active device.
        /// </summary>
        private void InitializeDeviceCommunicationParameters()
        {
            // The list order is the encoding: the selected index, not the baud value, is read from
            // and written to register 71, so index 1 stands for 19200.
            comboBoxBaudRate.DataSource = new List<uint>() { 9600, 19200, 38400 };
            // Same scheme for register 72: index 0 is None, 1 is Odd and 2 is Even.
            comboBoxParity.DataSource = new List<System.IO.Ports.Parity>() { System.IO.Ports.Parity.None, System.IO.Ports.Parity.Odd, System.IO.Ports.Parity.Even };

            // The value must lie within the designer's 1–255 range, or the NumericUpDown
            // assignment throws.
            numericUpDownDeviceCommAddr.Value = ((Register)(logManager.ActiveLoggerDevice.Device.RegisterAddressTable[70])).Value;
            // A register value outside 0–2 is not a valid index for the three-item list, and the
            // assignment throws.
            comboBoxBaudRate.SelectedIndex = ((Register)(logManager.ActiveLoggerDevice.Device.RegisterAddressTable[71])).Value;
            comboBoxParity.SelectedIndex = ((Register)(logManager.ActiveLoggerDevice.Device.RegisterAddressTable[72])).Value;
        }

        /// <summary>
        /// Copies the stored channel metadata and device identity onto the screen inside
        /// this.InvokeEx. ChannelList is indexed 0–4 for tabs 1–5, so it needs at least five
        /// entries.
        /// </summary>
        public void InitializeChannelControls(LoggerDevice loggerDevicePrm)
        {
            this.InvokeEx(x =>
            {
                // The ": " prefix is for display only; SaveActiveDeviceConfiguration later writes
                // the bare channel number into these labels.
                input1ChannelCode.Text = ": " + loggerDevicePrm.ChannelList[0].ChannelNumber;
                input2ChannelCode.Text = ": " + loggerDevicePrm.ChannelList[1].ChannelNumber;
                input3ChannelCode.Text = ": " + loggerDevicePrm.ChannelList[2].ChannelNumber;
                input4ChannelCode.Text = ": " + loggerDevicePrm.ChannelList[3].ChannelNumber;
                input5ChannelCode.Text = ": " + loggerDevicePrm.ChannelList[4].ChannelNumber;

                input1ChannelDefinition.Text = loggerDevicePrm.ChannelList[0].Definition;
                input2ChannelDefinition.Text = loggerDevicePrm.ChannelList[1].Definition;
                input3ChannelDefinition.Text = loggerDevicePrm.ChannelList[2].Definition;
                input4ChannelDefinition.Text = loggerDevicePrm.ChannelList[3].Definition;
                input5ChannelDefinition.Text = loggerDevicePrm.ChannelList[4].Definition;

                input1UnitBox.Text = loggerDevicePrm.ChannelList[0].Unit;
                input2UnitBox.Text = loggerDevicePrm.ChannelList[1].Unit;
                input3UnitBox.Text = loggerDevicePrm.ChannelList[2].Unit;
                input4UnitBox.Text = loggerDevicePrm.ChannelList[3].Unit;
                input5UnitBox.Text = loggerDevicePrm.ChannelList[4].Unit;

                // The decimal-point handler is detached while the stored indices are set, so
                // loading does not trigger the rescaling in decimalPointChanged. Detaching first
                // also keeps a repeated call from subscribing the handler twice.
                input1DecimalPointValue.SelectedIndexChanged -= new System.EventHandler(this.registerComboBox2_SelectedIndexChanged);
                input2DecimalPointValue.SelectedIndexChanged -= new System.EventHandler(this.registerComboBox2_SelectedIndexChanged);
                input3DecimalPointValue.SelectedIndexChanged -= new System.EventHandler(this.registerComboBox2_SelectedIndexChanged);
                input4DecimalPointValue.SelectedIndexChanged -= new System.EventHandler(this.registerComboBox2_SelectedIndexChanged);
                input5DecimalPointValue.SelectedIndexChanged -= new System.EventHandler(this.registerComboBox2_SelectedIndexChanged);

                input1DecimalPointValue.SelectedIndex = loggerDevicePrm.ChannelList[0].DecimalPoint;
                input2DecimalPointValue.SelectedIndex = loggerDevicePrm.ChannelList[1].DecimalPoint;
                input3DecimalPointValue.SelectedIndex = loggerDevicePrm.ChannelList[2].DecimalPoint;
                input4DecimalPointValue.SelectedIndex = loggerDevicePrm.ChannelList[3].DecimalPoint;
                input5DecimalPointValue.SelectedIndex = loggerDevicePrm.ChannelList[4].DecimalPoint;

                // From here on, a user change of decimal point rescales that channel's alarm and
                // offset controls.
                input1DecimalPointValue.SelectedIndexChanged += new System.EventHandler(this.registerComboBox2_SelectedIndexChanged);
                input2DecimalPointValue.SelectedIndexChanged += new System.EventHandler(this.registerComboBox2_SelectedIndexChanged);
                input3DecimalPointValue.SelectedIndexChanged += new System.EventHandler(this.registerComboBox2_SelectedIndexChanged);
                input4DecimalPointValue.SelectedIndexChanged += new System.EventHandler(this.registerComboBox2_SelectedIndexChanged);
                input5DecimalPointValue.SelectedIndexChanged += new System.EventHandler(this.registerComboBox2_SelectedIndexChanged);

                // Setting Checked raises CheckedChanged only when the state actually changes, and
                // that event calls ChangeAlarmState.
                checkBoxCh1AlarmActive.Checked = loggerDevicePrm.ChannelList[0].UseAlarmValues;
                checkBoxCh2AlarmActive.Checked = loggerDevicePrm.ChannelList[1].UseAlarmValues;
                checkBoxCh3AlarmActive.Checked = loggerDevicePrm.ChannelList[2].UseAlarmValues;
                checkBoxCh4AlarmActive.Checked = loggerDevicePrm.ChannelList[3].UseAlarmValues;
                checkBoxCh5AlarmActive.Checked = loggerDevicePrm.ChannelList[4].UseAlarmValues;

                // Enabling the boxes here covers the case where Checked already held the stored
                // value and no event fired.
                numericUpDownCh1Lower.Enabled = checkBoxCh1AlarmActive.Checked;
                numericUpDownCh2Lower.Enabled = checkBoxCh2AlarmActive.Checked;
                numericUpDownCh3Lower.Enabled = checkBoxCh3AlarmActive.Checked;
                numericUpDownCh4Lower.Enabled = checkBoxCh4AlarmActive.Checked;
                numericUpDownCh5Lower.Enabled = checkBoxCh5AlarmActive.Checked;

                numericUpDownCh1Upper.Enabled = checkBoxCh1AlarmActive.Checked;
                numericUpDownCh2Upper.Enabled = checkBoxCh2AlarmActive.Checked;
                numericUpDownCh3Upper.Enabled = checkBoxCh3AlarmActive.Checked;
                numericUpDownCh4Upper.Enabled = checkBoxCh4AlarmActive.Checked;
                numericUpDownCh5Upper.Enabled = checkBoxCh5AlarmActive.Checked;

                checkBoxCh1UseAlarmForSensorBreak.Checked = loggerDevicePrm.ChannelList[0].UseAlarmForSensorBreak;
                checkBoxCh2UseAlarmForSensorBreak.Checked = loggerDevicePrm.ChannelList[1].UseAlarmForSensorBreak;
                checkBoxCh3UseAlarmForSensorBreak.Checked = loggerDevicePrm.ChannelList[2].UseAlarmForSensorBreak;
                checkBoxCh4UseAlarmForSensorBreak.Checked = loggerDevicePrm.ChannelList[3].UseAlarmForSensorBreak;
                checkBoxCh5UseAlarmForSensorBreak.Checked = loggerDevicePrm.ChannelList[4].UseAlarmForSensorBreak;

                deviceTypeLabel.Text = ": " + loggerDevicePrm.Device.Name;
                // The numeric serial is turned to text and formatted by GeneralNameManager before
                // display.
                deviceSerialNumberLabel.Text = ": " + GeneralNameManager.GetFormattedDeviceSerialNumber(loggerDevicePrm.DeviceStructure.CihazSeriNo.ToString());
                textBoxDeviceName.Text = loggerDevicePrm.DeviceName;
                // DefinitionNumber is stored as text such as "007", which Convert.ToInt32 turns
                // into 7. If this changes the box's value, ValueChanged runs the clash check.
                numericUpDownDeviceDefinitionNumber.Value = Convert.ToInt32(loggerDevicePrm.DefinitionNumber);
            });
        }

        /// <summary>
        /// Runs the recursive binding walk from the form itself inside this.InvokeEx.
        /// </summary>
        public void GenerateControlTables(LoggerDevice actDevice)
        {
            this.InvokeEx(x =>
                {
                    try
                    {
                        findRegisterControlsInForm(this, actDevice);
                    }
                    catch (Exception ex)
                    {
                        // A failure during the walk is only written to the console, so the address
                        // table may be left only partly filled.
                        Console.WriteLine(DateTime.Now);
                        Console.WriteLine(ex.ToString());
                    }        
                });
        }

        /// <summary>
        /// Depth-first walk that binds each register control to actDevice's register at the
        /// control's RegisterAddress and records the control under that address.
        /// </summary>
        private void findRegisterControlsInForm(System.Windows.Forms.Control control, LoggerDevice actDevice)
        {
            RegisterProperties registerProperties = getRegisterProperties(control);
            if (registerProperties != null)
            {
                // Only the first control found for an address is bound and stored; any later
                // control with the same address is skipped.
                if (!registerControlsWithAddressKey.Contains(registerProperties.RegisterAddress))
                {
                    Register registerWithIndex = actDevice.Device.GetRegisterByAddress(registerProperties.RegisterAddress);

                    // When the device has no register at this address, the method returns before
                    // its child loop, so this control's own children are not searched.
                    if (registerWithIndex == null)
                        return;

                    switch (registerProperties.ControlType)
	                {
                        case RegisterControlType.RegisterComboBox:
                            Jalnetia.DeviceInterface.RegisterControls.RegisterComboBox comboBoxRegisterControl = ((Jalnetia.DeviceInterface.RegisterControls.RegisterComboBox)control);
                            comboBoxRegisterControl.ConnectedRegister = registerWithIndex;
                            // The items are rebuilt from the register's parameter list, so an
                            // item's index equals its parameter index. UpdateControl sets
                            // VisibleValue from the raw register value, and writes send
                            // SelectedIndex back, so both use that same mapping.
                            comboBoxRegisterControl.Items.Clear();     
                            for (int j = 0; j < registerWithIndex.ParameterList.Count; j++)
                                comboBoxRegisterControl.Items.Add(registerWithIndex.ParameterList[j].Name);
                            break;
                        case RegisterControlType.RegisterLabel:
                            ((Jalnetia.DeviceInterface.RegisterControls.RegisterLabel)control).ConnectedRegister = registerWithIndex;
                            break;
                        case RegisterControlType.RegisterNumericUpDown:
                            ((Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown)control).ConnectedRegister = registerWithIndex;
                            break;
                        case RegisterControlType.RegisterTextBox:
                            ((Jalnetia.DeviceInterface.RegisterControls.RegisterTextBox)control).ConnectedRegister = registerWithIndex;
                            break;
                        default:
                            break;
	                }
                    // From this point decimalPointChanged and updateRegisterControl find the
                    // control by its address.
                    registerControlsWithAddressKey.Add(registerProperties.RegisterAddress, control);
                }
            }

            // Non-register controls are also descended into, because register controls sit inside
            // panels and group boxes.
            foreach (System.Windows.Forms.Control childControl in control.Controls)
            {
                findRegisterControlsInForm(childControl, actDevice);
            }
        }

        /// <summary>
        /// Records every control in the tree together with the parent it had at that moment.
        /// Hashtable.Add throws on an existing key, so this can run only once per form; the form
        /// itself is stored with a null parent.
        /// </summary>
        private void saveAllControlProperties(System.Windows.Forms.Control control)
        {
            if (control != null)
            {
                allControlsTable.Add(control, control.Parent);
                foreach (System.Windows.Forms.Control childControl in control.Controls)
                {
                    saveAllControlProperties(childControl);
                }
            }
        }

        /// <summary>
        /// Sets the unit text and adds or removes the per-channel analog-input-type selector
        /// according to the device code, inside this.InvokeEx.
        /// </summary>
        public void AdjustConfControlsConsideringDevice(LoggerDevice actDevice)
        {
            this.InvokeEx(x =>
                {              
                    deviceIO = new DeviceIO(actDevice.Device);                  //Aktif cihaza gore DeviceIO initialize edilebilir.

                    this.SuspendLayout();
                    // The one unit string from deviceIO is shown beside all ten range labels.
                    string unit = deviceIO.GetUnit;
                    input1Label1.Text = unit;
                    input1Label2.Text = unit;
                    input2Label1.Text = unit;
                    input2Label2.Text = unit;
                    input3Label1.Text = unit;
                    input3Label2.Text = unit;
                    input4Label1.Text = unit;
                    input4Label2.Text = unit;
                    input5Label1.Text = unit;
                    input5Label2.Text = unit;

                    // Only device code 25 keeps the analog-input-type selector. Other codes lose
                    // it and have the channel panels moved up to y = 19 to fill the gap. Code 25
                    // gets it back under its saved parent, and the panels go to y = 55.
                    if (actDevice.Device.Code != 25)
                    {
                        Kanal1Panel.Location = new System.Drawing.Point(0, 19);
                        Kanal2Panel.Location = new System.Drawing.Point(0, 19);
                        Kanal3Panel.Location = new System.Drawing.Point(0, 19);
                        Kanal4Panel.Location = new System.Drawing.Point(0, 19);
                        Kanal5Panel.Location = new System.Drawing.Point(0, 19);

                        // removeControl searches the whole tree from the form; a control that has
                        // already been removed is simply not found, so repeating this is harmless.
                        removeControl(this, AnalogInputType1);
                        removeControl(this, AnalogInputType2);
                        removeControl(this, AnalogInputType3);
                        removeControl(this, AnalogInputType4);
                        removeControl(this, AnalogInputType5);

                        removeControl(this, AnalogInputTypeLabel1);
                        removeControl(this, AnalogInputTypeLabel2);
                        removeControl(this, AnalogInputTypeLabel3);
                        removeControl(this, AnalogInputTypeLabel4);
                        removeControl(this, AnalogInputTypeLabel5);
                    }
                    else
                    {
                        // Re-adding uses the parent recorded by saveAllControlProperties; a null
                        // entry leaves the control detached.
                        if (allControlsTable[AnalogInputType1] != null)
                            ((System.Windows.Forms.Control)allControlsTable[AnalogInputType1]).Controls.Add(AnalogInputType1);
                        if (allControlsTable[AnalogInputType2] != null)
                            ((System.Windows.Forms.Control)allControlsTable[AnalogInputType2]).Controls.Add(AnalogInputType2);
                        if (allControlsTable[AnalogInputType3] != null)
                            ((System.Windows.Forms.Control)allControlsTable[AnalogInputType3]).Controls.Add(AnalogInputType3);
                        if (allControlsTable[AnalogInputType4] != null)
                            ((System.Windows.Forms.Control)allControlsTable[AnalogInputType4]).Controls.Add(AnalogInputType4);
                        if (allControlsTable[AnalogInputType5] != null)
                            ((System.Windows.Forms.Control)allControlsTable[AnalogInputType5]).Controls.Add(AnalogInputType5);

                        if (allControlsTable[AnalogInputTypeLabel1] != null)
                            ((System.Windows.Forms.Control)allControlsTable[AnalogInputTypeLabel1]).Controls.Add(AnalogInputTypeLabel1);
                        if (allControlsTable[AnalogInputTypeLabel2] != null)
                            ((System.Windows.Forms.Control)allControlsTable[AnalogInputTypeLabel2]).Controls.Add(AnalogInputTypeLabel2);
                        if (allControlsTable[AnalogInputTypeLabel3] != null)
                            ((System.Windows.Forms.Control)allControlsTable[AnalogInputTypeLabel3]).Controls.Add(AnalogInputTypeLabel3);
                        if (allControlsTable[AnalogInputTypeLabel4] != null)
                            ((System.Windows.Forms.Control)allControlsTable[AnalogInputTypeLabel4]).Controls.Add(AnalogInputTypeLabel4);
                        if (allControlsTable[AnalogInputTypeLabel5] != null)
                            ((System.Windows.Forms.Control)allControlsTable[AnalogInputTypeLabel5]).Controls.Add(AnalogInputTypeLabel5);

                        Kanal1Panel.Location = new System.Drawing.Point(0, 55);
                        Kanal2Panel.Location = new System.Drawing.Point(0, 55);
                        Kanal3Panel.Location = new System.Drawing.Point(0, 55);
                        Kanal4Panel.Location = new System.Drawing.Point(0, 55);
                        Kanal5Panel.Location = new System.Drawing.Point(0, 55);
                    }

                    // Pairs with the SuspendLayout above, so the moves and re-parenting are laid
                    // out in one pass.
                    this.ResumeLayout();
                });
        }

        /// <summary>
        /// Walks the tree under searchControl and detaches controlToRemove from its parent when it
        /// is reached. The control is not disposed, so it can be added back later.
        /// </summary>
        private static void removeControl(System.Windows.Forms.Control searchControl, System.Windows.Forms.Control controlToRemove)
        {
            if(searchControl == controlToRemove)
            {
                searchControl.Parent.Controls.Remove(controlToRemove);
            }

            foreach (System.Windows.Forms.Control childControl in searchControl.Controls)
            {
                removeControl(childControl, controlToRemove);
            }
        }

        /// <summary>
        /// Snapshot of a register control's address, bound register and kind, built by
        /// getRegisterProperties so that callers can treat the four register control types alike.
        /// </summary>
        private class RegisterProperties
        {
            private Register connectedRegister;

            public Register ConnectedRegister
            {
                get { return connectedRegister; }
                set { connectedRegister = value; }
            }
            private short registerAddress;

            public short RegisterAddress
            {
                get { return registerAddress; }
                set { registerAddress = value; }
            }
            private RegisterControlType controlType;

            public RegisterControlType ControlType
            {
                get { return controlType; }
                set { controlType = value; }
            }
        }

        /// <summary>
        /// NonRegisterControl is the fallback value. CoilPanel is produced only by getControlType,
        /// for BitControl, and never by getRegisterProperties.
        /// </summary>
        private enum RegisterControlType
        { 
            NonRegisterControl,
            RegisterTextBox,
            RegisterLabel,
            RegisterComboBox,
            RegisterNumericUpDown,
            CoilPanel
        }

        /// <summary>
        /// Compares exact types, so a subclass of these controls returns null as if it were a plain
        /// control. ConnectedRegister stays null until findRegisterControlsInForm binds the
        /// control.
        /// </summary>
        private static RegisterProperties getRegisterProperties(System.Windows.Forms.Control control)
           {
            RegisterProperties retValue = null;
            Type controlType = control.GetType();

            if (controlType == typeof(Jalnetia.DeviceInterface.RegisterControls.RegisterComboBox))
            {
                Jalnetia.DeviceInterface.RegisterControls.RegisterComboBox comboBoxRegisterControl = ((Jalnetia.DeviceInterface.RegisterControls.RegisterComboBox)control);

                retValue = new RegisterProperties();
                retValue.RegisterAddress = comboBoxRegisterControl.RegisterAddress;
                retValue.ConnectedRegister = comboBoxRegisterControl.ConnectedRegister;
                retValue.ControlType = RegisterControlType.RegisterComboBox;
            }            
            else if (controlType == typeof(Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown))
            {
                RegisterNumericUpDown numericUpDownRegisterControl = ((Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown)control);

                retValue = new RegisterProperties();
                retValue.RegisterAddress = numericUpDownRegisterControl.RegisterAddress;
                retValue.ConnectedRegister = numericUpDownRegisterControl.ConnectedRegister;
                retValue.ControlType = RegisterControlType.RegisterNumericUpDown;
            }
            else if (controlType == typeof(Jalnetia.DeviceInterface.RegisterControls.RegisterLabel))
            {
                RegisterLabel labelRegisterControl = ((Jalnetia.DeviceInterface.RegisterControls.RegisterLabel)control);

                retValue = new RegisterProperties();
                retValue.RegisterAddress = labelRegisterControl.RegisterAddress;
                retValue.ConnectedRegister = labelRegisterControl.ConnectedRegister;
                retValue.ControlType = RegisterControlType.RegisterLabel;
            }
            else if (controlType == typeof(Jalnetia.DeviceInterface.RegisterControls.RegisterTextBox))
            {
                RegisterTextBox textBoxRegisterControl = ((Jalnetia.DeviceInterface.RegisterControls.RegisterTextBox)control);

                retValue = new RegisterProperties();
                retValue.RegisterAddress = textBoxRegisterControl.RegisterAddress;
                retValue.ConnectedRegister = textBoxRegisterControl.ConnectedRegister;
                retValue.ControlType = RegisterControlType.RegisterTextBox;
            }

            return retValue;
        }

        /// <summary>
        /// Setting this back to true makes the next updateRegisterControl pass reload registers 5–9
        /// and 20–59 into their controls.
        /// </summary>
        public bool ConfigurationWillBeRead
        {
            get { return configurationWillBeRead; }
            set { configurationWillBeRead = value; }
        }

        /// <summary>
        /// Maps one of the five decimal-point combos to key 45–49; any other combo leaves the key
        /// at -1 and nothing happens.
        /// </summary>
        private void DpChanged(System.Windows.Forms.ComboBox combo)
        {
            short address = -1;

            if (combo == input1DecimalPointValue)
                address = 45;
            else if (combo == input2DecimalPointValue)
                address = 46;
            else if (combo == input3DecimalPointValue)
                address = 47;
            else if (combo == input4DecimalPointValue)
                address = 48;
            else if (combo == input5DecimalPointValue)
                address = 49;

            if ((address >= 45) && (address <= 49))
            {
                decimalPointChanged(address);
            }
        }

        /// <summary>
        /// Shared SelectedIndexChanged handler for all five decimal-point combos, attached in
        /// InitializeChannelControls.
        /// </summary>
        private void registerComboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.ComboBox combo = (System.Windows.Forms.ComboBox)sender;
            DpChanged(combo);
        }

        /// <summary>
        /// The key 45–49 selects channel 1–5. Key + 5 (50–54) is that channel's alarm register
        /// control and key + 10 (55–59) its offset control, both looked up in
        /// registerControlsWithAddressKey. The table must therefore be built and bound before this
        /// runs.
        /// </summary>
        private void decimalPointChanged(short address)
        {
            RegisterNumericUpDown AlarmValue, OffsetValue;
            System.Windows.Forms.ComboBox cb;
            System.Windows.Forms.NumericUpDown lowerAlarmValue, upperAlarmValue;

            AlarmValue = ((RegisterNumericUpDown)registerControlsWithAddressKey[(short)(address + 5)]);
            OffsetValue = ((RegisterNumericUpDown)registerControlsWithAddressKey[(short)(address + 10)]);

            switch (address)
            {
                case 45:
                    cb = this.input1DecimalPointValue;
                    lowerAlarmValue = this.numericUpDownCh1Lower;
                    upperAlarmValue = this.numericUpDownCh1Upper;
                    break;
                case 46:
                    cb = this.input2DecimalPointValue;
                    lowerAlarmValue = this.numericUpDownCh2Lower;
                    upperAlarmValue = this.numericUpDownCh2Upper;
                    break;
                case 47:
                    cb = this.input3DecimalPointValue;
                    lowerAlarmValue = this.numericUpDownCh3Lower;
                    upperAlarmValue = this.numericUpDownCh3Upper;
                    break;
                case 48:
                    cb = this.input4DecimalPointValue;
                    lowerAlarmValue = this.numericUpDownCh4Lower;
                    upperAlarmValue = this.numericUpDownCh4Upper;
                    break;
                case 49:
                    cb = this.input5DecimalPointValue;
                    lowerAlarmValue = this.numericUpDownCh5Lower;
                    upperAlarmValue = this.numericUpDownCh5Upper;
                    break;
                default:
                    return;
            }

            // Example: index 2 gives a coefficient of 1 / 10^2 = 0.01, which also becomes the step
            // of both controls and of the alarm boxes.
            AlarmValue.MulCoefficient = 1M / (decimal)Math.Pow(10, cb.SelectedIndex);
            OffsetValue.MulCoefficient = 1M / (decimal)Math.Pow(10, cb.SelectedIndex);

            AlarmValue.Increment = AlarmValue.MulCoefficient;
            OffsetValue.Increment = OffsetValue.MulCoefficient;
            lowerAlarmValue.Increment = AlarmValue.Increment;
            upperAlarmValue.Increment = OffsetValue.Increment;

            // Saved before the limits move, because changing Minimum or Maximum can shift the
            // current value.
            decimal lastAlarmValue = AlarmValue.Value;
            decimal lastOffsetValue = OffsetValue.Value;

            // The limits are the register's raw limits scaled down: a raw maximum of 1000 with
            // index 2 becomes 10.00.
            AlarmValue.Minimum = AlarmValue.ConnectedRegister.MinimumValue / (decimal)Math.Pow(10, cb.SelectedIndex);
            AlarmValue.Maximum = AlarmValue.ConnectedRegister.MaximumValue / (decimal)Math.Pow(10, cb.SelectedIndex);
            OffsetValue.Minimum = OffsetValue.ConnectedRegister.MinimumValue / (decimal)Math.Pow(10, cb.SelectedIndex);
            OffsetValue.Maximum = OffsetValue.ConnectedRegister.MaximumValue / (decimal)Math.Pow(10, cb.SelectedIndex);
            // The lower and upper alarm boxes both take the alarm register's range; the offset
            // range is not copied to them.
            lowerAlarmValue.Minimum = AlarmValue.Minimum;
            lowerAlarmValue.Maximum = AlarmValue.Maximum;
            upperAlarmValue.Minimum = AlarmValue.Minimum;
            upperAlarmValue.Maximum = AlarmValue.Maximum;

            // Keeps the raw digits: with old DecimalPlaces 1 and new index 2, 12.3 becomes 12.3 /
            // 10^(2 − 1) = 1.23, the same raw 123. This uses DecimalPlaces before they are updated
            // below, so these two lines must stay ahead of that block.
            AlarmValue.Value = lastAlarmValue / (decimal)Math.Pow(10, cb.SelectedIndex - AlarmValue.DecimalPlaces);
            OffsetValue.Value = lastOffsetValue / (decimal)Math.Pow(10, cb.SelectedIndex - OffsetValue.DecimalPlaces);
                             
            AlarmValue.DecimalPlaces = cb.SelectedIndex;
            OffsetValue.DecimalPlaces = cb.SelectedIndex;     
            lowerAlarmValue.DecimalPlaces = AlarmValue.DecimalPlaces;
            upperAlarmValue.DecimalPlaces = OffsetValue.DecimalPlaces;       
        }

        /// <summary>
        /// Single-control update; a null control or register is written to the console instead of
        /// throwing.
        /// </summary>
        public void updateRegisterControl(System.Windows.Forms.Control control, Register register, LoggerDevice actDevice)
        {
            if (register == null || control == null)
            {
                Console.WriteLine(DateTime.Now);
                Console.WriteLine("kontrol veya register null");
            }
            else
                UpdateControl(control, register, actDevice);
        }

        /// <summary>
        /// Exact-type mapping used by UpdateControl; a subclass yields NonRegisterControl.
        /// </summary>
        private static RegisterControlType getControlType(System.Windows.Forms.Control control)
        {
            RegisterControlType retValue = RegisterControlType.NonRegisterControl;
            Type controlType = control.GetType();

            if (controlType == typeof(Jalnetia.DeviceInterface.RegisterControls.RegisterComboBox))
            {
                retValue = RegisterControlType.RegisterComboBox;
            }
            else if (controlType == typeof(Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown))
            {
                retValue = RegisterControlType.RegisterNumericUpDown;
            }
            else if (controlType == typeof(Jalnetia.DeviceInterface.RegisterControls.RegisterLabel))
            {
                retValue = RegisterControlType.RegisterLabel;
            }
            else if (controlType == typeof(Jalnetia.DeviceInterface.RegisterControls.RegisterTextBox))
            {
                retValue = RegisterControlType.RegisterTextBox;
            }
            else if (controlType == typeof(Jalnetia.DeviceInterface.RegisterControls.BitControl))
            {
                retValue = RegisterControlType.CoilPanel;
            }

            return retValue;
        }

        /// <summary>
        /// Updates the controls which are connected to registers
        /// </summary>
        /// <param name="actDevice"></param>
        public void updateRegisterControl(LoggerDevice actDevice)
        {
            // Nothing is bound yet, for example before GenerateControlTables, so there is nothing
            // to refresh.
            if(registerControlsWithAddressKey == null || registerControlsWithAddressKey.Count == 0)
            {
                return;
            }

            // Snapshot of the flag so one pass treats all controls alike. The flag is cleared only
            // if it was true both before and after the loop, so a true value set during a pass
            // that began with false survives for the next pass.
            bool lastConfigurationWillBeRead = configurationWillBeRead;
            foreach (DictionaryEntry de in registerControlsWithAddressKey)
            {
                System.Windows.Forms.Control con = (System.Windows.Forms.Control)de.Value;
                try
                {
                    RegisterProperties rp = getRegisterProperties(con);

                    // Configuration registers (5–9 and 20–59) are pushed only while the first-read
                    // flag holds; any other address is refreshed only when its register reports
                    // UpdateRequired.
                    if (((rp.ConnectedRegister.Address >= 5) && (rp.ConnectedRegister.Address <= 9))
                        || ((rp.ConnectedRegister.Address >= 20) && (rp.ConnectedRegister.Address <= 59)))                        
                    {
                        if (lastConfigurationWillBeRead) // configuration registers will be read only first time, when need arised
                        {
                            UpdateControl(con, rp.ConnectedRegister, actDevice);
                        }
                    }
                    else
                    {
                        if (rp.ConnectedRegister.UpdateRequired)
                        {
                            rp.ConnectedRegister.UpdateRequired = false; // Register updated, won't be updated again unless register value changes

                            UpdateControl(con, rp.ConnectedRegister, actDevice);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // One failing control is logged, and the loop carries on with the rest.
                    Console.WriteLine(DateTime.Now);
                    Console.WriteLine("HATAAAAAAAA" + ex.Message + con.Name);
                }
            }

            if (configurationWillBeRead && lastConfigurationWillBeRead)
            {
                configurationWillBeRead = false;
            }
        }

        /// <summary>
        /// Dispatches by exact type inside control.InvokeEx. Combo boxes take the raw value as
        /// VisibleValue, numeric boxes get scaling through setNumericUpDownParameters, text boxes
        /// use SetVisibleValue and a NumericLabel takes Value. A RegisterLabel has no branch of its
        /// own, so it reaches the default and is left unchanged.
        /// </summary>
        public void UpdateControl(System.Windows.Forms.Control control, Register register, LoggerDevice actDevice)
        {
            control.InvokeEx(x => 
                {
                    try
                    {
                        switch (getControlType(control))
                        {
                            case RegisterControlType.RegisterComboBox:
                                ((Jalnetia.DeviceInterface.RegisterControls.RegisterComboBox)control).VisibleValue = register.Value;
                                break;
                            case RegisterControlType.RegisterNumericUpDown:
                                setNumericUpDownParameters((Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown)control, register, actDevice);
                                break;
                            case RegisterControlType.RegisterTextBox:
                                ((Jalnetia.DeviceInterface.RegisterControls.RegisterTextBox)control).SetVisibleValue(register.Value);
                                break;
                            default:
                                if (control.GetType() == typeof(Jalnetia.DeviceInterface.UserFiles.NumericLabel))
                                {
                                    ((Jalnetia.DeviceInterface.UserFiles.NumericLabel)control).Value = register.Value;
                                }
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing assignment, such as a value outside a NumericUpDown's range,
                        // ends up here and is only logged.
                        Console.WriteLine(DateTime.Now);
                        Console.WriteLine("Günc hatasi" + ex);
                    }
                });
        }

        /// <summary>
        /// Chooses the scaling by register address; addresses outside the listed ranges, for
        /// example 10–19 or 45–49, leave the control untouched.
        /// </summary>
        private void setNumericUpDownParameters(RegisterNumericUpDown control, Register reg, LoggerDevice actDevice)
        {
            if (((reg.Address >= 5) && (reg.Address <= 9)) || ((reg.Address >= 20) && (reg.Address <= 39)))
            {
                // Shift registers 5–9 and registers 20–39 use the device-wide values from deviceIO
                // rather than a channel decimal point.
                control.DecimalPlaces = deviceIO.GetDecimalPoint;
                control.MulCoefficient = deviceIO.GetMulCoefficient;
                control.Increment = deviceIO.GetIncrement;

                control.Minimum = deviceIO.GetMinimum;
                control.Maximum = deviceIO.GetMaximum;
                control.SetVisibleValue(reg.Value);
            }

#region DecimalPointSpecialFunction

            else if ((reg.Address >= 50) && (reg.Address <= 54))
            {
                // Alarm registers 50–54 map to channels through Address % 10: address 52 gives
                // index 2, which is channel 3. The channel's stored decimal point sets places,
                // coefficient and step together.
                int channelDecimalPoint = actDevice.ChannelList[reg.Address % 10].DecimalPoint;
                control.DecimalPlaces = channelDecimalPoint;
                control.MulCoefficient = 1M / (decimal)Math.Pow(10, channelDecimalPoint);

                control.Increment = control.MulCoefficient;

                // Example: a raw register minimum of -500 with decimal point 1 shows as -50.0.
                control.Minimum = reg.MinimumValue / (decimal)Math.Pow(10, channelDecimalPoint);
                control.Maximum = reg.MaximumValue / (decimal)Math.Pow(10, channelDecimalPoint);

                control.SetVisibleValue(reg.Value);

                // these parameters are for alarm value numericUpDowns, which are just copies of alarm value
                updateAlarmNumericUpDownProperties(reg.Address % 10, control.DecimalPlaces, control.Increment, control.Minimum, control.Maximum);

            }
            else if ((reg.Address >= 55) && (reg.Address <= 59))
            {
                // Offset registers 55–59: (Address − 5) % 10 gives indices 0–4; for example 57
                // gives 2.
                int channelDecimalPoint = actDevice.ChannelList[(reg.Address - 5) % 10].DecimalPoint;
                control.DecimalPlaces = channelDecimalPoint;
                control.MulCoefficient = 1M / (decimal)Math.Pow(10, channelDecimalPoint);

                control.Increment = control.MulCoefficient;

                control.Minimum = reg.MinimumValue / (decimal)Math.Pow(10, channelDecimalPoint);
                control.Maximum = reg.MaximumValue / (decimal)Math.Pow(10, channelDecimalPoint);

                control.SetVisibleValue(reg.Value);

                updateAlarmNumericUpDownProperties(reg.Address  % 10, control.DecimalPlaces, control.Increment, control.Minimum, control.Maximum);

            }


#endregion

            else if ((reg.Address >= 40) && (reg.Address <= 44))
            {
                // Registers 40–44 are shown unscaled as whole numbers from 1 to 100, replacing the
                // designer's 0.5 step and maximum of 60.
                control.Minimum = 1;
                control.Maximum = 100;

                control.DecimalPlaces = 0;
                control.Increment = 1;
                control.MulCoefficient = 1;

                control.SetVisibleValue(reg.Value);
            }
        }

        /// <summary>
        /// Copies the alarm control's places, step and range onto one channel's lower and upper
        /// alarm boxes, then loads their values from loggerDevice's stored channel settings rather
        /// than from device registers. The range is set before Value, and a stored value outside it
        /// makes the NumericUpDown throw, which UpdateControl's catch logs. An index outside 0–4
        /// changes nothing.
        /// </summary>
        private void updateAlarmNumericUpDownProperties(int chIndex, int decimalPlaces, decimal increment, decimal minimum, decimal maximum)
        {
            switch (chIndex)
            {
                case 0:
                    numericUpDownCh1Lower.DecimalPlaces = decimalPlaces;
                    numericUpDownCh1Upper.DecimalPlaces = decimalPlaces;
                    numericUpDownCh1Lower.Increment = increment;
                    numericUpDownCh1Upper.Increment = increment;
                    numericUpDownCh1Lower.Minimum = minimum;
                    numericUpDownCh1Upper.Minimum = minimum;
                    numericUpDownCh1Lower.Maximum = maximum;
                    numericUpDownCh1Upper.Maximum = maximum;

                    numericUpDownCh1Lower.Value = loggerDevice.ChannelList[0].LowerAlarmValue;
                    numericUpDownCh1Upper.Value = loggerDevice.ChannelList[0].UpperAlarmValue;
                    break;
                case 1:
                    numericUpDownCh2Lower.DecimalPlaces = decimalPlaces;
                    numericUpDownCh2Upper.DecimalPlaces = decimalPlaces;
                    numericUpDownCh2Lower.Increment = increment;
                    numericUpDownCh2Upper.Increment = increment;
                    numericUpDownCh2Lower.Minimum = minimum;
                    numericUpDownCh2Upper.Minimum = minimum;
                    numericUpDownCh2Lower.Maximum = maximum;
                    numericUpDownCh2Upper.Maximum = maximum;

                    numericUpDownCh2Lower.Value = loggerDevice.ChannelList[1].LowerAlarmValue;
                    numericUpDownCh2Upper.Value = loggerDevice.ChannelList[1].UpperAlarmValue;
                    break;
                case 2:
                    numericUpDownCh3Lower.DecimalPlaces = decimalPlaces;
                    numericUpDownCh3Upper.DecimalPlaces = decimalPlaces;
                    numericUpDownCh3Lower.Increment = increment;
                    numericUpDownCh3Upper.Increment = increment;
                    numericUpDownCh3Lower.Minimum = minimum;
                    numericUpDownCh3Upper.Minimum = minimum;
                    numericUpDownCh3Lower.Maximum = maximum;
                    numericUpDownCh3Upper.Maximum = maximum;

                    numericUpDownCh3Lower.Value = loggerDevice.ChannelList[2].LowerAlarmValue;
                    numericUpDownCh3Upper.Value = loggerDevice.ChannelList[2].UpperAlarmValue;
                    break;
                case 3:
                    numericUpDownCh4Lower.DecimalPlaces = decimalPlaces;
                    numericUpDownCh4Upper.DecimalPlaces = decimalPlaces;
                    numericUpDownCh4Lower.Increment = increment;
                    numericUpDownCh4Upper.Increment = increment;
                    numericUpDownCh4Lower.Minimum = minimum;
                    numericUpDownCh4Upper.Minimum = minimum;
                    numericUpDownCh4Lower.Maximum = maximum;
                    numericUpDownCh4Upper.Maximum = maximum;

                    numericUpDownCh4Lower.Value = loggerDevice.ChannelList[3].LowerAlarmValue;
                    numericUpDownCh4Upper.Value = loggerDevice.ChannelList[3].UpperAlarmValue;
                    break;
                case 4:
                    numericUpDownCh5Lower.DecimalPlaces = decimalPlaces;
                    numericUpDownCh5Upper.DecimalPlaces = decimalPlaces;
                    numericUpDownCh5Lower.Increment = increment;
                    numericUpDownCh5Upper.Increment = increment;
                    numericUpDownCh5Lower.Minimum = minimum;
                    numericUpDownCh5Upper.Minimum = minimum;
                    numericUpDownCh5Lower.Maximum = maximum;
                    numericUpDownCh5Upper.Maximum = maximum;

                    numericUpDownCh5Lower.Value = loggerDevice.ChannelList[4].LowerAlarmValue;
                    numericUpDownCh5Upper.Value = loggerDevice.ChannelList[4].UpperAlarmValue;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Queues register writes, copies the screen into the device object and the
        /// registered-devices entry, may renumber the channels and rewrite the settings files that
        /// refer to them, and finally saves the registered-devices table.
        /// </summary>
        public void SaveActiveDeviceConfiguration()
        {
            // Runs first, so the screen is compared with the device registers before anything on
            // laDev changes.
            saveCurrentConfiguration();

            // laDev is the same object as loggerDevice, so every assignment below changes the
            // form's device directly.
            LoggerDevice laDev = loggerDevice;          //Guncellenen LoggerDevice degiskeni

            laDev.DeviceName = textBoxDeviceName.Text;

            laDev.ChannelList[0].Definition = input1ChannelDefinition.Text;
            laDev.ChannelList[1].Definition = input2ChannelDefinition.Text;
            laDev.ChannelList[2].Definition = input3ChannelDefinition.Text;
            laDev.ChannelList[3].Definition = input4ChannelDefinition.Text;
            laDev.ChannelList[4].Definition = input5ChannelDefinition.Text;

            laDev.ChannelList[0].Unit = input1UnitBox.Text;
            laDev.ChannelList[1].Unit = input2UnitBox.Text;
            laDev.ChannelList[2].Unit = input3UnitBox.Text;
            laDev.ChannelList[3].Unit = input4UnitBox.Text;
            laDev.ChannelList[4].Unit = input5UnitBox.Text;

            laDev.ChannelList[0].DecimalPoint = input1DecimalPointValue.SelectedIndex;
            laDev.ChannelList[1].DecimalPoint = input2DecimalPointValue.SelectedIndex;
            laDev.ChannelList[2].DecimalPoint = input3DecimalPointValue.SelectedIndex;
            laDev.ChannelList[3].DecimalPoint = input4DecimalPointValue.SelectedIndex;
            laDev.ChannelList[4].DecimalPoint = input5DecimalPointValue.SelectedIndex;

            laDev.ChannelList[0].UseAlarmValues = checkBoxCh1AlarmActive.Checked;
            laDev.ChannelList[1].UseAlarmValues = checkBoxCh2AlarmActive.Checked;
            laDev.ChannelList[2].UseAlarmValues = checkBoxCh3AlarmActive.Checked;
            laDev.ChannelList[3].UseAlarmValues = checkBoxCh4AlarmActive.Checked;
            laDev.ChannelList[4].UseAlarmValues = checkBoxCh5AlarmActive.Checked;

            laDev.ChannelList[0].UseAlarmForSensorBreak = checkBoxCh1UseAlarmForSensorBreak.Checked;
            laDev.ChannelList[1].UseAlarmForSensorBreak = checkBoxCh2UseAlarmForSensorBreak.Checked;
            laDev.ChannelList[2].UseAlarmForSensorBreak = checkBoxCh3UseAlarmForSensorBreak.Checked;
            laDev.ChannelList[3].UseAlarmForSensorBreak = checkBoxCh4UseAlarmForSensorBreak.Checked;
            laDev.ChannelList[4].UseAlarmForSensorBreak = checkBoxCh5UseAlarmForSensorBreak.Checked;

            laDev.ChannelList[0].LowerAlarmValue = numericUpDownCh1Lower.Value;
            laDev.ChannelList[1].LowerAlarmValue = numericUpDownCh2Lower.Value;
            laDev.ChannelList[2].LowerAlarmValue = numericUpDownCh3Lower.Value;
            laDev.ChannelList[3].LowerAlarmValue = numericUpDownCh4Lower.Value;
            laDev.ChannelList[4].LowerAlarmValue = numericUpDownCh5Lower.Value;

            laDev.ChannelList[0].UpperAlarmValue = numericUpDownCh1Upper.Value;
            laDev.ChannelList[1].UpperAlarmValue = numericUpDownCh2Upper.Value;
            laDev.ChannelList[2].UpperAlarmValue = numericUpDownCh3Upper.Value;
            laDev.ChannelList[3].UpperAlarmValue = numericUpDownCh4Upper.Value;
            laDev.ChannelList[4].UpperAlarmValue = numericUpDownCh5Upper.Value;

            // The registered-devices entry found by serial number and bus address also gets the
            // new decimal points; each line repeats the same lookup.
            registeredDevices.GetLoggerDevice(laDev.DeviceStructure.CihazSeriNo.ToString(), laDev.Device.Address).ChannelList[0].DecimalPoint = laDev.ChannelList[0].DecimalPoint;
            registeredDevices.GetLoggerDevice(laDev.DeviceStructure.CihazSeriNo.ToString(), laDev.Device.Address).ChannelList[1].DecimalPoint = laDev.ChannelList[1].DecimalPoint;
            registeredDevices.GetLoggerDevice(laDev.DeviceStructure.CihazSeriNo.ToString(), laDev.Device.Address).ChannelList[2].DecimalPoint = laDev.ChannelList[2].DecimalPoint;
            registeredDevices.GetLoggerDevice(laDev.DeviceStructure.CihazSeriNo.ToString(), laDev.Device.Address).ChannelList[3].DecimalPoint = laDev.ChannelList[3].DecimalPoint;
            registeredDevices.GetLoggerDevice(laDev.DeviceStructure.CihazSeriNo.ToString(), laDev.Device.Address).ChannelList[4].DecimalPoint = laDev.ChannelList[4].DecimalPoint;

            // The lock is on the device object itself, so other code that locks the same object
            // waits while the number and channel codes change.
            lock (laDev)
            {
                // The number is changed unless the clashing device found by the last ValueChanged
                // scan is still active; a clash with a passive device is let through.
                bool changeDefNumber = true;

                if (sameDefNumberFound)
                    if (LogManager.IsDeviceActive(sameDefNumberLoggerDevice, logManagerList))
                        changeDefNumber = false;

                if (changeDefNumber)
                {
                    // Kept so that the old channel codes can be found in the saved report and
                    // graph settings.
                    string oldDefNumber = laDev.DefinitionNumber;

                    // Example: 7 is stored as "007", and channel 3 becomes "C007/3". This also
                    // runs when the number did not change; the rename below then maps each code
                    // onto itself.
                    laDev.DefinitionNumber = numericUpDownDeviceDefinitionNumber.Value.ToString("000");
                    for (int i = 0; i < ConstantValues.ChannelCountPerDevice; i++)
                        laDev.ChannelList[i].ChannelNumber = "C" + laDev.DefinitionNumber + "/" + (i + 1).ToString();

                    input1ChannelCode.Text = laDev.ChannelList[0].ChannelNumber;
                    input2ChannelCode.Text = laDev.ChannelList[1].ChannelNumber;
                    input3ChannelCode.Text = laDev.ChannelList[2].ChannelNumber;
                    input4ChannelCode.Text = laDev.ChannelList[3].ChannelNumber;
                    input5ChannelCode.Text = laDev.ChannelList[4].ChannelNumber;

                    #region Update Report Format
                    // Any selected channel equal to an old code "C<old>/n" becomes the new code of
                    // channel n. When deserialization gives null, the report file is left alone.
                    ReportManager reportManager = (ReportManager)IOHelper.DeSerializeFromFile(PathInformation.ReportFormatSettingsPath);
                    if (reportManager != null)
                    {
                        for (int i = 0; i < reportManager.ReportFormatList.Count; i++)
                        {
                            for (int j = 0; j < reportManager.ReportFormatList[i].SelectedChannelsNumberList.Count; j++)
                            {
                                for (int ch = 0; ch < ConstantValues.ChannelCountPerDevice; ch++)
                                {
                                    if (reportManager.ReportFormatList[i].SelectedChannelsNumberList[j] == "C" + oldDefNumber + "/" + (ch + 1).ToString())
                                    {
                                        reportManager.ReportFormatList[i].SelectedChannelsNumberList[j] = laDev.ChannelList[ch].ChannelNumber;
                                    }
                                }
                            }
                        }
                        IOHelper.SerializeToFile(PathInformation.ReportFormatSettingsPath, reportManager);
                    }
                    #endregion

                    #region Update Graphics Format
                    // Graph settings are stored with the same ReportManager type and get the same
                    // code rename.
                    ReportManager graphicsManager = (ReportManager)IOHelper.DeSerializeFromFile(PathInformation.GraphFormatSettingsPath);
                    if (graphicsManager != null)
                    {
                        for (int i = 0; i < graphicsManager.ReportFormatList.Count; i++)
                        {
                            for (int j = 0; j < graphicsManager.ReportFormatList[i].SelectedChannelsNumberList.Count; j++)
                            {
                                for (int ch = 0; ch < ConstantValues.ChannelCountPerDevice; ch++)
                                {
                                    if (graphicsManager.ReportFormatList[i].SelectedChannelsNumberList[j] == "C" + oldDefNumber + "/" + (ch + 1).ToString())
                                    {
                                        graphicsManager.ReportFormatList[i].SelectedChannelsNumberList[j] = laDev.ChannelList[ch].ChannelNumber;
                                    }
                                }
                            }
                        }

                        // A second pass replaces each linked channel that carries an old code with
                        // this device's live channel object. The cast expects every entry to be a
                        // GraphicsFormat, and the first entry with a null ChannelPropertyList ends
                        // the pass.
                        for (int i = 0; i < graphicsManager.ReportFormatList.Count; i++)
                        {
                            GraphicsFormat gf = (GraphicsFormat)(graphicsManager.ReportFormatList[i]);
                            if (gf.ChannelPropertyList == null)
                                break;
                            for (int j = 0; j < gf.ChannelPropertyList.Count; j++)
                            {
                                for (int ch = 0; ch < ConstantValues.ChannelCountPerDevice; ch++)
                                {
                                    if (gf.ChannelPropertyList[j].LinkedChannel.ChannelNumber == "C" + oldDefNumber + "/" + (ch + 1).ToString())
                                    {
                                        gf.ChannelPropertyList[j].LinkedChannel = laDev.ChannelList[ch];
                                    }
                                }
                            }
                        }
                        IOHelper.SerializeToFile(PathInformation.GraphFormatSettingsPath, graphicsManager);
                    }
                    #endregion
                }
                else //turn back old value
                {
                    // Puts the current number back on screen; if the value changes, ValueChanged
                    // runs the clash check again.
                    numericUpDownDeviceDefinitionNumber.Value = Convert.ToInt32(loggerDevice.DefinitionNumber);
                }
            }

            // Saved in every case, including a refused number change, since the channel edits
            // above still apply.
            IOHelper.SerializeToFile(PathInformation.RegisteredDevicesTablePath, registeredDevices);
        }

        /// <summary>
        /// Only the five input tabs are walked; the communication settings on the device
        /// description tab are written separately by buttonSaveCommSettings_Click.
        /// </summary>
        private void saveCurrentConfiguration()
        {
            writeConfigurationRegistersFromScreen(input1Tab);
            writeConfigurationRegistersFromScreen(input2Tab);
            writeConfigurationRegistersFromScreen(input3Tab);
            writeConfigurationRegistersFromScreen(input4Tab);
            writeConfigurationRegistersFromScreen(input5Tab);
        }

        /// <summary>
        /// Recursive walk of one tab. For each register combo or numeric box, a write packet is
        /// queued only when the screen value differs from the device's current register value, and
        /// configurationChanged is then set. Controls removed from the tree for devices other than
        /// code 25 are never visited.
        /// </summary>
        private void writeConfigurationRegistersFromScreen(System.Windows.Forms.Control control)
        {            
            if (control.GetType() == typeof(Jalnetia.DeviceInterface.RegisterControls.RegisterComboBox))
            {
                Jalnetia.DeviceInterface.RegisterControls.RegisterComboBox comboBoxRegisterControl = ((Jalnetia.DeviceInterface.RegisterControls.RegisterComboBox)control);

                // The combo's SelectedIndex is compared as the raw register value, matching how
                // its items were built from the parameter list.
                if (loggerDevice.Device.GetRegisterByAddress(comboBoxRegisterControl.ConnectedRegister.Address).Value != Convert.ToInt16(comboBoxRegisterControl.SelectedIndex))
                {
                    logManager.AddNewWritePacket(new LogManager.WritePacket(1, (UInt16)comboBoxRegisterControl.ConnectedRegister.Address, Convert.ToInt16(comboBoxRegisterControl.SelectedIndex)));
                    configurationChanged = true;
                }
            }
            else if (control.GetType() == typeof(Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown))
            {
                RegisterNumericUpDown numericUpDownRegisterControl = ((Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown)control);

                // ReSendValue is what the control compares with the register and what it sends; a
                // value equal to the register queues nothing.
                if (loggerDevice.Device.GetRegisterByAddress(numericUpDownRegisterControl.ConnectedRegister.Address).Value != numericUpDownRegisterControl.ReSendValue)
                {
                    logManager.AddNewWritePacket(new LogManager.WritePacket(1, (UInt16)numericUpDownRegisterControl.ConnectedRegister.Address, numericUpDownRegisterControl.ReSendValue));
                    configurationChanged = true;
                }
            }

            foreach (System.Windows.Forms.Control childControl in control.Controls)
            {
                writeConfigurationRegistersFromScreen(childControl);
            }
        }

        /// <summary>
        /// tries to find a device with the same definition number, if found, show a message box to the user
        /// </summary>
        private void numericUpDownDeviceDefinitionNumber_ValueChanged(object sender, EventArgs e)
        {
            // The device's own current number, so choosing it again is never treated as a clash.
            int actualDefNumber = Convert.ToInt32(loggerDevice.DefinitionNumber);
            // Reset on every change, so the flags always describe the latest selection and not an
            // earlier one.
            sameDefNumberFound = false;
            sameDefNumberLoggerDevice = null;

            for (int i = 0; i < registeredDevices.Count; i++)
            {
                // A match counts only when the chosen number differs from this device's own
                // number. When several devices match, the last one in DeviceList is kept.
                if (Convert.ToInt32(registeredDevices.DeviceList[i].DefinitionNumber) == (int)numericUpDownDeviceDefinitionNumber.Value)
                {
                    if ((int)numericUpDownDeviceDefinitionNumber.Value != actualDefNumber)
                    {
                        sameDefNumberLoggerDevice = registeredDevices.DeviceList[i];
                        sameDefNumberFound = true;                        
                    }
                }
            }


            // An active owner is shown in red, and SaveActiveDeviceConfiguration then refuses the
            // change. A passive owner is shown in yellow, and the change is allowed.
            if (sameDefNumberFound)
            {
                tbxMessage.Visible = true;

                if (LogManager.IsDeviceActive(sameDefNumberLoggerDevice, logManagerList))
                {
                    labelDeviceDefinitionNumberValidity.ForeColor = System.Drawing.Color.Red;

                    tbxMessage.ForeColor = System.Drawing.Color.Red;
                    tbxMessage.Text = "LogID AKTİF cihaz tarafından kullanımda! Lütfen Başka LogID seçiniz!";
                    labelDeviceDefinitionNumberValidity.Text = "LogID Kullanımda (Aktif)!";
                }
                else
                {
                    labelDeviceDefinitionNumberValidity.ForeColor = System.Drawing.Color.Yellow;

                    tbxMessage.ForeColor = System.Drawing.Color.Yellow;
                    tbxMessage.Text = "LogID PASİF cihaz tarafından kullanımda! " + "\r\n" +
                                      "Bu LogID'i seçerseniz " + "\"(" + sameDefNumberLoggerDevice.DefinitionNumber + ") " + sameDefNumberLoggerDevice.DeviceName + "\" SİLİNECEKTİR! " + "\r\n" +
                                      "Verileriniz eski veriler üzerinden devam edecektir";
                    labelDeviceDefinitionNumberValidity.Text = "LogID Kullanımda (Pasif)!";
                }
            }
            else
            {
                // No clash: the warning box is hidden and the label returns to its normal colour.
                tbxMessage.Visible = false;

                labelDeviceDefinitionNumberValidity.ForeColor = System.Drawing.SystemColors.ControlText;
                labelDeviceDefinitionNumberValidity.Text = "Geçerli!";
            }
        }

        /// <summary>
        /// Exposes the result of the last clash scan to callers.
        /// </summary>
        public bool SameDefNumberFound
        {
            get { return sameDefNumberFound; }
        }
        public LoggerDevice SameDefNumberLoggerDevice
        {
            get { return sameDefNumberLoggerDevice; }
        }

        /// <summary>
        /// Set by writeConfigurationRegistersFromScreen. Nothing in this class clears it, so once
        /// any write is queued it stays true for the life of the form.
        /// </summary>
        public bool ConfigurationChanged
        {
            get { return configurationChanged; }
        }

        /// <summary>
        /// Each per-channel handler passes its 1-based channel number and the box's new state to
        /// ChangeAlarmState.
        /// </summary>
        private void checkBoxCh1AlarmActive_CheckedChanged(object sender, EventArgs e)
        {
            ChangeAlarmState(1, ((System.Windows.Forms.CheckBox)sender).Checked);
        }

        private void checkBoxCh2AlarmActive_CheckedChanged(object sender, EventArgs e)
        {
            ChangeAlarmState(2, ((System.Windows.Forms.CheckBox)sender).Checked);
        }

        private void checkBoxCh3AlarmActive_CheckedChanged(object sender, EventArgs e)
        {
            ChangeAlarmState(3, ((System.Windows.Forms.CheckBox)sender).Checked);
        }

        private void checkBoxCh4AlarmActive_CheckedChanged(object sender, EventArgs e)
        {
            ChangeAlarmState(4, ((System.Windows.Forms.CheckBox)sender).Checked);
        }

        private void checkBoxCh5AlarmActive_CheckedChanged(object sender, EventArgs e)
        {
            ChangeAlarmState(5, ((System.Windows.Forms.CheckBox)sender).Checked);
        }

        /// <summary>
        /// Reassigning Checked to the value it already holds raises no event, so there is no loop
        /// back through the handlers. Channel numbers other than 1–5 do nothing.
        /// </summary>
        private void ChangeAlarmState(int channelNum, bool state)
        {
            switch (channelNum)
            {
                case 1:
                    checkBoxCh1AlarmActive.Checked = state;
                    numericUpDownCh1Lower.Enabled = state;
                    numericUpDownCh1Upper.Enabled = state;
                    break;
                case 2:
                    checkBoxCh2AlarmActive.Checked = state;
                    numericUpDownCh2Lower.Enabled = state;
                    numericUpDownCh2Upper.Enabled = state;
                    break;
                case 3:
                    checkBoxCh3AlarmActive.Checked = state;
                    numericUpDownCh3Lower.Enabled = state;
                    numericUpDownCh3Upper.Enabled = state;
                    break;
                case 4:
                    checkBoxCh4AlarmActive.Checked = state;
                    numericUpDownCh4Lower.Enabled = state;
                    numericUpDownCh4Upper.Enabled = state;
                    break;
                case 5:
                    checkBoxCh5AlarmActive.Checked = state;
                    numericUpDownCh5Lower.Enabled = state;
                    numericUpDownCh5Upper.Enabled = state;
                    break;
            }
        }

        /// <summary>
        /// Empty; the button's effect comes from the DialogResult.OK assigned to it in the
        /// designer.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// After the user confirms, queues writes for the device's bus address and baud and parity
        /// indices to registers 70, 71 and 72. The prompt tells the user that the new values apply
        /// only after the device is power-cycled and the application restarted.
        /// </summary>
        private void buttonSaveCommSettings_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show(this, "Cihaz iletişim parametrelerini değiştirmek istediğinize emin misiniz? Yeni değerler cihazın enerjisi kesilip " +
                                                            "tekrar verildikten ve uygulama yeniden başlatıldıktan sonra aktiflenecektir.", 
                System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) ==
                System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            
            // These packets carry the device's own address as their first argument.
            byte addr = loggerDevice.Device.Address;
            short commAddr = Convert.ToInt16(numericUpDownDeviceCommAddr.Value);
            // Indices, not baud or parity values, are written, following the list order set in
            // InitializeDeviceCommunicationParameters.
            short baudr = (short)(comboBoxBaudRate.SelectedIndex);
            short pari = (short)(comboBoxParity.SelectedIndex);
            

            // Each register is queued only when it differs from the device's current value, so an
            // unchanged setting sends nothing.
            if (loggerDevice.Device.GetRegisterByAddress(70).Value != commAddr)
            {
                logManager.AddNewWritePacket(new LogManager.WritePacket(addr, 70, commAddr));
            }
            if (loggerDevice.Device.GetRegisterByAddress(71).Value != baudr)
            {
                logManager.AddNewWritePacket(new LogManager.WritePacket(addr, 71, baudr));
            }
            if (loggerDevice.Device.GetRegisterByAddress(72).Value != pari)
            {
                logManager.AddNewWritePacket(new LogManager.WritePacket(addr, 72, pari));
            }
        }
    }
}
