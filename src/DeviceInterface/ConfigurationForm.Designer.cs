namespace Jalnetia.DeviceInterface
{
    partial class ConfigurationForm
    {
        /// <summary>
        /// Gerekli tasarımcı değişkeni.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Kullanılan tüm kaynakları temizleyin.
        /// </summary>
        /// <param name="disposing">yönetilen kaynaklar dispose edilmeliyse doğru; aksi halde yanlış.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Tasarımcı desteği için gerekli metod - bu metodun 
        /// içeriğini kod düzenleyici ile değiştirmeyin.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationForm));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.extendedTabControl1 = new Jalnetia.DeviceInterface.UserFiles.ExtendedTabControl();
            this.deviceDescriptionTab = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonSaveCommSettings = new System.Windows.Forms.Button();
            this.comboBoxParity = new System.Windows.Forms.ComboBox();
            this.comboBoxBaudRate = new System.Windows.Forms.ComboBox();
            this.label87 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.numericUpDownDeviceCommAddr = new System.Windows.Forms.NumericUpDown();
            this.tbxMessage = new System.Windows.Forms.TextBox();
            this.deviceSerialNumberLabel = new System.Windows.Forms.Label();
            this.labelDeviceDefinitionNumberValidity = new System.Windows.Forms.Label();
            this.numericUpDownDeviceDefinitionNumber = new System.Windows.Forms.NumericUpDown();
            this.textBoxDeviceName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.deviceTypeLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.input1Tab = new System.Windows.Forms.TabPage();
            this.label17 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.input1DecimalPointValue = new System.Windows.Forms.ComboBox();
            this.input1ChannelDefinition = new System.Windows.Forms.TextBox();
            this.input1UnitBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.input1ChannelCode = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.Kanal1Panel = new System.Windows.Forms.Panel();
            this.checkBoxCh1UseAlarmForSensorBreak = new System.Windows.Forms.CheckBox();
            this.numericUpDownCh1Upper = new System.Windows.Forms.NumericUpDown();
            this.registerNumericUpDownChannel1Shift = new Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown();
            this.numericUpDownCh1Lower = new System.Windows.Forms.NumericUpDown();
            this.checkBoxCh1AlarmActive = new System.Windows.Forms.CheckBox();
            this.registerNumericUpDown3 = new Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown();
            this.registerComboBox3 = new Jalnetia.DeviceInterface.RegisterControls.RegisterComboBox();
            this.input1InputGroupBox = new System.Windows.Forms.Panel();
            this.registerNumericUpDown5 = new Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown();
            this.registerNumericUpDown4 = new Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown();
            this.registerNumericUpDown2 = new Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown();
            this.registerNumericUpDown1 = new Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown();
            this.input1Label2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.input1Label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.AnalogInputType1 = new Jalnetia.DeviceInterface.RegisterControls.RegisterComboBox();
            this.AnalogInputTypeLabel1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.input2Tab = new System.Windows.Forms.TabPage();
            this.label23 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.input2DecimalPointValue = new System.Windows.Forms.ComboBox();
            this.input2ChannelCode = new System.Windows.Forms.Label();
            this.input2ChannelDefinition = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Kanal2Panel = new System.Windows.Forms.Panel();
            this.label70 = new System.Windows.Forms.Label();
            this.checkBoxCh2UseAlarmForSensorBreak = new System.Windows.Forms.CheckBox();
            this.registerNumericUpDownChannel2Shift = new Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown();
            this.numericUpDownCh2Upper = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownCh2Lower = new System.Windows.Forms.NumericUpDown();
            this.checkBoxCh2AlarmActive = new System.Windows.Forms.CheckBox();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.registerNumericUpDown11 = new Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown();
            this.registerComboBox9 = new Jalnetia.DeviceInterface.RegisterControls.RegisterComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.registerNumericUpDown12 = new Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown();
            this.registerNumericUpDown13 = new Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown();
            this.registerNumericUpDown14 = new Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown();
            this.registerNumericUpDown15 = new Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown();
            this.input2Label2 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.input2Label1 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.AnalogInputType2 = new Jalnetia.DeviceInterface.RegisterControls.RegisterComboBox();
            this.AnalogInputTypeLabel2 = new System.Windows.Forms.Label();
            this.input2UnitBox = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.input3Tab = new System.Windows.Forms.TabPage();
            this.label34 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.input3DecimalPointValue = new System.Windows.Forms.ComboBox();
            this.input3ChannelCode = new System.Windows.Forms.Label();
            this.input3ChannelDefinition = new System.Windows.Forms.TextBox();
            this.input3UnitBox = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.Kanal3Panel = new System.Windows.Forms.Panel();
            this.label74 = new System.Windows.Forms.Label();
            this.checkBoxCh3UseAlarmForSensorBreak = new System.Windows.Forms.CheckBox();
            this.registerNumericUpDownChannel3Shift = new Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown();
            this.numericUpDownCh3Upper = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownCh3Lower = new System.Windows.Forms.NumericUpDown();
            this.checkBoxCh3AlarmActive = new System.Windows.Forms.CheckBox();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.registerNumericUpDown16 = new Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown();
            this.registerComboBox12 = new Jalnetia.DeviceInterface.RegisterControls.RegisterComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.registerNumericUpDown17 = new Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown();
            this.registerNumericUpDown18 = new Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown();
            this.registerNumericUpDown19 = new Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown();
            this.registerNumericUpDown20 = new Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown();
            this.input3Label2 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.input3Label1 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.AnalogInputType3 = new Jalnetia.DeviceInterface.RegisterControls.RegisterComboBox();
            this.AnalogInputTypeLabel3 = new System.Windows.Forms.Label();
            this.input4Tab = new System.Windows.Forms.TabPage();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.input4DecimalPointValue = new System.Windows.Forms.ComboBox();
            this.input4ChannelCode = new System.Windows.Forms.Label();
            this.input4ChannelDefinition = new System.Windows.Forms.TextBox();
            this.input4UnitBox = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.Kanal4Panel = new System.Windows.Forms.Panel();
            this.label76 = new System.Windows.Forms.Label();
            this.checkBoxCh4UseAlarmForSensorBreak = new System.Windows.Forms.CheckBox();
            this.registerNumericUpDownChannel4Shift = new Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown();
            this.numericUpDownCh4Upper = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownCh4Lower = new System.Windows.Forms.NumericUpDown();
            this.checkBoxCh4AlarmActive = new System.Windows.Forms.CheckBox();
            this.label56 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.registerNumericUpDown21 = new Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown();
            this.registerComboBox15 = new Jalnetia.DeviceInterface.RegisterControls.RegisterComboBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.registerNumericUpDown22 = new Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown();
            this.registerNumericUpDown23 = new Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown();
            this.registerNumericUpDown24 = new Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown();
            this.registerNumericUpDown25 = new Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown();
            this.input4Label2 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.input4Label1 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.AnalogInputType4 = new Jalnetia.DeviceInterface.RegisterControls.RegisterComboBox();
            this.AnalogInputTypeLabel4 = new System.Windows.Forms.Label();
            this.input5Tab = new System.Windows.Forms.TabPage();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.input5DecimalPointValue = new System.Windows.Forms.ComboBox();
            this.input5ChannelCode = new System.Windows.Forms.Label();
            this.input5ChannelDefinition = new System.Windows.Forms.TextBox();
            this.input5UnitBox = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.Kanal5Panel = new System.Windows.Forms.Panel();
            this.label80 = new System.Windows.Forms.Label();
            this.checkBoxCh5UseAlarmForSensorBreak = new System.Windows.Forms.CheckBox();
            this.registerNumericUpDownChannel5Shift = new Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown();
            this.numericUpDownCh5Upper = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownCh5Lower = new System.Windows.Forms.NumericUpDown();
            this.checkBoxCh5AlarmActive = new System.Windows.Forms.CheckBox();
            this.label62 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.registerNumericUpDown26 = new Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown();
            this.registerComboBox18 = new Jalnetia.DeviceInterface.RegisterControls.RegisterComboBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.registerNumericUpDown27 = new Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown();
            this.registerNumericUpDown28 = new Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown();
            this.registerNumericUpDown29 = new Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown();
            this.registerNumericUpDown30 = new Jalnetia.DeviceInterface.RegisterControls.RegisterNumericUpDown();
            this.input5Label2 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.input5Label1 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.AnalogInputType5 = new Jalnetia.DeviceInterface.RegisterControls.RegisterComboBox();
            this.AnalogInputTypeLabel5 = new System.Windows.Forms.Label();
            this.extendedTabControl1.SuspendLayout();
            this.deviceDescriptionTab.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeviceCommAddr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeviceDefinitionNumber)).BeginInit();
            this.input1Tab.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.Kanal1Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCh1Upper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDownChannel1Shift)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCh1Lower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown3)).BeginInit();
            this.input1InputGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown1)).BeginInit();
            this.input2Tab.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.Kanal2Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDownChannel2Shift)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCh2Upper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCh2Lower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown11)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown15)).BeginInit();
            this.input3Tab.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.Kanal3Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDownChannel3Shift)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCh3Upper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCh3Lower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown16)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown20)).BeginInit();
            this.input4Tab.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.Kanal4Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDownChannel4Shift)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCh4Upper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCh4Lower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown21)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown25)).BeginInit();
            this.input5Tab.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.Kanal5Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDownChannel5Shift)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCh5Upper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCh5Lower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown26)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown30)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // extendedTabControl1
            // 
            this.extendedTabControl1.Controls.Add(this.deviceDescriptionTab);
            this.extendedTabControl1.Controls.Add(this.input1Tab);
            this.extendedTabControl1.Controls.Add(this.input2Tab);
            this.extendedTabControl1.Controls.Add(this.input3Tab);
            this.extendedTabControl1.Controls.Add(this.input4Tab);
            this.extendedTabControl1.Controls.Add(this.input5Tab);
            resources.ApplyResources(this.extendedTabControl1, "extendedTabControl1");
            this.extendedTabControl1.Name = "extendedTabControl1";
            this.extendedTabControl1.SelectedIndex = 0;
            // 
            // deviceDescriptionTab
            // 
            this.deviceDescriptionTab.Controls.Add(this.groupBox1);
            this.deviceDescriptionTab.Controls.Add(this.tbxMessage);
            this.deviceDescriptionTab.Controls.Add(this.deviceSerialNumberLabel);
            this.deviceDescriptionTab.Controls.Add(this.labelDeviceDefinitionNumberValidity);
            this.deviceDescriptionTab.Controls.Add(this.numericUpDownDeviceDefinitionNumber);
            this.deviceDescriptionTab.Controls.Add(this.textBoxDeviceName);
            this.deviceDescriptionTab.Controls.Add(this.label7);
            this.deviceDescriptionTab.Controls.Add(this.label6);
            this.deviceDescriptionTab.Controls.Add(this.label1);
            this.deviceDescriptionTab.Controls.Add(this.deviceTypeLabel);
            this.deviceDescriptionTab.Controls.Add(this.label3);
            resources.ApplyResources(this.deviceDescriptionTab, "deviceDescriptionTab");
            this.deviceDescriptionTab.Name = "deviceDescriptionTab";
            this.deviceDescriptionTab.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonSaveCommSettings);
            this.groupBox1.Controls.Add(this.comboBoxParity);
            this.groupBox1.Controls.Add(this.comboBoxBaudRate);
            this.groupBox1.Controls.Add(this.label87);
            this.groupBox1.Controls.Add(this.label86);
            this.groupBox1.Controls.Add(this.label82);
            this.groupBox1.Controls.Add(this.numericUpDownDeviceCommAddr);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // buttonSaveCommSettings
            // 
            resources.ApplyResources(this.buttonSaveCommSettings, "buttonSaveCommSettings");
            this.buttonSaveCommSettings.Name = "buttonSaveCommSettings";
            this.buttonSaveCommSettings.UseVisualStyleBackColor = true;
            this.buttonSaveCommSettings.Click += new System.EventHandler(this.buttonSaveCommSettings_Click);
            // 
            // comboBoxParity
            // 
            this.comboBoxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxParity, "comboBoxParity");
            this.comboBoxParity.FormattingEnabled = true;
            this.comboBoxParity.Items.AddRange(new object[] {
            resources.GetString("comboBoxParity.Items"),
            resources.GetString("comboBoxParity.Items1"),
            resources.GetString("comboBoxParity.Items2")});
            this.comboBoxParity.Name = "comboBoxParity";
            // 
            // comboBoxBaudRate
            // 
            this.comboBoxBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxBaudRate, "comboBoxBaudRate");
            this.comboBoxBaudRate.FormattingEnabled = true;
            this.comboBoxBaudRate.Items.AddRange(new object[] {
            resources.GetString("comboBoxBaudRate.Items"),
            resources.GetString("comboBoxBaudRate.Items1"),
            resources.GetString("comboBoxBaudRate.Items2")});
            this.comboBoxBaudRate.Name = "comboBoxBaudRate";
            // 
            // label87
            // 
            resources.ApplyResources(this.label87, "label87");
            this.label87.Name = "label87";
            // 
            // label86
            // 
            resources.ApplyResources(this.label86, "label86");
            this.label86.Name = "label86";
            // 
            // label82
            // 
            resources.ApplyResources(this.label82, "label82");
            this.label82.Name = "label82";
            // 
            // numericUpDownDeviceCommAddr
            // 
            resources.ApplyResources(this.numericUpDownDeviceCommAddr, "numericUpDownDeviceCommAddr");
            this.numericUpDownDeviceCommAddr.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownDeviceCommAddr.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDeviceCommAddr.Name = "numericUpDownDeviceCommAddr";
            this.numericUpDownDeviceCommAddr.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // tbxMessage
            // 
            this.tbxMessage.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.tbxMessage, "tbxMessage");
            this.tbxMessage.ForeColor = System.Drawing.Color.LightGray;
            this.tbxMessage.Name = "tbxMessage";
            // 
            // deviceSerialNumberLabel
            // 
            resources.ApplyResources(this.deviceSerialNumberLabel, "deviceSerialNumberLabel");
            this.deviceSerialNumberLabel.Name = "deviceSerialNumberLabel";
            // 
            // labelDeviceDefinitionNumberValidity
            // 
            resources.ApplyResources(this.labelDeviceDefinitionNumberValidity, "labelDeviceDefinitionNumberValidity");
            this.labelDeviceDefinitionNumberValidity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDeviceDefinitionNumberValidity.Name = "labelDeviceDefinitionNumberValidity";
            // 
            // numericUpDownDeviceDefinitionNumber
            // 
            resources.ApplyResources(this.numericUpDownDeviceDefinitionNumber, "numericUpDownDeviceDefinitionNumber");
            this.numericUpDownDeviceDefinitionNumber.Name = "numericUpDownDeviceDefinitionNumber";
            this.numericUpDownDeviceDefinitionNumber.ValueChanged += new System.EventHandler(this.numericUpDownDeviceDefinitionNumber_ValueChanged);
            // 
            // textBoxDeviceName
            // 
            resources.ApplyResources(this.textBoxDeviceName, "textBoxDeviceName");
            this.textBoxDeviceName.Name = "textBoxDeviceName";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // deviceTypeLabel
            // 
            resources.ApplyResources(this.deviceTypeLabel, "deviceTypeLabel");
            this.deviceTypeLabel.Name = "deviceTypeLabel";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // input1Tab
            // 
            this.input1Tab.BackColor = System.Drawing.Color.Transparent;
            this.input1Tab.Controls.Add(this.label17);
            this.input1Tab.Controls.Add(this.label19);
            this.input1Tab.Controls.Add(this.input1DecimalPointValue);
            this.input1Tab.Controls.Add(this.input1ChannelDefinition);
            this.input1Tab.Controls.Add(this.input1UnitBox);
            this.input1Tab.Controls.Add(this.label10);
            this.input1Tab.Controls.Add(this.label11);
            this.input1Tab.Controls.Add(this.input1ChannelCode);
            this.input1Tab.Controls.Add(this.label8);
            this.input1Tab.Controls.Add(this.groupBox8);
            this.input1Tab.Controls.Add(this.label5);
            resources.ApplyResources(this.input1Tab, "input1Tab");
            this.input1Tab.Name = "input1Tab";
            this.input1Tab.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.ForeColor = System.Drawing.Color.Red;
            this.label19.Name = "label19";
            // 
            // input1DecimalPointValue
            // 
            this.input1DecimalPointValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.input1DecimalPointValue.FormattingEnabled = true;
            this.input1DecimalPointValue.Items.AddRange(new object[] {
            resources.GetString("input1DecimalPointValue.Items"),
            resources.GetString("input1DecimalPointValue.Items1"),
            resources.GetString("input1DecimalPointValue.Items2"),
            resources.GetString("input1DecimalPointValue.Items3"),
            resources.GetString("input1DecimalPointValue.Items4"),
            resources.GetString("input1DecimalPointValue.Items5")});
            resources.ApplyResources(this.input1DecimalPointValue, "input1DecimalPointValue");
            this.input1DecimalPointValue.Name = "input1DecimalPointValue";
            // 
            // input1ChannelDefinition
            // 
            resources.ApplyResources(this.input1ChannelDefinition, "input1ChannelDefinition");
            this.input1ChannelDefinition.Name = "input1ChannelDefinition";
            // 
            // input1UnitBox
            // 
            resources.ApplyResources(this.input1UnitBox, "input1UnitBox");
            this.input1UnitBox.Name = "input1UnitBox";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // input1ChannelCode
            // 
            resources.ApplyResources(this.input1ChannelCode, "input1ChannelCode");
            this.input1ChannelCode.Name = "input1ChannelCode";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // groupBox8
            // 
            this.groupBox8.BackColor = System.Drawing.Color.Transparent;
            this.groupBox8.Controls.Add(this.Kanal1Panel);
            this.groupBox8.Controls.Add(this.AnalogInputType1);
            this.groupBox8.Controls.Add(this.AnalogInputTypeLabel1);
            this.groupBox8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(161)))));
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            // 
            // Kanal1Panel
            // 
            this.Kanal1Panel.Controls.Add(this.checkBoxCh1UseAlarmForSensorBreak);
            this.Kanal1Panel.Controls.Add(this.numericUpDownCh1Upper);
            this.Kanal1Panel.Controls.Add(this.registerNumericUpDownChannel1Shift);
            this.Kanal1Panel.Controls.Add(this.numericUpDownCh1Lower);
            this.Kanal1Panel.Controls.Add(this.checkBoxCh1AlarmActive);
            this.Kanal1Panel.Controls.Add(this.registerNumericUpDown3);
            this.Kanal1Panel.Controls.Add(this.registerComboBox3);
            this.Kanal1Panel.Controls.Add(this.input1InputGroupBox);
            this.Kanal1Panel.Controls.Add(this.label68);
            this.Kanal1Panel.Controls.Add(this.label39);
            this.Kanal1Panel.Controls.Add(this.label12);
            this.Kanal1Panel.Controls.Add(this.label38);
            this.Kanal1Panel.Controls.Add(this.label35);
            this.Kanal1Panel.Controls.Add(this.label2);
            resources.ApplyResources(this.Kanal1Panel, "Kanal1Panel");
            this.Kanal1Panel.Name = "Kanal1Panel";
            // 
            // checkBoxCh1UseAlarmForSensorBreak
            // 
            resources.ApplyResources(this.checkBoxCh1UseAlarmForSensorBreak, "checkBoxCh1UseAlarmForSensorBreak");
            this.checkBoxCh1UseAlarmForSensorBreak.ForeColor = System.Drawing.Color.Black;
            this.checkBoxCh1UseAlarmForSensorBreak.Name = "checkBoxCh1UseAlarmForSensorBreak";
            this.checkBoxCh1UseAlarmForSensorBreak.UseVisualStyleBackColor = true;
            // 
            // numericUpDownCh1Upper
            // 
            resources.ApplyResources(this.numericUpDownCh1Upper, "numericUpDownCh1Upper");
            this.numericUpDownCh1Upper.Name = "numericUpDownCh1Upper";
            // 
            // registerNumericUpDownChannel1Shift
            // 
            this.registerNumericUpDownChannel1Shift.AddCoefficient = 0M;
            this.registerNumericUpDownChannel1Shift.ConnectedRegister = null;
            this.registerNumericUpDownChannel1Shift.DecimalPlaces = 1;
            this.registerNumericUpDownChannel1Shift.DecimalPoint = 1;
            resources.ApplyResources(this.registerNumericUpDownChannel1Shift, "registerNumericUpDownChannel1Shift");
            this.registerNumericUpDownChannel1Shift.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.registerNumericUpDownChannel1Shift.Name = "registerNumericUpDownChannel1Shift";
            this.registerNumericUpDownChannel1Shift.RegisterAddress = ((short)(5));
            // 
            // numericUpDownCh1Lower
            // 
            resources.ApplyResources(this.numericUpDownCh1Lower, "numericUpDownCh1Lower");
            this.numericUpDownCh1Lower.Name = "numericUpDownCh1Lower";
            // 
            // checkBoxCh1AlarmActive
            // 
            resources.ApplyResources(this.checkBoxCh1AlarmActive, "checkBoxCh1AlarmActive");
            this.checkBoxCh1AlarmActive.ForeColor = System.Drawing.Color.Black;
            this.checkBoxCh1AlarmActive.Name = "checkBoxCh1AlarmActive";
            this.checkBoxCh1AlarmActive.UseVisualStyleBackColor = true;
            this.checkBoxCh1AlarmActive.CheckedChanged += new System.EventHandler(this.checkBoxCh1AlarmActive_CheckedChanged);
            // 
            // registerNumericUpDown3
            // 
            this.registerNumericUpDown3.AddCoefficient = 0M;
            this.registerNumericUpDown3.ConnectedRegister = null;
            this.registerNumericUpDown3.DecimalPlaces = 1;
            this.registerNumericUpDown3.DecimalPoint = 1;
            resources.ApplyResources(this.registerNumericUpDown3, "registerNumericUpDown3");
            this.registerNumericUpDown3.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.registerNumericUpDown3.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.registerNumericUpDown3.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.registerNumericUpDown3.Name = "registerNumericUpDown3";
            this.registerNumericUpDown3.RegisterAddress = ((short)(40));
            this.registerNumericUpDown3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // registerComboBox3
            // 
            this.registerComboBox3.AddCoefficient = 0M;
            this.registerComboBox3.ConnectedRegister = null;
            this.registerComboBox3.DecimalPoint = 0;
            this.registerComboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.registerComboBox3, "registerComboBox3");
            this.registerComboBox3.FormattingEnabled = true;
            this.registerComboBox3.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.registerComboBox3.Name = "registerComboBox3";
            this.registerComboBox3.RegisterAddress = ((short)(35));
            this.registerComboBox3.VisibleValue = -1;
            // 
            // input1InputGroupBox
            // 
            this.input1InputGroupBox.Controls.Add(this.registerNumericUpDown5);
            this.input1InputGroupBox.Controls.Add(this.registerNumericUpDown4);
            this.input1InputGroupBox.Controls.Add(this.registerNumericUpDown2);
            this.input1InputGroupBox.Controls.Add(this.registerNumericUpDown1);
            this.input1InputGroupBox.Controls.Add(this.input1Label2);
            this.input1InputGroupBox.Controls.Add(this.label9);
            this.input1InputGroupBox.Controls.Add(this.input1Label1);
            this.input1InputGroupBox.Controls.Add(this.label4);
            this.input1InputGroupBox.Controls.Add(this.label14);
            this.input1InputGroupBox.Controls.Add(this.label13);
            resources.ApplyResources(this.input1InputGroupBox, "input1InputGroupBox");
            this.input1InputGroupBox.Name = "input1InputGroupBox";
            // 
            // registerNumericUpDown5
            // 
            this.registerNumericUpDown5.AddCoefficient = 0M;
            this.registerNumericUpDown5.ConnectedRegister = null;
            this.registerNumericUpDown5.DecimalPlaces = 1;
            this.registerNumericUpDown5.DecimalPoint = 1;
            resources.ApplyResources(this.registerNumericUpDown5, "registerNumericUpDown5");
            this.registerNumericUpDown5.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.registerNumericUpDown5.Name = "registerNumericUpDown5";
            this.registerNumericUpDown5.RegisterAddress = ((short)(55));
            // 
            // registerNumericUpDown4
            // 
            this.registerNumericUpDown4.AddCoefficient = 0M;
            this.registerNumericUpDown4.ConnectedRegister = null;
            this.registerNumericUpDown4.DecimalPlaces = 1;
            this.registerNumericUpDown4.DecimalPoint = 1;
            resources.ApplyResources(this.registerNumericUpDown4, "registerNumericUpDown4");
            this.registerNumericUpDown4.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.registerNumericUpDown4.Name = "registerNumericUpDown4";
            this.registerNumericUpDown4.RegisterAddress = ((short)(50));
            // 
            // registerNumericUpDown2
            // 
            this.registerNumericUpDown2.AddCoefficient = 0M;
            this.registerNumericUpDown2.ConnectedRegister = null;
            this.registerNumericUpDown2.DecimalPlaces = 1;
            this.registerNumericUpDown2.DecimalPoint = 1;
            resources.ApplyResources(this.registerNumericUpDown2, "registerNumericUpDown2");
            this.registerNumericUpDown2.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.registerNumericUpDown2.Name = "registerNumericUpDown2";
            this.registerNumericUpDown2.RegisterAddress = ((short)(30));
            // 
            // registerNumericUpDown1
            // 
            this.registerNumericUpDown1.AddCoefficient = 0M;
            this.registerNumericUpDown1.ConnectedRegister = null;
            this.registerNumericUpDown1.DecimalPlaces = 1;
            this.registerNumericUpDown1.DecimalPoint = 1;
            resources.ApplyResources(this.registerNumericUpDown1, "registerNumericUpDown1");
            this.registerNumericUpDown1.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.registerNumericUpDown1.Name = "registerNumericUpDown1";
            this.registerNumericUpDown1.RegisterAddress = ((short)(25));
            // 
            // input1Label2
            // 
            this.input1Label2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.input1Label2, "input1Label2");
            this.input1Label2.ForeColor = System.Drawing.Color.Black;
            this.input1Label2.Name = "input1Label2";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Name = "label9";
            // 
            // input1Label1
            // 
            this.input1Label1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.input1Label1, "input1Label1");
            this.input1Label1.ForeColor = System.Drawing.Color.Black;
            this.input1Label1.Name = "input1Label1";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Name = "label14";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Name = "label13";
            // 
            // label68
            // 
            this.label68.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label68, "label68");
            this.label68.Name = "label68";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.ForeColor = System.Drawing.Color.Black;
            this.label39.Name = "label39";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Name = "label12";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.ForeColor = System.Drawing.Color.Black;
            this.label38.Name = "label38";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.ForeColor = System.Drawing.Color.Black;
            this.label35.Name = "label35";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // AnalogInputType1
            // 
            this.AnalogInputType1.AddCoefficient = 0M;
            this.AnalogInputType1.ConnectedRegister = null;
            this.AnalogInputType1.DecimalPoint = 0;
            this.AnalogInputType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.AnalogInputType1, "AnalogInputType1");
            this.AnalogInputType1.FormattingEnabled = true;
            this.AnalogInputType1.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.AnalogInputType1.Name = "AnalogInputType1";
            this.AnalogInputType1.RegisterAddress = ((short)(20));
            this.AnalogInputType1.VisibleValue = -1;
            // 
            // AnalogInputTypeLabel1
            // 
            resources.ApplyResources(this.AnalogInputTypeLabel1, "AnalogInputTypeLabel1");
            this.AnalogInputTypeLabel1.ForeColor = System.Drawing.Color.Black;
            this.AnalogInputTypeLabel1.Name = "AnalogInputTypeLabel1";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // input2Tab
            // 
            this.input2Tab.Controls.Add(this.label23);
            this.input2Tab.Controls.Add(this.label27);
            this.input2Tab.Controls.Add(this.input2DecimalPointValue);
            this.input2Tab.Controls.Add(this.input2ChannelCode);
            this.input2Tab.Controls.Add(this.input2ChannelDefinition);
            this.input2Tab.Controls.Add(this.groupBox2);
            this.input2Tab.Controls.Add(this.input2UnitBox);
            this.input2Tab.Controls.Add(this.label18);
            this.input2Tab.Controls.Add(this.label15);
            this.input2Tab.Controls.Add(this.label42);
            this.input2Tab.Controls.Add(this.label16);
            resources.ApplyResources(this.input2Tab, "input2Tab");
            this.input2Tab.Name = "input2Tab";
            this.input2Tab.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            this.label23.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.ForeColor = System.Drawing.Color.Red;
            this.label27.Name = "label27";
            // 
            // input2DecimalPointValue
            // 
            this.input2DecimalPointValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.input2DecimalPointValue.FormattingEnabled = true;
            this.input2DecimalPointValue.Items.AddRange(new object[] {
            resources.GetString("input2DecimalPointValue.Items"),
            resources.GetString("input2DecimalPointValue.Items1"),
            resources.GetString("input2DecimalPointValue.Items2"),
            resources.GetString("input2DecimalPointValue.Items3"),
            resources.GetString("input2DecimalPointValue.Items4"),
            resources.GetString("input2DecimalPointValue.Items5")});
            resources.ApplyResources(this.input2DecimalPointValue, "input2DecimalPointValue");
            this.input2DecimalPointValue.Name = "input2DecimalPointValue";
            // 
            // input2ChannelCode
            // 
            resources.ApplyResources(this.input2ChannelCode, "input2ChannelCode");
            this.input2ChannelCode.Name = "input2ChannelCode";
            // 
            // input2ChannelDefinition
            // 
            resources.ApplyResources(this.input2ChannelDefinition, "input2ChannelDefinition");
            this.input2ChannelDefinition.Name = "input2ChannelDefinition";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.Kanal2Panel);
            this.groupBox2.Controls.Add(this.AnalogInputType2);
            this.groupBox2.Controls.Add(this.AnalogInputTypeLabel2);
            this.groupBox2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(161)))));
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // Kanal2Panel
            // 
            this.Kanal2Panel.Controls.Add(this.label70);
            this.Kanal2Panel.Controls.Add(this.checkBoxCh2UseAlarmForSensorBreak);
            this.Kanal2Panel.Controls.Add(this.registerNumericUpDownChannel2Shift);
            this.Kanal2Panel.Controls.Add(this.numericUpDownCh2Upper);
            this.Kanal2Panel.Controls.Add(this.numericUpDownCh2Lower);
            this.Kanal2Panel.Controls.Add(this.checkBoxCh2AlarmActive);
            this.Kanal2Panel.Controls.Add(this.label49);
            this.Kanal2Panel.Controls.Add(this.label50);
            this.Kanal2Panel.Controls.Add(this.registerNumericUpDown11);
            this.Kanal2Panel.Controls.Add(this.registerComboBox9);
            this.Kanal2Panel.Controls.Add(this.panel2);
            this.Kanal2Panel.Controls.Add(this.label36);
            this.Kanal2Panel.Controls.Add(this.label41);
            this.Kanal2Panel.Controls.Add(this.label43);
            resources.ApplyResources(this.Kanal2Panel, "Kanal2Panel");
            this.Kanal2Panel.Name = "Kanal2Panel";
            // 
            // label70
            // 
            resources.ApplyResources(this.label70, "label70");
            this.label70.ForeColor = System.Drawing.Color.Black;
            this.label70.Name = "label70";
            // 
            // checkBoxCh2UseAlarmForSensorBreak
            // 
            resources.ApplyResources(this.checkBoxCh2UseAlarmForSensorBreak, "checkBoxCh2UseAlarmForSensorBreak");
            this.checkBoxCh2UseAlarmForSensorBreak.ForeColor = System.Drawing.Color.Black;
            this.checkBoxCh2UseAlarmForSensorBreak.Name = "checkBoxCh2UseAlarmForSensorBreak";
            this.checkBoxCh2UseAlarmForSensorBreak.UseVisualStyleBackColor = true;
            // 
            // registerNumericUpDownChannel2Shift
            // 
            this.registerNumericUpDownChannel2Shift.AddCoefficient = 0M;
            this.registerNumericUpDownChannel2Shift.ConnectedRegister = null;
            this.registerNumericUpDownChannel2Shift.DecimalPlaces = 1;
            this.registerNumericUpDownChannel2Shift.DecimalPoint = 1;
            resources.ApplyResources(this.registerNumericUpDownChannel2Shift, "registerNumericUpDownChannel2Shift");
            this.registerNumericUpDownChannel2Shift.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.registerNumericUpDownChannel2Shift.Name = "registerNumericUpDownChannel2Shift";
            this.registerNumericUpDownChannel2Shift.RegisterAddress = ((short)(6));
            // 
            // numericUpDownCh2Upper
            // 
            resources.ApplyResources(this.numericUpDownCh2Upper, "numericUpDownCh2Upper");
            this.numericUpDownCh2Upper.Name = "numericUpDownCh2Upper";
            // 
            // numericUpDownCh2Lower
            // 
            resources.ApplyResources(this.numericUpDownCh2Lower, "numericUpDownCh2Lower");
            this.numericUpDownCh2Lower.Name = "numericUpDownCh2Lower";
            // 
            // checkBoxCh2AlarmActive
            // 
            resources.ApplyResources(this.checkBoxCh2AlarmActive, "checkBoxCh2AlarmActive");
            this.checkBoxCh2AlarmActive.ForeColor = System.Drawing.Color.Black;
            this.checkBoxCh2AlarmActive.Name = "checkBoxCh2AlarmActive";
            this.checkBoxCh2AlarmActive.UseVisualStyleBackColor = true;
            this.checkBoxCh2AlarmActive.CheckedChanged += new System.EventHandler(this.checkBoxCh2AlarmActive_CheckedChanged);
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.ForeColor = System.Drawing.Color.Black;
            this.label49.Name = "label49";
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.ForeColor = System.Drawing.Color.Black;
            this.label50.Name = "label50";
            // 
            // registerNumericUpDown11
            // 
            this.registerNumericUpDown11.AddCoefficient = 0M;
            this.registerNumericUpDown11.ConnectedRegister = null;
            this.registerNumericUpDown11.DecimalPlaces = 1;
            this.registerNumericUpDown11.DecimalPoint = 1;
            resources.ApplyResources(this.registerNumericUpDown11, "registerNumericUpDown11");
            this.registerNumericUpDown11.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.registerNumericUpDown11.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.registerNumericUpDown11.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.registerNumericUpDown11.Name = "registerNumericUpDown11";
            this.registerNumericUpDown11.RegisterAddress = ((short)(41));
            this.registerNumericUpDown11.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // registerComboBox9
            // 
            this.registerComboBox9.AddCoefficient = 0M;
            this.registerComboBox9.ConnectedRegister = null;
            this.registerComboBox9.DecimalPoint = 0;
            this.registerComboBox9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.registerComboBox9, "registerComboBox9");
            this.registerComboBox9.FormattingEnabled = true;
            this.registerComboBox9.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.registerComboBox9.Name = "registerComboBox9";
            this.registerComboBox9.RegisterAddress = ((short)(36));
            this.registerComboBox9.VisibleValue = -1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.registerNumericUpDown12);
            this.panel2.Controls.Add(this.registerNumericUpDown13);
            this.panel2.Controls.Add(this.registerNumericUpDown14);
            this.panel2.Controls.Add(this.registerNumericUpDown15);
            this.panel2.Controls.Add(this.input2Label2);
            this.panel2.Controls.Add(this.label28);
            this.panel2.Controls.Add(this.input2Label1);
            this.panel2.Controls.Add(this.label30);
            this.panel2.Controls.Add(this.label31);
            this.panel2.Controls.Add(this.label32);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // registerNumericUpDown12
            // 
            this.registerNumericUpDown12.AddCoefficient = 0M;
            this.registerNumericUpDown12.ConnectedRegister = null;
            this.registerNumericUpDown12.DecimalPlaces = 1;
            this.registerNumericUpDown12.DecimalPoint = 1;
            resources.ApplyResources(this.registerNumericUpDown12, "registerNumericUpDown12");
            this.registerNumericUpDown12.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.registerNumericUpDown12.Name = "registerNumericUpDown12";
            this.registerNumericUpDown12.RegisterAddress = ((short)(56));
            // 
            // registerNumericUpDown13
            // 
            this.registerNumericUpDown13.AddCoefficient = 0M;
            this.registerNumericUpDown13.ConnectedRegister = null;
            this.registerNumericUpDown13.DecimalPlaces = 1;
            this.registerNumericUpDown13.DecimalPoint = 1;
            resources.ApplyResources(this.registerNumericUpDown13, "registerNumericUpDown13");
            this.registerNumericUpDown13.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.registerNumericUpDown13.Name = "registerNumericUpDown13";
            this.registerNumericUpDown13.RegisterAddress = ((short)(51));
            // 
            // registerNumericUpDown14
            // 
            this.registerNumericUpDown14.AddCoefficient = 0M;
            this.registerNumericUpDown14.ConnectedRegister = null;
            this.registerNumericUpDown14.DecimalPlaces = 1;
            this.registerNumericUpDown14.DecimalPoint = 1;
            resources.ApplyResources(this.registerNumericUpDown14, "registerNumericUpDown14");
            this.registerNumericUpDown14.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.registerNumericUpDown14.Name = "registerNumericUpDown14";
            this.registerNumericUpDown14.RegisterAddress = ((short)(31));
            // 
            // registerNumericUpDown15
            // 
            this.registerNumericUpDown15.AddCoefficient = 0M;
            this.registerNumericUpDown15.ConnectedRegister = null;
            this.registerNumericUpDown15.DecimalPlaces = 1;
            this.registerNumericUpDown15.DecimalPoint = 1;
            resources.ApplyResources(this.registerNumericUpDown15, "registerNumericUpDown15");
            this.registerNumericUpDown15.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.registerNumericUpDown15.Name = "registerNumericUpDown15";
            this.registerNumericUpDown15.RegisterAddress = ((short)(26));
            // 
            // input2Label2
            // 
            this.input2Label2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.input2Label2, "input2Label2");
            this.input2Label2.ForeColor = System.Drawing.Color.Black;
            this.input2Label2.Name = "input2Label2";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.Name = "label28";
            // 
            // input2Label1
            // 
            this.input2Label1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.input2Label1, "input2Label1");
            this.input2Label1.ForeColor = System.Drawing.Color.Black;
            this.input2Label1.Name = "input2Label1";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Name = "label30";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.Name = "label31";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.ForeColor = System.Drawing.Color.Black;
            this.label32.Name = "label32";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.ForeColor = System.Drawing.Color.Black;
            this.label36.Name = "label36";
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.ForeColor = System.Drawing.Color.Black;
            this.label41.Name = "label41";
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.ForeColor = System.Drawing.Color.Black;
            this.label43.Name = "label43";
            // 
            // AnalogInputType2
            // 
            this.AnalogInputType2.AddCoefficient = 0M;
            this.AnalogInputType2.ConnectedRegister = null;
            this.AnalogInputType2.DecimalPoint = 0;
            this.AnalogInputType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.AnalogInputType2, "AnalogInputType2");
            this.AnalogInputType2.FormattingEnabled = true;
            this.AnalogInputType2.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.AnalogInputType2.Name = "AnalogInputType2";
            this.AnalogInputType2.RegisterAddress = ((short)(21));
            this.AnalogInputType2.VisibleValue = -1;
            // 
            // AnalogInputTypeLabel2
            // 
            resources.ApplyResources(this.AnalogInputTypeLabel2, "AnalogInputTypeLabel2");
            this.AnalogInputTypeLabel2.ForeColor = System.Drawing.Color.Black;
            this.AnalogInputTypeLabel2.Name = "AnalogInputTypeLabel2";
            // 
            // input2UnitBox
            // 
            resources.ApplyResources(this.input2UnitBox, "input2UnitBox");
            this.input2UnitBox.Name = "input2UnitBox";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.ForeColor = System.Drawing.Color.Black;
            this.label42.Name = "label42";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // input3Tab
            // 
            this.input3Tab.Controls.Add(this.label34);
            this.input3Tab.Controls.Add(this.label40);
            this.input3Tab.Controls.Add(this.input3DecimalPointValue);
            this.input3Tab.Controls.Add(this.input3ChannelCode);
            this.input3Tab.Controls.Add(this.input3ChannelDefinition);
            this.input3Tab.Controls.Add(this.input3UnitBox);
            this.input3Tab.Controls.Add(this.label24);
            this.input3Tab.Controls.Add(this.label25);
            this.input3Tab.Controls.Add(this.label26);
            this.input3Tab.Controls.Add(this.label60);
            this.input3Tab.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.input3Tab, "input3Tab");
            this.input3Tab.Name = "input3Tab";
            this.input3Tab.UseVisualStyleBackColor = true;
            // 
            // label34
            // 
            this.label34.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.ForeColor = System.Drawing.Color.Red;
            this.label40.Name = "label40";
            // 
            // input3DecimalPointValue
            // 
            this.input3DecimalPointValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.input3DecimalPointValue.FormattingEnabled = true;
            this.input3DecimalPointValue.Items.AddRange(new object[] {
            resources.GetString("input3DecimalPointValue.Items"),
            resources.GetString("input3DecimalPointValue.Items1"),
            resources.GetString("input3DecimalPointValue.Items2"),
            resources.GetString("input3DecimalPointValue.Items3"),
            resources.GetString("input3DecimalPointValue.Items4"),
            resources.GetString("input3DecimalPointValue.Items5")});
            resources.ApplyResources(this.input3DecimalPointValue, "input3DecimalPointValue");
            this.input3DecimalPointValue.Name = "input3DecimalPointValue";
            // 
            // input3ChannelCode
            // 
            resources.ApplyResources(this.input3ChannelCode, "input3ChannelCode");
            this.input3ChannelCode.Name = "input3ChannelCode";
            // 
            // input3ChannelDefinition
            // 
            resources.ApplyResources(this.input3ChannelDefinition, "input3ChannelDefinition");
            this.input3ChannelDefinition.Name = "input3ChannelDefinition";
            // 
            // input3UnitBox
            // 
            resources.ApplyResources(this.input3UnitBox, "input3UnitBox");
            this.input3UnitBox.Name = "input3UnitBox";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label60
            // 
            resources.ApplyResources(this.label60, "label60");
            this.label60.ForeColor = System.Drawing.Color.Black;
            this.label60.Name = "label60";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.Kanal3Panel);
            this.groupBox3.Controls.Add(this.AnalogInputType3);
            this.groupBox3.Controls.Add(this.AnalogInputTypeLabel3);
            this.groupBox3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(161)))));
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // Kanal3Panel
            // 
            this.Kanal3Panel.Controls.Add(this.label74);
            this.Kanal3Panel.Controls.Add(this.checkBoxCh3UseAlarmForSensorBreak);
            this.Kanal3Panel.Controls.Add(this.registerNumericUpDownChannel3Shift);
            this.Kanal3Panel.Controls.Add(this.numericUpDownCh3Upper);
            this.Kanal3Panel.Controls.Add(this.numericUpDownCh3Lower);
            this.Kanal3Panel.Controls.Add(this.checkBoxCh3AlarmActive);
            this.Kanal3Panel.Controls.Add(this.label51);
            this.Kanal3Panel.Controls.Add(this.label52);
            this.Kanal3Panel.Controls.Add(this.registerNumericUpDown16);
            this.Kanal3Panel.Controls.Add(this.registerComboBox12);
            this.Kanal3Panel.Controls.Add(this.panel3);
            this.Kanal3Panel.Controls.Add(this.label57);
            this.Kanal3Panel.Controls.Add(this.label59);
            this.Kanal3Panel.Controls.Add(this.label61);
            resources.ApplyResources(this.Kanal3Panel, "Kanal3Panel");
            this.Kanal3Panel.Name = "Kanal3Panel";
            // 
            // label74
            // 
            resources.ApplyResources(this.label74, "label74");
            this.label74.ForeColor = System.Drawing.Color.Black;
            this.label74.Name = "label74";
            // 
            // checkBoxCh3UseAlarmForSensorBreak
            // 
            resources.ApplyResources(this.checkBoxCh3UseAlarmForSensorBreak, "checkBoxCh3UseAlarmForSensorBreak");
            this.checkBoxCh3UseAlarmForSensorBreak.ForeColor = System.Drawing.Color.Black;
            this.checkBoxCh3UseAlarmForSensorBreak.Name = "checkBoxCh3UseAlarmForSensorBreak";
            this.checkBoxCh3UseAlarmForSensorBreak.UseVisualStyleBackColor = true;
            // 
            // registerNumericUpDownChannel3Shift
            // 
            this.registerNumericUpDownChannel3Shift.AddCoefficient = 0M;
            this.registerNumericUpDownChannel3Shift.ConnectedRegister = null;
            this.registerNumericUpDownChannel3Shift.DecimalPlaces = 1;
            this.registerNumericUpDownChannel3Shift.DecimalPoint = 1;
            resources.ApplyResources(this.registerNumericUpDownChannel3Shift, "registerNumericUpDownChannel3Shift");
            this.registerNumericUpDownChannel3Shift.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.registerNumericUpDownChannel3Shift.Name = "registerNumericUpDownChannel3Shift";
            this.registerNumericUpDownChannel3Shift.RegisterAddress = ((short)(7));
            // 
            // numericUpDownCh3Upper
            // 
            resources.ApplyResources(this.numericUpDownCh3Upper, "numericUpDownCh3Upper");
            this.numericUpDownCh3Upper.Name = "numericUpDownCh3Upper";
            // 
            // numericUpDownCh3Lower
            // 
            resources.ApplyResources(this.numericUpDownCh3Lower, "numericUpDownCh3Lower");
            this.numericUpDownCh3Lower.Name = "numericUpDownCh3Lower";
            // 
            // checkBoxCh3AlarmActive
            // 
            resources.ApplyResources(this.checkBoxCh3AlarmActive, "checkBoxCh3AlarmActive");
            this.checkBoxCh3AlarmActive.ForeColor = System.Drawing.Color.Black;
            this.checkBoxCh3AlarmActive.Name = "checkBoxCh3AlarmActive";
            this.checkBoxCh3AlarmActive.UseVisualStyleBackColor = true;
            this.checkBoxCh3AlarmActive.CheckedChanged += new System.EventHandler(this.checkBoxCh3AlarmActive_CheckedChanged);
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.ForeColor = System.Drawing.Color.Black;
            this.label51.Name = "label51";
            // 
            // label52
            // 
            resources.ApplyResources(this.label52, "label52");
            this.label52.ForeColor = System.Drawing.Color.Black;
            this.label52.Name = "label52";
            // 
            // registerNumericUpDown16
            // 
            this.registerNumericUpDown16.AddCoefficient = 0M;
            this.registerNumericUpDown16.ConnectedRegister = null;
            this.registerNumericUpDown16.DecimalPlaces = 1;
            this.registerNumericUpDown16.DecimalPoint = 1;
            resources.ApplyResources(this.registerNumericUpDown16, "registerNumericUpDown16");
            this.registerNumericUpDown16.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.registerNumericUpDown16.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.registerNumericUpDown16.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.registerNumericUpDown16.Name = "registerNumericUpDown16";
            this.registerNumericUpDown16.RegisterAddress = ((short)(42));
            this.registerNumericUpDown16.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // registerComboBox12
            // 
            this.registerComboBox12.AddCoefficient = 0M;
            this.registerComboBox12.ConnectedRegister = null;
            this.registerComboBox12.DecimalPoint = 0;
            this.registerComboBox12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.registerComboBox12, "registerComboBox12");
            this.registerComboBox12.FormattingEnabled = true;
            this.registerComboBox12.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.registerComboBox12.Name = "registerComboBox12";
            this.registerComboBox12.RegisterAddress = ((short)(37));
            this.registerComboBox12.VisibleValue = -1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.registerNumericUpDown17);
            this.panel3.Controls.Add(this.registerNumericUpDown18);
            this.panel3.Controls.Add(this.registerNumericUpDown19);
            this.panel3.Controls.Add(this.registerNumericUpDown20);
            this.panel3.Controls.Add(this.input3Label2);
            this.panel3.Controls.Add(this.label46);
            this.panel3.Controls.Add(this.input3Label1);
            this.panel3.Controls.Add(this.label53);
            this.panel3.Controls.Add(this.label54);
            this.panel3.Controls.Add(this.label55);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // registerNumericUpDown17
            // 
            this.registerNumericUpDown17.AddCoefficient = 0M;
            this.registerNumericUpDown17.ConnectedRegister = null;
            this.registerNumericUpDown17.DecimalPlaces = 1;
            this.registerNumericUpDown17.DecimalPoint = 1;
            resources.ApplyResources(this.registerNumericUpDown17, "registerNumericUpDown17");
            this.registerNumericUpDown17.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.registerNumericUpDown17.Name = "registerNumericUpDown17";
            this.registerNumericUpDown17.RegisterAddress = ((short)(57));
            // 
            // registerNumericUpDown18
            // 
            this.registerNumericUpDown18.AddCoefficient = 0M;
            this.registerNumericUpDown18.ConnectedRegister = null;
            this.registerNumericUpDown18.DecimalPlaces = 1;
            this.registerNumericUpDown18.DecimalPoint = 1;
            resources.ApplyResources(this.registerNumericUpDown18, "registerNumericUpDown18");
            this.registerNumericUpDown18.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.registerNumericUpDown18.Name = "registerNumericUpDown18";
            this.registerNumericUpDown18.RegisterAddress = ((short)(52));
            // 
            // registerNumericUpDown19
            // 
            this.registerNumericUpDown19.AddCoefficient = 0M;
            this.registerNumericUpDown19.ConnectedRegister = null;
            this.registerNumericUpDown19.DecimalPlaces = 1;
            this.registerNumericUpDown19.DecimalPoint = 1;
            resources.ApplyResources(this.registerNumericUpDown19, "registerNumericUpDown19");
            this.registerNumericUpDown19.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.registerNumericUpDown19.Name = "registerNumericUpDown19";
            this.registerNumericUpDown19.RegisterAddress = ((short)(32));
            // 
            // registerNumericUpDown20
            // 
            this.registerNumericUpDown20.AddCoefficient = 0M;
            this.registerNumericUpDown20.ConnectedRegister = null;
            this.registerNumericUpDown20.DecimalPlaces = 1;
            this.registerNumericUpDown20.DecimalPoint = 1;
            resources.ApplyResources(this.registerNumericUpDown20, "registerNumericUpDown20");
            this.registerNumericUpDown20.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.registerNumericUpDown20.Name = "registerNumericUpDown20";
            this.registerNumericUpDown20.RegisterAddress = ((short)(27));
            // 
            // input3Label2
            // 
            this.input3Label2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.input3Label2, "input3Label2");
            this.input3Label2.ForeColor = System.Drawing.Color.Black;
            this.input3Label2.Name = "input3Label2";
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.ForeColor = System.Drawing.Color.Black;
            this.label46.Name = "label46";
            // 
            // input3Label1
            // 
            this.input3Label1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.input3Label1, "input3Label1");
            this.input3Label1.ForeColor = System.Drawing.Color.Black;
            this.input3Label1.Name = "input3Label1";
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.ForeColor = System.Drawing.Color.Black;
            this.label53.Name = "label53";
            // 
            // label54
            // 
            resources.ApplyResources(this.label54, "label54");
            this.label54.ForeColor = System.Drawing.Color.Black;
            this.label54.Name = "label54";
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.ForeColor = System.Drawing.Color.Black;
            this.label55.Name = "label55";
            // 
            // label57
            // 
            resources.ApplyResources(this.label57, "label57");
            this.label57.ForeColor = System.Drawing.Color.Black;
            this.label57.Name = "label57";
            // 
            // label59
            // 
            resources.ApplyResources(this.label59, "label59");
            this.label59.ForeColor = System.Drawing.Color.Black;
            this.label59.Name = "label59";
            // 
            // label61
            // 
            resources.ApplyResources(this.label61, "label61");
            this.label61.ForeColor = System.Drawing.Color.Black;
            this.label61.Name = "label61";
            // 
            // AnalogInputType3
            // 
            this.AnalogInputType3.AddCoefficient = 0M;
            this.AnalogInputType3.ConnectedRegister = null;
            this.AnalogInputType3.DecimalPoint = 0;
            this.AnalogInputType3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.AnalogInputType3, "AnalogInputType3");
            this.AnalogInputType3.FormattingEnabled = true;
            this.AnalogInputType3.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.AnalogInputType3.Name = "AnalogInputType3";
            this.AnalogInputType3.RegisterAddress = ((short)(22));
            this.AnalogInputType3.VisibleValue = -1;
            // 
            // AnalogInputTypeLabel3
            // 
            resources.ApplyResources(this.AnalogInputTypeLabel3, "AnalogInputTypeLabel3");
            this.AnalogInputTypeLabel3.ForeColor = System.Drawing.Color.Black;
            this.AnalogInputTypeLabel3.Name = "AnalogInputTypeLabel3";
            // 
            // input4Tab
            // 
            this.input4Tab.Controls.Add(this.label44);
            this.input4Tab.Controls.Add(this.label45);
            this.input4Tab.Controls.Add(this.input4DecimalPointValue);
            this.input4Tab.Controls.Add(this.input4ChannelCode);
            this.input4Tab.Controls.Add(this.input4ChannelDefinition);
            this.input4Tab.Controls.Add(this.input4UnitBox);
            this.input4Tab.Controls.Add(this.label20);
            this.input4Tab.Controls.Add(this.label21);
            this.input4Tab.Controls.Add(this.label22);
            this.input4Tab.Controls.Add(this.label72);
            this.input4Tab.Controls.Add(this.groupBox4);
            resources.ApplyResources(this.input4Tab, "input4Tab");
            this.input4Tab.Name = "input4Tab";
            this.input4Tab.UseVisualStyleBackColor = true;
            // 
            // label44
            // 
            this.label44.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.ForeColor = System.Drawing.Color.Red;
            this.label45.Name = "label45";
            // 
            // input4DecimalPointValue
            // 
            this.input4DecimalPointValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.input4DecimalPointValue.FormattingEnabled = true;
            this.input4DecimalPointValue.Items.AddRange(new object[] {
            resources.GetString("input4DecimalPointValue.Items"),
            resources.GetString("input4DecimalPointValue.Items1"),
            resources.GetString("input4DecimalPointValue.Items2"),
            resources.GetString("input4DecimalPointValue.Items3"),
            resources.GetString("input4DecimalPointValue.Items4"),
            resources.GetString("input4DecimalPointValue.Items5")});
            resources.ApplyResources(this.input4DecimalPointValue, "input4DecimalPointValue");
            this.input4DecimalPointValue.Name = "input4DecimalPointValue";
            // 
            // input4ChannelCode
            // 
            resources.ApplyResources(this.input4ChannelCode, "input4ChannelCode");
            this.input4ChannelCode.Name = "input4ChannelCode";
            // 
            // input4ChannelDefinition
            // 
            resources.ApplyResources(this.input4ChannelDefinition, "input4ChannelDefinition");
            this.input4ChannelDefinition.Name = "input4ChannelDefinition";
            // 
            // input4UnitBox
            // 
            resources.ApplyResources(this.input4UnitBox, "input4UnitBox");
            this.input4UnitBox.Name = "input4UnitBox";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label72
            // 
            resources.ApplyResources(this.label72, "label72");
            this.label72.ForeColor = System.Drawing.Color.Black;
            this.label72.Name = "label72";
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.Controls.Add(this.Kanal4Panel);
            this.groupBox4.Controls.Add(this.AnalogInputType4);
            this.groupBox4.Controls.Add(this.AnalogInputTypeLabel4);
            this.groupBox4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(161)))));
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // Kanal4Panel
            // 
            this.Kanal4Panel.Controls.Add(this.label76);
            this.Kanal4Panel.Controls.Add(this.checkBoxCh4UseAlarmForSensorBreak);
            this.Kanal4Panel.Controls.Add(this.registerNumericUpDownChannel4Shift);
            this.Kanal4Panel.Controls.Add(this.numericUpDownCh4Upper);
            this.Kanal4Panel.Controls.Add(this.numericUpDownCh4Lower);
            this.Kanal4Panel.Controls.Add(this.checkBoxCh4AlarmActive);
            this.Kanal4Panel.Controls.Add(this.label56);
            this.Kanal4Panel.Controls.Add(this.label58);
            this.Kanal4Panel.Controls.Add(this.registerNumericUpDown21);
            this.Kanal4Panel.Controls.Add(this.registerComboBox15);
            this.Kanal4Panel.Controls.Add(this.panel4);
            this.Kanal4Panel.Controls.Add(this.label69);
            this.Kanal4Panel.Controls.Add(this.label71);
            this.Kanal4Panel.Controls.Add(this.label73);
            resources.ApplyResources(this.Kanal4Panel, "Kanal4Panel");
            this.Kanal4Panel.Name = "Kanal4Panel";
            // 
            // label76
            // 
            resources.ApplyResources(this.label76, "label76");
            this.label76.ForeColor = System.Drawing.Color.Black;
            this.label76.Name = "label76";
            // 
            // checkBoxCh4UseAlarmForSensorBreak
            // 
            resources.ApplyResources(this.checkBoxCh4UseAlarmForSensorBreak, "checkBoxCh4UseAlarmForSensorBreak");
            this.checkBoxCh4UseAlarmForSensorBreak.ForeColor = System.Drawing.Color.Black;
            this.checkBoxCh4UseAlarmForSensorBreak.Name = "checkBoxCh4UseAlarmForSensorBreak";
            this.checkBoxCh4UseAlarmForSensorBreak.UseVisualStyleBackColor = true;
            // 
            // registerNumericUpDownChannel4Shift
            // 
            this.registerNumericUpDownChannel4Shift.AddCoefficient = 0M;
            this.registerNumericUpDownChannel4Shift.ConnectedRegister = null;
            this.registerNumericUpDownChannel4Shift.DecimalPlaces = 1;
            this.registerNumericUpDownChannel4Shift.DecimalPoint = 1;
            resources.ApplyResources(this.registerNumericUpDownChannel4Shift, "registerNumericUpDownChannel4Shift");
            this.registerNumericUpDownChannel4Shift.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.registerNumericUpDownChannel4Shift.Name = "registerNumericUpDownChannel4Shift";
            this.registerNumericUpDownChannel4Shift.RegisterAddress = ((short)(8));
            // 
            // numericUpDownCh4Upper
            // 
            resources.ApplyResources(this.numericUpDownCh4Upper, "numericUpDownCh4Upper");
            this.numericUpDownCh4Upper.Name = "numericUpDownCh4Upper";
            // 
            // numericUpDownCh4Lower
            // 
            resources.ApplyResources(this.numericUpDownCh4Lower, "numericUpDownCh4Lower");
            this.numericUpDownCh4Lower.Name = "numericUpDownCh4Lower";
            // 
            // checkBoxCh4AlarmActive
            // 
            resources.ApplyResources(this.checkBoxCh4AlarmActive, "checkBoxCh4AlarmActive");
            this.checkBoxCh4AlarmActive.ForeColor = System.Drawing.Color.Black;
            this.checkBoxCh4AlarmActive.Name = "checkBoxCh4AlarmActive";
            this.checkBoxCh4AlarmActive.UseVisualStyleBackColor = true;
            this.checkBoxCh4AlarmActive.CheckedChanged += new System.EventHandler(this.checkBoxCh4AlarmActive_CheckedChanged);
            // 
            // label56
            // 
            resources.ApplyResources(this.label56, "label56");
            this.label56.ForeColor = System.Drawing.Color.Black;
            this.label56.Name = "label56";
            // 
            // label58
            // 
            resources.ApplyResources(this.label58, "label58");
            this.label58.ForeColor = System.Drawing.Color.Black;
            this.label58.Name = "label58";
            // 
            // registerNumericUpDown21
            // 
            this.registerNumericUpDown21.AddCoefficient = 0M;
            this.registerNumericUpDown21.ConnectedRegister = null;
            this.registerNumericUpDown21.DecimalPlaces = 1;
            this.registerNumericUpDown21.DecimalPoint = 1;
            resources.ApplyResources(this.registerNumericUpDown21, "registerNumericUpDown21");
            this.registerNumericUpDown21.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.registerNumericUpDown21.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.registerNumericUpDown21.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.registerNumericUpDown21.Name = "registerNumericUpDown21";
            this.registerNumericUpDown21.RegisterAddress = ((short)(43));
            this.registerNumericUpDown21.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // registerComboBox15
            // 
            this.registerComboBox15.AddCoefficient = 0M;
            this.registerComboBox15.ConnectedRegister = null;
            this.registerComboBox15.DecimalPoint = 0;
            this.registerComboBox15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.registerComboBox15, "registerComboBox15");
            this.registerComboBox15.FormattingEnabled = true;
            this.registerComboBox15.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.registerComboBox15.Name = "registerComboBox15";
            this.registerComboBox15.RegisterAddress = ((short)(38));
            this.registerComboBox15.VisibleValue = -1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.registerNumericUpDown22);
            this.panel4.Controls.Add(this.registerNumericUpDown23);
            this.panel4.Controls.Add(this.registerNumericUpDown24);
            this.panel4.Controls.Add(this.registerNumericUpDown25);
            this.panel4.Controls.Add(this.input4Label2);
            this.panel4.Controls.Add(this.label63);
            this.panel4.Controls.Add(this.input4Label1);
            this.panel4.Controls.Add(this.label65);
            this.panel4.Controls.Add(this.label66);
            this.panel4.Controls.Add(this.label67);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // registerNumericUpDown22
            // 
            this.registerNumericUpDown22.AddCoefficient = 0M;
            this.registerNumericUpDown22.ConnectedRegister = null;
            this.registerNumericUpDown22.DecimalPlaces = 1;
            this.registerNumericUpDown22.DecimalPoint = 1;
            resources.ApplyResources(this.registerNumericUpDown22, "registerNumericUpDown22");
            this.registerNumericUpDown22.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.registerNumericUpDown22.Name = "registerNumericUpDown22";
            this.registerNumericUpDown22.RegisterAddress = ((short)(58));
            // 
            // registerNumericUpDown23
            // 
            this.registerNumericUpDown23.AddCoefficient = 0M;
            this.registerNumericUpDown23.ConnectedRegister = null;
            this.registerNumericUpDown23.DecimalPlaces = 1;
            this.registerNumericUpDown23.DecimalPoint = 1;
            resources.ApplyResources(this.registerNumericUpDown23, "registerNumericUpDown23");
            this.registerNumericUpDown23.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.registerNumericUpDown23.Name = "registerNumericUpDown23";
            this.registerNumericUpDown23.RegisterAddress = ((short)(53));
            // 
            // registerNumericUpDown24
            // 
            this.registerNumericUpDown24.AddCoefficient = 0M;
            this.registerNumericUpDown24.ConnectedRegister = null;
            this.registerNumericUpDown24.DecimalPlaces = 1;
            this.registerNumericUpDown24.DecimalPoint = 1;
            resources.ApplyResources(this.registerNumericUpDown24, "registerNumericUpDown24");
            this.registerNumericUpDown24.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.registerNumericUpDown24.Name = "registerNumericUpDown24";
            this.registerNumericUpDown24.RegisterAddress = ((short)(33));
            // 
            // registerNumericUpDown25
            // 
            this.registerNumericUpDown25.AddCoefficient = 0M;
            this.registerNumericUpDown25.ConnectedRegister = null;
            this.registerNumericUpDown25.DecimalPlaces = 1;
            this.registerNumericUpDown25.DecimalPoint = 1;
            resources.ApplyResources(this.registerNumericUpDown25, "registerNumericUpDown25");
            this.registerNumericUpDown25.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.registerNumericUpDown25.Name = "registerNumericUpDown25";
            this.registerNumericUpDown25.RegisterAddress = ((short)(28));
            // 
            // input4Label2
            // 
            this.input4Label2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.input4Label2, "input4Label2");
            this.input4Label2.ForeColor = System.Drawing.Color.Black;
            this.input4Label2.Name = "input4Label2";
            // 
            // label63
            // 
            resources.ApplyResources(this.label63, "label63");
            this.label63.ForeColor = System.Drawing.Color.Black;
            this.label63.Name = "label63";
            // 
            // input4Label1
            // 
            this.input4Label1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.input4Label1, "input4Label1");
            this.input4Label1.ForeColor = System.Drawing.Color.Black;
            this.input4Label1.Name = "input4Label1";
            // 
            // label65
            // 
            resources.ApplyResources(this.label65, "label65");
            this.label65.ForeColor = System.Drawing.Color.Black;
            this.label65.Name = "label65";
            // 
            // label66
            // 
            resources.ApplyResources(this.label66, "label66");
            this.label66.ForeColor = System.Drawing.Color.Black;
            this.label66.Name = "label66";
            // 
            // label67
            // 
            resources.ApplyResources(this.label67, "label67");
            this.label67.ForeColor = System.Drawing.Color.Black;
            this.label67.Name = "label67";
            // 
            // label69
            // 
            resources.ApplyResources(this.label69, "label69");
            this.label69.ForeColor = System.Drawing.Color.Black;
            this.label69.Name = "label69";
            // 
            // label71
            // 
            resources.ApplyResources(this.label71, "label71");
            this.label71.ForeColor = System.Drawing.Color.Black;
            this.label71.Name = "label71";
            // 
            // label73
            // 
            resources.ApplyResources(this.label73, "label73");
            this.label73.ForeColor = System.Drawing.Color.Black;
            this.label73.Name = "label73";
            // 
            // AnalogInputType4
            // 
            this.AnalogInputType4.AddCoefficient = 0M;
            this.AnalogInputType4.ConnectedRegister = null;
            this.AnalogInputType4.DecimalPoint = 0;
            this.AnalogInputType4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.AnalogInputType4, "AnalogInputType4");
            this.AnalogInputType4.FormattingEnabled = true;
            this.AnalogInputType4.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.AnalogInputType4.Name = "AnalogInputType4";
            this.AnalogInputType4.RegisterAddress = ((short)(23));
            this.AnalogInputType4.VisibleValue = -1;
            // 
            // AnalogInputTypeLabel4
            // 
            resources.ApplyResources(this.AnalogInputTypeLabel4, "AnalogInputTypeLabel4");
            this.AnalogInputTypeLabel4.ForeColor = System.Drawing.Color.Black;
            this.AnalogInputTypeLabel4.Name = "AnalogInputTypeLabel4";
            // 
            // input5Tab
            // 
            this.input5Tab.Controls.Add(this.label47);
            this.input5Tab.Controls.Add(this.label48);
            this.input5Tab.Controls.Add(this.input5DecimalPointValue);
            this.input5Tab.Controls.Add(this.input5ChannelCode);
            this.input5Tab.Controls.Add(this.input5ChannelDefinition);
            this.input5Tab.Controls.Add(this.input5UnitBox);
            this.input5Tab.Controls.Add(this.label29);
            this.input5Tab.Controls.Add(this.label33);
            this.input5Tab.Controls.Add(this.label37);
            this.input5Tab.Controls.Add(this.label84);
            this.input5Tab.Controls.Add(this.groupBox5);
            resources.ApplyResources(this.input5Tab, "input5Tab");
            this.input5Tab.Name = "input5Tab";
            this.input5Tab.UseVisualStyleBackColor = true;
            // 
            // label47
            // 
            this.label47.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.ForeColor = System.Drawing.Color.Red;
            this.label48.Name = "label48";
            // 
            // input5DecimalPointValue
            // 
            this.input5DecimalPointValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.input5DecimalPointValue.FormattingEnabled = true;
            this.input5DecimalPointValue.Items.AddRange(new object[] {
            resources.GetString("input5DecimalPointValue.Items"),
            resources.GetString("input5DecimalPointValue.Items1"),
            resources.GetString("input5DecimalPointValue.Items2"),
            resources.GetString("input5DecimalPointValue.Items3"),
            resources.GetString("input5DecimalPointValue.Items4"),
            resources.GetString("input5DecimalPointValue.Items5")});
            resources.ApplyResources(this.input5DecimalPointValue, "input5DecimalPointValue");
            this.input5DecimalPointValue.Name = "input5DecimalPointValue";
            // 
            // input5ChannelCode
            // 
            resources.ApplyResources(this.input5ChannelCode, "input5ChannelCode");
            this.input5ChannelCode.Name = "input5ChannelCode";
            // 
            // input5ChannelDefinition
            // 
            resources.ApplyResources(this.input5ChannelDefinition, "input5ChannelDefinition");
            this.input5ChannelDefinition.Name = "input5ChannelDefinition";
            // 
            // input5UnitBox
            // 
            resources.ApplyResources(this.input5UnitBox, "input5UnitBox");
            this.input5UnitBox.Name = "input5UnitBox";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // label84
            // 
            resources.ApplyResources(this.label84, "label84");
            this.label84.ForeColor = System.Drawing.Color.Black;
            this.label84.Name = "label84";
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.Transparent;
            this.groupBox5.Controls.Add(this.Kanal5Panel);
            this.groupBox5.Controls.Add(this.AnalogInputType5);
            this.groupBox5.Controls.Add(this.AnalogInputTypeLabel5);
            this.groupBox5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(161)))));
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // Kanal5Panel
            // 
            this.Kanal5Panel.Controls.Add(this.label80);
            this.Kanal5Panel.Controls.Add(this.checkBoxCh5UseAlarmForSensorBreak);
            this.Kanal5Panel.Controls.Add(this.registerNumericUpDownChannel5Shift);
            this.Kanal5Panel.Controls.Add(this.numericUpDownCh5Upper);
            this.Kanal5Panel.Controls.Add(this.numericUpDownCh5Lower);
            this.Kanal5Panel.Controls.Add(this.checkBoxCh5AlarmActive);
            this.Kanal5Panel.Controls.Add(this.label62);
            this.Kanal5Panel.Controls.Add(this.label64);
            this.Kanal5Panel.Controls.Add(this.registerNumericUpDown26);
            this.Kanal5Panel.Controls.Add(this.registerComboBox18);
            this.Kanal5Panel.Controls.Add(this.panel5);
            this.Kanal5Panel.Controls.Add(this.label81);
            this.Kanal5Panel.Controls.Add(this.label83);
            this.Kanal5Panel.Controls.Add(this.label85);
            resources.ApplyResources(this.Kanal5Panel, "Kanal5Panel");
            this.Kanal5Panel.Name = "Kanal5Panel";
            // 
            // label80
            // 
            resources.ApplyResources(this.label80, "label80");
            this.label80.ForeColor = System.Drawing.Color.Black;
            this.label80.Name = "label80";
            // 
            // checkBoxCh5UseAlarmForSensorBreak
            // 
            resources.ApplyResources(this.checkBoxCh5UseAlarmForSensorBreak, "checkBoxCh5UseAlarmForSensorBreak");
            this.checkBoxCh5UseAlarmForSensorBreak.ForeColor = System.Drawing.Color.Black;
            this.checkBoxCh5UseAlarmForSensorBreak.Name = "checkBoxCh5UseAlarmForSensorBreak";
            this.checkBoxCh5UseAlarmForSensorBreak.UseVisualStyleBackColor = true;
            // 
            // registerNumericUpDownChannel5Shift
            // 
            this.registerNumericUpDownChannel5Shift.AddCoefficient = 0M;
            this.registerNumericUpDownChannel5Shift.ConnectedRegister = null;
            this.registerNumericUpDownChannel5Shift.DecimalPlaces = 1;
            this.registerNumericUpDownChannel5Shift.DecimalPoint = 1;
            resources.ApplyResources(this.registerNumericUpDownChannel5Shift, "registerNumericUpDownChannel5Shift");
            this.registerNumericUpDownChannel5Shift.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.registerNumericUpDownChannel5Shift.Name = "registerNumericUpDownChannel5Shift";
            this.registerNumericUpDownChannel5Shift.RegisterAddress = ((short)(9));
            // 
            // numericUpDownCh5Upper
            // 
            resources.ApplyResources(this.numericUpDownCh5Upper, "numericUpDownCh5Upper");
            this.numericUpDownCh5Upper.Name = "numericUpDownCh5Upper";
            // 
            // numericUpDownCh5Lower
            // 
            resources.ApplyResources(this.numericUpDownCh5Lower, "numericUpDownCh5Lower");
            this.numericUpDownCh5Lower.Name = "numericUpDownCh5Lower";
            // 
            // checkBoxCh5AlarmActive
            // 
            resources.ApplyResources(this.checkBoxCh5AlarmActive, "checkBoxCh5AlarmActive");
            this.checkBoxCh5AlarmActive.ForeColor = System.Drawing.Color.Black;
            this.checkBoxCh5AlarmActive.Name = "checkBoxCh5AlarmActive";
            this.checkBoxCh5AlarmActive.UseVisualStyleBackColor = true;
            this.checkBoxCh5AlarmActive.CheckedChanged += new System.EventHandler(this.checkBoxCh5AlarmActive_CheckedChanged);
            // 
            // label62
            // 
            resources.ApplyResources(this.label62, "label62");
            this.label62.ForeColor = System.Drawing.Color.Black;
            this.label62.Name = "label62";
            // 
            // label64
            // 
            resources.ApplyResources(this.label64, "label64");
            this.label64.ForeColor = System.Drawing.Color.Black;
            this.label64.Name = "label64";
            // 
            // registerNumericUpDown26
            // 
            this.registerNumericUpDown26.AddCoefficient = 0M;
            this.registerNumericUpDown26.ConnectedRegister = null;
            this.registerNumericUpDown26.DecimalPlaces = 1;
            this.registerNumericUpDown26.DecimalPoint = 1;
            resources.ApplyResources(this.registerNumericUpDown26, "registerNumericUpDown26");
            this.registerNumericUpDown26.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.registerNumericUpDown26.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.registerNumericUpDown26.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.registerNumericUpDown26.Name = "registerNumericUpDown26";
            this.registerNumericUpDown26.RegisterAddress = ((short)(44));
            this.registerNumericUpDown26.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // registerComboBox18
            // 
            this.registerComboBox18.AddCoefficient = 0M;
            this.registerComboBox18.ConnectedRegister = null;
            this.registerComboBox18.DecimalPoint = 0;
            this.registerComboBox18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.registerComboBox18, "registerComboBox18");
            this.registerComboBox18.FormattingEnabled = true;
            this.registerComboBox18.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.registerComboBox18.Name = "registerComboBox18";
            this.registerComboBox18.RegisterAddress = ((short)(39));
            this.registerComboBox18.VisibleValue = -1;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.registerNumericUpDown27);
            this.panel5.Controls.Add(this.registerNumericUpDown28);
            this.panel5.Controls.Add(this.registerNumericUpDown29);
            this.panel5.Controls.Add(this.registerNumericUpDown30);
            this.panel5.Controls.Add(this.input5Label2);
            this.panel5.Controls.Add(this.label75);
            this.panel5.Controls.Add(this.input5Label1);
            this.panel5.Controls.Add(this.label77);
            this.panel5.Controls.Add(this.label78);
            this.panel5.Controls.Add(this.label79);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // registerNumericUpDown27
            // 
            this.registerNumericUpDown27.AddCoefficient = 0M;
            this.registerNumericUpDown27.ConnectedRegister = null;
            this.registerNumericUpDown27.DecimalPlaces = 1;
            this.registerNumericUpDown27.DecimalPoint = 1;
            resources.ApplyResources(this.registerNumericUpDown27, "registerNumericUpDown27");
            this.registerNumericUpDown27.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.registerNumericUpDown27.Name = "registerNumericUpDown27";
            this.registerNumericUpDown27.RegisterAddress = ((short)(59));
            // 
            // registerNumericUpDown28
            // 
            this.registerNumericUpDown28.AddCoefficient = 0M;
            this.registerNumericUpDown28.ConnectedRegister = null;
            this.registerNumericUpDown28.DecimalPlaces = 1;
            this.registerNumericUpDown28.DecimalPoint = 1;
            resources.ApplyResources(this.registerNumericUpDown28, "registerNumericUpDown28");
            this.registerNumericUpDown28.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.registerNumericUpDown28.Name = "registerNumericUpDown28";
            this.registerNumericUpDown28.RegisterAddress = ((short)(54));
            // 
            // registerNumericUpDown29
            // 
            this.registerNumericUpDown29.AddCoefficient = 0M;
            this.registerNumericUpDown29.ConnectedRegister = null;
            this.registerNumericUpDown29.DecimalPlaces = 1;
            this.registerNumericUpDown29.DecimalPoint = 1;
            resources.ApplyResources(this.registerNumericUpDown29, "registerNumericUpDown29");
            this.registerNumericUpDown29.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.registerNumericUpDown29.Name = "registerNumericUpDown29";
            this.registerNumericUpDown29.RegisterAddress = ((short)(34));
            // 
            // registerNumericUpDown30
            // 
            this.registerNumericUpDown30.AddCoefficient = 0M;
            this.registerNumericUpDown30.ConnectedRegister = null;
            this.registerNumericUpDown30.DecimalPlaces = 1;
            this.registerNumericUpDown30.DecimalPoint = 1;
            resources.ApplyResources(this.registerNumericUpDown30, "registerNumericUpDown30");
            this.registerNumericUpDown30.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.registerNumericUpDown30.Name = "registerNumericUpDown30";
            this.registerNumericUpDown30.RegisterAddress = ((short)(29));
            // 
            // input5Label2
            // 
            this.input5Label2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.input5Label2, "input5Label2");
            this.input5Label2.ForeColor = System.Drawing.Color.Black;
            this.input5Label2.Name = "input5Label2";
            // 
            // label75
            // 
            resources.ApplyResources(this.label75, "label75");
            this.label75.ForeColor = System.Drawing.Color.Black;
            this.label75.Name = "label75";
            // 
            // input5Label1
            // 
            this.input5Label1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.input5Label1, "input5Label1");
            this.input5Label1.ForeColor = System.Drawing.Color.Black;
            this.input5Label1.Name = "input5Label1";
            // 
            // label77
            // 
            resources.ApplyResources(this.label77, "label77");
            this.label77.ForeColor = System.Drawing.Color.Black;
            this.label77.Name = "label77";
            // 
            // label78
            // 
            resources.ApplyResources(this.label78, "label78");
            this.label78.ForeColor = System.Drawing.Color.Black;
            this.label78.Name = "label78";
            // 
            // label79
            // 
            resources.ApplyResources(this.label79, "label79");
            this.label79.ForeColor = System.Drawing.Color.Black;
            this.label79.Name = "label79";
            // 
            // label81
            // 
            resources.ApplyResources(this.label81, "label81");
            this.label81.ForeColor = System.Drawing.Color.Black;
            this.label81.Name = "label81";
            // 
            // label83
            // 
            resources.ApplyResources(this.label83, "label83");
            this.label83.ForeColor = System.Drawing.Color.Black;
            this.label83.Name = "label83";
            // 
            // label85
            // 
            resources.ApplyResources(this.label85, "label85");
            this.label85.ForeColor = System.Drawing.Color.Black;
            this.label85.Name = "label85";
            // 
            // AnalogInputType5
            // 
            this.AnalogInputType5.AddCoefficient = 0M;
            this.AnalogInputType5.ConnectedRegister = null;
            this.AnalogInputType5.DecimalPoint = 0;
            this.AnalogInputType5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.AnalogInputType5, "AnalogInputType5");
            this.AnalogInputType5.FormattingEnabled = true;
            this.AnalogInputType5.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.AnalogInputType5.Name = "AnalogInputType5";
            this.AnalogInputType5.RegisterAddress = ((short)(24));
            this.AnalogInputType5.VisibleValue = -1;
            // 
            // AnalogInputTypeLabel5
            // 
            resources.ApplyResources(this.AnalogInputTypeLabel5, "AnalogInputTypeLabel5");
            this.AnalogInputTypeLabel5.ForeColor = System.Drawing.Color.Black;
            this.AnalogInputTypeLabel5.Name = "AnalogInputTypeLabel5";
            // 
            // ConfigurationForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.extendedTabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurationForm";
            this.extendedTabControl1.ResumeLayout(false);
            this.deviceDescriptionTab.ResumeLayout(false);
            this.deviceDescriptionTab.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeviceCommAddr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeviceDefinitionNumber)).EndInit();
            this.input1Tab.ResumeLayout(false);
            this.input1Tab.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.Kanal1Panel.ResumeLayout(false);
            this.Kanal1Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCh1Upper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDownChannel1Shift)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCh1Lower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown3)).EndInit();
            this.input1InputGroupBox.ResumeLayout(false);
            this.input1InputGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown1)).EndInit();
            this.input2Tab.ResumeLayout(false);
            this.input2Tab.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.Kanal2Panel.ResumeLayout(false);
            this.Kanal2Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDownChannel2Shift)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCh2Upper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCh2Lower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown11)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown15)).EndInit();
            this.input3Tab.ResumeLayout(false);
            this.input3Tab.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.Kanal3Panel.ResumeLayout(false);
            this.Kanal3Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDownChannel3Shift)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCh3Upper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCh3Lower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown16)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown20)).EndInit();
            this.input4Tab.ResumeLayout(false);
            this.input4Tab.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.Kanal4Panel.ResumeLayout(false);
            this.Kanal4Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDownChannel4Shift)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCh4Upper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCh4Lower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown21)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown25)).EndInit();
            this.input5Tab.ResumeLayout(false);
            this.input5Tab.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.Kanal5Panel.ResumeLayout(false);
            this.Kanal5Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDownChannel5Shift)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCh5Upper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCh5Lower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown26)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerNumericUpDown30)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private UserFiles.ExtendedTabControl extendedTabControl1;
        private System.Windows.Forms.TabPage deviceDescriptionTab;
        private System.Windows.Forms.Label deviceSerialNumberLabel;
        private System.Windows.Forms.Label labelDeviceDefinitionNumberValidity;
        private System.Windows.Forms.NumericUpDown numericUpDownDeviceDefinitionNumber;
        private System.Windows.Forms.TextBox textBoxDeviceName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label deviceTypeLabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage input1Tab;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox input1DecimalPointValue;
        private System.Windows.Forms.TextBox input1ChannelDefinition;
        private System.Windows.Forms.TextBox input1UnitBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label input1ChannelCode;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Panel Kanal1Panel;
        private RegisterControls.RegisterNumericUpDown registerNumericUpDown3;
        private RegisterControls.RegisterComboBox registerComboBox3;
        private System.Windows.Forms.Panel input1InputGroupBox;
        private RegisterControls.RegisterNumericUpDown registerNumericUpDown5;
        private RegisterControls.RegisterNumericUpDown registerNumericUpDown4;
        private RegisterControls.RegisterNumericUpDown registerNumericUpDown2;
        private RegisterControls.RegisterNumericUpDown registerNumericUpDown1;
        private System.Windows.Forms.Label input1Label2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label input1Label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label35;
        private RegisterControls.RegisterComboBox AnalogInputType1;
        private System.Windows.Forms.Label AnalogInputTypeLabel1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabPage input2Tab;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox input2DecimalPointValue;
        private System.Windows.Forms.Label input2ChannelCode;
        private System.Windows.Forms.TextBox input2ChannelDefinition;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel Kanal2Panel;
        private RegisterControls.RegisterNumericUpDown registerNumericUpDown11;
        private RegisterControls.RegisterComboBox registerComboBox9;
        private System.Windows.Forms.Panel panel2;
        private RegisterControls.RegisterNumericUpDown registerNumericUpDown12;
        private RegisterControls.RegisterNumericUpDown registerNumericUpDown13;
        private RegisterControls.RegisterNumericUpDown registerNumericUpDown14;
        private RegisterControls.RegisterNumericUpDown registerNumericUpDown15;
        private System.Windows.Forms.Label input2Label2;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label input2Label1;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label43;
        private RegisterControls.RegisterComboBox AnalogInputType2;
        private System.Windows.Forms.Label AnalogInputTypeLabel2;
        private System.Windows.Forms.TextBox input2UnitBox;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TabPage input3Tab;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.ComboBox input3DecimalPointValue;
        private System.Windows.Forms.Label input3ChannelCode;
        private System.Windows.Forms.TextBox input3ChannelDefinition;
        private System.Windows.Forms.TextBox input3UnitBox;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel Kanal3Panel;
        private RegisterControls.RegisterNumericUpDown registerNumericUpDown16;
        private RegisterControls.RegisterComboBox registerComboBox12;
        private System.Windows.Forms.Panel panel3;
        private RegisterControls.RegisterNumericUpDown registerNumericUpDown17;
        private RegisterControls.RegisterNumericUpDown registerNumericUpDown18;
        private RegisterControls.RegisterNumericUpDown registerNumericUpDown19;
        private RegisterControls.RegisterNumericUpDown registerNumericUpDown20;
        private System.Windows.Forms.Label input3Label2;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label input3Label1;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label61;
        private RegisterControls.RegisterComboBox AnalogInputType3;
        private System.Windows.Forms.Label AnalogInputTypeLabel3;
        private System.Windows.Forms.TabPage input4Tab;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.ComboBox input4DecimalPointValue;
        private System.Windows.Forms.Label input4ChannelCode;
        private System.Windows.Forms.TextBox input4ChannelDefinition;
        private System.Windows.Forms.TextBox input4UnitBox;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Panel Kanal4Panel;
        private RegisterControls.RegisterNumericUpDown registerNumericUpDown21;
        private RegisterControls.RegisterComboBox registerComboBox15;
        private System.Windows.Forms.Panel panel4;
        private RegisterControls.RegisterNumericUpDown registerNumericUpDown22;
        private RegisterControls.RegisterNumericUpDown registerNumericUpDown23;
        private RegisterControls.RegisterNumericUpDown registerNumericUpDown24;
        private RegisterControls.RegisterNumericUpDown registerNumericUpDown25;
        private System.Windows.Forms.Label input4Label2;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label input4Label1;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label73;
        private RegisterControls.RegisterComboBox AnalogInputType4;
        private System.Windows.Forms.Label AnalogInputTypeLabel4;
        private System.Windows.Forms.TabPage input5Tab;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.ComboBox input5DecimalPointValue;
        private System.Windows.Forms.Label input5ChannelCode;
        private System.Windows.Forms.TextBox input5ChannelDefinition;
        private System.Windows.Forms.TextBox input5UnitBox;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Panel Kanal5Panel;
        private RegisterControls.RegisterNumericUpDown registerNumericUpDown26;
        private RegisterControls.RegisterComboBox registerComboBox18;
        private System.Windows.Forms.Panel panel5;
        private RegisterControls.RegisterNumericUpDown registerNumericUpDown27;
        private RegisterControls.RegisterNumericUpDown registerNumericUpDown28;
        private RegisterControls.RegisterNumericUpDown registerNumericUpDown29;
        private RegisterControls.RegisterNumericUpDown registerNumericUpDown30;
        private System.Windows.Forms.Label input5Label2;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label input5Label1;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label85;
        private RegisterControls.RegisterComboBox AnalogInputType5;
        private System.Windows.Forms.Label AnalogInputTypeLabel5;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label2;

        private readonly System.Collections.Hashtable registerControlsWithAddressKey = new System.Collections.Hashtable(); //register address, connected control

        private readonly System.Collections.Hashtable allControlsTable = new System.Collections.Hashtable(); //held all controls in the file with their parents

        private bool configurationWillBeRead = true; //setted to false after the first configuration read

        private System.Collections.Generic.List<LogManager> logManagerList = null; //to check active devices

        private bool configurationChanged = false; //set when a changed configuration register is queued for writing

        private bool sameDefNumberFound = false; //to check if dev number is used by another device in registered devices table

        private DevLib.LoggerDevice sameDefNumberLoggerDevice = null; //device with the same number

        private System.Windows.Forms.CheckBox checkBoxCh1AlarmActive;
        private System.Windows.Forms.NumericUpDown numericUpDownCh1Upper;
        private System.Windows.Forms.NumericUpDown numericUpDownCh1Lower;
        private System.Windows.Forms.NumericUpDown numericUpDownCh2Upper;
        private System.Windows.Forms.NumericUpDown numericUpDownCh2Lower;
        private System.Windows.Forms.CheckBox checkBoxCh2AlarmActive;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.NumericUpDown numericUpDownCh3Upper;
        private System.Windows.Forms.NumericUpDown numericUpDownCh3Lower;
        private System.Windows.Forms.CheckBox checkBoxCh3AlarmActive;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.NumericUpDown numericUpDownCh4Upper;
        private System.Windows.Forms.NumericUpDown numericUpDownCh4Lower;
        private System.Windows.Forms.CheckBox checkBoxCh4AlarmActive;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.NumericUpDown numericUpDownCh5Upper;
        private System.Windows.Forms.NumericUpDown numericUpDownCh5Lower;
        private System.Windows.Forms.CheckBox checkBoxCh5AlarmActive;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.CheckBox checkBoxCh1UseAlarmForSensorBreak;
        private System.Windows.Forms.CheckBox checkBoxCh2UseAlarmForSensorBreak;
        private System.Windows.Forms.CheckBox checkBoxCh3UseAlarmForSensorBreak;
        private System.Windows.Forms.CheckBox checkBoxCh4UseAlarmForSensorBreak;
        private System.Windows.Forms.CheckBox checkBoxCh5UseAlarmForSensorBreak;
        private System.Windows.Forms.TextBox tbxMessage;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label80;
        private DeviceInterface.RegisterControls.RegisterNumericUpDown registerNumericUpDownChannel1Shift;
        private DeviceInterface.RegisterControls.RegisterNumericUpDown registerNumericUpDownChannel2Shift;
        private DeviceInterface.RegisterControls.RegisterNumericUpDown registerNumericUpDownChannel3Shift;
        private RegisterControls.RegisterNumericUpDown registerNumericUpDownChannel4Shift;
        private DeviceInterface.RegisterControls.RegisterNumericUpDown registerNumericUpDownChannel5Shift;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Button buttonSaveCommSettings;
        private System.Windows.Forms.ComboBox comboBoxParity;
        private System.Windows.Forms.ComboBox comboBoxBaudRate;
        private System.Windows.Forms.NumericUpDown numericUpDownDeviceCommAddr;
    }
}
