/*
 * Wraps Excel COM interop for template work: attaching to a running Excel, reading and writing
 * cell values, formulas and display text by row and column or by address or defined name, creating
 * defined names through R1C1 references, copying a two-column block, and colouring a cell. Most
 * methods check their arguments first and return a default (null, empty string or false) on bad
 * input. Most also swallow COM exceptions and release each intermediate COM object in a finally
 * block through ReleaseComObject. The methods that return a Range (GetRangeData, GetCell,
 * GetCellByName) hand that object to the caller, who must release it with ReleaseComObject when
 * finished.
 */
using System;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;


namespace TemplateDesign.Common
{
    /// <summary>
    /// Stateless: every member is static and the class has no fields, so each call works only on
    /// the COM objects passed into it.
    /// </summary>
    public static class ExcelUtility
    {
        /// <summary>
        /// 获取正在运行的Excel应用程序
        /// </summary>
        /// <returns>Excel应用程序</returns>
        public static Microsoft.Office.Interop.Excel.Application GetExcelApp()
        {
            Microsoft.Office.Interop.Excel.Application xlsApp = null;
            try
            {
                // GetActiveObject looks up the Excel instance already registered in the Running
                // Object Table. When none is running it throws, and the empty catch turns that
                // into a null return, so callers must check for null.
                xlsApp = (Excel.Application)Marshal.GetActiveObject("Excel.Application");
            }
            catch { }
            return xlsApp;

        }
        /// <summary>
        /// 释放Excel COM对象。
        /// 调用完Excel后，在使用完变量的最后，使用改方法释放COM对象，避免程序在后台运行。否则任务管理器可以看到程序仍在运行。
        /// </summary>
        /// <param name="objs">Excel COM对象</param>
        public static void ReleaseComObject(params object[] objs)
        {
            // Skips nulls and non-COM values, so a finally block can pass variables that were
            // never assigned. Marshal.ReleaseComObject drops one reference on each runtime
            // callable wrapper, and a released wrapper must not be used again.
            foreach (object obj in objs)
            {
                if (obj != null && Marshal.IsComObject(obj))
                {
                    Marshal.ReleaseComObject(obj);
                }
            }
        }
        public static Excel.Range GetRangeData(Excel.Worksheet xlsSheet, int startRow)
        {
            Excel.Range xlsRange = null;
            // A null sheet or a row below 1 returns null without touching Excel.
            if (xlsSheet == null || startRow < 1)
            {
                return xlsRange;
            }

            Excel.Range xlsRangeStart = null;
            Excel.Range xlsRangeEnd = null;

            try
            {

                string startCell = "A" + startRow.ToString();
                xlsRangeStart = xlsSheet.get_Range(startCell);
                // get_End(xlDown) makes the same jump as Ctrl+Down from the start cell in column
                // A, so the block ends at the last filled cell before a gap.
                xlsRangeEnd = xlsRangeStart.get_End(Excel.XlDirection.xlDown);
                int endRow = xlsRangeEnd.Row;
                // Example: startRow 3 with values in A3:A7 and A8 empty gives endRow 7 and the
                // range "A3:B7".
                string rangeStr = String.Format("{0}:B{1}", startCell, endRow.ToString());
                xlsRange = xlsSheet.get_Range(rangeStr);

            }
            catch { }
            finally
            {
                // Only the helper ranges are released here, because the returned xlsRange belongs
                // to the caller. If any step throws, the catch leaves xlsRange null.
                ReleaseComObject(xlsRangeEnd);
                ReleaseComObject(xlsRangeStart);
            }
            return xlsRange;
        }
        /// <summary>
        /// Writes the source range's values into a two-column block starting at startRow, then
        /// defines one name per source row. Returns false on bad input or when the block write
        /// fails. Failures while adding individual names are swallowed row by row and do not change
        /// a true result.
        /// </summary>
        public static bool SetRangeData(Excel.Worksheet xlsSheet, int startRow, Excel.Range xlsRange)
        {
            bool bResult = false;
            if (xlsSheet == null || startRow < 1 || xlsRange == null)
            {
                return bResult;
            }

            Excel.Range tmpRange2 = null;
            Excel.Names xlsNames = null;
            Excel.Name xlsName = null;
            try
            {
                int rangeRowCount = xlsRange.Rows.Count;
                // Example: startRow 5 with a source of 10 rows gives "A5:B14", a two-column
                // target of 10 rows.
                string rangeStr = "A" + startRow.ToString() + ":B" + (startRow + rangeRowCount - 1).ToString();
                tmpRange2 = xlsSheet.get_Range(rangeStr);
                tmpRange2.set_Value(Type.Missing, xlsRange);
                xlsNames = xlsSheet.Names;
                // The loop runs over each row of the source range and indexes xlsRange[i, 1]
                // relative to that range.
                for (int i = 1; i <= rangeRowCount; i++)
                {
                    Excel.Name tmpName = null;
                    try
                    {
                        // The tenth argument of Names.Add is RefersToR1C1, pointing at row i +
                        // startRow - 1 in column 2. Example: startRow 5 and i = 1 on a sheet named
                        // Sheet1 give "=Sheet1!R5C2", which is cell B5.
                        tmpName = xlsNames.Add(xlsRange[i, 1], Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, "=" + xlsSheet.Name + "!R" + (i + startRow - 1).ToString() + "C2", Type.Missing);
                    }
                    catch { }
                    finally
                    {
                        // Each Name is released right after it is created, so a long loop does not
                        // pile up wrappers.
                        ReleaseComObject(tmpName);
                    }
                }

                bResult = true;

            }
            catch { }
            finally
            {
                ReleaseComObject(xlsName);
                ReleaseComObject(xlsNames);
                ReleaseComObject(tmpRange2);
            }
            return bResult;
        }

