// Stand-in for the CAD host (not the host's code): a sheet of a drawing.
namespace SolidWorks.Interop.sldworks
{
    public class Sheet
    {
        internal readonly SheetData Data;

        internal Sheet(SheetData data) { Data = data; }

        public string GetName() { return Data.Name; }

        /// <summary>Paper size, template, scale (two values), first angle, width, height.</summary>
        public object GetProperties()
        {
            return new double[] { 0, 0, Data.Scale1, Data.Scale2, 0, Data.Width, Data.Height };
        }
    }

    public partial class DrawingDoc
    {
        public object GetCurrentSheet()
        {
            var sheet = CurrentSheetData;
            return sheet == null ? null : Wrap(sheet, () => new Sheet(sheet));
        }
    }
}
