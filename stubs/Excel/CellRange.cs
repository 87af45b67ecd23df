// Working replacement for Excel automation (not Excel's code): a block of cells of a sheet,
// from (Row, Column) to (LastRow, LastColumn), read and written through ClosedXML.
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Linq;
    using ClosedXML.Excel;

    public class CellRange : Range
    {
        private readonly Worksheet sheet;
        private readonly int lastRow, lastColumn;

        internal CellRange(Worksheet sheet, int row, int column, int lastRow, int lastColumn)
        {
            this.sheet = sheet;
            Row = row;
            Column = column;
            this.lastRow = lastRow;
            this.lastColumn = lastColumn;
        }

        internal CellRange(Worksheet sheet, IXLRangeBase range)
            : this(sheet, range.RangeAddress.FirstAddress.RowNumber, range.RangeAddress.FirstAddress.ColumnNumber,
                  range.RangeAddress.LastAddress.RowNumber, range.RangeAddress.LastAddress.ColumnNumber) { }

        public int Row { get; private set; }

        public int Column { get; private set; }

        /// <summary>The number of cells in the range.</summary>
        public int Count { get { return (lastRow - Row + 1) * (lastColumn - Column + 1); } }

        /// <summary>The range's rows, as its first column, so Count is the number of rows.</summary>
        public Range Rows { get { return new CellRange(sheet, Row, Column, lastRow, Column); } }

        private IXLCell Cell { get { return sheet.Sheet.Cell(Row, Column); } }

        private IXLRange Block { get { return sheet.Sheet.Range(Row, Column, lastRow, lastColumn); } }

        /// <summary>The cell at (row, column), counted from this range's first cell.</summary>
        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get { return At(Convert.ToInt32(RowIndex), Convert.ToInt32(ColumnIndex)); }
            set { At(Convert.ToInt32(RowIndex), Convert.ToInt32(ColumnIndex)).Value = value; }
        }

        private CellRange At(int row, int column)
        {
            return new CellRange(sheet, Row + row - 1, Column + column - 1, Row + row - 1, Column + column - 1);
        }

        public object Calculate()
        {
            sheet.Sheet.Workbook.RecalculateAllFormulas();
            return null;
        }

        /// <summary>As Ctrl+arrow: to the end of the filled block, or to the next filled cell.</summary>
        public Range get_End(XlDirection Direction)
        {
            int dr = Direction == XlDirection.xlDown ? 1 : Direction == XlDirection.xlUp ? -1 : 0;
            int dc = Direction == XlDirection.xlToRight ? 1 : Direction == XlDirection.xlToLeft ? -1 : 0;
            int maxRow = XLHelper.MaxRowNumber, maxColumn = XLHelper.MaxColumnNumber;
            Func<int, int, bool> filled = (r, c) => !sheet.Sheet.Cell(r, c).IsEmpty();
            Func<int, int, bool> inside = (r, c) => r >= 1 && c >= 1 && r <= maxRow && c <= maxColumn;
            int row = Row, column = Column;
            var used = sheet.Sheet.LastCellUsed();
            int lastUsedRow = used == null ? 0 : used.Address.RowNumber, lastUsedColumn = used == null ? 0 : used.Address.ColumnNumber;
            bool inBlock = filled(row, column) && inside(row + dr, column + dc) && filled(row + dr, column + dc);
            while (inside(row + dr, column + dc))
            {
                row += dr;
                column += dc;
                if (inBlock && (!inside(row + dr, column + dc) || !filled(row + dr, column + dc))) break;
                if (!inBlock && filled(row, column)) break;
                // Past the last used cell nothing more is filled: jump to the sheet's edge.
                if (!inBlock && ((dr > 0 && row > lastUsedRow) || (dc > 0 && column > lastUsedColumn)))
                {
                    if (dr > 0) row = maxRow;
                    if (dc > 0) column = maxColumn;
                    break;
                }
            }
            return new CellRange(sheet, row, column, row, column);
        }

        /// <summary>The formula ("=..."), or the value as text when the cell holds none.</summary>
        public dynamic Formula
        {
            get { return Cell.HasFormula ? "=" + Cell.FormulaA1 : Cell.Value.ToString(); }
            set { Value = value; }
        }

        public Interior Interior { get { return new CellInterior(Block); } }

        /// <summary>The defined name that refers to exactly this range, or null.</summary>
        public dynamic Name
        {
            get { return new SheetNames(sheet).Find(this); }
            set { new SheetNames(sheet).Add(value, this); }
        }

        internal string Address { get { return Block.RangeAddress.ToStringFixed(XLReferenceStyle.A1, true); } }

        /// <summary>An address ("A1", "A1:B3"), a defined name or a range.</summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            var first = Resolve(Cell1);
            if (Cell2 == null || Cell2 == Type.Missing) return first;
            var second = Resolve(Cell2);
            return new CellRange(sheet, Math.Min(first.Row, second.Row), Math.Min(first.Column, second.Column),
                Math.Max(first.lastRow, second.lastRow), Math.Max(first.lastColumn, second.lastColumn));
        }

        private CellRange Resolve(object cell)
        {
            if (cell is CellRange) return (CellRange)cell;
            string text = Convert.ToString(cell);
            var named = new SheetNames(sheet).Lookup(text);
            return named ?? new CellRange(sheet, sheet.Sheet.Range(text));
        }

        /// <summary>Only the last used cell of the sheet (xlCellTypeLastCell) is looked up.</summary>
        public Range SpecialCells(XlCellType Type, object Value = null)
        {
            if (Type != XlCellType.xlCellTypeLastCell) throw new ArgumentException("Only xlCellTypeLastCell is supported.", "Type");
            var last = sheet.Sheet.LastCellUsed();
            return last == null ? At(1, 1) : new CellRange(sheet, last.Address.RowNumber, last.Address.ColumnNumber, last.Address.RowNumber, last.Address.ColumnNumber);
        }

        /// <summary>The value as the cell shows it.</summary>
        public object Text { get { return Cell.GetFormattedString(); } }

        public object get_Value(object RangeValueDataType = null) { return Value; }

        public void set_Value(object RangeValueDataType = null, object p1 = null) { Value = p1; }

        /// <summary>A number, text, true/false or date of the first cell, or null when it is empty;
        /// setting it writes every cell ("=..." is a formula, a range copies its values).</summary>
        public dynamic Value
        {
            get { return Read(Cell.Value, false); }
            set
            {
                var source = value as CellRange;
                for (int r = Row; r <= lastRow; r++)
                    for (int c = Column; c <= lastColumn; c++)
                    {
                        var cell = sheet.Sheet.Cell(r, c);
                        object v = source == null ? (object)value : source.At(r - Row + 1, c - Column + 1).Value;
                        string s = v as string;
                        if (s != null && s.StartsWith("=")) cell.FormulaA1 = s.Substring(1);
                        else cell.Value = XLCellValue.FromObject(v);
                    }
            }
        }

        /// <summary>As Value, with dates as numbers.</summary>
        public object Value2
        {
            get { return Read(Cell.Value, true); }
            set { Value = value; }
        }

        private static object Read(XLCellValue value, bool datesAsNumbers)
        {
            switch (value.Type)
            {
                case XLDataType.Blank: return null;
                case XLDataType.Number: return value.GetNumber();
                case XLDataType.Boolean: return value.GetBoolean();
                case XLDataType.DateTime: return datesAsNumbers ? (object)value.GetUnifiedNumber() : value.GetDateTime();
                default: return value.ToString();
            }
        }

        public IEnumerator GetEnumerator()
        {
            for (int r = Row; r <= lastRow; r++)
                for (int c = Column; c <= lastColumn; c++)
                    yield return new CellRange(sheet, r, c, r, c);
        }
    }
}
