// Stand-in for the PDM vault (not the vault's code): a data card and its controls.
namespace EPDM.Interop.epdm
{
    using System.Linq;

    public class EdmCard : IEdmCard5
    {
        private readonly EdmVault5 vault;
        private readonly CardData data;

        internal EdmCard(EdmVault5 vault, CardData data)
        {
            this.vault = vault;
            this.data = data;
        }

        public IEdmPos5 GetFirstControlPosition()
        {
            return new EdmPos(data.Controls.Select(c => (object)new EdmCardControl(vault, c)));
        }

        public IEdmCardControl5 GetNextControl(IEdmPos5 poPos) { return (IEdmCardControl5)((EdmPos)poPos).Next(); }
    }
}
