// Stand-in for the PDM vault (not the vault's code): a data-card variable of the vault.
namespace EPDM.Interop.epdm
{
    public class EdmVariable : IEdmVariable5
    {
        private readonly VariableData data;

        internal EdmVariable(VariableData data) { this.data = data; }

        public int ID { get { return data.Id; } }

        public string Name { get { return data.Name; } }

        public EdmVariableType VariableType { get { return data.Type; } }
    }
}
