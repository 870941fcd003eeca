/*
 * Holds the program's display, alarm and tray settings, five per-channel line styles and the
 * communication line settings. It persists them as one serialized object in the general settings
 * file. Load reads that file, and if the result is null it first writes a default instance there.
 * It then copies every field into the current object instead of replacing it, so existing
 * references to this instance see the loaded values. Save writes this instance back to the same
 * path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Jalnetia.Settings
{
	[Serializable]
	public class GenSetting
	{
		/// <summary>
		/// Per-channel line style with anti-aliasing on, width 1 and black colour, until the
		/// GenSetting constructor recolours it.
		/// </summary>
		[Serializable]
		internal class GeneralChannelSettings {
			
			public bool UseAntiAliasing
			{
				get { return useAntiAliasing; }
				set { useAntiAliasing = value; }
			}
			
			public int LineWidth
			{
				get { return lineWidth; }
				set { lineWidth = value; }
			}
			
			public Color LineColor
			{
				get { return lineColor; }
				set { lineColor = value; }
			}
			
			
			private bool useAntiAliasing = true;
			private int lineWidth = 1;
			private Color lineColor = Color.Black;

		}
		
		/// <summary>
		/// Readonly, so Load refills this list instead of assigning a new one.
		/// </summary>
		private readonly List<GeneralChannelSettings> channelSettings;
		
		public GenSetting() {
			 
			// Created first so that a new instance has LineSettings before any Load.
			LineSettings = new LineSettings();
			
			channelSettings = new List<GeneralChannelSettings>(5);
			// Construction always creates exactly five entries, coloured red, blue, green, orange
			// and violet for indexes 0 to 4.
			for(int c = 0; c < 5; c++) {
				channelSettings.Add(new GeneralChannelSettings());
			}
			
			channelSettings[0].LineColor = Color.Red;
			channelSettings[1].LineColor = Color.Blue;
			channelSettings[2].LineColor = Color.Green;
			channelSettings[3].LineColor = Color.Orange;
			channelSettings[4].LineColor = Color.Violet;
		}
		
		public void Load()
		{
			// The cast throws InvalidCastException if the file holds an object of another type.
			GenSetting settings = (GenSetting)Jalnetia.Utilities.IOHelper.DeSerializeFromFile(Jalnetia.Utilities.PathInformation.GeneralSettingsPath);
			
			if (settings == null) {
				// A default instance is written to the settings path before its values are copied
				// in.
				settings = new GenSetting();
				Jalnetia.Utilities.IOHelper.SerializeToFile(Jalnetia.Utilities.PathInformation.GeneralSettingsPath, settings);
			}
			
			// Each field is copied by hand, so a field added to the class but not listed here
			// keeps its default after Load.
			graphBackgroundColor = settings.graphBackgroundColor;
			chartBackgroundColor = settings.chartBackgroundColor;
			axisColor = settings.axisColor;
			gridColor = settings.gridColor;
			graphVisibleAreaSize = settings.graphVisibleAreaSize;
			adminPassword = settings.adminPassword;
			sensorErrorMessage = settings.sensorErrorMessage;
			useCloseButtonForTray = settings.useCloseButtonForTray;
			showProgramOnTaskBar = settings.showProgramOnTaskBar;
			useHorizontalGrid = settings.useHorizontalGrid;
			useVerticalGrid = settings.useVerticalGrid;
			isMovementClockwise = settings.isMovementClockwise;
			isMovementVertical = settings.isMovementVertical;
			autoStatusChangeTime = settings.autoStatusChangeTime;
			useAlarmSound = settings.useAlarmSound;
			lowerAlarmColor = settings.lowerAlarmColor;
			upperAlarmColor = settings.upperAlarmColor;
			sensorBreakAlarmColor = settings.sensorBreakAlarmColor;
			
			// The list takes whatever count the file holds, so after Load it may not have five
			// entries. The loaded instance's entry objects are added themselves, not copies.
			channelSettings.Clear();
			foreach (var chs in settings.ChannelSettings)
				channelSettings.Add(chs);

			// Guarantees that LineSettings is non-null after Load, even when the stored object has
			// none.
			if (settings.LineSettings == null)
				settings.LineSettings = new LineSettings();
			
			this.LineSettings = settings.LineSettings;
		}
		
		private string adminPassword = string.Empty;
		public string AdminPassword {
			
			get { return adminPassword; }
			set { adminPassword = value; }
		}
		
		private string sensorErrorMessage = "ERR";
		public string SensorErrorMessage {
			
			get { return sensorErrorMessage; }
			set { sensorErrorMessage = value; }
		}
		
		private Color graphBackgroundColor = Color.White;
		public Color GraphBackgroundColor {
			
			get { return graphBackgroundColor; }
			set { graphBackgroundColor = value; }
		}
		
		private Color chartBackgroundColor = Color.White;
		public Color ChartBackgroundColor {
			
			get { return chartBackgroundColor; }
			set { chartBackgroundColor = value; }
		}
		
		private Color axisColor = Color.Black;
		public Color AxisColor {
			
			get { return axisColor; }
			set { axisColor = value; }
		}
		
		private Color gridColor = Color.Black;
		public Color GridColor {
			
			get { return gridColor; }
			set { gridColor = value; }
		}
		
		private int graphVisibleAreaSize = 60;
		public int GraphVisibleAreaSize
		{
			get { return graphVisibleAreaSize; }
			set { graphVisibleAreaSize = value; }
		}
		
		private bool useCloseButtonForTray = true;
		public bool UseCloseButtonForTray
		{
			get { return useCloseButtonForTray; }
			set { useCloseButtonForTray = value; }
		}
		
		private bool showProgramOnTaskBar = true;
		public bool ShowProgramOnTaskBar
		{
			get { return showProgramOnTaskBar; }
			set { showProgramOnTaskBar = value; }
		}
		
		private bool useHorizontalGrid = true;
		public bool UseHorizontalGrid
		{
			get { return useHorizontalGrid; }
			set { useHorizontalGrid = value; }
		}
		
		private bool useVerticalGrid = true;
		public bool UseVerticalGrid
		{
			get { return useVerticalGrid; }
			set { useVerticalGrid = value; }
		}
		
		private bool isMovementClockwise = false;
		public bool IsMovementClockwise
		{
			get { return isMovementClockwise; }
			set { isMovementClockwise = value; }
		}
		
		private bool isMovementVertical = true;		
		public bool IsMovementVertical
		{
			get { return isMovementVertical; }
			set { isMovementVertical = value; }
		}
		
		private int autoStatusChangeTime = 10;
		public int AutoStatusChangeTime
		{
			get { return autoStatusChangeTime; }
			set { autoStatusChangeTime = value; }
		}
		
		private bool useAlarmSound = false;
		public bool UseAlarmSound
		{
			get { return useAlarmSound; }
			set { useAlarmSound = value; }
		}
		
		/// <summary>
		/// Alarm colours default to gold for lower, red for upper and royal blue for sensor break.
		/// </summary>
		private Color lowerAlarmColor = Color.Gold;
		public Color LowerAlarmColor
		{
			get { return lowerAlarmColor; }
			set { lowerAlarmColor = value; }
		}
		
		private Color upperAlarmColor = Color.Red;
		public Color UpperAlarmColor
		{
			get { return upperAlarmColor; }
			set { upperAlarmColor = value; }
		}
		
		private Color sensorBreakAlarmColor = Color.RoyalBlue;
		public Color SensorBreakAlarmColor
		{
			get { return sensorBreakAlarmColor; }
			set { sensorBreakAlarmColor = value; }
		}
		
		/// <summary>
		/// Load reads the deserialized instance's entries through this accessor, which hands out
		/// the live list.
		/// </summary>
		internal List<GeneralChannelSettings> ChannelSettings
		{
			get { return channelSettings;  }
		}
		
		public LineSettings LineSettings { get; set; }
		
		
		/// <summary>
		/// Writes this whole instance, including the channel and line settings, to the same path
		/// that Load reads.
		/// </summary>
		internal void Save() {
			
			Jalnetia.Utilities.IOHelper.SerializeToFile(Jalnetia.Utilities.PathInformation.GeneralSettingsPath, this);
			
		}
	}
}
