// Stand-in for the PDM vault API (not the vault's code): the members the add-ins call.
namespace EPDM.Interop.epdm
{
    public partial interface IEdmEnumeratorVariable5
    {
        bool GetVar(string bsVarName, string bsCfgName, out object poRetValue);
        void SetVar(string bsVarName, string bsCfgName, ref object poValue, bool bOnlyIfPartOfCard = false);
        void Flush();
    }
}
