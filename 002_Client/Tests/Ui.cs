using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace Client.Tests
{
    /// <summary>
    /// Reaches the controls of the client's windows as a user does. Needs an X display (xvfb-run).
    /// </summary>
    static class Ui
    {
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static T Item<T>(ToolStrip strip, string name) where T : ToolStripItem
        {
            return (T)strip.Items[name];
        }

        /// <summary>
        /// Raises a control's event through its protected On... method.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// A component that a window keeps in a field of its own, such as a context menu.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// One column of every row a grid shows.
        /// </summary>
        public static List<object> Column(DataGridView grid, string column)
        {
            List<object> values = new List<object>();
            foreach (DataGridViewRow row in grid.Rows)
                values.Add(((System.Data.DataRowView)row.DataBoundItem).Row[column]);
            return values;
        }

        public static void SelectRow(DataGridView grid, string column, object value)
        {
            grid.ClearSelection();
            grid.Rows[Column(grid, column).IndexOf(value)].Selected = true;
        }

        public static void Click(Control parent, string button)
        {
            Find<Button>(parent, button).PerformClick();
        }
    }

    /// <summary>
    /// Gives each test a Dialogs that cancels any dialog it did not expect, and closes what the
    /// test left open.
    /// </summary>
    public abstract class WindowTest
    {
        protected Dialogs dialogs;

        [SetUp]
        public void AnswerDialogs()
        {
            dialogs = new Dialogs();
        }

        [TearDown]
        public void CloseWindows()
        {
            foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
                form.Dispose();
            dialogs.Dispose();
        }
    }

    /// <summary>
    /// Answers the modal dialogs that the program opens while a test acts on it: each dialog goes,
    /// in order, to the next answer, which fills it in and closes it. The text of every message box
    /// is kept in Messages. A dialog with no answer left is cancelled.
    /// </summary>
    public class Dialogs : IDisposable
    {
        private Queue<Action<Form>> answers = new Queue<Action<Form>>();
        private List<Form> seen = new List<Form>();
        private Timer timer = new Timer();
        public List<string> Messages = new List<string>();

        public Dialogs()
        {
            timer.Interval = 50;
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
        }

        public Dialogs Then(Action<Form> answer)
        {
            answers.Enqueue(answer);
            return this;
        }

        public Dialogs Then(DialogResult result)
        {
            return Then(delegate(Form form) { form.DialogResult = result; });
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
            {
                if (!form.Modal || !form.Visible || seen.Contains(form))
                    continue;
                seen.Add(form);
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null)
                    Messages.Add((string)text.GetValue(form));
                if (answers.Count > 0)
                    answers.Dequeue()(form);
                else
                    form.DialogResult = DialogResult.Cancel;
                return;
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
