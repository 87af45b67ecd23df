// Stand-in for the CAD host's task pane views (not the host's code): a view keeps the add-in's
// icon, tip and window (by handle) in the application's list, so that a host can show them.
namespace SolidWorks.Interop.sldworks
{
    using System;
    using System.Collections.Generic;

    public class TaskpaneView
    {
        private readonly SldWorks app;
        public readonly string Icon;
        public readonly string Tooltip;

        internal TaskpaneView(SldWorks app, string icon, string tooltip)
        {
            this.app = app;
            Icon = icon;
            Tooltip = tooltip;
        }

        /// <summary>The window shown in the view.</summary>
        public IntPtr Handle { get; private set; }

        public bool Visible { get; private set; }

        public bool DisplayWindowFromHandle(int handle) { return DisplayWindowFromHandlex64(handle); }

        public bool DisplayWindowFromHandlex64(long handle)
        {
            Handle = new IntPtr(handle);
            Visible = true;
            return true;
        }

        public bool ShowView()
        {
            Visible = true;
            return true;
        }

        public bool DeleteView()
        {
            Visible = false;
            return app.TaskpaneViews.Remove(this);
        }
    }

    public partial class SldWorks
    {
        /// <summary>The task pane views the add-ins made.</summary>
        public readonly List<TaskpaneView> TaskpaneViews = new List<TaskpaneView>();

        public TaskpaneView CreateTaskpaneView2(string bitmap, string toolTip)
        {
            var view = new TaskpaneView(this, bitmap, toolTip);
            TaskpaneViews.Add(view);
            return view;
        }
    }
}
