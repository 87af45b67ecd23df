// Stand-in for the CAD host (not the host's code): the settings that stand for the host's own
// options (its revision and file locations), read from the environment when the application
// starts, and the material libraries found in the material database folder.
namespace SolidWorks.Interop.sldworks
{
    using System;
    using System.IO;
    using System.Linq;
    using SolidWorks.Interop.swconst;

    public partial class SldWorks
    {
        /// <summary>The preference number the add-ins pass for the material database folder.</summary>
        public const int MaterialDatabaseFolderPreference = 28;

        /// <summary>CAD_REVISION ("major.sp.minor"), CAD_MATERIAL_FOLDER (material database
        /// folders, separated by ';') and CAD_DOCUMENT_FOLDER (document templates).</summary>
        private void ReadSettings()
        {
            Revision = Environment.GetEnvironmentVariable("CAD_REVISION") ?? Revision;
            string folder = Environment.GetEnvironmentVariable("CAD_MATERIAL_FOLDER");
            if (folder != null) StringPreferences[MaterialDatabaseFolderPreference] = folder;
            folder = Environment.GetEnvironmentVariable("CAD_DOCUMENT_FOLDER");
            if (folder != null) StringPreferences[(int)swUserPreferenceStringValue_e.swFileLocationsDocuments] = folder;
        }

        /// <summary>The material libraries (.sldmat files) in the material database folders.</summary>
        public object GetMaterialDatabases()
        {
            return GetUserPreferenceStringValue(MaterialDatabaseFolderPreference).Split(';').Where(Directory.Exists)
                .SelectMany(folder => Directory.GetFiles(folder, "*.sldmat").OrderBy(f => f)).ToArray();
        }
    }
}
