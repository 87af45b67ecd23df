// Stand-in for the PDM vault (not the vault's code): the workflow state a file is in.
namespace EPDM.Interop.epdm
{
    public class EdmState : IEdmState5
    {
        internal EdmState(string name) { Name = name; }

        public string Name { get; private set; }
    }
}
