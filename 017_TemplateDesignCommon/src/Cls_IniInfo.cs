using System.Linq;
using System.Text;

namespace TemplateDesign.Common
{
    /// <summary>
    /// Reads the tool's settings from a single ini file at a fixed path; nothing is read until
    /// func_ReadIniFile is called, so the three path properties stay null until then.
    /// </summary>
    public class Cls_IniInfo
    {
        /// <summary>
        /// D_INIFILE_PATH repeats this folder by hand, so a change to one must be made to the
        /// other.
        /// </summary>
        public const string D_INSTALL_FLDR = @"C:\Fabrikam Tools\TemplateDesignSupportTool\";
        public const string D_INIFILE_PATH = @"C:\Fabrikam Tools\TemplateDesignSupportTool\SystemSetting.ini";

        /// <summary>
        /// Section for Size definition
        /// </summary>
        public const string D_SECTION_SIZE_DEFINITION = @"SIZE DEFINITION";

        /// <summary>
        /// Section for Property Definition
        /// </summary>
        public const string D_SECTION_PROPERTY_DEFINITION = @"PROPERTY DEFINITION";

        /// <summary>
        /// Section of works space definition
        /// </summary>
        public const string D_SECTION_WORKFOLDER_DEFINITION = @"WORKFOLDER DEFINITION";

        public const string D_AITEM_SIZE_DEFINITION_FILE_PATH = "SizeDefFilePath";

        public const string D_AITEM_PROPERTY_DEFINITION_FILE_PATH = "PropertyDefFilePath";

        public const string D_AITEM_WORKFOLDER_DEFINITION_FILE_PATH = "WorkFolderPath";

        /// <summary>
        /// Read from properties
        /// </summary>
        [System.Runtime.InteropServices.DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileString")]
        public static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, System.Text.StringBuilder lpReturnedString, uint nSize, string lpFileName);

        /// <summary>
        /// Write to Properties
        /// </summary>
        [System.Runtime.InteropServices.DllImport("KERNEL32.DLL", EntryPoint = "WritePrivateProfileString")]
        public static extern uint WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

        /// <summary>
        /// Getter and Setter of Size Definition File Path
        /// </summary>
        public string _SizeDefFilePath { get; set; }

        /// <summary>
        /// Getter and setter of Property Definition File Path
        /// </summary>
        public string _PropertyDefFilePath { get; set; }

        /// <summary>
        /// Getter and Setter of Working Directory Definition File Path
        /// </summary>
        public string _WorkfolderDefFilePath { get; set; }

        /// <summary>
        /// Read the Ini File
        /// </summary>
        public void func_ReadIniFile()
        {
            // GetPrivateProfileString writes at most nSize characters including the terminator, so
            // a value longer than 1023 characters comes back cut short. The 1024 passed to each
            // call must match this capacity.
            StringBuilder d_SzBuffer = new StringBuilder(1024);

            /*1. Get path of file of Size Definition */
            GetPrivateProfileString(D_SECTION_SIZE_DEFINITION, D_AITEM_SIZE_DEFINITION_FILE_PATH,
                @"NULL", d_SzBuffer, 1024, D_INIFILE_PATH);

            // If the section or key is missing, or the file cannot be read, the default text
            // "NULL" is stored here, not a C# null, so callers must compare against "NULL".
            _SizeDefFilePath = d_SzBuffer.ToString();

            // A fresh buffer is made for each read so no text from the previous value can carry
            // over into the next property.
            d_SzBuffer = new StringBuilder(1024);
            /*2. Get the path of file of Property Definition */
            GetPrivateProfileString(D_SECTION_PROPERTY_DEFINITION, D_AITEM_PROPERTY_DEFINITION_FILE_PATH,
                @"NULL", d_SzBuffer, 1024, D_INIFILE_PATH);

            _PropertyDefFilePath = d_SzBuffer.ToString();

            d_SzBuffer = new StringBuilder(1024);
            /*3. Get the path of working folder definition*/
            GetPrivateProfileString(D_SECTION_WORKFOLDER_DEFINITION, D_AITEM_WORKFOLDER_DEFINITION_FILE_PATH,
                @"NULL", d_SzBuffer, 1024, D_INIFILE_PATH);

            _WorkfolderDefFilePath = d_SzBuffer.ToString();

        }


        /// <summary>
        /// Read from ini file
        /// </summary>
        public static string func_ReadItem(string section, string item)
        {
            // Each call makes its own buffer, so concurrent calls do not share state.
            StringBuilder d_SzBuffer = new StringBuilder(1024);

            GetPrivateProfileString(section, item,
                @"NULL", d_SzBuffer, 1024, D_INIFILE_PATH);

            // Returns "NULL" when the section or item is not found.
            return d_SzBuffer.ToString();
        }
    }
}
