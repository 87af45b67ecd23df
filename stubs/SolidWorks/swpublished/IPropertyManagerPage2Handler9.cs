// Stand-in for the CAD host's page-handler interface (not the host's code): the callbacks the
// stand-in's property-manager page makes to the add-in's handler.
namespace SolidWorks.Interop.swpublished
{
    public interface IPropertyManagerPage2Handler9
    {
        void AfterActivation();
        void OnClose(int reason);
        void AfterClose();
        void OnGroupCheck(int id, bool status);
        void OnGroupExpand(int id, bool status);
        bool OnHelp();
    }
}
