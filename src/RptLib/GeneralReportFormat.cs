using System;
using System.Collections.Generic;

namespace RptLib
{
    /// <summary>
    /// A saved report layout: the channels it shows, by channel number ("C007/1").
    /// </summary>
    [Serializable]
    public class GeneralReportFormat
    {
        public GeneralReportFormat()
        {
            SelectedChannelsNumberList = new List<string>();
        }

        public List<string> SelectedChannelsNumberList { get; set; }
    }

    public enum ReportDateSelectionType
    {
        Last1Day
    }
}
