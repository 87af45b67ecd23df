// Stand-in for the PDM vault API (not the vault's code): the members the add-ins call.
namespace EPDM.Interop.epdm
{
    public partial interface IEdmReference5
    {
        string FoundPath { get; }
        IEdmFile5 File { get; }
        IEdmPos5 GetFirstChildPosition(ref string pbsProjectName, bool bTop, bool bAllConfigs, int lEdmRefFlags = 0);
        IEdmReference5 GetNextChild(IEdmPos5 poPos);
    }
}
