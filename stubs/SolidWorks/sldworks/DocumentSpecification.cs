// Stand-in for the CAD host's open specification (not the host's code): what OpenDoc7 opens.
namespace SolidWorks.Interop.sldworks
{
    public class DocumentSpecification
    {
        public string FileName { get; set; }
        public int DocumentType { get; set; }
        public string ConfigurationName { get; set; } = "";
        public bool Silent { get; set; }
        public bool ReadOnly { get; set; }
        public bool LightWeight { get; set; }
        public bool UseLightWeightDefault { get; set; }
        public int Error { get; set; }
        public int Warning { get; set; }
    }

    public partial class SldWorks
    {
        /// <summary>A specification for a file; its type follows the extension.</summary>
        public object GetOpenDocSpec(string fileName)
        {
            string ext = (System.IO.Path.GetExtension(fileName) ?? "").ToUpperInvariant();
            var type = ext == ".SLDASM" ? swconst.swDocumentTypes_e.swDocASSEMBLY : ext == ".SLDDRW" ? swconst.swDocumentTypes_e.swDocDRAWING
                : ext == ".SLDPRT" ? swconst.swDocumentTypes_e.swDocPART : swconst.swDocumentTypes_e.swDocNONE;
            return new DocumentSpecification { FileName = fileName, DocumentType = (int)type };
        }

        public ModelDoc2 OpenDoc7(DocumentSpecification spec)
        {
            int errors = 0, warnings = 0;
            var doc = OpenDoc6(spec.FileName, spec.DocumentType, 0, spec.ConfigurationName, ref errors, ref warnings);
            spec.Error = errors;
            spec.Warning = warnings;
            return doc;
        }
    }
}
