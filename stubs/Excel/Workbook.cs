// Working replacement for Excel automation (not Excel's code): one workbook file, held by
// ClosedXML while it is open.
namespace Microsoft.Office.Interop.Excel
{
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using ClosedXML.Excel;

    public class Workbook
    {
        private readonly Workbooks owner;
        private readonly string path;
        internal readonly XLWorkbook Book;

        internal Workbook(Workbooks owner, string path)
        {
            this.owner = owner;
            this.path = path;
            Book = new XLWorkbook(path);
            ReadOnly = (File.GetAttributes(path) & FileAttributes.ReadOnly) != 0;
        }

        public bool ReadOnly { get; private set; }

        /// <summary>The sheet that was active when the file was saved, else the first.</summary>
        public object ActiveSheet
        {
            get
            {
                var sheet = Book.Worksheets.FirstOrDefault(s => s.TabActive) ?? Book.Worksheets.First();
                return new Worksheet(sheet);
            }
        }

        public void Save() { Book.Save(); }

        /// <summary>Closes the workbook, saving it first when SaveChanges is true.</summary>
        public void Close(object SaveChanges = null)
        {
            if (SaveChanges is bool && (bool)SaveChanges) Save();
            Book.Dispose();
            owner.Books.Remove(this);
        }
    }
}
