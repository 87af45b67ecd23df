// Stand-in for the CAD host's bodies (not the host's code): the bodies a part's DocData lists.
namespace SolidWorks.Interop.sldworks
{
    using System.Linq;

    public class Body2
    {
        internal readonly BodyData Data;

        internal Body2(BodyData data) { Data = data; }

        public string Name { get { return Data.Name; } }

        /// <summary>Min x, y, z and max x, y, z in metres.</summary>
        public object GetBodyBox() { return Data.Box.Concat(Enumerable.Repeat(0.0, 6)).Take(6).ToArray(); }
    }

    public partial class PartDoc
    {
        /// <summary>The bodies of the given kind (swBodyType_e); null when there are none.</summary>
        public object GetBodies2(int type, bool visibleOnly)
        {
            var bodies = Data.Bodies.Where(b => b.Type == type).Select(b => (object)Wrap(b, () => new Body2(b))).ToArray();
            return bodies.Length == 0 ? null : bodies;
        }
    }
}
