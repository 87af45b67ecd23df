// Stand-in for the CAD host's drawings (not the host's code): the active view, tables placed
// on the sheet, and what a user's click on the sheet selects.
namespace SolidWorks.Interop.sldworks
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SolidWorks.Interop.swconst;

    public partial class DrawingDoc
    {
        private string activeView;

        public event DDrawingDocEvents_UserSelectionPostNotifyEventHandler UserSelectionPostNotify;

        /// <summary>The view new notes go into: the activated view, else the sheet.</summary>
        internal string ActiveViewName
        {
            get { return ViewNamed(activeView) != null ? activeView : CurrentSheetData == null ? "" : CurrentSheetData.Name; }
        }

        /// <summary>The sketch of the current sheet, where points go while no other sketch is edited.</summary>
        internal Sketch SheetSketch
        {
            get
            {
                string name = (CurrentSheetData == null ? "Sheet" : CurrentSheetData.Name) + " sketch";
                var data = Data.Features.Find(f => f.Name == name);
                if (data == null) Data.Features.Add(data = new FeatureData { Name = name, Type = "ProfileFeature" });
                return (Sketch)FeatureOf(data, null);
            }
        }

        public bool ActivateView(string name)
        {
            if (ViewNamed(name) == null) return false;
            activeView = name;
            return true;
        }

        /// <summary>The sheet's own view and the views on it, of the current sheet.</summary>
        internal IEnumerable<View> Views
        {
            get
            {
                for (var view = (View)GetFirstView(); view != null; view = (View)view.GetNextView()) yield return view;
            }
        }

        internal View ViewNamed(string name) { return Views.FirstOrDefault(v => v.Name == name); }

        /// <summary>A table of rows by columns on the current sheet, its top left corner at x, y.</summary>
        public object InsertTableAnnotation2(bool useAnchorPoint, double x, double y, int anchorType, string tableTemplate, int rows, int columns)
        {
            if (CurrentSheetData == null || rows < 1 || columns < 1) return null;
            var data = NewAnnotation("Table", CurrentSheetData.Name);
            data.X = x;
            data.Y = y;
            data.Rows = rows;
            data.Columns = columns;
            data.Cells.AddRange(Enumerable.Repeat("", rows * columns));
            data.HorizontalJustification.AddRange(new int[rows * columns]);
            data.VerticalJustification.AddRange(new int[rows * columns]);
            data.RowHeights.AddRange(new double[rows]);
            data.ColumnWidths.AddRange(new double[columns]);
            return AnnotationOf(data).GetSpecificAnnotation();
        }

        /// <summary>
        /// The user's click at a point of the sheet (metres): selects the hole edge, datum tag or
        /// view found there, only of the kinds the selection filter lets through when it is on,
        /// and tells the add-ins (UserSelectionPostNotify). False when nothing is there.
        /// </summary>
        public bool SelectAt(double x, double y, bool append)
        {
            var kinds = new List<Type> { typeof(Edge), typeof(DatumTag), typeof(View) };
            if (App.GetApplySelectionFilter())
            {
                var filters = App.GetSelectionFilters() as int[] ?? new int[0];
                if (!filters.Contains((int)swSelectType_e.swSelEDGES)) kinds.Remove(typeof(Edge));
                if (!filters.Contains((int)swSelectType_e.swSelDATUMTAGS)) kinds.Remove(typeof(DatumTag));
                if (!filters.Contains((int)swSelectType_e.swSelDRAWINGVIEWS)) kinds.Remove(typeof(View));
            }
            foreach (var kind in kinds)
            {
                foreach (var view in Views.Where(v => v.Data != null))
                {
                    object found = kind == typeof(Edge) ? view.EdgeAt(x, y) : kind == typeof(DatumTag) ? view.DatumTagAt(x, y) : view.Contains(x, y) ? view : null;
                    if (found == null) continue;
                    SelectionManager.Select(found, view, append);
                    UserSelectionPostNotify?.Invoke();
                    return true;
                }
            }
            return false;
        }
    }
}
