// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    [System.Flags]
    public enum swAddGroupBoxOptions_e
    {
        swGroupBoxOptions_Checkbox = 1,
        swGroupBoxOptions_Expanded = 2,
        swGroupBoxOptions_Visible = 4
    }
}
