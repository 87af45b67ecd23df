// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    public enum swSetValueInConfiguration_e
    {
        swSetValue_InSpecificConfigurations = 0,
        swSetValue_InThisConfiguration = 1,
        swSetValue_InAllConfigurations = 2
    }
}
