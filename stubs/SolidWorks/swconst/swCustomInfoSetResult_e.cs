// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    public enum swCustomInfoSetResult_e
    {
        swCustomInfoSetResult_Success = 0,
        swCustomInfoSetResult_NotPresent = 1,
        swCustomInfoSetResult_TypeMismatch = 2
    }
}