        /// <summary>
        /// Returns the 1-based cell for the caller to release, or null on bad arguments. There is
        /// no catch, so COM errors reach the caller.
        /// </summary>
        public static Excel.Range GetCell(Excel.Worksheet xlsSheet, int row, int column)
        {
            if (xlsSheet == null || row < 1 || column < 1)
            {
                return null;
            }
            Excel.Range xlsCells = null;
            try
            {
                xlsCells = xlsSheet.Cells;
                return xlsCells[row, column];
            }
            finally
            {
                // This runs after the cell has been fetched, and the cell's own wrapper stays
                // valid when only the Cells collection is released.
                ReleaseComObject(xlsCells);
            }


        }
        public static string GetCellData(Excel.Worksheet xlsSheet, int row, int column)
        {
            string strReturn = string.Empty;
            if (xlsSheet == null || row < 1 || column < 1)
            {
                return strReturn;
            }
            Excel.Range xlsCells = null;
            Excel.Range xlsCell = null;
            try
            {
                xlsCells = xlsSheet.Cells;
                xlsCell = xlsCells[row, column];
                // Calculate recalculates this cell first, so a formula cell yields a current value
                // instead of a stale one.
                xlsCell.Calculate();
                if (xlsCell.Value2 != null)
                {
                    // The cast works only when Value is a boxed double. Text, a date (returned as
                    // DateTime) or a boolean makes it throw, and the catch then leaves the empty
                    // string. A number such as 3.5 is formatted with the current culture.
                    strReturn = ((double)xlsCell.Value).ToString();
                }

            }
            catch { }
            finally
            {
                ReleaseComObject(xlsCell);
                ReleaseComObject(xlsCells);
            }
            return strReturn;
        }
        public static string GetCellDataString(Excel.Worksheet xlsSheet, int row, int column)
        {
            string strReturn = string.Empty;
            if (xlsSheet == null || row < 1 || column < 1)
            {
                return strReturn;
            }
            Excel.Range xlsCells = null;
            Excel.Range xlsCell = null;
            try
            {
                xlsCells = xlsSheet.Cells;
                xlsCell = xlsCells[row, column];
                // Value2 decides whether the cell is empty, but Value is what gets converted, so a
                // date cell yields DateTime text rather than a serial number. An empty string is
                // also returned when a COM call fails.
                if (xlsCell.Value2 == null)
                {
                    strReturn = string.Empty;
                }
                else
                {
                    strReturn = xlsCell.Value.ToString();
                }

            }
            catch { }
            finally
            {
                ReleaseComObject(xlsCell);
                ReleaseComObject(xlsCells);
            }
            return strReturn;
        }

