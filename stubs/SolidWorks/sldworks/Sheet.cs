// Stand-in for the CAD host's drawing sheets (not the host's code): one sheet of the DocData
// model, with its paper size worked out from its width and height.
namespace SolidWorks.Interop.sldworks
{
    using System;
    using SolidWorks.Interop.swconst;

    public partial class Sheet
    {
        internal readonly DrawingDoc Drawing;
        internal readonly SheetData Data;

        internal Sheet(DrawingDoc drawing, SheetData data)
        {
            Drawing = drawing;
            Data = data;
        }

        public string GetName() { return Data.Name; }

        public bool SetName(string name)
        {
            Data.Name = name;
            return true;
        }

        /// <summary>Gives width and height in metres and returns the paper size
        /// (swDwgPaperSizes_e), or -1 for a size of the user's own.</summary>
        public int GetSize(ref double width, ref double height)
        {
            width = Data.Width;
            height = Data.Height;
            double[,] sizes = { { 1.189, 0.841 }, { 0.841, 0.594 }, { 0.594, 0.42 }, { 0.42, 0.297 }, { 0.297, 0.21 }, { 0.21, 0.297 } };
            swDwgPaperSizes_e[] names =
            {
                swDwgPaperSizes_e.swDwgPaperA0size, swDwgPaperSizes_e.swDwgPaperA1size, swDwgPaperSizes_e.swDwgPaperA2size,
                swDwgPaperSizes_e.swDwgPaperA3size, swDwgPaperSizes_e.swDwgPaperA4size, swDwgPaperSizes_e.swDwgPaperA4sizeVertical
            };
            for (int i = 0; i < names.Length; i++)
            {
                if (Math.Abs(width - sizes[i, 0]) < 0.001 && Math.Abs(height - sizes[i, 1]) < 0.001) return (int)names[i];
            }
            return -1;
        }
    }
}
