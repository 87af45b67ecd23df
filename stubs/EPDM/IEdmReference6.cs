// Stand-in for the PDM vault API (not the vault's code): the members the add-ins call.
namespace EPDM.Interop.epdm
{
    public partial interface IEdmReference6 : IEdmReference5
    {
        int RefCount { get; }
    }
}
