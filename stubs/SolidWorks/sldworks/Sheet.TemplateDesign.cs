// Stand-in for the CAD host's drawing sheets (not the host's code): the views of a sheet,
// editing the sheet or its sketch, and suppressing the selected views.
namespace SolidWorks.Interop.sldworks
{
    using System.Linq;

    public partial class Sheet
    {
        /// <summary>The views placed on the sheet (not the sheet's own view); null when none.</summary>
        public object GetViews()
        {
            return Data.Views.Count == 0 ? null : Data.Views.Select(v => (object)Drawing.ViewOf(Data, v)).ToArray();
        }
    }

    public partial class DrawingDoc
    {
        private bool editingSheet = true;

        /// <summary>Per sheet: the sheet's own view, then its views.</summary>
        public object GetViews()
        {
            return Data.Sheets.Select(s => (object)new[] { ViewOf(s, null) }.Concat(s.Views.Select(v => ViewOf(s, v))).Cast<object>().ToArray()).ToArray();
        }

        public bool GetEditSheet() { return editingSheet; }

        public void EditSheet() { editingSheet = true; }

        public void EditSketch() { editingSheet = false; }

        public bool SuppressView() { return SetSuppressed(true); }

        public bool UnsuppressView() { return SetSuppressed(false); }

        private bool SetSuppressed(bool suppressed)
        {
            var views = SelectionManager.Items.Select(i => i.Target).OfType<View>().Where(v => v.Data != null).ToList();
            foreach (var view in views) view.Data.Suppressed = suppressed;
            return views.Count > 0;
        }
    }
}
