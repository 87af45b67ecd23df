// Stand-in for the CAD host's property-manager pages (not the host's code). A page keeps its
// groups and controls; Show puts it in the application's list of shown pages, where a host can
// display the windows the add-in handed over, and Close calls the add-in's handler back.
namespace SolidWorks.Interop.sldworks
{
    using System;
    using System.Collections.Generic;
    using SolidWorks.Interop.swconst;
    using SolidWorks.Interop.swpublished;

    public interface IPropertyManagerPage2
    {
        object AddGroupBox(int id, string caption, int options);
        int Show();
        void Close(bool okay);
    }

    public interface IPropertyManagerPageGroup
    {
        object AddControl(int id, short controlType, string caption, short leftAlign, int options, string tip);
    }

    public interface IPropertyManagerPageWindowFromHandle
    {
        int Height { get; set; }
        bool SetWindowHandle(int handle);
        bool SetWindowHandlex64(long handle);
    }

    public class PropertyManagerPage2 : IPropertyManagerPage2
    {
        private readonly SldWorks app;
        public readonly string Title;
        public readonly IPropertyManagerPage2Handler9 Handler;
        public readonly List<PropertyManagerPageGroup> Groups = new List<PropertyManagerPageGroup>();

        internal PropertyManagerPage2(SldWorks app, string title, IPropertyManagerPage2Handler9 handler)
        {
            this.app = app;
            Title = title;
            Handler = handler;
        }

        public object AddGroupBox(int id, string caption, int options)
        {
            var group = new PropertyManagerPageGroup(id, caption);
            Groups.Add(group);
            return group;
        }

        public int Show()
        {
            app.Pages.Add(this);
            Handler.AfterActivation();
            return 0;
        }

        public void Close(bool okay)
        {
            if (!app.Pages.Remove(this)) return;
            Handler.OnClose((int)(okay ? swPropertyManagerPageCloseReasons_e.swPropertyManagerPageClose_Okay : swPropertyManagerPageCloseReasons_e.swPropertyManagerPageClose_Cancel));
            Handler.AfterClose();
        }
    }

    public class PropertyManagerPageGroup : IPropertyManagerPageGroup
    {
        public readonly int Id;
        public readonly string Caption;
        public readonly List<PropertyManagerPageWindowFromHandle> Controls = new List<PropertyManagerPageWindowFromHandle>();

        internal PropertyManagerPageGroup(int id, string caption)
        {
            Id = id;
            Caption = caption;
        }

        public object AddControl(int id, short controlType, string caption, short leftAlign, int options, string tip)
        {
            var control = new PropertyManagerPageWindowFromHandle(id);
            Controls.Add(control);
            return control;
        }
    }

    /// <summary>A page control that shows a window of the add-in, given by its handle.</summary>
    public class PropertyManagerPageWindowFromHandle : IPropertyManagerPageWindowFromHandle
    {
        public readonly int Id;
        public IntPtr Handle { get; private set; }

        internal PropertyManagerPageWindowFromHandle(int id) { Id = id; }

        public int Height { get; set; }

        public bool SetWindowHandle(int handle)
        {
            Handle = new IntPtr(handle);
            return true;
        }

        public bool SetWindowHandlex64(long handle)
        {
            Handle = new IntPtr(handle);
            return true;
        }
    }

    public partial class SldWorks
    {
        /// <summary>The property-manager pages now shown.</summary>
        public readonly List<PropertyManagerPage2> Pages = new List<PropertyManagerPage2>();

        public object CreatePropertyManagerPage(string title, int options, object handler, ref int errors)
        {
            var pageHandler = handler as IPropertyManagerPage2Handler9;
            errors = (int)(pageHandler == null ? swPropertyManagerPageStatus_e.swPropertyManagerPageStatus_Failed : swPropertyManagerPageStatus_e.swPropertyManagerPageStatus_Okay);
            return pageHandler == null ? null : new PropertyManagerPage2(this, title, pageHandler);
        }
    }
}
