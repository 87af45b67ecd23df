// Stand-in for the CAD host's menus and toolbars (not the host's code): the menus, menu items,
// toolbars and toolbar buttons that add-ins add are kept in lists, with the callbacks object
// of each add-in, so that a host can show them and call their callbacks.
namespace SolidWorks.Interop.sldworks
{
    using System.Collections.Generic;
    using System.Linq;

    public partial class SldWorks
    {
        /// <summary>Menus (Callback null), menu items and toolbar buttons, in the order added.</summary>
        public readonly List<MenuItem> MenuItems = new List<MenuItem>();
        /// <summary>Toolbars by id: cookie and title.</summary>
        public readonly Dictionary<int, MenuItem> Toolbars = new Dictionary<int, MenuItem>();
        /// <summary>The object whose methods the callbacks of each add-in (by cookie) name.</summary>
        public readonly Dictionary<int, object> AddinCallbacks = new Dictionary<int, object>();

        public event DSldWorksEvents_ActiveDocChangeNotifyEventHandler ActiveDocChangeNotify;
        public event DSldWorksEvents_ActiveModelDocChangeNotifyEventHandler ActiveModelDocChangeNotify;

        public bool SetAddinCallbackInfo(int moduleHandle, object callbacks, int cookie)
        {
            AddinCallbacks[cookie] = callbacks;
            return true;
        }

        public CommandManager GetCommandManager(int cookie)
        {
            return new CommandManager();
        }

        public bool AddMenu(int docType, string menu, int position)
        {
            if (!MenuItems.Any(m => m.Callback == null && m.DocType == docType && m.Text == menu))
                MenuItems.Add(new MenuItem { DocType = docType, Text = menu, Position = position });
            return true;
        }

        public bool AddMenuItem3(int docType, int cookie, string menuItem, int position, string menuCallback, string menuEnableMethod, string hint, string bitmap)
        {
            MenuItems.Add(new MenuItem { DocType = docType, Cookie = cookie, Text = menuItem, Position = position, Callback = menuCallback, EnableMethod = menuEnableMethod, Hint = hint, Bitmap = bitmap });
            return true;
        }

        public int AddMenuItem4(int docType, int cookie, string menuItem, int position, string menuCallback, string menuEnableMethod, string hint, string bitmap)
        {
            AddMenuItem3(docType, cookie, menuItem, position, menuCallback, menuEnableMethod, hint, bitmap);
            return MenuItems.Count;
        }

        /// <summary>Removes a menu of a document type with its items ("Item@Menu"), or one item
        /// when the callback is given.</summary>
        public bool RemoveMenu(int docType, string menuItem, string callback)
        {
            return MenuItems.RemoveAll(m => m.DocType == docType && m.ToolbarId == 0
                && (string.IsNullOrEmpty(callback) ? m.Text == menuItem || m.Text.EndsWith("@" + menuItem) : m.Text == menuItem && m.Callback == callback)) > 0;
        }

        /// <summary>Adds a toolbar, or gives the one the add-in already has under that title.</summary>
        public int AddToolbar4(int cookie, string title, string smallBitmap, string largeBitmap, int menuPaletteId, int docTypes)
        {
            foreach (var bar in Toolbars)
                if (bar.Value.Cookie == cookie && bar.Value.Text == title) return bar.Key;
            int id = Toolbars.Count == 0 ? 1 : Toolbars.Keys.Max() + 1;
            Toolbars[id] = new MenuItem { Cookie = cookie, Text = title, Bitmap = smallBitmap, DocType = docTypes, ToolbarId = id };
            return id;
        }

        public bool AddToolbarCommand2(int cookie, int toolbarId, int toolbarIndex, string callback, string enableMethod, string tooltip, string hint)
        {
            if (!Toolbars.ContainsKey(toolbarId)) return false;
            MenuItems.Add(new MenuItem { Cookie = cookie, ToolbarId = toolbarId, Position = toolbarIndex, Callback = callback, EnableMethod = enableMethod, Text = tooltip, Hint = hint });
            return true;
        }

        public bool RemoveToolbar2(int cookie, int toolbarId)
        {
            MenuItems.RemoveAll(m => m.ToolbarId == toolbarId);
            return Toolbars.Remove(toolbarId);
        }
    }
}
