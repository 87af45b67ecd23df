// Stand-in for the CAD host (not the host's code): the version history of document files, the
// add-ins loaded beside the ones a host starts (the vault's CAD add-in, by its CLSID), and the
// application running on this computer as a program outside the host finds it (Mono has no
// running-object table and no file associations).
namespace SolidWorks.Interop.sldworks
{
    using System;
    using System.Collections.Generic;

    public partial class SldWorks
    {
        /// <summary>Loaded add-ins by CLSID ("{...}"), as GetAddInObject finds them.</summary>
        public readonly Dictionary<string, object> AddIns = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The running application ("SLDWORKS.Application"), or null when none runs.</summary>
        public static SldWorks Running { get; set; }

        /// <summary>Opens a document file as the shell does: in the running application, started when none runs.</summary>
        public static void ShellOpen(string fileName)
        {
            if (Running == null) Running = new SldWorks { Visible = true };
            int errors = 0, warnings = 0;
            Running.OpenDoc6(fileName, (int)swconst.swDocumentTypes_e.swDocNONE, 0, "", ref errors, ref warnings);
        }

        /// <summary>Closes every document and stops running.</summary>
        public void ExitApp()
        {
            CloseAllDocuments(true);
            if (Running == this) Running = null;
        }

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
