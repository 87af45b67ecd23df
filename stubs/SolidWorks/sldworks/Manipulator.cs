// Stand-in for the CAD host's manipulators (not the host's code): a triad an add-in shows.
namespace SolidWorks.Interop.sldworks
{
    public class Manipulator
    {
        private readonly ModelViewManager manager;
        private readonly TriadManipulator triad = new TriadManipulator();
        public readonly object Handler;

        internal Manipulator(ModelViewManager manager, object handler)
        {
            this.manager = manager;
            Handler = handler;
        }

        public object GetSpecificManipulator() { return triad; }

        public bool Show(ModelDoc2 model)
        {
            if (!manager.Shown.Contains(this)) manager.Shown.Add(this);
            return true;
        }

        public void Remove() { manager.Shown.Remove(this); }
    }
}
