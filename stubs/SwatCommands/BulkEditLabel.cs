// Stand-in for the BulkEditLabel command module, whose code is not in this source set: only the
// members that SwAddin and its drawing event handler use. The label settings read have
// automatic labelling off, so no view is relabelled; Run does nothing.
using System;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace BRIVIMEX.ES.SWAT.BulkEditLabel
{
    public class BulkEditLabel
    {
        public BulkEditLabel(SldWorks swApp, BulkEditLabelInfo info)
        {
        }

        public void Run()
        {
        }
    }

    public class ChangeEventArgs : EventArgs
    {
        public BulkEditLabelInfo Info { get; set; }
    }

    public class BulkEditLabelInfo
    {
        public event EventHandler<ChangeEventArgs> Change;

        public bool IsAuto { get; private set; }

        public static BulkEditLabelInfo Read()
        {
            return new BulkEditLabelInfo { IsAuto = false };
        }

        /// <summary>The label text for views of that type: none is set.</summary>
        public string GetLabelInfo(swDrawingViewTypes_e viewType)
        {
            return string.Empty;
        }
    }

    public class EditLabel
    {
        public EditLabel(swDrawingViewTypes_e viewType, string label)
        {
        }

        /// <summary>Whether this labelling applies to the view: never, with no label set.</summary>
        public bool EditView(View view)
        {
            return false;
        }

        public void Edit(View view)
        {
        }
    }
}
