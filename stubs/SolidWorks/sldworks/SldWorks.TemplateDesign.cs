// Stand-in for the CAD host's application object (not the host's code): window and session
// state that the TemplateDesign add-in reads and sets.
namespace SolidWorks.Interop.sldworks
{
    public partial class SldWorks
    {
        public int FrameWidth { get; set; } = 1280;

        public int FrameHeight { get; set; } = 1024;

        public bool UserControl { get; set; }

        public bool CommandInProgress { get; set; }
    }
}
