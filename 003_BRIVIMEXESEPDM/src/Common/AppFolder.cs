using System.IO;

namespace BRIVIMEX.ES.EPDM.Common
{
    /// <summary>
    /// The SWAT add-in's output folders (BRIVIMEX.ES.SWAT.Common.AppFolder), with the PDM add-in's
    /// commands.
    /// </summary>
    public class AppFolder : BRIVIMEX.ES.SWAT.Common.AppFolder
    {
        public enum EPDMCommand
        {
            AutoCheckIn,
            CheckInAgree,
            PasteESign
        }

        /// <summary>
        /// The command's folder, named after it, under the application folder; made when missing.
        /// </summary>
        public string CreateCommandFolder(EPDMCommand command)
        {
            // A SWAT command without a folder of its own gives the application folder itself.
            return Directory.CreateDirectory(Path.Combine(CreateCommandFolder((SWATCommand)(-1)), command.ToString())).FullName;
        }
    }
}
