// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    public enum swPackAndGoSaveStatus_e
    {
        swPackAndGoSaveStatus_Succeed = 0,
        swPackAndGoSaveStatus_Fail = 4
    }
}
