using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SyroZo.Tests
{
    // Test helper: runs the program's windows on the test thread, answers message boxes and
    // acts on dialogs while the code under test waits in ShowDialog.
    internal static class Ui
    {
        // Text of every message box shown, caption first.
        public static readonly List<string> Messages = new List<string>();
        // Button pressed on the next message boxes.
        public static DialogResult MessageAnswer = DialogResult.OK;

        static readonly List<KeyValuePair<Type, Action<Form>>> pending = new List<KeyValuePair<Type, Action<Form>>>();
        static Timer timer;

        // The first call runs Program.Main, closing its Welcome window at once, so that the
        // program's own start-up has set Program's statics (folder, history, edition).
        public static void Start()
        {
            Messages.Clear();
            pending.Clear();
            MessageAnswer = DialogResult.OK;
            if (timer == null)
            {
                timer = new Timer { Interval = 50 };
                timer.Tick += Tick;
                timer.Start();
                OnDialog<Welcome>(w => w.Close());
                RunMain();
                Messages.Clear();
            }
        }

        // Runs Program.Main with the arguments given (a project file opens as double-clicked);
        // it returns when its Welcome window closes.
        public static void RunMain(params string[] args)
        {
            typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new object[] { args });
        }

        // Runs act on the next form of type T once it is shown.
        public static void OnDialog<T>(Action<T> act) where T : Form
        {
            pending.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => act((T)f)));
        }

        // Clicks a button of the form, found by name.
        public static void Click(Form form, string name)
        {
            var control = form.Controls.Find(name, true)[0];
            control.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        // Raises a control's event through its protected On... method.
        public static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        public static void ClickLink(Form form, string name)
        {
            var link = Find<LinkLabel>(form, name);
            Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        static bool busy;
        static void Tick(object sender, EventArgs e)
        {
            if (busy) return;
            busy = true;
            Action act = Next();
            if (act == null) { busy = false; return; }
            // Posted, not run here: the action may open a modal window, and the timer ticks
            // again only once this handler has returned.
            Application.OpenForms[0].BeginInvoke((MethodInvoker)(() => { busy = false; act(); }));
        }

        static Action Next()
        {
            foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
            {
                if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                {
                    var field = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Messages.Add(f.Text + ": " + (field == null ? "" : field.GetValue(f)));
                    return () => f.DialogResult = MessageAnswer;
                }
            }
            if (pending.Count == 0) return null;
            foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
            {
                if (f.GetType() == pending[0].Key && f.Visible)
                {
                    var act = pending[0].Value;
                    pending.RemoveAt(0);
                    return () => act(f);
                }
            }
            return null;
        }

        static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form f in forms) yield return f;
        }
    }
}
