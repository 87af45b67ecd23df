// Stand-in for the CAD host's bitmap helper (not the host's code): writes a bitmap embedded in
// an add-in assembly to a file, so that its path can be handed to menus and toolbars.
namespace SolidWorksTools.File
{
    using System.IO;
    using System.Reflection;

    public class BitmapHandler
    {
        /// <summary>Writes the resource to a file of that name in the temporary folder and gives
        /// its path, or an empty string when the assembly has no such resource.</summary>
        public string CreateFileFromResourceBitmap(string resourceName, Assembly assembly)
        {
            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            {
                if (stream == null) return "";
                string path = Path.Combine(Path.GetTempPath(), resourceName);
                using (FileStream file = System.IO.File.Create(path)) stream.CopyTo(file);
                return path;
            }
        }
    }
}
