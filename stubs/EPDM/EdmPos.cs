// Stand-in for the PDM vault (not the vault's code): a position in a list being walked; each
// GetNext... call gives the item at the position and moves it on.
namespace EPDM.Interop.epdm
{
    using System.Collections.Generic;
    using System.Linq;

    public class EdmPos : IEdmPos5
    {
        private readonly List<object> items;
        private int index;

        internal EdmPos(IEnumerable<object> items) { this.items = items.ToList(); }

        public bool IsNull { get { return index >= items.Count; } }

        internal object Next() { return IsNull ? null : items[index++]; }
    }
}
