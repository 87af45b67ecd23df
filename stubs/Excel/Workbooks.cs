// Working replacement for Excel automation (not Excel's code): the open workbooks.
namespace Microsoft.Office.Interop.Excel
{
    using System.Collections.Generic;
    using System.IO;

    public class Workbooks
    {
        internal readonly List<Workbook> Books = new List<Workbook>();

        /// <summary>Reads a workbook file (.xlsx); a missing or unreadable file throws, as in Excel.</summary>
        public Workbook Open(string Filename)
        {
            var book = new Workbook(this, Path.GetFullPath(Filename));
            Books.Add(book);
            return book;
        }
    }
}
