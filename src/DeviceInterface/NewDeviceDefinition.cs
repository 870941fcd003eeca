/*
 * Builds a dialog that takes a device model, its DeviceStructure and the shared RegisteredDevices
 * table, proposes the lowest LogID not yet in the table and a default name, and previews the five
 * channel numbers for that LogID. The constructor stores its three arguments before filling the
 * controls, because InitializeControls reads them. Each change of the LogID re-labels the
 * channels. Tamam checks the LogID again before appending, while İptal, set as the CancelButton,
 * closes with DialogResult.Cancel and leaves the table as it was.
 */
using System;
using System.Windows.Forms;
using DevLib;
using Jalnetia.DeviceManagement;

namespace Jalnetia.DeviceInterface
{
    /// <summary>
    /// Registers a device the table does not know: its name, its LogID and its five channels.
    /// Only Tamam adds the LoggerDevice to the table; saving the table is the caller's job.
    /// </summary>
    public class NewDeviceDefinition : Form
    {
        private Label labelModelCaption;
        private Label labelModel;
        private Label labelIndexCaption;
        private Label labelIndex;
        private Label labelDeviceName;
        internal TextBox textBoxDeviceName;
        private Label labelLogId;
        internal NumericUpDown numericUpDownLogId;
        private GroupBox groupBoxChannels;
        private Label labelChannel1;
        private Label labelChannel2;
        private Label labelChannel3;
        private Label labelChannel4;
        private Label labelChannel5;
        internal Button buttonOk;
        private Button buttonCancel;

        /// <summary>
        /// Supplies CihazIndex, which is shown on the form and appended to the default name, and is
        /// stored in the new LoggerDevice.
        /// </summary>
        private DeviceStructure structure;
        /// <summary>
        /// The table that is searched for used LogIDs and that Tamam appends to; its DeviceList is
        /// changed in place.
        /// </summary>
        private RegisteredDevices registeredDevices;
        private Device device;

        //! CONSTRUCTOR
        public NewDeviceDefinition(DeviceStructure structure, RegisteredDevices registeredDevices, Device device)
        {
            // The controls must exist before InitializeControls writes to them, and the fields
            // must be set before it reads device and structure.
            InitializeComponent();
            this.structure = structure;
            this.registeredDevices = registeredDevices;
            this.device = device;
            InitializeControls();
        }

        private void InitializeControls()
        {
            labelModel.Text = device.Name;
            labelIndex.Text = structure.CihazIndex.ToString();
            textBoxDeviceName.Text = device.Name + " #" + structure.CihazIndex;

            // İlk boş LogID
            int logId = 1;
            while (LogIdUsed(logId))
            {
                logId++;
            }
            // Setting Value raises ValueChanged only when the value actually changes, so the call
            // below is what refreshes the labels when the free LogID is already 1.
            numericUpDownLogId.Value = logId;
            UpdateChannelLabels();
        }

        private bool LogIdUsed(int logId)
        {
            // Matches the three-digit, zero-padded form kept in DefinitionNumber, so 7 is compared
            // as "007"; an empty DeviceList gives false.
            string definitionNumber = logId.ToString("000");
            foreach (LoggerDevice loggerDevice in registeredDevices.DeviceList)
            {
                if (loggerDevice.DefinitionNumber == definitionNumber)
                {
                    return true;
                }
            }
            return false;
        }

        private string ChannelNumber(int channel)
        {
            // Built from the LogID currently in the box, not a stored one: LogID 12, channel 3
            // gives "C012/3".
            return "C" + ((int)numericUpDownLogId.Value).ToString("000") + "/" + channel;
        }

        private void UpdateChannelLabels()
        {
            labelChannel1.Text = ChannelNumber(1);
            labelChannel2.Text = ChannelNumber(2);
            labelChannel3.Text = ChannelNumber(3);
            labelChannel4.Text = ChannelNumber(4);
            labelChannel5.Text = ChannelNumber(5);
        }

        private void numericUpDownLogId_ValueChanged(object sender, EventArgs e)
        {
            UpdateChannelLabels();
        }

