namespace BRIVIMEX.ES.SWAT
{
    /// <summary>
    /// Position of the add-in's menu in the host's menu bar.
    /// </summary>
    internal enum MenuItemSupport
    {
        /// <summary>After the host's own menus.</summary>
        BaseSmallMenu = -1
    }
}
