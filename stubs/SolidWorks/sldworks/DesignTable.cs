// Stand-in for the CAD host's design tables (not the host's code): the table is the text of a
// "DesignTable" feature, rows on lines and cells split by tabs. A cell that holds a formula
// (it starts with "=") makes the table one that the host cannot update from the model.
namespace SolidWorks.Interop.sldworks
{
    using System.Linq;

    public class DesignTable
    {
        internal readonly FeatureData Data;
        private bool editing;

        internal DesignTable(FeatureData data) { Data = data; }

        /// <summary>Opens the table for editing.</summary>
        public bool EditFeature()
        {
            editing = true;
            return true;
        }

        /// <summary>Whether the table, opened for editing, can be updated: none of its cells holds a formula.</summary>
        public bool Updatable
        {
            get { return editing && !Data.Text.Split('\n').SelectMany(r => r.Split('\t')).Any(c => c.Trim().StartsWith("=")); }
        }

        /// <summary>Closes the table opened for editing.</summary>
        public void Detach() { editing = false; }
    }
}
