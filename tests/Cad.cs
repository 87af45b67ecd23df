using System.IO;
using SolidWorks.Interop.sldworks;
using Xunit;

// The tests drive windows and the add-ins keep static state: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Test support: one CAD stand-in for the whole run, because the add-ins keep the first
    /// application object they are given (SwUtility.SldApp), and fresh folders for test files.
    /// </summary>
    public static class Cad
    {
        public static readonly SldWorks App = new SldWorks();

        /// <summary>The shared application with no documents open and nothing recorded.</summary>
        public static SldWorks Fresh()
        {
            App.CloseAllDocuments(true);
            App.Messages.Clear();
            App.Pages.Clear();
            return App;
        }

        /// <summary>A new empty folder under the temporary folder, with no dot in its path (the
        /// add-ins' folder checks refuse dots).</summary>
        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "addin-tests", System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
