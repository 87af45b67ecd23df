// Stand-in for the PDM vault API (not the vault's code): the members the add-ins call.
namespace EPDM.Interop.epdm
{
    /// <summary>A file path a document points at.</summary>
    public struct EdmRawReference
    {
        public string mbsIncludePath;
    }
}
