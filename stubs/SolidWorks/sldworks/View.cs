// Stand-in for the CAD host's drawing views (not the host's code). As in the host, the first
// view of a sheet is the sheet itself; the views placed on it follow.
namespace SolidWorks.Interop.sldworks
{
    using System.Collections.Generic;
    using System.Linq;

    public partial class View
    {
        internal readonly DrawingDoc Drawing;
        internal readonly SheetData Sheet;
        /// <summary>Null for the sheet's own view.</summary>
        internal readonly ViewData Data;

        internal View(DrawingDoc drawing, SheetData sheet, ViewData data)
        {
            Drawing = drawing;
            Sheet = sheet;
            Data = data;
        }

        public string Name
        {
            get { return Data == null ? Sheet.Name : Data.Name; }
            set { if (Data == null) Sheet.Name = value; else Data.Name = value; }
        }

        public string GetName2() { return Name; }

        public dynamic GetNextView()
        {
            int i = Data == null ? -1 : Sheet.Views.IndexOf(Data);
            return i + 1 < Sheet.Views.Count ? Drawing.ViewOf(Sheet, Sheet.Views[i + 1]) : null;
        }

        /// <summary>The path of the model the view shows.</summary>
        public string GetReferencedModelName() { return Data == null ? "" : Drawing.ResolvePath(Data.Model); }

        public string ReferencedConfiguration
        {
            get { return Data == null ? "" : Data.Configuration; }
            set { if (Data != null) Data.Configuration = value; }
        }
    }

    public partial class DrawingDoc
    {
        private string currentSheet;

        internal View ViewOf(SheetData sheet, ViewData data)
        {
            return Wrap((object)data ?? sheet, () => new View(this, sheet, data));
        }

        internal SheetData CurrentSheetData
        {
            get
            {
                return Data.Sheets.FirstOrDefault(s => s.Name == currentSheet) ?? Data.Sheets.FirstOrDefault();
            }
        }

        public bool ActivateSheet(string name)
        {
            if (!Data.Sheets.Any(s => s.Name == name)) return false;
            currentSheet = name;
            return true;
        }

        public object GetSheetNames() { return Data.Sheets.Select(s => s.Name).ToArray(); }

        public dynamic GetFirstView()
        {
            var sheet = CurrentSheetData;
            return sheet == null ? null : ViewOf(sheet, null);
        }

        /// <summary>A model path is absolute or relative to the drawing's folder.</summary>
        internal string ResolvePath(string file)
        {
            if (string.IsNullOrEmpty(file) || System.IO.Path.IsPathRooted(file) || GetPathName() == "") return file ?? "";
            return System.IO.Path.GetFullPath(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(GetPathName()), file));
        }
    }
}
