// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    [System.Flags]
    public enum swAddControlOptions_e
    {
        swControlOptions_Enabled = 1,
        swControlOptions_Visible = 2
    }
}
