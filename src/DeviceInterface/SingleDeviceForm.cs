/*
 * Shows one logging device as a row of five value labels, a virtual-mode grid with one row per
 * second of the day, and a ZedGraph chart with one rolling curve per channel. SetLogger must run
 * first, because it binds the ILoggerInterface, labels the channels and builds the curves. After
 * that, a log manager drives the window through the methods in the middle region. It also reads
 * back Scrolling, GraphAlreadyLoaded and GraphUpdateActive, which the UI thread writes. Closing
 * the window stops and disposes whichever manager the window holds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevLib;
using RptLib;
using Jalnetia.Utilities;
using ZedGraph;
using Label = System.Windows.Forms.Label;

namespace Jalnetia.DeviceInterface
{
    /// <summary>
    /// One instrument's window: the five current values, the day's per-second table and a graph.
    /// The log manager calls in from timer and comm threads, so every update is handed over to the
    /// UI thread. For a passive device a chosen day is shown from its day file.
    /// </summary>
    public class SingleDeviceForm : Form
    {
        private readonly JalnetiaInterface ownerForm;
        private ILoggerInterface logger;
        private LoggerDevice loggerDevice;
        /// <summary>
        /// Holds one curve per channel in ChannelList order, so index i matches valueLabels[i] and
        /// data.GetValue(i).
        /// </summary>
        private LineItem[] curves;

        private int counter;
        /// <summary>
        /// Written on the UI thread and read by log-manager threads through the properties below,
        /// hence volatile.
        /// </summary>
        private volatile bool scrolling = true;
        private volatile bool graphAlreadyLoaded;
        private volatile bool graphUpdateActive = true;

        /// <summary>
        /// The background of a value label that shows no alarm.
        /// </summary>
        private readonly Color normalValueColor = Color.White;

        private Panel panelValues;
        private GroupBox groupBoxChannel1;
        private GroupBox groupBoxChannel2;
        private GroupBox groupBoxChannel3;
        private GroupBox groupBoxChannel4;
        private GroupBox groupBoxChannel5;
        internal Label labelValue1;
        internal Label labelValue2;
        internal Label labelValue3;
        internal Label labelValue4;
        internal Label labelValue5;
        private Label[] valueLabels;
        private GroupBox[] channelGroupBoxes;
        private Panel panelTools;
        private CheckBox checkBoxScrolling;
        private Label labelDate;
        private DateTimePicker dateTimePickerDay;
        private Button buttonShow;
        private SplitContainer splitContainer1;
        internal DataGridView dataGridViewLog;
        private DataGridViewTextBoxColumn columnTime;
        private DataGridViewTextBoxColumn columnChannel1;
        private DataGridViewTextBoxColumn columnChannel2;
        private DataGridViewTextBoxColumn columnChannel3;
        private DataGridViewTextBoxColumn columnChannel4;
        private DataGridViewTextBoxColumn columnChannel5;
        private DataGridViewTextBoxColumn columnStatus;
        internal ZedGraphControl zedGraphControl1;

        //! CONSTRUCTOR
        public SingleDeviceForm(JalnetiaInterface owner)
        {
            InitializeComponent();
            this.ownerForm = owner;
            // Built after InitializeComponent, because the labels and group boxes are null before
            // it runs; index i is channel i.
            valueLabels = new Label[] { labelValue1, labelValue2, labelValue3, labelValue4, labelValue5 };
            channelGroupBoxes = new GroupBox[] { groupBoxChannel1, groupBoxChannel2, groupBoxChannel3, groupBoxChannel4, groupBoxChannel5 };
        }

        /// <summary>
        /// Binds the window to its log manager: title, channel captions, the day table and the
        /// graph. A passive device also gets the day selection and today's day file.
        /// </summary>
        public void SetLogger(ILoggerInterface logger)
        {
            this.logger = logger;
            loggerDevice = logger.GetActiveLoggerDevice();

            this.Text = JalnetiaInterface.DeviceText(loggerDevice);

            DataGridViewTextBoxColumn[] channelColumns = { columnChannel1, columnChannel2, columnChannel3, columnChannel4, columnChannel5 };
            // Assumes ChannelList holds at least ChannelCountPerDevice entries.
            for (int i = 0; i < ConstantValues.ChannelCountPerDevice; i++)
            {
                Channel channel = loggerDevice.ChannelList[i];
                channelGroupBoxes[i].Text = channel.ChannelNumber + " " + channel.Definition + " (" + channel.Unit + ")";
                channelColumns[i].HeaderText = channel.ChannelNumber + Environment.NewLine + channel.Unit;
            }

            // Virtual mode stores no rows: the grid asks dataGridViewLog_CellValueNeeded for each
            // visible cell, and the row index is the second of the day.
            dataGridViewLog.RowCount = ConstantValues.RSecondsInDay;

            // Runs after Text is set, because the pane title copies it.
            BuildGraph();

            LogManager_passiveDevices passiveManager = logger as LogManager_passiveDevices;
            if (passiveManager != null)
            {
                checkBoxScrolling.Visible = false;
                labelDate.Visible = true;
                dateTimePickerDay.Visible = true;
                buttonShow.Visible = true;
                // Starts at today and limits the choice to the span from the device's first logged
                // date up to today.
                dateTimePickerDay.Value = DateTime.Today;
                dateTimePickerDay.MaxDate = DateTime.Today;
                dateTimePickerDay.MinDate = LogManager_passiveDevices.getFirstDateOfDevice(loggerDevice.DefinitionNumber).Date;
                // Called last, because it casts the logger field that was set above.
                ShowSelectedDay();
            }
        }

        private void BuildGraph()
        {
            GraphPane pane = zedGraphControl1.GraphPane;
            pane.Title.Text = this.Text;
            pane.XAxis.Title.Text = "Saat";
            pane.XAxis.Type = AxisType.Date;
            pane.XAxis.Scale.Format = "HH:mm:ss";
            pane.YAxis.Title.Text = "Değer";
            pane.Fill = new Fill(DGlobal.Settings.GraphBackgroundColor);
            pane.Chart.Fill = new Fill(DGlobal.Settings.ChartBackgroundColor);
            pane.XAxis.MajorGrid.IsVisible = DGlobal.Settings.UseVerticalGrid;
            pane.YAxis.MajorGrid.IsVisible = DGlobal.Settings.UseHorizontalGrid;

            curves = new LineItem[ConstantValues.ChannelCountPerDevice];
            for (int i = 0; i < ConstantValues.ChannelCountPerDevice; i++)
            {
                Channel channel = loggerDevice.ChannelList[i];
                // Keeps at most GraphVisibleAreaSize * 10 points, so a setting of 60 keeps 600;
                // once full, each new point replaces the oldest.
                RollingPointPairList points = new RollingPointPairList(DGlobal.Settings.GraphVisibleAreaSize * 10);
                curves[i] = pane.AddCurve(channel.ChannelNumber + " " + channel.Definition, points, DGlobal.Settings.ChannelSettings[i].LineColor, SymbolType.None);
                curves[i].Line.Width = DGlobal.Settings.ChannelSettings[i].LineWidth;
                curves[i].Line.IsAntiAlias = DGlobal.Settings.ChannelSettings[i].UseAntiAliasing;
            }
            // Recalculates the axis scales for the new curves before the first paint.
            zedGraphControl1.AxisChange();
            graphAlreadyLoaded = true;
        }

        /// <summary>
        /// Loads the chosen day of a passive device into the table; the values show its first
        /// second.
        /// </summary>
        private void ShowSelectedDay()
        {
            LogManager_passiveDevices passiveManager = (LogManager_passiveDevices)logger;
            passiveManager.desiredLogDate = dateTimePickerDay.Value.Date;
            passiveManager.loadDataFromFile();
            // Makes the grid request its cells again, since virtual mode keeps no copy of the
            // previous day.
            dataGridViewLog.Invalidate();
            dataGridViewLog.FirstDisplayedScrollingRowIndex = 0;
            FillValues(passiveManager.getLastLoggedData());
        }

        /// <summary>
        /// Runs the action on the UI thread later; nothing once the window is gone or before its
        /// handle exists.
        /// </summary>
        private void RunOnUiThread(Action action)
        {
            // BeginInvoke throws on a control without a handle, so calls that arrive before the
            // window is shown, or after it is disposed, are dropped.
            if (IsDisposed || !IsHandleCreated)
                return;
            // BeginInvoke queues the work and returns, so the calling thread never waits for the
            // UI.
            BeginInvoke(new MethodInvoker(() =>
            {
                // The window can be disposed between queueing and running, so the check is
                // repeated on the UI thread.
                if (!IsDisposed)
                    action();
            }));
        }

        #region Called by the log manager

        public int Counter
        {
            set { counter = value; }
        }

        public bool Scrolling
        {
            get { return scrolling; }
        }

        public bool GraphAlreadyLoaded
        {
            get { return graphAlreadyLoaded; }
        }

        public bool GraphUpdateActive
        {
            get { return graphUpdateActive; }
        }

        public JalnetiaInterface OwnerFormForDevice
        {
            get { return ownerForm; }
        }

        /// <summary>
        /// Redraws the row of that second and, while automatic scrolling is on, brings it into
        /// view as the last visible row.
        /// </summary>
        public void UpdateScroll(int counter)
        {
            RunOnUiThread(() =>
            {
                dataGridViewLog.InvalidateRow(counter);
                if (scrolling)
                {
                    // With 20 rows visible and counter 100, the first row becomes 81, so 100 is
                    // the last row shown; at counter 5 it stays 0. Max(1, …) keeps the first row
                    // at or below counter when no row is displayed.
                    int visibleRows = Math.Max(1, dataGridViewLog.DisplayedRowCount(false));
                    dataGridViewLog.FirstDisplayedScrollingRowIndex = Math.Max(0, counter - visibleRows + 1);
                    // Mono only stores FirstDisplayedScrollingRowIndex; moving the current cell
                    // is what scrolls its grid.
                    dataGridViewLog.CurrentCell = dataGridViewLog[0, counter];
                }
            });
        }

        /// <summary>
        /// Adds the second's scaled values to the curves; the oldest points drop out.
        /// </summary>
        public void UpdateGraphData(LoggingData data, int counter)
        {
            RunOnUiThread(() =>
            {
                // Seconds since midnight become today's time of day: counter 3661 plots at
                // 01:01:01.
                double x = new XDate(DateTime.Today.AddSeconds(counter));
                for (int i = 0; i < curves.Length; i++)
                {
                    // Only adds points; nothing is redrawn until updateGraphics runs.
                    curves[i].AddPoint(x, (double)data.GetValue(i));
                }
            });
        }

        public void updateGraphics(LoggingData data)
        {
            RunOnUiThread(() =>
            {
                // Rescales the axes to the points added so far and repaints, which is when the
                // points from UpdateGraphData appear.
                zedGraphControl1.AxisChange();
                zedGraphControl1.Invalidate();
            });
        }

        public void updateGeneralBarGrid(LoggingData data)
        {
            RunOnUiThread(() => FillValues(data));
        }

        /// <summary>
        /// Titles the Y axis with the channel and its unit and lets it scale itself.
        /// </summary>
        public void ActivateChannelScale(int channelIndex)
        {
            RunOnUiThread(() =>
            {
                Channel channel = loggerDevice.ChannelList[channelIndex];
                GraphPane pane = zedGraphControl1.GraphPane;
                pane.YAxis.Title.Text = channel.ChannelNumber + " (" + channel.Unit + ")";
                // Automatic limits let the next AxisChange fit the Y axis to the data.
                pane.YAxis.Scale.MinAuto = true;
                pane.YAxis.Scale.MaxAuto = true;
                zedGraphControl1.AxisChange();
                zedGraphControl1.Invalidate();
            });
        }

        /// <summary>
        /// Colours each value label by its channel's alarm. In the blink phase (invert) the alarmed
        /// labels show the normal colour.
        /// </summary>
        public void ChangeAlarmStatus(int page, bool active, AlarmType[] perChannel, bool invert)
        {
            RunOnUiThread(() =>
            {
                // Expects perChannel to hold an entry for each of the five labels; any AlarmType
                // other than the three below keeps the normal colour.
                for (int i = 0; i < valueLabels.Length; i++)
                {
                    Color color = normalValueColor;
                    if (!invert)
                    {
                        switch (perChannel[i])
                        {
                            case AlarmType.UpperAlarmActive:
                                color = DGlobal.Settings.UpperAlarmColor;
                                break;
                            case AlarmType.LowerAlarmActive:
                                color = DGlobal.Settings.LowerAlarmColor;
                                break;
                            case AlarmType.SensorBreakAlarmActive:
                                color = DGlobal.Settings.SensorBreakAlarmColor;
                                break;
                        }
                    }
                    valueLabels[i].BackColor = color;
                }
            });
        }

        #endregion

        /// <summary>
        /// The five values of one second; a channel whose sensor-OK bit (status bit n+1) is clear
        /// shows the sensor error text.
        /// </summary>
        private void FillValues(LoggingData data)
        {
            for (int i = 0; i < valueLabels.Length; i++)
            {
                // Status 0x06 has bits 1 and 2 set, so channels 1 and 2 show values and channels 3
                // to 5 show SensorErrorMessage; bit 0 is not read.
                bool sensorOk = (data.Status & (1 << (i + 1))) != 0;
                valueLabels[i].Text = sensorOk ? FormatValue(data, i) : DGlobal.Settings.SensorErrorMessage;
            }
        }

        internal static string FormatValue(LoggingData data, int channel)
        {
            // Decimal places come from the channel's setting, so 2 turns 23.456 into "23.46"; with
            // no Device the value is rounded to a whole number, "23".
            int decimalPoint = data.Device == null ? 0 : data.Device.ChannelList[channel].DecimalPoint;
            return data.GetValue(channel).ToString("F" + decimalPoint);
        }

        private void dataGridViewLog_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // The grid can ask for cells before SetLogger has bound a logger.
            if (logger == null)
                return;
            // The list is indexed by row, so it must hold an entry for every second of the day.
            LoggingData data = (LoggingData)logger.GetLoggingGridArrayList()[e.RowIndex];
            if (e.ColumnIndex == 0)
            {
                // Column 0 is the time of the row's second, columns 1 to 5 are channels 1 to 5,
                // and the remaining column is the status word.
                e.Value = GeneralNameManager.DailyTimeFromCounter(e.RowIndex);
            }
            else if (e.ColumnIndex <= ConstantValues.ChannelCountPerDevice)
            {
                e.Value = FormatValue(data, e.ColumnIndex - 1);
            }
            else
            {
                // Shown as four hexadecimal digits: status 6 appears as "0006".
                e.Value = ((ushort)data.Status).ToString("X4");
            }
        }

        private void checkBoxScrolling_CheckedChanged(object sender, EventArgs e)
        {
            // Copied into the volatile field that log-manager threads read through Scrolling.
            scrolling = checkBoxScrolling.Checked;
        }

        private void buttonShow_Click(object sender, EventArgs e)
        {
            ShowSelectedDay();
        }

        private void SingleDeviceForm_Resize(object sender, EventArgs e)
        {
            // False only while the window is minimized; the log manager reads it through
            // GraphUpdateActive.
            graphUpdateActive = WindowState != FormWindowState.Minimized;
        }

        private void SingleDeviceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A logger that is neither manager type, or null, is left untouched.
            LogManager logManager = logger as LogManager;
            if (logManager != null)
            {
                // Operations are stopped before the manager leaves the shared RS485 list and is
                // disposed.
                logManager.terminateAllOperations();
                InterlockedCommRS485.getInstance().removeLMToList(logManager);
                logManager.Dispose();
            }
            LogManager_passiveDevices passiveManager = logger as LogManager_passiveDevices;
            if (passiveManager != null)
            {
                passiveManager.Dispose();
            }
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
            this.panelValues = new System.Windows.Forms.Panel();
            this.groupBoxChannel1 = new System.Windows.Forms.GroupBox();
            this.groupBoxChannel2 = new System.Windows.Forms.GroupBox();
            this.groupBoxChannel3 = new System.Windows.Forms.GroupBox();
            this.groupBoxChannel4 = new System.Windows.Forms.GroupBox();
            this.groupBoxChannel5 = new System.Windows.Forms.GroupBox();
            this.labelValue1 = new System.Windows.Forms.Label();
            this.labelValue2 = new System.Windows.Forms.Label();
            this.labelValue3 = new System.Windows.Forms.Label();
            this.labelValue4 = new System.Windows.Forms.Label();
            this.labelValue5 = new System.Windows.Forms.Label();
            this.panelTools = new System.Windows.Forms.Panel();
            this.checkBoxScrolling = new System.Windows.Forms.CheckBox();
            this.labelDate = new System.Windows.Forms.Label();
            this.dateTimePickerDay = new System.Windows.Forms.DateTimePicker();
            this.buttonShow = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dataGridViewLog = new System.Windows.Forms.DataGridView();
            this.columnTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnChannel1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnChannel2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnChannel3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnChannel4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnChannel5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zedGraphControl1 = new ZedGraph.ZedGraphControl();
            this.panelValues.SuspendLayout();
            this.groupBoxChannel1.SuspendLayout();
            this.groupBoxChannel2.SuspendLayout();
            this.groupBoxChannel3.SuspendLayout();
            this.groupBoxChannel4.SuspendLayout();
            this.groupBoxChannel5.SuspendLayout();
            this.panelTools.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLog)).BeginInit();
            this.SuspendLayout();
            // 
            // panelValues
            // 
            this.panelValues.Controls.Add(this.groupBoxChannel1);
            this.panelValues.Controls.Add(this.groupBoxChannel2);
            this.panelValues.Controls.Add(this.groupBoxChannel3);
            this.panelValues.Controls.Add(this.groupBoxChannel4);
            this.panelValues.Controls.Add(this.groupBoxChannel5);
            this.panelValues.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelValues.Location = new System.Drawing.Point(0, 0);
            this.panelValues.Name = "panelValues";
            this.panelValues.Size = new System.Drawing.Size(900, 90);
            this.panelValues.TabIndex = 0;
            // 
            // groupBoxChannel1
            // 
            this.groupBoxChannel1.Controls.Add(this.labelValue1);
            this.groupBoxChannel1.Location = new System.Drawing.Point(6, 4);
            this.groupBoxChannel1.Name = "groupBoxChannel1";
            this.groupBoxChannel1.Size = new System.Drawing.Size(172, 82);
            this.groupBoxChannel1.TabIndex = 0;
            this.groupBoxChannel1.TabStop = false;
            this.groupBoxChannel1.Text = "Kanal 1";
            // 
            // groupBoxChannel2
            // 
            this.groupBoxChannel2.Controls.Add(this.labelValue2);
            this.groupBoxChannel2.Location = new System.Drawing.Point(184, 4);
            this.groupBoxChannel2.Name = "groupBoxChannel2";
            this.groupBoxChannel2.Size = new System.Drawing.Size(172, 82);
            this.groupBoxChannel2.TabIndex = 1;
            this.groupBoxChannel2.TabStop = false;
            this.groupBoxChannel2.Text = "Kanal 2";
            // 
            // groupBoxChannel3
            // 
            this.groupBoxChannel3.Controls.Add(this.labelValue3);
            this.groupBoxChannel3.Location = new System.Drawing.Point(362, 4);
            this.groupBoxChannel3.Name = "groupBoxChannel3";
            this.groupBoxChannel3.Size = new System.Drawing.Size(172, 82);
            this.groupBoxChannel3.TabIndex = 2;
            this.groupBoxChannel3.TabStop = false;
            this.groupBoxChannel3.Text = "Kanal 3";
            // 
            // groupBoxChannel4
            // 
            this.groupBoxChannel4.Controls.Add(this.labelValue4);
            this.groupBoxChannel4.Location = new System.Drawing.Point(540, 4);
            this.groupBoxChannel4.Name = "groupBoxChannel4";
            this.groupBoxChannel4.Size = new System.Drawing.Size(172, 82);
            this.groupBoxChannel4.TabIndex = 3;
            this.groupBoxChannel4.TabStop = false;
            this.groupBoxChannel4.Text = "Kanal 4";
            // 
            // groupBoxChannel5
            // 
            this.groupBoxChannel5.Controls.Add(this.labelValue5);
            this.groupBoxChannel5.Location = new System.Drawing.Point(718, 4);
            this.groupBoxChannel5.Name = "groupBoxChannel5";
            this.groupBoxChannel5.Size = new System.Drawing.Size(172, 82);
            this.groupBoxChannel5.TabIndex = 4;
            this.groupBoxChannel5.TabStop = false;
            this.groupBoxChannel5.Text = "Kanal 5";
            // 
            // labelValue1
            // 
            this.labelValue1.BackColor = System.Drawing.Color.White;
            this.labelValue1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelValue1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelValue1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.labelValue1.Location = new System.Drawing.Point(3, 16);
            this.labelValue1.Name = "labelValue1";
            this.labelValue1.Size = new System.Drawing.Size(166, 63);
            this.labelValue1.TabIndex = 0;
            this.labelValue1.Text = "";
            this.labelValue1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelValue2
            // 
            this.labelValue2.BackColor = System.Drawing.Color.White;
            this.labelValue2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelValue2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelValue2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.labelValue2.Location = new System.Drawing.Point(3, 16);
            this.labelValue2.Name = "labelValue2";
            this.labelValue2.Size = new System.Drawing.Size(166, 63);
            this.labelValue2.TabIndex = 0;
            this.labelValue2.Text = "";
            this.labelValue2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelValue3
            // 
            this.labelValue3.BackColor = System.Drawing.Color.White;
            this.labelValue3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelValue3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelValue3.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.labelValue3.Location = new System.Drawing.Point(3, 16);
            this.labelValue3.Name = "labelValue3";
            this.labelValue3.Size = new System.Drawing.Size(166, 63);
            this.labelValue3.TabIndex = 0;
            this.labelValue3.Text = "";
            this.labelValue3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelValue4
            // 
            this.labelValue4.BackColor = System.Drawing.Color.White;
            this.labelValue4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelValue4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelValue4.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.labelValue4.Location = new System.Drawing.Point(3, 16);
            this.labelValue4.Name = "labelValue4";
            this.labelValue4.Size = new System.Drawing.Size(166, 63);
            this.labelValue4.TabIndex = 0;
            this.labelValue4.Text = "";
            this.labelValue4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelValue5
            // 
            this.labelValue5.BackColor = System.Drawing.Color.White;
            this.labelValue5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelValue5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelValue5.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.labelValue5.Location = new System.Drawing.Point(3, 16);
            this.labelValue5.Name = "labelValue5";
            this.labelValue5.Size = new System.Drawing.Size(166, 63);
            this.labelValue5.TabIndex = 0;
            this.labelValue5.Text = "";
            this.labelValue5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelTools
            // 
            this.panelTools.Controls.Add(this.checkBoxScrolling);
            this.panelTools.Controls.Add(this.labelDate);
            this.panelTools.Controls.Add(this.dateTimePickerDay);
            this.panelTools.Controls.Add(this.buttonShow);
            this.panelTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTools.Location = new System.Drawing.Point(0, 90);
            this.panelTools.Name = "panelTools";
            this.panelTools.Size = new System.Drawing.Size(900, 30);
            this.panelTools.TabIndex = 1;
            // 
            // checkBoxScrolling
            // 
            this.checkBoxScrolling.AutoSize = true;
            this.checkBoxScrolling.Checked = true;
            this.checkBoxScrolling.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxScrolling.Location = new System.Drawing.Point(9, 7);
            this.checkBoxScrolling.Name = "checkBoxScrolling";
            this.checkBoxScrolling.Size = new System.Drawing.Size(100, 17);
            this.checkBoxScrolling.TabIndex = 0;
            this.checkBoxScrolling.Text = "Otomatik kaydır";
            this.checkBoxScrolling.UseVisualStyleBackColor = true;
            this.checkBoxScrolling.CheckedChanged += new System.EventHandler(this.checkBoxScrolling_CheckedChanged);
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point(9, 8);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(33, 13);
            this.labelDate.TabIndex = 1;
            this.labelDate.Text = "Tarih:";
            this.labelDate.Visible = false;
            // 
            // dateTimePickerDay
            // 
            this.dateTimePickerDay.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDay.Location = new System.Drawing.Point(52, 5);
            this.dateTimePickerDay.Name = "dateTimePickerDay";
            this.dateTimePickerDay.Size = new System.Drawing.Size(120, 20);
            this.dateTimePickerDay.TabIndex = 2;
            this.dateTimePickerDay.Visible = false;
            // 
            // buttonShow
            // 
            this.buttonShow.Location = new System.Drawing.Point(180, 4);
            this.buttonShow.Name = "buttonShow";
            this.buttonShow.Size = new System.Drawing.Size(75, 22);
            this.buttonShow.TabIndex = 3;
            this.buttonShow.Text = "Göster";
            this.buttonShow.UseVisualStyleBackColor = true;
            this.buttonShow.Visible = false;
            this.buttonShow.Click += new System.EventHandler(this.buttonShow_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 120);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dataGridViewLog);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.zedGraphControl1);
            this.splitContainer1.Size = new System.Drawing.Size(900, 480);
            this.splitContainer1.SplitterDistance = 470;
            this.splitContainer1.TabIndex = 2;
            // 
            // dataGridViewLog
            // 
            this.dataGridViewLog.AllowUserToAddRows = false;
            this.dataGridViewLog.AllowUserToDeleteRows = false;
            this.dataGridViewLog.AllowUserToResizeRows = false;
            this.dataGridViewLog.ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLog.ColumnHeadersHeight = 34;
            this.dataGridViewLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnTime,
            this.columnChannel1,
            this.columnChannel2,
            this.columnChannel3,
            this.columnChannel4,
            this.columnChannel5,
            this.columnStatus});
            this.dataGridViewLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewLog.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewLog.MultiSelect = false;
            this.dataGridViewLog.Name = "dataGridViewLog";
            this.dataGridViewLog.ReadOnly = true;
            this.dataGridViewLog.RowHeadersVisible = false;
            this.dataGridViewLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewLog.Size = new System.Drawing.Size(470, 480);
            this.dataGridViewLog.TabIndex = 0;
            this.dataGridViewLog.VirtualMode = true;
            this.dataGridViewLog.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewLog_CellValueNeeded);
            // 
            // columnTime
            // 
            this.columnTime.Width = 62;
            this.columnTime.HeaderText = "Saat";
            this.columnTime.Name = "columnTime";
            this.columnTime.ReadOnly = true;
            this.columnTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // columnChannel1
            // 
            this.columnChannel1.HeaderText = "Kanal 1";
            this.columnChannel1.Width = 66;
            this.columnChannel1.Name = "columnChannel1";
            this.columnChannel1.ReadOnly = true;
            this.columnChannel1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // columnChannel2
            // 
            this.columnChannel2.HeaderText = "Kanal 2";
            this.columnChannel2.Width = 66;
            this.columnChannel2.Name = "columnChannel2";
            this.columnChannel2.ReadOnly = true;
            this.columnChannel2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // columnChannel3
            // 
            this.columnChannel3.HeaderText = "Kanal 3";
            this.columnChannel3.Width = 66;
            this.columnChannel3.Name = "columnChannel3";
            this.columnChannel3.ReadOnly = true;
            this.columnChannel3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // columnChannel4
            // 
            this.columnChannel4.HeaderText = "Kanal 4";
            this.columnChannel4.Width = 66;
            this.columnChannel4.Name = "columnChannel4";
            this.columnChannel4.ReadOnly = true;
            this.columnChannel4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // columnChannel5
            // 
            this.columnChannel5.HeaderText = "Kanal 5";
            this.columnChannel5.Width = 66;
            this.columnChannel5.Name = "columnChannel5";
            this.columnChannel5.ReadOnly = true;
            this.columnChannel5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // columnStatus
            // 
            this.columnStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnStatus.MinimumWidth = 50;
            this.columnStatus.HeaderText = "Durum";
            this.columnStatus.Name = "columnStatus";
            this.columnStatus.ReadOnly = true;
            this.columnStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // zedGraphControl1
            // 
            this.zedGraphControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraphControl1.Location = new System.Drawing.Point(0, 0);
            this.zedGraphControl1.Name = "zedGraphControl1";
            this.zedGraphControl1.ScrollGrace = 0D;
            this.zedGraphControl1.ScrollMaxX = 0D;
            this.zedGraphControl1.ScrollMaxY = 0D;
            this.zedGraphControl1.ScrollMaxY2 = 0D;
            this.zedGraphControl1.ScrollMinX = 0D;
            this.zedGraphControl1.ScrollMinY = 0D;
            this.zedGraphControl1.ScrollMinY2 = 0D;
            this.zedGraphControl1.Size = new System.Drawing.Size(426, 480);
            this.zedGraphControl1.TabIndex = 0;
            // 
            // SingleDeviceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panelTools);
            this.Controls.Add(this.panelValues);
            this.Name = "SingleDeviceForm";
            this.Text = "SingleDeviceForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SingleDeviceForm_FormClosing);
            this.Resize += new System.EventHandler(this.SingleDeviceForm_Resize);
            this.panelValues.ResumeLayout(false);
            this.groupBoxChannel1.ResumeLayout(false);
            this.groupBoxChannel2.ResumeLayout(false);
            this.groupBoxChannel3.ResumeLayout(false);
            this.groupBoxChannel4.ResumeLayout(false);
            this.groupBoxChannel5.ResumeLayout(false);
            this.panelTools.ResumeLayout(false);
            this.panelTools.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLog)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
