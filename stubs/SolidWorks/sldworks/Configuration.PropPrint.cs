// Stand-in for the CAD host's configurations (not the host's code).
namespace SolidWorks.Interop.sldworks
{
    public partial class Configuration
    {
        public object GetRootComponent() { return GetRootComponent3(true); }
    }
}
