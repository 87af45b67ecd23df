// Stand-in for the CAD host's page setup (not the host's code): the paper, scale and
// resolution a print uses. PaperSize and PaperSource are the printer's raw kinds.
namespace SolidWorks.Interop.sldworks
{
    public class PageSetup
    {
        public int PrinterPaperSize { get; set; }
        public int PrinterPaperSource { get; set; }
        public bool ScaleToFit { get; set; } = true;
        /// <summary>Scale in percent.</summary>
        public double Scale2 { get; set; } = 100;
        private bool useDefaultResolution = true;
        private int resolution;

        public bool GetUseDefaultResolution() { return useDefaultResolution; }

        public int GetResolution() { return resolution; }

        public bool SetResolution(bool useDefault, int dotsPerInch)
        {
            useDefaultResolution = useDefault;
            resolution = dotsPerInch;
            return true;
        }

        internal PageSetup Copy() { return (PageSetup)MemberwiseClone(); }
    }
}
