// Stand-in for the CAD host's command manager (not the host's code). The stand-in keeps no
// command groups, so there is none to remove.
namespace SolidWorks.Interop.sldworks
{
    public class CommandManager
    {
        public bool RemoveCommandGroup(int userId)
        {
            return false;
        }
    }
}
