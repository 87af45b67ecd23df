// Working replacement for Excel automation (not Excel's code): the fill of a range of cells.
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using ClosedXML.Excel;

    public class CellInterior : Interior
    {
        // The first colours of Excel's standard palette, by ColorIndex.
        private static readonly XLColor[] palette = { XLColor.Black, XLColor.White, XLColor.Red, XLColor.Lime, XLColor.Blue, XLColor.Yellow, XLColor.Magenta, XLColor.Cyan };
        private readonly IXLRange range;

        internal CellInterior(IXLRange range) { this.range = range; }

        /// <summary>The palette index of the fill: 1 to 8.</summary>
        public object ColorIndex
        {
            get { return Array.IndexOf(palette, range.FirstCell().Style.Fill.BackgroundColor) + 1; }
            set { range.Style.Fill.BackgroundColor = palette[Convert.ToInt32(value) - 1]; }
        }
    }
}
