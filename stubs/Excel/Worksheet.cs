// Working replacement for Excel automation (not Excel's code): one sheet of a workbook.
namespace Microsoft.Office.Interop.Excel
{
    using ClosedXML.Excel;

    public class Worksheet : _Worksheet
    {
        internal readonly IXLWorksheet Sheet;

        internal Worksheet(IXLWorksheet sheet) { Sheet = sheet; }

        public string Name
        {
            get { return Sheet.Name; }
            set { Sheet.Name = value; }
        }

        /// <summary>All cells of the sheet, from A1.</summary>
        public Range Cells { get { return new CellRange(this, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber); } }

        public Names Names { get { return new SheetNames(this); } }

        public Range get_Range(object Cell1, object Cell2 = null) { return ((CellRange)Cells).get_Range(Cell1, Cell2); }

        public dynamic Range { get { return this; } }

        public Range this[object Cell1, object Cell2 = null] { get { return get_Range(Cell1, Cell2); } }
    }
}
