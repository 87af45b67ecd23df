// Stand-in for the CAD host's document extension (not the host's code): moving sketch entities.
namespace SolidWorks.Interop.sldworks
{
    using System.Linq;

    public partial class ModelDocExtension
    {
        /// <summary>Moves the selected sketch entities by the distance from the base point to the
        /// destination; copies are not made by this stand-in (false).</summary>
        public bool MoveOrCopy(bool copy, int numCopies, bool keepRelations, double baseX, double baseY, double baseZ, double destX, double destY, double destZ)
        {
            var sketch = Doc.EditingSketch;
            var items = Doc.SelectedItems();
            if (copy || sketch == null || items.Count == 0) return false;
            foreach (int id in items.SelectMany(i => i.Kind == "Point" ? new[] { i.Id } : i.Points.ToArray()).Distinct())
            {
                var p = sketch.Model.Find(id).Values;
                p[0] += destX - baseX;
                p[1] += destY - baseY;
                p[2] += destZ - baseZ;
            }
            return true;
        }
    }
}
