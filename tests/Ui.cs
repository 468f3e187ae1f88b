// Test helpers: a fresh install folder made from the shipped SQL, and a driver that answers the
// program's dialogs in order while the code under test runs its modal loops.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using dalvorix;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public static class Install
    {
        public static readonly string Folder = "/SOHOMoney/";
        public static readonly string RegFile = Folder + "shm.rgf";
        private static bool made = false;

        /// <summary>
        /// Makes the install folder and its three databases once per run, and opens the program's
        /// connections again where an earlier test closed them.
        /// </summary>
        public static void Ready()
        {
            if (!made)
            {
                foreach (string d in new[] { "db", "backups", "doc", "help" })
                    Directory.CreateDirectory(Folder + d);
                foreach (string db in new[] { "sohomoney", "shmlocal", "shmreports" })
                    MakeDatabase(Folder + "db/" + db + ".dat", db);
                made = true;
            }
            AppGlobals.LocalConfig.LocalConnection.Reconnect();
            AppGlobals.Connection.Reconnect();
            AppGlobals.ReportConnection.Reconnect();
        }

        public static void MakeDatabase(string file, string name)
        {
            if (File.Exists(file))
                File.Delete(file);
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string sql = File.ReadAllText(Path.Combine(dir, "db", name + ".sql"));
            using (SqliteConnection c = new SqliteConnection("Data Source=" + file))
            {
                c.Open();
                new SqliteCommand(sql, c).ExecuteNonQuery();
            }
        }

        public static void Register()
        {
            if (!File.Exists(RegFile))
                StaticUtils.writeReg("Test Org", StaticUtils.genCode("Test Org"), "test@example.org");
        }
    }

    /// <summary>
    /// Answers dialogs in the order given: a step waits for a visible form whose Name or Text is
    /// its key. A dialog nobody expected, or a step still waiting after the time-out, fails the
    /// run, and every open form is closed so the code under test can return.
    /// </summary>
    public class Ui
    {
        private Queue<KeyValuePair<string, Action<Form>>> steps = new Queue<KeyValuePair<string, Action<Form>>>();
        private List<string> problems = new List<string>();
        private Stopwatch clock = new Stopwatch();
        private bool giving = false;

        public Ui On(string key, Action<Form> act)
        {
            steps.Enqueue(new KeyValuePair<string, Action<Form>>(key, act));
            return this;
        }

        /// <summary>
        /// A step that runs once ms milliseconds have passed since the one before, e.g. to let
        /// the main window's timer follow the selection.
        /// </summary>
        public Ui After(int ms, Action act)
        {
            return On("*" + ms, f => act());
        }

        /// <summary>
        /// A message box (or other form) with this caption: the button with this text is pressed.
        /// </summary>
        public Ui Answer(string key, string button)
        {
            return On(key, f => Click(f, button));
        }

        public void Run(Action body)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate { tick(); };
            clock.Start();
            timer.Start();
            try
            {
                body();
                // Forms shown without a modal loop of their own are answered here.
                while (steps.Count > 0 && !giving)
                    Application.DoEvents();
            }
            finally
            {
                timer.Stop();
            }
            Assert.True(problems.Count == 0 && steps.Count == 0, string.Join("; ", problems) + (steps.Count > 0 ? " waiting for " + steps.Peek().Key : ""));
        }

        private void tick()
        {
            if (giving)
            {
                closeAll();
                // A dialog that is not among the open forms (a file dialog) cannot be closed.
                if (clock.Elapsed.TotalSeconds > 45)
                    Environment.Exit(3);
                return;
            }
            if (steps.Count > 0)
            {
                var step = steps.Peek();
                if (step.Key.StartsWith("*") && clock.ElapsedMilliseconds >= int.Parse(step.Key.Substring(1)))
                {
                    act(step, null);
                    return;
                }
                foreach (Form f in openForms())
                {
                    if (f.Visible && (f.Name == step.Key || f.Text == step.Key))
                    {
                        act(step, f);
                        return;
                    }
                }
            }
            if (clock.Elapsed.TotalSeconds > 30)
            {
                foreach (Form f in openForms())
                    problems.Add("open: " + f.Name + " '" + f.Text + "' " + describe(f));
                Console.WriteLine("Given up waiting for " + (steps.Count > 0 ? steps.Peek().Key : "") + ": " + string.Join("; ", problems));
                giving = true;
            }
        }

        /// <summary>
        /// Runs a step; a step that fails (an assertion, say) fails the run.
        /// </summary>
        private void act(KeyValuePair<string, Action<Form>> step, Form f)
        {
            steps.Dequeue();
            clock.Restart();
            try
            {
                step.Value(f);
            }
            catch (Exception e)
            {
                problems.Add("step " + step.Key + ": " + e.Message);
                giving = true;
            }
        }

        private static string describe(Form f)
        {
            string s = "";
            foreach (Control c in f.Controls)
                s += c.Text + "|";
            return s;
        }

        private static List<Form> openForms()
        {
            List<Form> list = new List<Form>();
            foreach (Form f in Application.OpenForms)
                list.Add(f);
            return list;
        }

        private static void closeAll()
        {
            List<Form> list = openForms();
            list.Reverse();
            foreach (Form f in list)
                f.Close();
        }

        public static Control Find(Form f, string name)
        {
            Control[] found = f.Controls.Find(name, true);
            if (found.Length > 0)
                return found[0];
            foreach (Control c in all(f))
                if (c is Button && c.Text.Replace("&", "") == name)
                    return c;
            throw new ArgumentException("no control " + name + " on " + f.Name + " " + describe(f));
        }

        private static IEnumerable<Control> all(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in all(c))
                    yield return d;
            }
        }

        /// <summary>
        /// Makes the row whose idField is id the current row of the form's grid.
        /// </summary>
        public static void SelectRow(Form f, string idField, int id)
        {
            foreach (Control c in all(f))
            {
                DataGridView grid = c as DataGridView;
                if (grid == null)
                    continue;
                if (!grid.Columns.Contains(idField))
                    continue;
                foreach (DataGridViewRow row in grid.Rows)
                    if (Convert.ToInt32(row.Cells[idField].Value) == id)
                    {
                        grid.CurrentCell = row.Cells[idField];
                        return;
                    }
            }
            throw new ArgumentException("no row " + id + " on " + f.Name);
        }

        public static DataGridView Grid(Form f)
        {
            foreach (Control c in all(f))
                if (c is DataGridView)
                    return (DataGridView)c;
            throw new ArgumentException("no grid on " + f.Text);
        }

        public static void Set(Form f, string name, string text)
        {
            Find(f, name).Text = text;
        }

        /// <summary>
        /// Presses the button after the current tick returns, so that a dialog it opens runs its
        /// own loop.
        /// </summary>
        public static void Click(Form f, string name)
        {
            Button b = (Button)Find(f, name);
            // A button on a tab page is pressed the way a user does: with its page in front.
            TabPage page = b.Parent as TabPage;
            if (page != null)
                ((TabControl)page.Parent).SelectedTab = page;
            f.BeginInvoke(new MethodInvoker(b.PerformClick));
        }

        /// <summary>
        /// Clicks a menu item or tool strip button of the form by its name.
        /// </summary>
        public static void Menu(Form f, string name)
        {
            foreach (Control c in all(f))
            {
                ToolStrip strip = c as ToolStrip;
                ToolStripItem item = strip == null ? null : findItem(strip.Items, name);
                if (item != null)
                {
                    f.BeginInvoke(new MethodInvoker(item.PerformClick));
                    return;
                }
            }
            throw new ArgumentException("no menu item " + name);
        }

        private static ToolStripItem findItem(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem i in items)
            {
                if (i.Name == name)
                    return i;
                ToolStripMenuItem m = i as ToolStripMenuItem;
                ToolStripItem found = m == null ? null : findItem(m.DropDownItems, name);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}

