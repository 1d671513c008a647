using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DataAccessLayer;

namespace MelraRia.Tests
{
    // Drives the program's own forms as a person would: finds controls by name, clicks, and
    // answers message boxes (recording their text) so that no modal box waits for a person.
    public static class Ui
    {
        public static readonly List<string> Messages = new List<string>();
        public static DialogResult Answer = DialogResult.Yes;
        static System.Windows.Forms.Timer closer;
        static Form host;

        // Runs an action on the one UI thread, where the program's forms and message loops live.
        public static void Run(Action action)
        {
            if (host == null)
            {
                var ready = new ManualResetEvent(false);
                var t = new Thread(() => { host = new Form(); var h = host.Handle; Start(); ready.Set(); Application.Run(); });
                t.SetApartmentState(ApartmentState.STA); t.IsBackground = true; t.Start(); ready.WaitOne();
            }
            Exception error = null;
            host.Invoke((MethodInvoker)delegate { try { action(); } catch (Exception ex) { error = ex; } });
            if (error != null) throw new Exception(error.Message, error);
        }

        public static void Start()
        {
            if (closer != null) return;
            closer = new System.Windows.Forms.Timer { Interval = 50 };
            closer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name != "MessageBoxForm" || !f.Visible) continue;
                    Messages.Add(string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f))) + " " + f.Text);
                    Button b = All(f).OfType<Button>().FirstOrDefault(x => x.DialogResult == Answer) ?? All(f).OfType<Button>().First();
                    b.PerformClick();
                }
            };
            closer.Start();
        }

        public static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls) { yield return x; foreach (Control y in All(x)) yield return y; }
        }

        public static T Find<T>(Form f, string name) where T : Control
        {
            FieldInfo fi = f.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (fi != null) return (T)fi.GetValue(f);
            return (T)All(f).First(c => c.Name == name);
        }

        public static void Click(Form f, string button)
        {
            Find<Button>(f, button).PerformClick();
            Application.DoEvents();
        }

        // Real keys through the X server (xdotool), as a person types them, sent from the test's thread while
        // the program's own message loop handles them (Mono's DoEvents skips PreviewKeyDown and dialog keys);
        // then waits up to 5 s until done() holds.
        public static void Keys(Control c, string keys, Func<bool> done)
        {
            IntPtr form = IntPtr.Zero;
            bool ok = false;
            Run(() => { c.Focus(); form = c.FindForm().Handle; });
            Process.Start("xdotool", "windowfocus --sync " + form + " key --delay 50 " + keys).WaitForExit();
            for (int i = 0; i < 50 && !ok; i++) { Thread.Sleep(100); Run(() => ok = done()); }
        }

        public static T Open<T>() where T : Form
        {
            Start();
            return (T)Application.OpenForms.Cast<Form>().FirstOrDefault(x => x is T);
        }

        // The main window's menu item that opens the screen its tag names.
        public static ToolStripMenuItem MenuItem(string form)
        {
            return LogIn().MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(g => g.DropDownItems.OfType<ToolStripMenuItem>()).FirstOrDefault(i => (string)i.Tag == form);
        }

        public static string Scalar(string sql)
        {
            return new CommonUtility().getvalue(sql);
        }

        public static void Exec(string sql)
        {
            new DataAccessClass().InsertUpdateDeleteData(sql);
        }

        // The licence check stays in force: a test begins behind it by inserting its own trial row.
        public static void StartTrial()
        {
            if (Scalar("SELECT COUNT(*) FROM ActivationDtls") == "0")
                Exec("INSERT INTO ActivationDtls(ProductKey,ActivationKey,ActivationType,ActivationDate,Status) VALUES('','','TRIAL',GETDATE(),1)");
        }

        public static MDIParent LogIn()
        {
            Start();
            var existing = Application.OpenForms.OfType<MDIParent>().FirstOrDefault();
            if (existing != null) return existing;
            StartTrial();
            var login = new Login();
            login.Show();
            Application.DoEvents();
            Find<TextBox>(login, "txtUserName").Text = "admin";
            Find<TextBox>(login, "txtPassword").Text = "admin";
            Click(login, "btnLogin");
            return Application.OpenForms.OfType<MDIParent>().FirstOrDefault();
        }
    }
}
