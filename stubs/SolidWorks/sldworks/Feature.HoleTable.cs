// Stand-in for the CAD host's features (not the host's code): a feature's definition.
namespace SolidWorks.Interop.sldworks
{
    public partial class Feature
    {
        /// <summary>A hole feature's wizard data; null for other features.</summary>
        public object GetDefinition() { return Data.HoleWizard; }
    }
}
