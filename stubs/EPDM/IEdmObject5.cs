// Stand-in for the PDM vault API (not the vault's code): the members the add-ins call.
namespace EPDM.Interop.epdm
{
    public partial interface IEdmObject5
    {
        int ID { get; }
        string Name { get; }
        IEdmVault5 Vault { get; }
    }
}
