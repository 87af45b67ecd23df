// Stand-in for the PDM vault API (not the vault's code): the members the add-ins call.
namespace EPDM.Interop.epdm
{
    public partial interface IEdmCardControl5
    {
        int VariableID { get; }
        bool IsMultiLine { get; }
        bool IsReadOnly { get; }
    }
}
