// The host example's CAD side (not the host's code): starts the CAD stand-in with the documents
// given, creates the add-in class of the assembly and connects it. When it connects, a window
// shows the menu items it added for the active document's type as buttons, enabled by their
// enable callbacks, and calls their callbacks by name; closing the window disconnects it.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SolidWorksTools;

namespace Host
{
    static class CadHost
    {
        internal const int Cookie = 1;

        public static int Run(string addinPath, string[] documents)
        {
            var app = new SldWorks { Visible = true };
            foreach (string file in documents) Open(app, file);
            Type type = Assembly.LoadFrom(Path.GetFullPath(addinPath)).GetTypes()
                .FirstOrDefault(t => t.GetCustomAttributes(typeof(SwAddinAttribute), false).Length > 0 || typeof(SolidWorks.Interop.swpublished.ISwAddin).IsAssignableFrom(t));
            if (type == null)
            {
                Console.Error.WriteLine("The add-in did not load: " + addinPath + " has no add-in class.");
                return 1;
            }
            object addin = Activator.CreateInstance(type);
            if (!(bool)Call(addin, "ConnectToSW", app, Cookie))
            {
                Console.Error.WriteLine("The add-in did not load: " + type.FullName + ".ConnectToSW returned false.");
                return 1;
            }
            using (var form = new CadHostForm(app, addin)) Application.Run(form);
            Call(addin, "DisconnectFromSW");
            return 0;
        }

        internal static void Open(SldWorks app, string file)
        {
            int errors = 0, warnings = 0;
            if (app.OpenDoc6(Path.GetFullPath(file), (int)swDocumentTypes_e.swDocNONE, 0, "", ref errors, ref warnings) == null)
                Console.Error.WriteLine("Could not open " + file + " (error " + errors + ").");
        }

        /// <summary>Calls a method by name, or by a callback text "Name(arguments)".</summary>
        internal static object Call(object target, string callback, params object[] args)
        {
            int open = callback.IndexOf('(');
            string name = open < 0 ? callback : callback.Substring(0, open);
            if (open >= 0)
                args = callback.Substring(open + 1).TrimEnd(')').Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(a => (object)a.Trim()).ToArray();
            MethodInfo method = target.GetType().GetMethods().First(m => m.Name == name && m.GetParameters().Length == args.Length);
            var values = method.GetParameters().Select((p, i) => args[i] is string ? Convert.ChangeType(args[i], p.ParameterType) : args[i]).ToArray();
            return method.Invoke(target, values);
        }
    }

    class CadHostForm : Form
    {
        private readonly SldWorks app;
        private readonly object addin;
        private readonly ComboBox documents = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 240 };
        private readonly FlowLayoutPanel commands = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };

        public CadHostForm(SldWorks app, object addin)
        {
            this.app = app;
            this.addin = addin;
            Text = "Host: " + addin.GetType().FullName;
            ClientSize = new Size(420, 520);
            var open = new Button { Text = "Open...", AutoSize = true };
            var close = new Button { Text = "Close", AutoSize = true };
            open.Click += (s, e) =>
            {
                using (var dialog = new OpenFileDialog { Filter = "Documents (*.SLDPRT;*.SLDASM;*.SLDDRW)|*.SLDPRT;*.SLDASM;*.SLDDRW" })
                    if (dialog.ShowDialog(this) == DialogResult.OK) CadHost.Open(app, dialog.FileName);
                Refresh();
            };
            close.Click += (s, e) =>
            {
                var doc = (ModelDoc2)app.ActiveDoc;
                if (doc != null) app.CloseDoc(doc.GetPathName() == "" ? doc.GetTitle() : doc.GetPathName());
                Refresh();
            };
            documents.SelectionChangeCommitted += (s, e) =>
            {
                int errors = 0;
                app.ActivateDoc3(documents.Text, false, 0, ref errors);
                Refresh();
            };
            var bar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            bar.Controls.AddRange(new Control[] { documents, open, close });
            Controls.Add(commands);
            Controls.Add(bar);
            Refresh();
        }

        /// <summary>Lists the open documents and the menu items for the active one's type.</summary>
        public override void Refresh()
        {
            var active = (ModelDoc2)app.ActiveDoc;
            documents.Items.Clear();
            foreach (var doc in app.Documents) documents.Items.Add(doc.GetTitle());
            documents.SelectedItem = active?.GetTitle();
            int type = active == null ? (int)swDocumentTypes_e.swDocNONE : active.GetType();
            commands.Controls.Clear();
            foreach (var item in app.MenuItems.Where(m => m.ToolbarId == 0 && m.DocType == type && !string.IsNullOrEmpty(m.Callback) && !m.Text.StartsWith("@")))
            {
                var button = new Button { Text = item.Text.Split('@')[0], Width = 380, Height = 26 };
                button.Enabled = string.IsNullOrEmpty(item.EnableMethod)
                    || ((int)CallBack(item.EnableMethod) & (int)swMenuItemFlags_e.swMenuItem_Enabled) != 0;
                button.Click += (s, e) => { CallBack(item.Callback); Refresh(); };
                commands.Controls.Add(button);
            }
            base.Refresh();
        }

        private object CallBack(string callback)
        {
            try
            {
                return CadHost.Call(app.AddinCallbacks[CadHost.Cookie], callback) ?? 0;
            }
            catch (TargetInvocationException e)
            {
                MessageBox.Show(this, e.InnerException.ToString(), callback);
                return 0;
            }
        }
    }
}
