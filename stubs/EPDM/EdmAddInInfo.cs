// Stand-in for the PDM vault API (not the vault's code): the members the add-ins call.
namespace EPDM.Interop.epdm
{
    /// <summary>What an add-in tells about itself in GetAddInInfo.</summary>
    public struct EdmAddInInfo
    {
        public string mbsAddInName;
        public string mbsCompany;
        public string mbsDescription;
        public int mlAddInVersion;
    }
}
