// Stand-in for the CAD host's model view manager (not the host's code): the manipulators an
// add-in shows in a document's window.
namespace SolidWorks.Interop.sldworks
{
    using System.Collections.Generic;

    public class ModelViewManager
    {
        /// <summary>The manipulators shown now.</summary>
        public readonly List<Manipulator> Shown = new List<Manipulator>();

        /// <summary>A manipulator of the given type (0: triad) whose callbacks go to the handler.</summary>
        public object CreateManipulator(int type, object handler) { return new Manipulator(this, handler); }
    }
}
