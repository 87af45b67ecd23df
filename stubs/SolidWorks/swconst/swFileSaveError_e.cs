// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    public enum swFileSaveError_e
    {
        swGenericSaveError = 1,
        swReadOnlySaveError = 2,
        swFileNameEmpty = 4
    }
}
