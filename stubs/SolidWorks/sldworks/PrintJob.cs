// Stand-in for printing (not the host's code): printers are devices and are not rebuilt. What
// a document asked the host to print is recorded here instead (SldWorks.PrintJobs).
namespace SolidWorks.Interop.sldworks
{
    using System.Collections.Generic;

    public class PrintJob
    {
        public string Document = "";
        public string Printer = "";
        public int Copies;
        /// <summary>The sheets printed (drawings), in order.</summary>
        public List<string> Sheets = new List<string>();
        /// <summary>The page setup the print used.</summary>
        public PageSetup PageSetup;
        /// <summary>The file printed to, when the print went to a file.</summary>
        public string PrintFile = "";
    }
}
