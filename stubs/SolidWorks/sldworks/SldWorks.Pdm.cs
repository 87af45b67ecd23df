// Stand-in for the CAD host (not the host's code): the version history of document files, and the
// add-ins loaded beside the ones a host starts (the vault's CAD add-in, by its CLSID).
namespace SolidWorks.Interop.sldworks
{
    using System;
    using System.Collections.Generic;

    public partial class SldWorks
    {
        /// <summary>Loaded add-ins by CLSID ("{...}"), as GetAddInObject finds them.</summary>
        public readonly Dictionary<string, object> AddIns = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Closes every document; the stand-in application itself stays.</summary>
        public void ExitApp() { CloseAllDocuments(true); }

        public object GetAddInObject(string clsid)
        {
            object addIn;
            return AddIns.TryGetValue(clsid, out addIn) ? addIn : null;
        }

        /// <summary>
        /// The saves of a document file, oldest first ("save number[year/day]"), or null when the
        /// file cannot be read or has never been saved.
        /// </summary>
        public object VersionHistory(string fileName)
        {
            try
            {
                var history = DocData.Load(fileName).VersionHistory;
                return history.Count == 0 ? null : history.ToArray();
            }
            catch (Exception e) when (e is InvalidOperationException || e is System.IO.IOException || e is UnauthorizedAccessException)
            {
                return null;
            }
        }
    }
}
