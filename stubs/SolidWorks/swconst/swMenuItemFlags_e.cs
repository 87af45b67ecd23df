// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    [System.Flags]
    /// <summary>A host enables an item whose enable callback returns a value with the Enabled bit (1).</summary>
    public enum swMenuItemFlags_e
    {
        swMenuItem_Disabled = 2,
        swMenuItem_Enabled = 1
    }
}
