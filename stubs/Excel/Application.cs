// Working replacement for Excel automation (not Excel's code): the application object. Its
// workbooks are files read and written by ClosedXML; nothing is shown.
namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public bool Visible { get; set; }

        public Workbooks Workbooks { get; } = new Workbooks();

        /// <summary>Closes the workbooks still open without saving them.</summary>
        public void Quit()
        {
            foreach (var book in Workbooks.Books.ToArray()) book.Close(false);
        }
    }
}