        //! Tamam
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // The user may have edited the proposed LogID, so it is checked again; on a clash the
            // dialog stays open and nothing is added.
            int logId = (int)numericUpDownLogId.Value;
            if (LogIdUsed(logId))
            {
                MessageBox.Show("Bu LogID başka bir cihaz tarafından kullanılıyor.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DeviceIO deviceIO = new DeviceIO(device);

            LoggerDevice loggerDevice = new LoggerDevice();
            loggerDevice.Device = device;
            loggerDevice.DeviceStructure = structure;
            loggerDevice.DeviceName = textBoxDeviceName.Text;
            loggerDevice.DefinitionNumber = logId.ToString("000");
            // Every channel takes its Unit and DecimalPoint from the same DeviceIO and its number
            // from the LogID checked above.
            for (int n = 1; n <= 5; n++)
            {
                Channel channel = new Channel();
                channel.ChannelNumber = ChannelNumber(n);
                channel.Definition = "Kanal " + n;
                channel.Unit = deviceIO.GetUnit;
                channel.DecimalPoint = deviceIO.GetDecimalPoint;
                loggerDevice.ChannelList.Add(channel);
            }
            registeredDevices.DeviceList.Add(loggerDevice);

            // OK is set only after the append, so a caller that sees OK finds the new entry at the
            // end of DeviceList.
            DialogResult = DialogResult.OK;
            Close();
        }

        #region Dispose...

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelModelCaption = new System.Windows.Forms.Label();
            this.labelModel = new System.Windows.Forms.Label();
            this.labelIndexCaption = new System.Windows.Forms.Label();
            this.labelIndex = new System.Windows.Forms.Label();
            this.labelDeviceName = new System.Windows.Forms.Label();
            this.textBoxDeviceName = new System.Windows.Forms.TextBox();
            this.labelLogId = new System.Windows.Forms.Label();
            this.numericUpDownLogId = new System.Windows.Forms.NumericUpDown();
            this.groupBoxChannels = new System.Windows.Forms.GroupBox();
            this.labelChannel1 = new System.Windows.Forms.Label();
            this.labelChannel2 = new System.Windows.Forms.Label();
            this.labelChannel3 = new System.Windows.Forms.Label();
            this.labelChannel4 = new System.Windows.Forms.Label();
            this.labelChannel5 = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLogId)).BeginInit();
            this.groupBoxChannels.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelModelCaption
            // 
            this.labelModelCaption.AutoSize = true;
            this.labelModelCaption.Location = new System.Drawing.Point(12, 15);
            this.labelModelCaption.Name = "labelModelCaption";
            this.labelModelCaption.Size = new System.Drawing.Size(73, 13);
            this.labelModelCaption.TabIndex = 0;
            this.labelModelCaption.Text = "Cihaz Modeli:";
            // 
            // labelModel
            // 
            this.labelModel.Location = new System.Drawing.Point(110, 15);
            this.labelModel.Name = "labelModel";
            this.labelModel.Size = new System.Drawing.Size(178, 13);
            this.labelModel.TabIndex = 1;
            this.labelModel.Text = "-";
            // 
            // labelIndexCaption
            // 
            this.labelIndexCaption.AutoSize = true;
            this.labelIndexCaption.Location = new System.Drawing.Point(12, 39);
            this.labelIndexCaption.Name = "labelIndexCaption";
            this.labelIndexCaption.Size = new System.Drawing.Size(82, 13);
            this.labelIndexCaption.TabIndex = 2;
            this.labelIndexCaption.Text = "İndeks / Adres:";
            // 
            // labelIndex
            // 
            this.labelIndex.Location = new System.Drawing.Point(110, 39);
            this.labelIndex.Name = "labelIndex";
            this.labelIndex.Size = new System.Drawing.Size(178, 13);
            this.labelIndex.TabIndex = 3;
            this.labelIndex.Text = "-";
            // 
            // labelDeviceName
            // 
            this.labelDeviceName.AutoSize = true;
            this.labelDeviceName.Location = new System.Drawing.Point(12, 65);
            this.labelDeviceName.Name = "labelDeviceName";
            this.labelDeviceName.Size = new System.Drawing.Size(58, 13);
            this.labelDeviceName.TabIndex = 4;
            this.labelDeviceName.Text = "Cihaz Adı:";
            // 
            // textBoxDeviceName
            // 
            this.textBoxDeviceName.Location = new System.Drawing.Point(110, 62);
            this.textBoxDeviceName.Name = "textBoxDeviceName";
            this.textBoxDeviceName.Size = new System.Drawing.Size(178, 20);
            this.textBoxDeviceName.TabIndex = 5;
            // 
            // labelLogId
            // 
            this.labelLogId.AutoSize = true;
            this.labelLogId.Location = new System.Drawing.Point(12, 91);
            this.labelLogId.Name = "labelLogId";
            this.labelLogId.Size = new System.Drawing.Size(40, 13);
            this.labelLogId.TabIndex = 6;
            this.labelLogId.Text = "LogID:";
            // 
            // numericUpDownLogId
            // 
            this.numericUpDownLogId.Location = new System.Drawing.Point(110, 89);
            this.numericUpDownLogId.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.numericUpDownLogId.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownLogId.Name = "numericUpDownLogId";
            this.numericUpDownLogId.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownLogId.TabIndex = 7;
            this.numericUpDownLogId.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownLogId.ValueChanged += new System.EventHandler(this.numericUpDownLogId_ValueChanged);
            // 
            // groupBoxChannels
            // 
            this.groupBoxChannels.Controls.Add(this.labelChannel1);
            this.groupBoxChannels.Controls.Add(this.labelChannel2);
            this.groupBoxChannels.Controls.Add(this.labelChannel3);
            this.groupBoxChannels.Controls.Add(this.labelChannel4);
            this.groupBoxChannels.Controls.Add(this.labelChannel5);
            this.groupBoxChannels.Location = new System.Drawing.Point(15, 120);
            this.groupBoxChannels.Name = "groupBoxChannels";
            this.groupBoxChannels.Size = new System.Drawing.Size(273, 125);
            this.groupBoxChannels.TabIndex = 8;
            this.groupBoxChannels.TabStop = false;
            this.groupBoxChannels.Text = "Kanallar";
            // 
            // labelChannel1
            // 
            this.labelChannel1.Location = new System.Drawing.Point(10, 20);
            this.labelChannel1.Name = "labelChannel1";
            this.labelChannel1.Size = new System.Drawing.Size(100, 13);
            this.labelChannel1.TabIndex = 0;
            this.labelChannel1.Text = "C001/1";
            // 
            // labelChannel2
            // 
            this.labelChannel2.Location = new System.Drawing.Point(10, 40);
            this.labelChannel2.Name = "labelChannel2";
            this.labelChannel2.Size = new System.Drawing.Size(100, 13);
            this.labelChannel2.TabIndex = 1;
            this.labelChannel2.Text = "C001/2";
            // 
            // labelChannel3
            // 
            this.labelChannel3.Location = new System.Drawing.Point(10, 60);
            this.labelChannel3.Name = "labelChannel3";
            this.labelChannel3.Size = new System.Drawing.Size(100, 13);
            this.labelChannel3.TabIndex = 2;
            this.labelChannel3.Text = "C001/3";
            // 
            // labelChannel4
            // 
            this.labelChannel4.Location = new System.Drawing.Point(10, 80);
            this.labelChannel4.Name = "labelChannel4";
            this.labelChannel4.Size = new System.Drawing.Size(100, 13);
            this.labelChannel4.TabIndex = 3;
            this.labelChannel4.Text = "C001/4";
            // 
            // labelChannel5
            // 
            this.labelChannel5.Location = new System.Drawing.Point(10, 100);
            this.labelChannel5.Name = "labelChannel5";
            this.labelChannel5.Size = new System.Drawing.Size(100, 13);
            this.labelChannel5.TabIndex = 4;
            this.labelChannel5.Text = "C001/5";
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(62, 254);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(110, 23);
            this.buttonOk.TabIndex = 9;
            this.buttonOk.Text = "Tamam";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(178, 254);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(110, 23);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "İptal";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // NewDeviceDefinition
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(300, 289);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBoxChannels);
            this.Controls.Add(this.numericUpDownLogId);
            this.Controls.Add(this.labelLogId);
            this.Controls.Add(this.textBoxDeviceName);
            this.Controls.Add(this.labelDeviceName);
            this.Controls.Add(this.labelIndex);
            this.Controls.Add(this.labelIndexCaption);
            this.Controls.Add(this.labelModel);
            this.Controls.Add(this.labelModelCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewDeviceDefinition";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Yeni Cihaz Tanımı";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLogId)).EndInit();
            this.groupBoxChannels.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
