/*
 * Holds the page setup for printed reports and is marked serializable so it can be stored; a new
 * instance is portrait A4 with 10 mm margins.
 */
using System;
using System.Drawing.Printing;

namespace PrntLib
{
    /// <summary>
    /// Paper size, orientation and margins (mm) of printed reports.
    /// </summary>
    [Serializable]
    public class PaperOptions
    {
        public PaperOptions()
        {
            // PaperSize measures in hundredths of an inch, so 826 × 1169 is 8.26 × 11.69 in.
            Size = new PaperSize("A4", 826, 1169);
            Left = Right = Top = Bottom = 10;
        }

        public PaperSize Size { get; set; }
        public bool Landscape { get; set; }
        public decimal Left { get; set; }
        public decimal Right { get; set; }
        public decimal Top { get; set; }
        public decimal Bottom { get; set; }
    }
}
