// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    public enum swCustomInfoGetResult_e
    {
        swCustomInfoGetResult_CachedValue = 0,
        swCustomInfoGetResult_ResolvedValue = 1,
        swCustomInfoGetResult_NotPresent = 2
    }
}
