/*
 * Lets the user pick a serial port, baud rate and parity, probe an address range for devices that
 * answer, and keep the choice. A search click builds a DeviceFinder from the current selections
 * and runs it on a background thread. It keeps the finder in deviceFinder so that Durdur and
 * closing the form can raise its abort flag. Progress and found devices arrive through the public
 * methods near the end, and each of them moves its control update onto the form through InvokeEx.
 * Bağlan copies the selections into both the caller's settings object and the global line
 * settings, saves, and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using CommLib;
using CommLib.Settings;
using EvtaDex.DeviceInterface;
using Jalnetia.Utilities;

namespace Jalnetia.DeviceInterface
{
    /// <summary>
    /// Line settings dialog shown by the comm thread. A search probes the chosen port, baud,
    /// parity and address range with DeviceFinder and lists what answers. Bağlan writes the choice
    /// into the settings object it was given and stores the line; Çıkış ends the program.
    /// </summary>
    public class CommSettingsForm : Form
    {
        private Label labelPort;
        private ComboBox comboBoxPort;
        private Label labelBaud;
        private ComboBox comboBoxBaud;
        private Label labelParity;
        private ComboBox comboBoxParity;
        private Label labelAddress;
        private NumericUpDown numericUpDownFirstAddress;
        private Label labelAddressDash;
        private NumericUpDown numericUpDownLastAddress;
        internal Button buttonSearch;
        private Button buttonStop;
        private ProgressBar progressBarSearch;
        internal ListView listViewDevices;
        private ColumnHeader columnPort;
        private ColumnHeader columnBaud;
        private ColumnHeader columnParity;
        private ColumnHeader columnAddress;
        internal Button buttonConnect;
        internal Button buttonExit;

        /// <summary>
        /// Owned by the caller: the constructor reads it to preselect the lists, and
        /// buttonConnect_Click overwrites its port, baud and parity.
        /// </summary>
        private SerialConnectionSettings settings;

        /// <summary>
        /// The last finder started. It is null until the first search and is never cleared, so a
        /// later StopSearch only sets the flag again on a finished finder.
        /// </summary>
        private DeviceFinder deviceFinder = null;

        /// <summary>
        /// Index = parity value (None, Odd, Even).
        /// </summary>
        private readonly string[] parityNames = { "Yok", "Tek", "Çift" };

        //! CONSTRUCTOR
        public CommSettingsForm(SerialConnectionSettings settings)
        {
            // The controls must exist before InitializeControls fills them, and settings must be
            // assigned first because InitializeControls reads it.
            InitializeComponent();
            this.settings = settings;
            InitializeControls();
        }

        //! Port, baud ve parite listelerini doldur, kayıtlı ayarları seç
        private void InitializeControls()
        {
            // Lists the ports present now. The stored port is chosen if it is still there, else
            // the first one; with no ports nothing is selected and comboBoxPort.Text stays empty.
            comboBoxPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
            int portIndex = comboBoxPort.Items.IndexOf(settings.PortName);
            if (portIndex >= 0)
            {
                comboBoxPort.SelectedIndex = portIndex;
            }
            else if (comboBoxPort.Items.Count > 0)
            {
                comboBoxPort.SelectedIndex = 0;
            }

            comboBoxBaud.Items.AddRange(new object[] { "9600", "19200", "38400" });
            int baudIndex = comboBoxBaud.Items.IndexOf(settings.BaudRate.ToString());
            // A stored baud rate that is not one of the three, e.g. 115200, falls back to index 2,
            // which is 38400.
            comboBoxBaud.SelectedIndex = baudIndex >= 0 ? baudIndex : 2;

            comboBoxParity.Items.AddRange(parityNames);
            // The enum's numeric value is used as the index, so a stored value outside 0 to 2
            // makes this setter throw.
            comboBoxParity.SelectedIndex = (int)settings.Parity;
        }

        //! Ara
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // A finder still running would use the same port.
            StopSearch();
            listViewDevices.Items.Clear();

            // Both controls are limited to 1..247, so the byte cast below never wraps. For
            // example, 1 and 5 give addresses 1, 2, 3, 4, 5, and a first value above the last
            // gives an empty list.
            int first = (int)numericUpDownFirstAddress.Value;
            int last = (int)numericUpDownLastAddress.Value;
            List<byte> addresses = new List<byte>();
            for (int address = first; address <= last; address++)
            {
                addresses.Add((byte)address);
            }

            DeviceFinder finder = new DeviceFinder();
            finder.Owner = this;
            // One port, one baud rate and one parity index are passed, so only the address range
            // is probed. The baud list is a fixed drop-down of numeric strings with a selection
            // always set, so uint.Parse gets a number.
            finder.LoadParameters(new[] { comboBoxPort.Text },
                                  new uint[] { uint.Parse(comboBoxBaud.Text) },
                                  new[] { comboBoxParity.SelectedIndex },
                                  addresses.ToArray());
            finder.ResetFinder();
            // Replacing the field drops the earlier finder, which StopSearch above has already
            // told to abort.
            deviceFinder = finder;

            // Any exception ends the search quietly: it is written with a timestamp to the
            // console, and the form is not told.
            Thread searchThread = new Thread(() =>
            {
                try
                {
                    finder.findDevices();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(DateTime.Now);
                    Console.WriteLine(ex);
                }
            });
            searchThread.Name = "CommSettingsForm_findDevices";
            // As a background thread, it does not keep the process alive once the foreground
            // threads end.
            searchThread.IsBackground = true;
            searchThread.Start();
        }

        //! Durdur
        private void buttonStop_Click(object sender, EventArgs e)
        {
            StopSearch();
        }

        private void StopSearch()
        {
            // Only raises the abort flag and returns at once; it does not wait for the search
            // thread to finish.
            if (deviceFinder != null)
            {
                deviceFinder.AbortRequested = true;
            }
        }

        //! Bağlan
        private void buttonConnect_Click(object sender, EventArgs e)
        {
            // Written into the caller's object, so the code that showed the dialog sees the choice
            // after it closes.
            settings.PortName = comboBoxPort.Text;
            settings.BaudRate = uint.Parse(comboBoxBaud.Text);
            settings.Parity = (SerialCommunicationBase.Parity)comboBoxParity.SelectedIndex;

            // The same choice goes into the global line settings as plain ints, and Save below
            // persists them.
            Jalnetia.Settings.LineSettings lineSettings = DGlobal.Settings.LineSettings;
            lineSettings.PortName = settings.PortName;
            lineSettings.BaudRate = (int)settings.BaudRate;
            lineSettings.Parity = (int)settings.Parity;
            // Without devices found here, the address list saved before stays.
            if (listViewDevices.Items.Count > 0)
            {
                List<byte> addresses = new List<byte>();
                foreach (ListViewItem item in listViewDevices.Items)
                {
                    // Tag holds the boxed byte set in UpdateDeviceList, so this unboxing cast
                    // matches its type.
                    addresses.Add((byte)item.Tag);
                }
                lineSettings.DeviceAddressList = addresses;
            }
            DGlobal.Settings.Save();

            DialogResult = DialogResult.OK;
            Close();
        }

        //! Çıkış
        private void buttonExit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Abort;
            Close();
        }

        private void CommSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The comm thread opens the port as soon as the dialog is gone.
            StopSearch();
        }

        #region DeviceFinder callbacks (worker thread)

        /// <summary>
        /// Sets the range to total steps and empties the bar. Later updateProgressBar counts must
        /// lie between 0 and total, or the ProgressBar setter throws.
        /// </summary>
        public void startProgressBar(int total)
        {
            this.InvokeEx(f =>
            {
                f.progressBarSearch.Maximum = total;
                f.progressBarSearch.Value = 0;
            });
        }

        public void updateProgressBar(int count)
        {
            this.InvokeEx(f => f.progressBarSearch.Value = count);
        }

        public void resetProgressBar()
        {
            this.InvokeEx(f => f.progressBarSearch.Value = 0);
        }

        /// <summary>
        /// System.IO.Ports.Parity numbers None, Odd and Even as 0, 1 and 2, so those three map
        /// straight onto parityNames. The row's Tag keeps the address as a byte for
        /// buttonConnect_Click.
        /// </summary>
        public void UpdateDeviceList(int count, string port, uint baud, System.IO.Ports.Parity parity, byte address)
        {
            this.InvokeEx(f =>
            {
                ListViewItem item = new ListViewItem(port);
                item.SubItems.Add(baud.ToString());
                item.SubItems.Add(f.parityNames[(int)parity]);
                item.SubItems.Add(address.ToString());
                item.Tag = address;
                f.listViewDevices.Items.Add(item);
            });
        }

        #endregion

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
            this.labelPort = new System.Windows.Forms.Label();
            this.comboBoxPort = new System.Windows.Forms.ComboBox();
            this.labelBaud = new System.Windows.Forms.Label();
            this.comboBoxBaud = new System.Windows.Forms.ComboBox();
            this.labelParity = new System.Windows.Forms.Label();
            this.comboBoxParity = new System.Windows.Forms.ComboBox();
            this.labelAddress = new System.Windows.Forms.Label();
            this.numericUpDownFirstAddress = new System.Windows.Forms.NumericUpDown();
            this.labelAddressDash = new System.Windows.Forms.Label();
            this.numericUpDownLastAddress = new System.Windows.Forms.NumericUpDown();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.progressBarSearch = new System.Windows.Forms.ProgressBar();
            this.listViewDevices = new System.Windows.Forms.ListView();
            this.columnPort = new System.Windows.Forms.ColumnHeader();
            this.columnBaud = new System.Windows.Forms.ColumnHeader();
            this.columnParity = new System.Windows.Forms.ColumnHeader();
            this.columnAddress = new System.Windows.Forms.ColumnHeader();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFirstAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLastAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(12, 15);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(29, 13);
            this.labelPort.TabIndex = 0;
            this.labelPort.Text = "Port:";
            // 
            // comboBoxPort
            // 
            this.comboBoxPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPort.FormattingEnabled = true;
            this.comboBoxPort.Location = new System.Drawing.Point(110, 12);
            this.comboBoxPort.Name = "comboBoxPort";
            this.comboBoxPort.Size = new System.Drawing.Size(150, 21);
            this.comboBoxPort.TabIndex = 1;
            // 
            // labelBaud
            // 
            this.labelBaud.AutoSize = true;
            this.labelBaud.Location = new System.Drawing.Point(12, 42);
            this.labelBaud.Name = "labelBaud";
            this.labelBaud.Size = new System.Drawing.Size(58, 13);
            this.labelBaud.TabIndex = 2;
            this.labelBaud.Text = "Baud Hızı:";
            // 
            // comboBoxBaud
            // 
            this.comboBoxBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBaud.FormattingEnabled = true;
            this.comboBoxBaud.Location = new System.Drawing.Point(110, 39);
            this.comboBoxBaud.Name = "comboBoxBaud";
            this.comboBoxBaud.Size = new System.Drawing.Size(150, 21);
            this.comboBoxBaud.TabIndex = 3;
            // 
            // labelParity
            // 
            this.labelParity.AutoSize = true;
            this.labelParity.Location = new System.Drawing.Point(12, 69);
            this.labelParity.Name = "labelParity";
            this.labelParity.Size = new System.Drawing.Size(39, 13);
            this.labelParity.TabIndex = 4;
            this.labelParity.Text = "Parite:";
            // 
            // comboBoxParity
            // 
            this.comboBoxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxParity.FormattingEnabled = true;
            this.comboBoxParity.Location = new System.Drawing.Point(110, 66);
            this.comboBoxParity.Name = "comboBoxParity";
            this.comboBoxParity.Size = new System.Drawing.Size(150, 21);
            this.comboBoxParity.TabIndex = 5;
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new System.Drawing.Point(12, 96);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(76, 13);
            this.labelAddress.TabIndex = 6;
            this.labelAddress.Text = "Adres Aralığı:";
            // 
            // numericUpDownFirstAddress
            // 
            this.numericUpDownFirstAddress.Location = new System.Drawing.Point(110, 94);
            this.numericUpDownFirstAddress.Maximum = new decimal(new int[] { 247, 0, 0, 0 });
            this.numericUpDownFirstAddress.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownFirstAddress.Name = "numericUpDownFirstAddress";
            this.numericUpDownFirstAddress.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownFirstAddress.TabIndex = 7;
            this.numericUpDownFirstAddress.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // labelAddressDash
            // 
            this.labelAddressDash.AutoSize = true;
            this.labelAddressDash.Location = new System.Drawing.Point(180, 96);
            this.labelAddressDash.Name = "labelAddressDash";
            this.labelAddressDash.Size = new System.Drawing.Size(10, 13);
            this.labelAddressDash.TabIndex = 8;
            this.labelAddressDash.Text = "-";
            // 
            // numericUpDownLastAddress
            // 
            this.numericUpDownLastAddress.Location = new System.Drawing.Point(200, 94);
            this.numericUpDownLastAddress.Maximum = new decimal(new int[] { 247, 0, 0, 0 });
            this.numericUpDownLastAddress.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownLastAddress.Name = "numericUpDownLastAddress";
            this.numericUpDownLastAddress.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownLastAddress.TabIndex = 9;
            this.numericUpDownLastAddress.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // buttonSearch
            // 
            this.buttonSearch.Location = new System.Drawing.Point(300, 11);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(110, 23);
            this.buttonSearch.TabIndex = 10;
            this.buttonSearch.Text = "Ara";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.Location = new System.Drawing.Point(300, 40);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(110, 23);
            this.buttonStop.TabIndex = 11;
            this.buttonStop.Text = "Durdur";
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // progressBarSearch
            // 
            this.progressBarSearch.Location = new System.Drawing.Point(12, 126);
            this.progressBarSearch.Name = "progressBarSearch";
            this.progressBarSearch.Size = new System.Drawing.Size(398, 18);
            this.progressBarSearch.TabIndex = 12;
            // 
            // listViewDevices
            // 
            this.listViewDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnPort,
            this.columnBaud,
            this.columnParity,
            this.columnAddress});
            this.listViewDevices.FullRowSelect = true;
            this.listViewDevices.GridLines = true;
            this.listViewDevices.HideSelection = false;
            this.listViewDevices.Location = new System.Drawing.Point(12, 152);
            this.listViewDevices.MultiSelect = false;
            this.listViewDevices.Name = "listViewDevices";
            this.listViewDevices.Size = new System.Drawing.Size(398, 140);
            this.listViewDevices.TabIndex = 13;
            this.listViewDevices.UseCompatibleStateImageBehavior = false;
            this.listViewDevices.View = System.Windows.Forms.View.Details;
            // 
            // columnPort
            // 
            this.columnPort.Text = "Port";
            this.columnPort.Width = 130;
            // 
            // columnBaud
            // 
            this.columnBaud.Text = "Baud";
            this.columnBaud.Width = 80;
            // 
            // columnParity
            // 
            this.columnParity.Text = "Parite";
            this.columnParity.Width = 80;
            // 
            // columnAddress
            // 
            this.columnAddress.Text = "Adres";
            this.columnAddress.Width = 80;
            // 
            // buttonConnect
            // 
            this.buttonConnect.Location = new System.Drawing.Point(184, 302);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(110, 23);
            this.buttonConnect.TabIndex = 14;
            this.buttonConnect.Text = "Bağlan";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.Location = new System.Drawing.Point(300, 302);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(110, 23);
            this.buttonExit.TabIndex = 15;
            this.buttonExit.Text = "Çıkış";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // CommSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 337);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.buttonConnect);
            this.Controls.Add(this.listViewDevices);
            this.Controls.Add(this.progressBarSearch);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.buttonSearch);
            this.Controls.Add(this.numericUpDownLastAddress);
            this.Controls.Add(this.labelAddressDash);
            this.Controls.Add(this.numericUpDownFirstAddress);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.comboBoxParity);
            this.Controls.Add(this.labelParity);
            this.Controls.Add(this.comboBoxBaud);
            this.Controls.Add(this.labelBaud);
            this.Controls.Add(this.comboBoxPort);
            this.Controls.Add(this.labelPort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Haberleşme Ayarları";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CommSettingsForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFirstAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLastAddress)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
