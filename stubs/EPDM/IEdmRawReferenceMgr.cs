// Stand-in for the PDM vault API (not the vault's code): the members the add-ins call.
namespace EPDM.Interop.epdm
{
    public partial interface IEdmRawReferenceMgr
    {
        bool Open(string bsFilePath);
        void GetReferences(ref EdmRawReference[] ppoReferences);
        void UpdateReferences(EdmRawReference[] poReferences);
        void Close();
    }
}
