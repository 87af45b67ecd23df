// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    public enum swDwgPaperSizes_e
    {
        swDwgPaperA0size = 0,
        swDwgPaperA1size = 1,
        swDwgPaperA2size = 2,
        swDwgPaperA3size = 3,
        swDwgPaperA4size = 4,
        swDwgPaperA4sizeVertical = 5
    }
}
