// Stand-in for the PDM vault's side of an add-in (not the vault's code): keeps the commands an
// add-in registers in GetAddInInfo, so that a host can show them and call OnCmd with their IDs.
namespace EPDM.Interop.epdm
{
    using System.Collections.Generic;

    public class EdmCmdMgr : IEdmCmdMgr5
    {
        /// <summary>The registered commands: ID and menu text, in order.</summary>
        public readonly List<KeyValuePair<int, string>> Commands = new List<KeyValuePair<int, string>>();

        public void AddCmd(int lCmdID, string bsCmdName, int lEdmMenuFlags = 0)
        {
            Commands.Add(new KeyValuePair<int, string>(lCmdID, bsCmdName));
        }
    }
}
