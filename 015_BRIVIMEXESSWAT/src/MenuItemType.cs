namespace BRIVIMEX.ES.SWAT
{
    /// <summary>
    /// Document type whose menu bar gets a menu or menu item; the values are the host's
    /// document types (swDocumentTypes_e).
    /// </summary>
    internal enum MenuItemType
    {
        None = 0,
        Part = 1,
        Assy = 2,
        Draw = 3
    }
}