        public static int? GetCellDataInt(Excel.Worksheet xlsSheet, int row, int column)
        {
            int value = Int32.MinValue;
            // Example: a cell holding 12 reads back "12" and parses to 12. A value of 12.5, text
            // or an empty cell fails TryParse and gives null. The initial MinValue is overwritten
            // by TryParse and never returned.
            if (Int32.TryParse(GetCellDataString(xlsSheet, row, column), out value))
            {
                return value;
            }
            return null;
        }
        public static string GetCellDataByName(Excel.Worksheet xlsSheet, string cellName)
        {
            string strReturn = string.Empty;
            // cellName must not be null, because its Length is read outside the try.
            if (xlsSheet == null || cellName.Length == 0)
            {
                return strReturn;
            }
            Excel.Range xlsCell = null;
            try
            {
                // get_Range accepts an A1 address such as "C4" or a defined name. An unknown
                // address or name throws, and the method then returns the empty string.
                xlsCell = (Excel.Range)xlsSheet.get_Range(cellName);
                if (xlsCell.Value != null)
                {
                    // Emptiness is tested on Value but the text comes from Value2, so a date cell
                    // returns its serial number as text rather than a formatted date.
                    strReturn = xlsCell.Value2.ToString();
                }
            }
            catch { }
            finally
            {
                ReleaseComObject(xlsCell);
            }
            return strReturn;
        }
        public static bool SetCellData(Excel.Worksheet xlsSheet, int row, int column, string valule)
        {
            bool bReturn = false;
            if (xlsSheet == null || row < 1 || column < 1)
            {
                return bReturn;
            }
            Excel.Range xlsCells = null;
            Excel.Range xlsCell = null;
            try
            {
                xlsCells = xlsSheet.Cells;
                xlsCell = xlsCells[row, column];
                // The string becomes the cell value, and a leading "=" makes Excel store it as a
                // formula. SetCellFormula relies on this.
                xlsCell.Value = valule;
                bReturn = true;
            }
            catch { }
            finally
            {
                ReleaseComObject(xlsCell);
                ReleaseComObject(xlsCells);
            }
            return bReturn;
        }
        public static bool SetCellDataByName(Excel.Worksheet xlsSheet, string cellName, string valule)
        {
            bool bReturn = false;
            if (xlsSheet == null || cellName.Length == 0)
            {
                return bReturn;
            }

            Excel.Range xlsCell = null;
            try
            {
                xlsCell = (Excel.Range)xlsSheet.get_Range(cellName);
                if (xlsCell != null)
                {
                    xlsCell.Value = valule;
                }
                // True means get_Range succeeded. It is set even when the null branch skipped the
                // write.
                bReturn = true;
            }
            catch { }
            finally
            {
                ReleaseComObject(xlsCell);
            }
            return bReturn;
        }
        public static string GetCellName(Excel.Worksheet xlsSheet, string row, string column)
        {
            string cellName = string.Empty;
            if (xlsSheet == null || row.Length == 0 || column.Length == 0)
            {
                return cellName;
            }
            Excel.Range xlsCell = null;
            Excel.Name tmpName = null;
            try
            {
                // The address is the column followed by the row: column "C" and row "4" give "C4".
                xlsCell = (Excel.Range)xlsSheet.get_Range(column + row);
                // Range.Name yields the defined Name tied to the cell, and that object's Name
                // property is the name text. Any failure here leaves the empty string.
                tmpName = xlsCell.Name;
                if (tmpName != null)
                {
                    cellName = tmpName.Name;
                }

            }
            catch { }
            finally
            {
                ReleaseComObject(tmpName);
                ReleaseComObject(xlsCell);
            }
            return cellName;
        }
        public static bool SetCellName(Excel.Worksheet xlsSheet, int row, int column, string name)
        {
            bool bReturn = false;
            if (xlsSheet == null || row < 1 || column < 1 || name.Length == 0)
            {
                return bReturn;
            }
            Excel.Names xlsNames = null;
            Excel.Name tmpName = null;
            try
            {
                xlsNames = xlsSheet.Names;
                // The tenth argument is RefersToR1C1. Example: row 3 and column 2 on a sheet named
                // Data give "=Data!R3C2", which is cell B3. If Add throws, the catch makes the
                // method return false.
                tmpName = xlsNames.Add(name, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, "=" + xlsSheet.Name + "!R" + row.ToString() + "C" + column.ToString());

                bReturn = true;
            }
            catch { }
            finally
            {
                ReleaseComObject(tmpName);
                ReleaseComObject(xlsNames);
            }
            return bReturn;
        }
        public static bool SetCellName(Excel.Worksheet xlsSheet, Excel.Range xlsCell, string name)
        {
            bool bReturn = false;
            if (xlsSheet == null || xlsCell == null || name.Length == 0)
            {
                return bReturn;
            }
            Excel.Names xlsNames = null;
            Excel.Name tmpName = null;
            try
            {
                xlsNames = xlsSheet.Names;
                // Range.Row and Range.Column give the top-left cell of a multi-cell range, so the
                // name always refers to one cell.
                tmpName = xlsNames.Add(name, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, "=" + xlsSheet.Name + "!R" + xlsCell.Row.ToString() + "C" + xlsCell.Column.ToString());
                bReturn = true;
            }
            catch { }
            finally
            {
                ReleaseComObject(tmpName);
                ReleaseComObject(xlsNames);
            }
            return bReturn;
        }
        public static string GetCellFormula(Excel.Worksheet xlsSheet, int row, int column)
        {
            string formula = string.Empty;
            if (xlsSheet == null || row < 1 || column < 1)
            {
                return formula;
            }
            Excel.Range xlsCells = null;
            Excel.Range xlsCell = null;
            try
            {
                xlsCells = xlsSheet.Cells;
                xlsCell = xlsCells[row, column];
                // For a cell without a formula, Excel returns its constant as text, and an empty
                // cell gives an empty string.
                formula = xlsCell.Formula;

            }
            catch { }
            finally
            {
                ReleaseComObject(xlsCell);
                ReleaseComObject(xlsCells);
            }
            return formula;
        }
        public static bool SetCellFormula(Excel.Worksheet xlsSheet, int row, int column, string value)
        {
            bool bReturn = false;
            if (xlsSheet == null || row < 1 || column < 1 || value.Length == 0)
            {
                return bReturn;
            }
            Excel.Range xlsCells = null;
            Excel.Range xlsCell = null;
            try
            {
                xlsCells = xlsSheet.Cells;
                xlsCell = xlsCells[row, column];
                // "=" is added only when the text does not already start with it. Example:
                // "SUM(A1:A3)" becomes "=SUM(A1:A3)", "=A1" is kept, and "A1=B1" becomes "=A1=B1".
                if (value.IndexOf("=") != 0)
                {
                    value = "=" + value;
                }

                // Assigning the "="-prefixed text to Value is enough for Excel to store it as a
                // formula.
                xlsCell.Value = value;
                bReturn = true;
            }
            catch { }
            finally
            {
                ReleaseComObject(xlsCell);
                ReleaseComObject(xlsCells);
            }
            return bReturn;
        }
        public static bool SetCellFormulaByName(Excel.Worksheet xlsSheet, string name, string value)
        {
            bool bReturn = false;
            if (xlsSheet == null || name.Length == 0 || value.Length == 0)
            {
                return bReturn;
            }
            Excel.Range xlsCell = null;
            try
            {
                xlsCell = (Excel.Range)xlsSheet.get_Range(name);
                if (xlsCell != null)
                {
                    // Same prefix rule as SetCellFormula. The name can be an A1 address or a
                    // defined name, and an unknown one throws, which makes the method return
                    // false.
                    if (value.IndexOf("=") != 0)
                    {
                        value = "=" + value;
                    }
                    xlsCell.Value = value;
                }
                bReturn = true;
            }
            catch { }
            finally
            {
                ReleaseComObject(xlsCell);
            }
            return bReturn;
        }
        /// <summary>
        /// 按名称取得单元格
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>Excel单元格</returns>
        public static Excel.Range GetCellByName(Excel.Worksheet xlsSheet, string name)
        {
            Excel.Range xlsCell = null;
            if (xlsSheet == null || name.Length == 0)
            {
                return xlsCell;
            }
            try
            {
                // The range is not released here because ownership passes to the caller, as
                // GetCellTextByName shows by releasing it.
                xlsCell = (Excel.Range)xlsSheet.get_Range(name);
            }
            catch { }

            return xlsCell;
        }
        public static string GetCellTextByName(Excel.Worksheet xlsSheet, string name)
        {
            Excel.Range xlsCell = null;
            try
            {
                xlsCell = GetCellByName(xlsSheet, name);
                if (xlsCell != null)
                {
                    // Text is the value as displayed under the cell's number format, not the raw
                    // value. Errors inside GetCellByName are swallowed there, but a failure while
                    // reading Text propagates after the finally releases the cell.
                    return (string)xlsCell.Text;
                }
            }
            finally
            {
                ReleaseComObject(xlsCell);
            }
            return string.Empty;
        }
        public static bool SetCellByName(Excel.Worksheet xlsSheet, string name, string value)
        {
            bool bReturn = false;
            if (xlsSheet == null || name.Length == 0)
            {
                return bReturn;
            }
            Excel.Range xlsCell = null;
            try
            {
                xlsCell = (Excel.Range)xlsSheet.get_Range(name);
                if (xlsCell != null)
                {
                    xlsCell.Value = value;
                    // Unlike SetCellDataByName, true is returned only after the write. The value
                    // is written as given, without the "=" prefix that SetCellFormulaByName adds.
                    bReturn = true;
                }
            }
            catch { }
            finally
            {
                ReleaseComObject(xlsCell);
            }
            return bReturn;
        }
        /// <summary>
        /// 按名称取得单元位置
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="row">行（引用）</param>
        /// <param name="column">列（引用）</param>
        /// <returns>成功返回true,失败返回false</returns>
        public static bool GetCellPosByName(Excel.Worksheet xlsSheet, string name, ref int row, ref int column)
        {
            bool bReturn = false;
            if (xlsSheet == null || name.Length == 0)
            {
                return bReturn;
            }
            Excel.Range xlsCell = null;
            try
            {
                xlsCell = (Excel.Range)xlsSheet.get_Range(name);
                if (xlsCell != null)
                {
                    // row and column change only on success, so on failure the caller's values
                    // remain. For a multi-cell name they hold the top-left cell.
                    row = xlsCell.Row;
                    column = xlsCell.Column;
                    bReturn = true;
                }
            }
            catch { }
            finally
            {
                ReleaseComObject(xlsCell);
            }
            return bReturn;
        }



