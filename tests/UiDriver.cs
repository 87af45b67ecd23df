using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Test support: drives the windows that the add-ins open. While it lives, a timer on the
    /// test thread (it also ticks inside modal loops) looks at the open forms: each message box
    /// is recorded and answered with Reply, and each other form is handed once to OnForm.
    /// </summary>
    public sealed class UiDriver : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        /// <summary>The answer to questions: Yes or OK (the default), No or Cancel.</summary>
        public DialogResult Reply = DialogResult.Yes;
        public Action<Form> OnForm;
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private readonly Timer timer = new Timer { Interval = 50 };

        public UiDriver(Action<Form> onForm = null)
        {
            OnForm = onForm;
            timer.Tick += Tick;
            timer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            var forms = Application.OpenForms.Cast<Form>().ToList();
            // A form whose Load shows a message is handed on only after the message is answered.
            bool asking = forms.Any(f => f.Visible && f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance) != null);
            foreach (Form form in forms)
            {
                var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (!form.Visible || (asking && text == null) || !seen.Add(form)) continue;
                if (text == null)
                {
                    OnForm?.Invoke(form);
                    continue;
                }
                Messages.Add((string)text.GetValue(form));
                var buttons = (MessageBoxButtons)form.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                bool yes = Reply == DialogResult.Yes || Reply == DialogResult.OK;
                form.DialogResult = buttons == MessageBoxButtons.OK ? DialogResult.OK
                    : buttons == MessageBoxButtons.OKCancel ? (yes ? DialogResult.OK : DialogResult.Cancel)
                    : yes ? DialogResult.Yes : DialogResult.No;
            }
        }

        /// <summary>Reads a (private) field of an object, such as a control of a form.</summary>
        public static T Get<T>(object owner, string name)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
                if (field != null) return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Clicks a button of a form by its field name.</summary>
        public static void Click(object owner, string button) { Get<Button>(owner, button).PerformClick(); }

        /// <summary>Lets the message loop run until the condition holds or the time is up.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return true;
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
