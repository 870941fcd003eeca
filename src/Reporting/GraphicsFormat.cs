/*
 * Holds the serializable drawing settings of a graph report. GraphChannelProperty describes how
 * one channel's curve and Y axis are drawn. GraphicsFormat, a report format, holds the chart-wide
 * colours, grid, scale and font, plus the list of per-channel entries. Under [Serializable], the
 * private fields rather than the properties make up the stored state.
 */
using DevLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Jalnetia.Reporting
{
	[Serializable]
	public class GraphChannelProperty
	{
		public GraphChannelProperty()
		{
			
		}
		
		/// <summary>
		/// Copies each field one by one, so a field added to the class must also be added here or
		/// clones will lose it.
		/// </summary>
		public GraphChannelProperty Clone()
		{
			GraphChannelProperty propObj = new GraphChannelProperty();
			
			propObj.linkedChannel = this.linkedChannel;
			propObj.axisIndex = this.axisIndex;
			propObj.curveColor = this.curveColor;
			propObj.curveDashStyle = this.curveDashStyle;
			propObj.curveSize = this.curveSize;
			propObj.leftAligned = this.leftAligned;
			propObj.lowerValue = this.lowerValue;
			propObj.propertyIndex = this.propertyIndex;
			propObj.showYAxis = this.showYAxis;
			propObj.sliceCount = this.sliceCount;
			propObj.upperValue = this.upperValue;
			
			return propObj;
		}
		
		public override string ToString()
		{
			// Requires a linked channel. An instance built with the parameterless constructor and
			// no LinkedChannel throws NullReferenceException here.
			return linkedChannel.ChannelNumber;
		}
		
		public GraphChannelProperty(Channel channel)
		{
			linkedChannel = channel;
		}
		
		private string propertyIndex; 
		private Channel linkedChannel;
		
		private decimal lowerValue;
		/// <summary>
		/// A new entry defaults to the range 0 to 1000, a slice count of 10, and a shown,
		/// left-aligned Y axis.
		/// </summary>
		private decimal upperValue = 1000M;
		
		private int sliceCount = 10;
		
		private bool showYAxis = true;
		private bool leftAligned = true;
		
		private int axisIndex;
		
		public decimal LowerValue {
			get { return lowerValue; }
			set { lowerValue = value; }
		}
		
		public decimal UpperValue {
			get { return upperValue; }
			set { upperValue = value; }
		}
		
		public int SliceCount {
			get { return sliceCount; }
			set { sliceCount = value; }
		}
		
		public bool ShowYAxis {
			get { return showYAxis; }
			set { showYAxis = value; }
		}
		
		public bool LeftAligned {
			get { return leftAligned; }
			set { leftAligned = value; }
		}
		
		public int AxisIndex {
			get { return axisIndex; }
			set { axisIndex = value; }
		}
		
		/// <summary>
		/// Curve defaults are black, solid and width 1.
		/// </summary>
		private Color curveColor = Color.Black;
		public Color CurveColor {
			get { return curveColor; }
			set { curveColor = value; }
		}
		
		private DashStyle curveDashStyle = DashStyle.Solid;
		public DashStyle CurveDashStyle {
			get { return curveDashStyle; }
			set { curveDashStyle = value; }
		}
		
		private int curveSize = 1;
		public int CurveSize {
			get { return curveSize; }
			set { curveSize = value; }
		}

		public Channel LinkedChannel {
			get { return linkedChannel; }
			set { linkedChannel = value; }
		}

		public string PropertyIndex {
			get { return propertyIndex; }
			set { propertyIndex = value; }
		}
	}
	
	[Serializable]
	public sealed class GraphicsFormat : RptLib.GeneralReportFormat
	{

		public GraphicsFormat()
		{
			channelPropertyList = new List<GraphChannelProperty>();
		}
		
		/// <summary>
		/// Equals the number of per-channel entries in ChannelPropertyList.
		/// </summary>
		public int TotalSelectedChannelCount {
			get { return channelPropertyList.Count; }
		}
		
		#region Serialized
		
		/// <summary>
		/// Unlike a channel entry, the chart-wide range, slice count and line width start at 0, and
		/// both colours start as Color.Empty. Only the horizontal slice count of 10, both grids and
		/// the font size of 11 have set defaults.
		/// </summary>
		private decimal lowerValue;
		
		public decimal LowerValue {
			get { return lowerValue; }
			set { lowerValue = value; }
		}
		
		private decimal upperValue;
		
		public decimal UpperValue {
			get { return upperValue; }
			set { upperValue = value; }
		}
		
		private int sliceCount;
		
		public int SliceCount {
			get { return sliceCount; }
			set { sliceCount = value; }
		}
		
		private int horizontalSliceCount = 10;
		
		public int HorizontalSliceCount {
			get { return horizontalSliceCount; }
			set { horizontalSliceCount = value; }
		}
		
		private Color backColor;
		
		public Color BackColor {
			get { return backColor; }
			set { backColor = value; }
		}

		private Color gridColor;
		
		public Color GridColor {
			get { return gridColor; }
			set { gridColor = value; }
		}
		
		private DashStyle lineDashStyle;
		
		public DashStyle LineDashStyle {
			get { return lineDashStyle; }
			set { lineDashStyle = value; }
		}
		
		private bool useHGrid = true;
		public bool UseHGrid {
			get { return useHGrid; }
			set { useHGrid = value; }
		}
		
		private bool useVGrid = true;
		public bool UseVGrid {
			get { return useVGrid; }
			set { useVGrid = value; }
		}

		private int lineWidth;
		
		public int LineWidth {
			get { return lineWidth; }
			set { lineWidth = value; }
		}

		private float fontSize = 11;
		
		public float FontSize {
			get { return fontSize; }
			set { fontSize = value; }
		}

		/// <summary>
		/// A readonly reference created in the constructor and exposed without a setter, so callers
		/// change the list's contents but never replace the list.
		/// </summary>
		private readonly List<GraphChannelProperty> channelPropertyList;
		
		public List<GraphChannelProperty> ChannelPropertyList {
			get { return channelPropertyList; }
		}
		#endregion Serialized
	}
}
