using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindowsFormsApp1.DBHelp;
using Xunit;

// The program reads its database and writes its log under the current directory, which is one per
// process: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsFormsApp1.Tests
{
    /// <summary>
    /// A current directory holding a fresh copy of the shipped database and the log folder, as the
    /// program's output folder does; closes the forms a test left open.
    /// </summary>
    public sealed class AppFolder : IDisposable
    {
        private readonly string previous = Directory.GetCurrentDirectory();
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "wfa1-" + Guid.NewGuid().ToString("N"));

        public AppFolder()
        {
            string output = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(System.IO.Path.Combine(Path, "Sqlite"));
            Directory.CreateDirectory(System.IO.Path.Combine(Path, "LOG", "OpAct_log"));
            File.Copy(System.IO.Path.Combine(output, "Sqlite", "123.sqlite"), System.IO.Path.Combine(Path, "Sqlite", "123.sqlite"));
            Directory.SetCurrentDirectory(Path);
            Db = new SqLiteHelper();
        }

        public readonly SqLiteHelper Db;

        /// <summary>
        /// A device of the seeded model TH-01, whose six points Form1 shows.
        /// </summary>
        public void AddDevice(string name, string ip)
        {
            Db.RunSql("insert into Device values ('" + name + "', 'Room 1', 'TH-01', '', '" + ip + "', '1', 'Floor1')");
        }

        /// <summary>
        /// The named columns of a table's only row.
        /// </summary>
        public object[] Single(string table, params string[] columns)
        {
            DataRow row = Db.GetDT("select * from " + table).Rows.Cast<DataRow>().Single();
            return columns.Select(c => row[c]).ToArray();
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            Form2.log = null;
            Directory.SetCurrentDirectory(previous);
            Directory.Delete(Path, true);
        }
    }

    public static class Ui
    {
        public static T Show<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static T Open<T>() where T : Form
        {
            Application.DoEvents();
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// A click as the user makes it, for controls that have no PerformClick (labels).
        /// </summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Picks an item from a drop-down's list as the user does: picking the item already shown raises
        /// SelectedIndexChanged again, as it does under Windows and Mono.
        /// </summary>
        public static void Pick(ComboBox combo, int index)
        {
            if (combo.SelectedIndex == index)
            {
                typeof(ComboBox).GetMethod("OnSelectedIndexChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(combo, new object[] { EventArgs.Empty });
            }
            combo.SelectedIndex = index;
        }

        /// <summary>
        /// Runs action; each modal dialog that opens meanwhile is handed once to answer, which must
        /// close it. Returns the dialogs in the order they opened.
        /// </summary>
        public static List<Form> WithDialogs(Action action, Action<Form> answer)
        {
            List<Form> seen = new List<Form>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.Modal && form.Visible && !seen.Contains(form))
                    {
                        seen.Add(form);
                        // Answered after the tick: Mono does not tick a timer again while its handler
                        // runs, and an answer may open the next dialog.
                        form.BeginInvoke(answer, form);
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return seen;
        }

        /// <summary>
        /// Answers a TanForm or SaveUpdate with its first button (OK).
        /// </summary>
        public static void Ok(Form form)
        {
            Find<Button>(form, "button1").PerformClick();
        }
    }
}
