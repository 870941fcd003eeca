/*
 * Runs the main MDI window of the logger. OnLoad loads the settings and the registered device
 * table, takes the shared line object, and starts a TCP server on port 1234 and a half-second
 * timer. The timer polls the line state: it shows a wait dialog while slaves are being searched,
 * and afterwards it opens, once, a device window with a logging LogManager for each device the
 * line reports. It closes the program when the line asks to exit. Live log managers are kept in a
 * locked list that GetOnlineData and the configuration menu read. Passive windows for registered
 * devices that are off the line never enter that list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using DevLib;
using PrntLib;
using Jalnetia.DeviceManagement;
using Jalnetia.Networking;
using Jalnetia.Utilities;

namespace Jalnetia.DeviceInterface
{
    /// <summary>
    /// The main window: starts the line, opens a device window for each instrument the line
    /// search hands over, and serves the live values over TCP.
    /// </summary>
    public class JalnetiaInterface : Form
    {
        private MenuStrip menuStrip1;
        private ToolStripMenuItem configurationMenuItem;
        private ToolStripMenuItem registeredDevicesMenuItem;
        private ToolStripMenuItem usbSearchMenuItem;
        private ToolStripMenuItem pageSettingsMenuItem;
        private ToolStripMenuItem networkClientMenuItem;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusLabel;
        private Timer commStateTimer;

        private RegisteredDevices registeredDevices;
        /// <summary>
        /// Holds live log managers only. It is also the lock object used by GetOnlineData,
        /// OpenDeviceWindow and each window's FormClosed handler.
        /// </summary>
        private readonly List<LogManager> logManagerList = new List<LogManager>();
        private readonly CommonFormViewer commonFormViewer = new CommonFormViewer();
        private PaperOptions paperOptions = new PaperOptions();
        private InterlockedCommRS485 comm;
        /// <summary>
        /// Tracks whether the wait dialog is up, so the ticks show it or close it at most once.
        /// </summary>
        private bool waitDialogShown;
        /// <summary>
        /// Set on the first tick after the search ends, so device windows are opened only once even
        /// though the timer keeps ticking.
        /// </summary>
        private bool devicesHandedOver;

        public JalnetiaInterface()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ends any running process named Splash; a failure to end one is only written to the debug output.
        /// </summary>
        public static void killSplashProcess()
        {
            // One process that cannot be ended stops the loop, so any Splash processes after it
            // are left running.
            try
            {
                foreach (Process process in Process.GetProcessesByName("Splash"))
                {
                    process.Kill();
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
        }

        /// <summary>
        /// One line per channel of every device being logged: channel number, value, unit.
        /// </summary>
        public string[] GetOnlineData()
        {
            // Managers with nothing logged yet are skipped. For example, two devices with 3 and 2
            // channels give 5 lines, each with the channel number, the value that FormatValue
            // gives for index i, and the unit.
            List<string> lines = new List<string>();
            lock (logManagerList)
            {
                foreach (LogManager logManager in logManagerList)
                {
                    LoggingData data = logManager.getLastLoggedData();
                    if (data == null)
                        continue;
                    LoggerDevice device = logManager.GetActiveLoggerDevice();
                    for (int i = 0; i < device.ChannelList.Count; i++)
                    {
                        lines.Add(device.ChannelList[i].ChannelNumber + " " + SingleDeviceForm.FormatValue(data, i) + " " + device.ChannelList[i].Unit);
                    }
                }
            }
            return lines.ToArray();
        }

        public void ChangeCommunicationStatus(bool alive, string message, LoggerDevice device)
        {
            // BeginInvoke needs a window handle, so messages that arrive before the handle exists
            // or after disposal are dropped.
            if (!IsHandleCreated || IsDisposed)
                return;
            // For example, device 4 named Pump, with alive false and message timeout, gives "(4)
            // Pump: İletişim hatası timeout".
            string text = DeviceText(device) + ": " + (alive ? "İletişim var" : "İletişim hatası " + message);
            // Queues the label update on the UI thread without waiting, so the caller does not
            // block.
            BeginInvoke(new MethodInvoker(() => statusLabel.Text = text));
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            DGlobal.Settings.Load();
            // When deserialization returns null, an empty RegisteredDevices is used instead.
            registeredDevices = (RegisteredDevices)IOHelper.DeSerializeFromFile(PathInformation.RegisteredDevicesTablePath) ?? new RegisteredDevices();
            comm = InterlockedCommRS485.getInstance();
            // The server is given this form and port 1234; no reference to the server is kept.
            new Server(this, 1234).Start();
            // The timer starts last, so its first tick already finds comm set.
            commStateTimer.Start();
        }

        private void commStateTimer_Tick(object sender, EventArgs e)
        {
            // States not listed here are ignored, and the timer simply polls again 500 ms later.
            switch (comm.CommState)
            {
                case InterlockedCommRS485.COMM_STATE_SEARCHING_SLAVES:
                    if (!waitDialogShown)
                    {
                        commonFormViewer.ShowWaitDialog(this);
                        waitDialogShown = true;
                    }
                    break;
                case InterlockedCommRS485.COMM_STATE_READING_SLAVES:
                // Both end states first close the wait dialog, then hand the devices over once; if
                // none are found, the status bar says so.
                case InterlockedCommRS485.COMM_STATE_NO_SLAVE_FOUND:
                    if (waitDialogShown)
                    {
                        commonFormViewer.CloseWaitDialog(this);
                        waitDialogShown = false;
                    }
                    if (devicesHandedOver)
                        break;
                    devicesHandedOver = true;
                    foreach (LoggerDevice loggerDevice in comm.GetAvailableLoggerDevices(registeredDevices))
                    {
                        OpenDeviceWindow(loggerDevice);
                    }
                    if (logManagerList.Count == 0)
                        statusLabel.Text = "Hatta cihaz bulunamadı";
                    break;
                case InterlockedCommRS485.COMM_STATE_EXIT_PROGRAM:
                    // Stopping the timer first keeps a later tick from calling Close again while
                    // the form is closing.
                    commStateTimer.Stop();
                    Close();
                    break;
            }
        }

        /// <summary>
        /// A device window with its log manager, logging from now on.
        /// </summary>
        internal LogManager OpenDeviceWindow(LoggerDevice loggerDevice)
        {
            // The form and its manager refer to each other: the manager is built with the form,
            // then handed back to it through SetLogger.
            SingleDeviceForm form = new SingleDeviceForm(this);
            LogManager logManager = new LogManager(loggerDevice, form);
            form.SetLogger(logManager);
            form.MdiParent = this;
            // Hooked before Show, so closing the window always removes its manager, and
            // GetOnlineData and the menus stop seeing it.
            form.FormClosed += (s, e) => { lock (logManagerList) logManagerList.Remove(logManager); };
            form.Show();
            lock (logManagerList)
            {
                logManagerList.Add(logManager);
            }
            // The manager is already in the list when logging starts, so GetOnlineData sees it as
            // soon as data arrives.
            logManager.Activated = true;
            logManager.StartLoggingOperation();
            return logManager;
        }

        private void configurationMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Rebuilt on every opening, which also removes the designer's '-' entry; with no live
            // devices the menu is left empty.
            configurationMenuItem.DropDownItems.Clear();
            foreach (LogManager logManager in logManagerList)
            {
                // A copy per item, so each menu entry's handler configures its own manager.
                LogManager selected = logManager;
                configurationMenuItem.DropDownItems.Add(DeviceText(logManager.ActiveLoggerDevice), null, (s, a) => ConfigureDevice(selected));
            }
        }

        private void ConfigureDevice(LogManager logManager)
        {
            // The dialog also gets the whole list. The configuration is saved only when the dialog
            // returns OK, and using disposes it either way.
            using (ConfigurationForm form = new ConfigurationForm(registeredDevices, logManager, logManagerList))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    form.SaveActiveDeviceConfiguration();
                }
            }
        }

        private void registeredDevicesMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            registeredDevicesMenuItem.DropDownItems.Clear();
            foreach (LoggerDevice loggerDevice in registeredDevices.DeviceList)
            {
                // Devices already logged live are left out, so only registered devices that are
                // off the line can be opened here.
                if (LogManager.IsDeviceActive(loggerDevice, logManagerList))
                    continue;
                LoggerDevice selected = loggerDevice;
                registeredDevicesMenuItem.DropDownItems.Add(DeviceText(loggerDevice), null, (s, a) => OpenPassiveDeviceWindow(selected));
            }
        }

        /// <summary>
        /// A window on the logs of a registered device that is not on the line.
        /// </summary>
        private void OpenPassiveDeviceWindow(LoggerDevice loggerDevice)
        {
            SingleDeviceForm form = new SingleDeviceForm(this);
            // Passive windows are not added to logManagerList, so they are absent from
            // GetOnlineData and the configuration menu.
            LogManager_passiveDevices passiveManager = new LogManager_passiveDevices(form);
            passiveManager.LoggerDevice = loggerDevice;
            form.SetLogger(passiveManager);
            form.MdiParent = this;
            form.Show();
        }

        private void usbSearchMenuItem_Click(object sender, EventArgs e)
        {
            // For example, two devices found give a first line ending in 2, then one line each,
            // such as "(4) Pump - COM3".
            List<LoggerDevice> found = new UsbConnector().GetAvailableLoggerDevices(registeredDevices);
            string text = "USB ile bulunan cihaz sayısı: " + found.Count;
            foreach (LoggerDevice loggerDevice in found)
            {
                text += Environment.NewLine + DeviceText(loggerDevice) + " - " + loggerDevice.Device.SerialCommunicationSettings.PortName;
            }
            MessageBox.Show(this, text, Application.ProductName);
        }

        private void pageSettingsMenuItem_Click(object sender, EventArgs e)
        {
            using (PrintPageSettings form = new PrintPageSettings(paperOptions))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // The page options are replaced only on OK; otherwise the earlier ones stay.
                    paperOptions = form.ActivePageSetting;
                }
            }
        }

        private void networkClientMenuItem_Click(object sender, EventArgs e)
        {
            // The client window is neither an MDI child nor owned by this form.
            new Client().Show();
        }

        internal static string DeviceText(LoggerDevice loggerDevice)
        {
            // For example, definition number 12 and the name Logger give "(12) Logger".
            return "(" + loggerDevice.DefinitionNumber + ") " + loggerDevice.DeviceName;
        }

        #region Dispose...

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // components holds commStateTimer, so disposing it also disposes the timer.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Each dynamic menu gets a '-' placeholder so that it has a drop-down and raises
        /// DropDownOpening; the handlers replace it with the real entries.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.configurationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registeredDevicesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usbSearchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pageSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.networkClientMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.commStateTimer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configurationMenuItem,
            this.registeredDevicesMenuItem,
            this.usbSearchMenuItem,
            this.pageSettingsMenuItem,
            this.networkClientMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // configurationMenuItem
            // 
            this.configurationMenuItem.Name = "configurationMenuItem";
            this.configurationMenuItem.Text = "Cihaz Yapılandırması";
            this.configurationMenuItem.DropDownItems.Add("-");
            this.configurationMenuItem.DropDownOpening += new System.EventHandler(this.configurationMenuItem_DropDownOpening);
            // 
            // registeredDevicesMenuItem
            // 
            this.registeredDevicesMenuItem.Name = "registeredDevicesMenuItem";
            this.registeredDevicesMenuItem.Text = "Kayıtlı Cihazlar";
            this.registeredDevicesMenuItem.DropDownItems.Add("-");
            this.registeredDevicesMenuItem.DropDownOpening += new System.EventHandler(this.registeredDevicesMenuItem_DropDownOpening);
            // 
            // usbSearchMenuItem
            // 
            this.usbSearchMenuItem.Name = "usbSearchMenuItem";
            this.usbSearchMenuItem.Text = "USB Cihaz Ara";
            this.usbSearchMenuItem.Click += new System.EventHandler(this.usbSearchMenuItem_Click);
            // 
            // pageSettingsMenuItem
            // 
            this.pageSettingsMenuItem.Name = "pageSettingsMenuItem";
            this.pageSettingsMenuItem.Text = "Sayfa Ayarları";
            this.pageSettingsMenuItem.Click += new System.EventHandler(this.pageSettingsMenuItem_Click);
            // 
            // networkClientMenuItem
            // 
            this.networkClientMenuItem.Name = "networkClientMenuItem";
            this.networkClientMenuItem.Text = "Ağ İstemcisi";
            this.networkClientMenuItem.Click += new System.EventHandler(this.networkClientMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 678);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1000, 22);
            this.statusStrip1.TabIndex = 1;
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Text = "Hazır";
            // 
            // commStateTimer
            // 
            this.commStateTimer.Interval = 500;
            this.commStateTimer.Tick += new System.EventHandler(this.commStateTimer_Tick);
            // 
            // JalnetiaInterface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "JalnetiaInterface";
            this.Text = "Jalnetia - RS-485 Veri Kaydedici";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
