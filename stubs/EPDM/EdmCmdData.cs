// Stand-in for the PDM vault API (not the vault's code): the members the add-ins call.
namespace EPDM.Interop.epdm
{
    /// <summary>
    /// One selected item: its local path; for a file its ID and its folder ID, for a folder the
    /// folder ID.
    /// </summary>
    public struct EdmCmdData
    {
        public string mbsStrData1;
        public int mlObjectID1;
        public int mlObjectID2;
    }
}