namespace Tests
{
    /// <summary>
    /// A session of the program as a user runs it: start, login, the steps given, and Exit
    /// without a backup.
    /// </summary>
    public static class Session
    {
        public static SOHOMoney.FormMain Main;

        public static void Run(Action<Ui> steps)
        {
            Install.Ready();
            Install.Register();
            Ui ui = new Ui().Answer("FormSplash", "btnOK").On("FormLogin", Login);
            steps(ui);
            ui.On("FormMain", f => f.BeginInvoke(new MethodInvoker(f.Close))).Answer("Backup", "No");
            ui.Run(() => Application.Run(Main = new SOHOMoney.FormMain()));
            Install.Ready();
        }

        public static void Login(Form f)
        {
            Ui.Set(f, "txtLogin", "System");
            Ui.Set(f, "txtPwd", "sohomoney");
            Ui.Click(f, "btnOK");
        }

        /// <summary>
        /// Adds a record to a meta table the way the program's Add does, with the fields given as
        /// name, value pairs; returns its id.
        /// </summary>
        public static int Append(int metaId, int dimension, params string[] fields)
        {
            Install.Ready();
            MetaTable mt = AppGlobals.MetaTables.Table(metaId);
            mt.DimensionID = dimension;
            int id = mt.appendRecord();
            for (int i = 0; i < fields.Length; i += 2)
                mt.Fields(fields[i]).Value = fields[i + 1];
            mt.doUpdate();
            mt.EditState = StaticUtils.eEditStates.esNone;
            return id;
        }

        public static string Value(string table, int id, string field)
        {
            return AppGlobals.Connection.getFieldValue(table, table + "_id", id, field);
        }

        public static int Count(string sql)
        {
            return AppGlobals.Connection.OpenTable(sql).Rows.Count;
        }
    }
}
