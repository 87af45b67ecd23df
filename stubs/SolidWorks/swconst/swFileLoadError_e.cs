// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    public enum swFileLoadError_e
    {
        swGenericError = 1,
        swFileNotFoundError = 2,
        swInvalidFileTypeError = 1024,
        swFileWithSameTitleAlreadyOpen = 65536
    }
}
