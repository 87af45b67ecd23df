// Stand-in for the CAD host's application object (not the host's code): document enumeration,
// import of other formats, export data, the application's page setup and the
// record of prints.
namespace SolidWorks.Interop.sldworks
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using SolidWorks.Interop.swconst;

    public partial class SldWorks
    {
        /// <summary>Prints the documents asked for, in order.</summary>
        public readonly List<PrintJob> PrintJobs = new List<PrintJob>();

        /// <summary>The page setup of the application, used by prints whose document asks for it.</summary>
        public readonly PageSetup ApplicationPageSetup = new PageSetup();

        public EnumDocuments2 EnumDocuments2() { return new EnumDocuments2(Documents); }

        /// <summary>Imports a file of another CAD format as a new, unsaved part named after it.</summary>
        public ModelDoc2 LoadFile4(string fileName, string argString, object importData, ref int errors)
        {
            if (!File.Exists(fileName))
            {
                errors = (int)swFileLoadError_e.swFileNotFoundError;
                return null;
            }
            errors = 0;
            var data = new DocData { Type = (int)swDocumentTypes_e.swDocPART };
            data.Properties.Add(new PropData { Name = "ImportedFrom", Value = Path.GetFileName(fileName) });
            return Add(ModelDoc2.Create(this, data, ""), true);
        }

        public object GetExportFileData(int fileType) { return new ExportPdfData(); }
    }
}
