// Stand-in for the PDM vault (not the vault's code): a control of a data card, bound to a
// variable (ID 0 when the card has no such variable).
namespace EPDM.Interop.epdm
{
    using System.Linq;

    public class EdmCardControl : IEdmCardControl5
    {
        private readonly EdmVault5 vault;
        private readonly ControlData data;

        internal EdmCardControl(EdmVault5 vault, ControlData data)
        {
            this.vault = vault;
            this.data = data;
        }

        public int VariableID
        {
            get
            {
                VariableData variable = vault.Data.Variables.FirstOrDefault(v => v.Name == data.Variable);
                return variable == null ? 0 : variable.Id;
            }
        }

        public bool IsMultiLine { get { return data.MultiLine; } }

        public bool IsReadOnly { get { return data.ReadOnly; } }
    }
}
