// Stand-in for the CAD host's Document Manager (not the host's code): the configurations of a
// document file read without the CAD application.
namespace SolidWorks.Interop.swdocumentmgr
{
    using SolidWorks.Interop.sldworks;

    public class SwDMConfigurationMgr
    {
        private readonly DocData data;

        internal SwDMConfigurationMgr(DocData data) { this.data = data; }

        public string GetActiveConfigurationName() { return data.ActiveConfiguration; }
    }
}
