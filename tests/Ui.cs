using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SimplyPSO.Tests
{
    /// <summary>
    /// Answers the dialogs a job opens, as a user would, from a timer on the job's own thread.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Runs the job. Each dialog that comes to the top gets the next answer; returns what each
        /// was: a message box's text, or the dialog's name. A dialog with no answer left, or after
        /// an answer failed, is closed; the failure is thrown when the job returns.
        /// </summary>
        internal static List<string> Answer(Action job, params Action<Form>[] answers)
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            var seen = new List<string>();
            Form answered = null;
            Exception failure = null;
            var timer = new Timer { Interval = 300 };

            timer.Tick += delegate
            {
                var top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !before.Contains(f));

                if (top != null && top != answered)
                {
                    answered = top;
                    var text = top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    seen.Add(text == null ? top.Name : (string)text.GetValue(top));
                    var answer = failure == null && seen.Count <= answers.Length ? answers[seen.Count - 1] : Close;
                    top.BeginInvoke((Action)delegate
                    {
                        try
                        {
                            answer(top);
                        }
                        catch (Exception e)
                        {
                            failure = e;
                            top.Close();
                        }
                    });
                }
            };
            timer.Start();

            try
            {
                job();
            }
            finally
            {
                timer.Dispose();
            }

            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }

            return seen;
        }

        internal static T Get<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        internal static void Click(Control parent, string button)
        {
            Get<Button>(parent, button).PerformClick();
        }

        internal static void Close(Form form)
        {
            form.Close();
        }

        /// <summary>
        /// Clicks a column header of the list.
        /// </summary>
        internal static void ClickColumn(Control parent, string listView, int column)
        {
            typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Get<ListView>(parent, listView), new object[] { new ColumnClickEventArgs(column) });
        }

        /// <summary>
        /// The list's rows, each as its columns joined with "|".
        /// </summary>
        internal static List<string> Rows(Control parent, string listView)
        {
            return Get<ListView>(parent, listView).Items.Cast<ListViewItem>()
                .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)))
                .ToList();
        }

        /// <summary>
        /// Selects exactly the rows that show one of the texts in a column.
        /// </summary>
        internal static void Select(Control parent, string listView, params string[] texts)
        {
            foreach (ListViewItem item in Get<ListView>(parent, listView).Items)
            {
                item.Selected = item.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(s => texts.Contains(s.Text));
            }
        }
    }
}
