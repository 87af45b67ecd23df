// Stand-in for the CAD host's document extension (not the host's code): page setup and print.
namespace SolidWorks.Interop.sldworks
{
    using System.Linq;

    public partial class ModelDocExtension
    {
        /// <summary>Which page setup a print uses: 1 the application's, otherwise the document's.</summary>
        public int UsePageSetup { get; set; }

        public PageSetup AppPageSetup { get { return Doc.App.ApplicationPageSetup; } }

        /// <summary>Prints the document: records the job with the printer, the copies, the sheets
        /// (all, or the range of sheet numbers from..to given) and the page setup used.</summary>
        public void PrintOut2(object pageArray, int copies, bool collate, string printer, string printFileName)
        {
            var job = new PrintJob { Document = Doc.GetPathName(), Printer = printer ?? "", Copies = copies, PrintFile = printFileName ?? "" };
            job.PageSetup = (UsePageSetup == 1 ? AppPageSetup : Doc.PageSetup).Copy();
            var sheets = Doc.Data.Sheets.Select(s => s.Name).ToList();
            var range = pageArray as int[];
            job.Sheets = range == null || range.Length < 2 ? sheets : sheets.Skip(range[0] - 1).Take(range[1] - range[0] + 1).ToList();
            Doc.App.PrintJobs.Add(job);
        }
    }
}
