/*
 * Serializable container for a report session. It holds the report formats to produce, the start
 * and end times, a details string, how the date range is chosen and whether statistics are
 * computed.
 */
using RptLib;
using System;
using System.Collections.Generic;

namespace Jalnetia.Reporting
{
	[Serializable]
	public sealed class ReportManager
	{
		
		private readonly List<GeneralReportFormat> reportFormatList;
		
		private DateTime reportStartTime;
		private DateTime reportEndTime;
		
		private string currentReportDetails;
		
		/// <summary>
		/// New managers default to the Last1Day selection with statistics off. Both times start at
		/// DateTime.MinValue until they are set.
		/// </summary>
		private ReportDateSelectionType reportDateType = ReportDateSelectionType.Last1Day;
		
		private bool calculateStatistics = false;
		
		public ReportManager()
		{
			reportFormatList = new List<GeneralReportFormat>();
		}
		
		public List<GeneralReportFormat> ReportFormatList {
			get { return reportFormatList; }
		}
		
		public DateTime ReportStartTime {
			get { return reportStartTime; }
			set { reportStartTime = value; }
		}
		
		public DateTime ReportEndTime {
			get { return reportEndTime; }
			set { reportEndTime = value; }
		}
		
		public ReportDateSelectionType ReportDateType {
			get { return reportDateType; }
			set { reportDateType = value; }
		}
		
		public bool CalculateStatistics {
			get { return calculateStatistics; }
			set { calculateStatistics = value; }
		}
		
		public string CurrentReportDetails {
			get { return currentReportDetails; }
			set { currentReportDetails = value; }
		}
	}
}
