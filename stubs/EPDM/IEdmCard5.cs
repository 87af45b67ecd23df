// Stand-in for the PDM vault API (not the vault's code): the members the add-ins call.
namespace EPDM.Interop.epdm
{
    public partial interface IEdmCard5
    {
        IEdmPos5 GetFirstControlPosition();
        IEdmCardControl5 GetNextControl(IEdmPos5 poPos);
    }
}
