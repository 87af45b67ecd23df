// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    public enum swUnitSystem_e
    {
        swUnitSystem_CGS = 0,
        swUnitSystem_Custom = 1,
        swUnitSystem_IPS = 2,
        swUnitSystem_MKS = 3,
        swUnitSystem_MMGS = 4
    }
}