        /// <summary>
        /// 按行和列在Excel指定单元格赋值和添加名称。
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="column">列</param>
        /// <param name="name">名称</param>
        /// <param name="value">赋值和添加名称</param>
        /// <returns>成功返回true,失败返回false</returns>
        public static bool AddCellDataAndName(Excel.Worksheet xlsSheet, int row, int column, string name, string value)
        {
            bool bReturn = false;
            if (xlsSheet == null || name.Length == 0 || row < 1 || column < 1)
            {
                return bReturn;
            }

            Excel.Range xlsCells = null;
            Excel.Range xlsCell = null;
            Excel.Names xlsNames = null;
            Excel.Name xlsName = null;
            try
            {
                // An empty value skips the write but still creates the name, so the method can
                // name a cell without changing its content.
                if (value.Length > 0)
                {
                    xlsCells = xlsSheet.Cells;
                    // Cells[row, column] returns the single cell at that position.
                    xlsCell = xlsCells[row, column];
                    // The value is always prefixed with "=", so it is stored as a formula: "B2*3"
                    // becomes "=B2*3".
                    xlsCell.Value = "=" + value;
                }

                xlsNames = xlsSheet.Names;
                // Same R1C1 reference as SetCellName: row 4 and column 5 give "=<sheet>!R4C5",
                // which is cell E4.
                xlsName = xlsNames.Add(name, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, "=" + xlsSheet.Name + "!R" + row.ToString() + "C" + column.ToString());

                bReturn = true;
            }
            catch { }
            finally
            {
                // Each release is independent and skips nulls, which covers the cell variables
                // left unset on the empty-value path.
                ReleaseComObject(xlsName);
                ReleaseComObject(xlsNames);

                ReleaseComObject(xlsCell);
                ReleaseComObject(xlsCells);
            }
            return bReturn;
        }

        /***
         应用于重复打印模板中黄色标记
         **/
        public static void SetBackYellow(Excel.Worksheet oSheet, int rowIndex, int colIndex)
        {
            Excel.Range cell = null;
            try
            {
                // A range whose start and end are the same cell covers exactly that cell. There is
                // no argument check, so a null sheet or an index below 1 throws to the caller, and
                // the finally still releases any cell that was obtained.
                cell = oSheet.Range[oSheet.Cells[rowIndex, colIndex], oSheet.Cells[rowIndex, colIndex]];
                cell.Interior.ColorIndex = 6; //6:代表黄色 
            }
            finally
            {
                ReleaseComObject(cell);
            }
        }
    }
}
