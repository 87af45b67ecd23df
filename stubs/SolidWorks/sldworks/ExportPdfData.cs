// Stand-in for the CAD host's PDF export data (not the host's code): which sheets an export
// of a drawing writes.
namespace SolidWorks.Interop.sldworks
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;

    public class ExportPdfData
    {
        /// <summary>The names of the sheets to export; null for all of them.</summary>
        public List<string> Sheets;

        public bool ViewPdfAfterSaving { get; set; }

        /// <summary>Takes the sheets as Sheet objects or wrapped in DispatchWrapper.</summary>
        public bool SetSheets(int which, object sheets)
        {
            var list = sheets as object[] ?? ((System.Array)sheets).Cast<object>().ToArray();
            Sheets = list.Select(s => s is DispatchWrapper ? ((DispatchWrapper)s).WrappedObject : s).OfType<Sheet>().Select(s => s.GetName()).ToList();
            return true;
        }
    }
}
