// Stand-in for the CAD host's menus and toolbars (not the host's code): one entry that an
// add-in added, kept so that a host can show it and call its callbacks by name.
namespace SolidWorks.Interop.sldworks
{
    public class MenuItem
    {
        /// <summary>The document type (swDocumentTypes_e) whose menu bar shows it.</summary>
        public int DocType;
        /// <summary>The add-in's cookie: its callbacks object is the one given to SetAddinCallbackInfo.</summary>
        public int Cookie;
        /// <summary>The text as the add-in gave it: "Item@Menu" for a menu item, the menu's name
        /// for a menu, the tooltip for a toolbar button.</summary>
        public string Text;
        public int Position;
        /// <summary>The method of the callbacks object that runs the command, as "Name" or "Name(arguments)".</summary>
        public string Callback;
        /// <summary>The method that tells whether the command is enabled (see swMenuItemFlags_e); empty for always.</summary>
        public string EnableMethod;
        public string Hint;
        public string Bitmap;
        /// <summary>The toolbar of a toolbar button, 0 for menus and menu items.</summary>
        public int ToolbarId;
    }
}
