/*
 * Fixed strings for the add-in: registry subkeys, title and description, menu captions, menu
 * callback name patterns, and the image folder and bitmap names.
 */
namespace TemplateDesign.SWAddin
{
    internal static class Define
    {
        /// <summary>
        /// Both registry subkeys end in a backslash, so a key name can be appended to them
        /// directly.
        /// </summary>
        public const string RegLocalMachineSubkey = @"SOFTWARE\SolidWorks\AddIns\";
        public const string RegCurrentUserSubkey = @"Software\SolidWorks\AddInsStartup\";

        public const string AddinTitle = @"TemplateDesign";
        public const string AddinDescription = "テンプレート設計支援ツール";
        public const string MenuTitle = "Tempalate Design Support Tools";

        /// <summary>
        /// These are format patterns in which {0} is filled in; for example,
        /// string.Format(MenuCallbackCommand, 1) gives "CallbackCommand(1)".
        /// </summary>
        public const string MenuCallbackCommand = @"CallbackCommand({0})";
        public const string MenuCallbackStatus = @"CallbackStatus({0})";

        public static class ImageFile
        {
            public const string ImgageFolder = "images";
            public const string IconLarge = @"TemplateDesign_32x32.bmp";
            public const string IconSmall = @"TemplateDesign_16x16.bmp";
        }

        public static class MenuItemTitle
        {
            public const string TemplateDesignSupportTools = "テンプレート設計支援ツール";
            public const string VersionDispMenu = "バージョン情報";
        }
    }
}
