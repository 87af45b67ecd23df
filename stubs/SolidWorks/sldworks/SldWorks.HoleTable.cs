// Stand-in for the CAD host's application object (not the host's code): the math utility and
// the selection filter that limits what the user can select.
namespace SolidWorks.Interop.sldworks
{
    using System.Collections.Generic;
    using System.Linq;

    public partial class SldWorks
    {
        private readonly MathUtility mathUtility = new MathUtility();
        private readonly List<int> selectionFilters = new List<int>();
        private bool applySelectionFilter;

        public object GetMathUtility() { return mathUtility; }

        public bool GetApplySelectionFilter() { return applySelectionFilter; }

        public void SetApplySelectionFilter(bool state) { applySelectionFilter = state; }

        /// <summary>The swSelectType_e kinds the filter lets through, or DBNull when none is set.</summary>
        public object GetSelectionFilters()
        {
            return selectionFilters.Count == 0 ? (object)System.DBNull.Value : selectionFilters.ToArray();
        }

        public void SetSelectionFilters(object filters, bool state)
        {
            foreach (int filter in (int[])filters)
            {
                selectionFilters.Remove(filter);
                if (state) selectionFilters.Add(filter);
            }
        }
    }
}
