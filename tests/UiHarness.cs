using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using GarvedexEntity;
using Microsoft.Win32;
using Xunit;

namespace LanveRia.Tests
{
    /// <summary>
    /// Runs the program from Program.Main on one STA thread for all UI tests, closes its message boxes and plugs virtual keys in.
    /// </summary>
    public static class Ui
    {
        public static readonly string KeyRoot = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ui-usbkey-" + Guid.NewGuid().ToString("N"))).FullName;
        const string DriverKey = @"SOFTWARE\WOW6432Node\HSIC\SKF";
        static readonly object sync = new object();
        static readonly List<string> boxes = new List<string>();
        static readonly ConcurrentQueue<DialogResult> answers = new ConcurrentQueue<DialogResult>();
        static readonly Dictionary<Form, DialogResult> closed = new Dictionary<Form, DialogResult>();
        static System.Threading.Timer boxTimer;
        static BackendFixture ownBackend;
        static volatile MainForm main;

        /// <summary>The MainForm that Program.Main created; starts the program on first use.</summary>
        public static MainForm Main
        {
            get
            {
                if (main == null) lock (sync) if (main == null) Start();
                return main;
            }
        }

        static void Start()
        {
            Uri api = new Uri(BackendFixture.Url);
            try { new TcpClient(api.Host, api.Port).Close(); }
            catch (SocketException)
            {
                ownBackend = new BackendFixture();
                AppDomain.CurrentDomain.ProcessExit += (s, e) => ownBackend.Dispose();
            }
            Environment.SetEnvironmentVariable("LANVERIA_USBKEY", KeyRoot);
            // start logged out: no user cache from an earlier run
            File.Delete(Path.Combine(Application.StartupPath, "Cache", "User.txt"));
            boxTimer = new System.Threading.Timer(_ => CloseBoxes(), null, 100, 100);
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    // Mono posts every WinForms sync-context callback (BackgroundWorker completions) to one static control,
                    // made on the first thread that used WinForms, maybe an earlier test's: move it to this thread
                    Control invoker = new Control();
                    invoker.CreateControl();
                    new WindowsFormsSynchronizationContext().Dispose();
                    FieldInfo field = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
                    if (field != null) field.SetValue(null, invoker);
                    typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                }
                catch (Exception ex) { error = ex; }
            }) { IsBackground = true, Name = "LanveRia UI" };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            DateTime end = DateTime.Now.AddSeconds(60);
            MainForm form = null;
            while (form == null || !form.IsHandleCreated || !form.Visible)
            {
                if (!thread.IsAlive || DateTime.Now > end)
                    throw new InvalidOperationException("Program.Main did not show MainForm (InstancePort in use?)", error);
                Thread.Sleep(100);
                try { form = Application.OpenForms["MainForm"] as MainForm; } catch (InvalidOperationException) { }
            }
            main = form;
            // the key check that MainForm_Shown starts has finished
            if (!WaitFor(() => Find<Button>(form.uC_Yjjc, "btnJc").Text == "重新检测" && !Program.configEntity.IsJc, 60000))
                throw new TimeoutException("the first key check did not finish");
        }

        public static T Run<T>(Func<T> func)
        {
            T result = default(T);
            Exception error = null;
            Main.Invoke(new Action(() =>
            {
                try { result = func(); } catch (Exception ex) { error = ex; }
            }));
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            return result;
        }

        public static void Run(Action action)
        {
            Run(() => { action(); return true; });
        }

        /// <summary>Polls cond on the UI thread until it holds; false on timeout.</summary>
        public static bool WaitFor(Func<bool> cond, int ms = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (true)
            {
                try { if (Run(cond)) return true; } catch (Exception) { }
                if (DateTime.Now > end) return false;
                Thread.Sleep(100);
            }
        }

        /// <summary>Texts of the message boxes shown since ClearBoxes().</summary>
        public static List<string> Boxes
        {
            get { lock (boxes) return boxes.ToList(); }
        }

        public static void ClearBoxes()
        {
            lock (boxes) boxes.Clear();
        }

        /// <summary>Answers for the next message boxes, in order (otherwise OK / Yes).</summary>
        public static void Answer(params DialogResult[] results)
        {
            foreach (DialogResult r in results) answers.Enqueue(r);
        }

        static void CloseBoxes()
        {
            Form[] forms;
            try { forms = Application.OpenForms.Cast<Form>().ToArray(); } catch (Exception) { return; }
            foreach (Form box in forms.Where(f => f.GetType().Name == "MessageBoxForm" && f.IsHandleCreated))
            {
                DialogResult answer;
                lock (closed)
                {
                    if (!closed.TryGetValue(box, out answer))
                    {
                        Type t = box.GetType();
                        MessageBoxButtons buttons = (MessageBoxButtons)t.GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                        if (!answers.TryDequeue(out answer))
                            answer = buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
                        closed[box] = answer;
                        lock (boxes) boxes.Add((string)t.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    }
                }
                // posted again on every tick until the box is gone
                try { box.BeginInvoke(new Action(() => { if (box.Visible) box.DialogResult = answer; })); } catch (Exception) { }
            }
        }

        /// <summary>The control named name under root (throws when there is none).</summary>
        public static T Find<T>(Control root, string name) where T : Control
        {
            T c = Run(() => root.Controls.Find(name, true).OfType<T>().FirstOrDefault());
            if (c == null) throw new InvalidOperationException("no " + typeof(T).Name + " " + name + " in " + root.Name);
            return c;
        }

        /// <summary>The open form of type T, or null.</summary>
        public static T Form<T>() where T : Form
        {
            return Run(() => Application.OpenForms.OfType<T>().FirstOrDefault());
        }

        /// <summary>Waits for the form of type T to be shown.</summary>
        public static T Wait<T>() where T : Form
        {
            T f = null;
            Assert.True(WaitFor(() => (f = Application.OpenForms.OfType<T>().FirstOrDefault()) != null && f.Visible), typeof(T).Name + " | " + string.Join(" | ", Boxes));
            return f;
        }

        /// <summary>Presses and releases the mouse on the middle of the 操作 cell (cz) of the order's row in 业务办理; returns the form it opens.</summary>
        public static T OpenFromList<T>(string orderid, string cz) where T : Form
        {
            DataGridView dgv = Find<DataGridView>(Main.uC_Ywbl, "dgv");
            DataGridViewRow row = null;
            Assert.True(WaitFor(() => (row = dgv.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => ((OrderEntity)r.Tag).orderid == orderid)) != null && cz.Equals(row.Cells[4].Value)));
            Main.BeginInvoke(new Action(() =>
            {
                Rectangle r = dgv.GetCellDisplayRectangle(4, row.Index, false);
                foreach (string m in new[] { "OnMouseDown", "OnMouseUp" })
                    typeof(DataGridView).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dgv, new object[] { new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0) });
            }));
            return Wait<T>();
        }

        /// <summary>
        /// Clicks c as a user would (it must be visible and enabled). Returns when the click handler has finished or
        /// has opened a new form (a modal dialog); rethrows what the handler threw.
        /// </summary>
        public static ManualResetEventSlim Click(Control c)
        {
            Form[] before = Run(() =>
            {
                if (!c.Visible || !c.Enabled) throw new InvalidOperationException(c.Name + " is not visible or not enabled");
                return Application.OpenForms.Cast<Form>().ToArray();
            });
            ManualResetEventSlim done = new ManualResetEventSlim();
            Exception error = null;
            Main.BeginInvoke(new Action(() =>
            {
                // the mouse enters the control before it clicks
                try { foreach (string m in new[] { "OnMouseEnter", "OnClick" }) typeof(Control).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty }); }
                catch (TargetInvocationException ex) { error = ex.InnerException; }
                finally { done.Set(); }
            }));
            WaitFor(() => done.IsSet || Application.OpenForms.Cast<Form>().Any(f => !before.Contains(f) && f.Visible && f.GetType().Name != "MessageBoxForm"), 120000);
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            return done;
        }

        /// <summary>Clicks the upload control and, in the file dialog, types the picture's path and presses Open.</summary>
        public static void Upload(Control c, string picture)
        {
            ManualResetEventSlim handled = Click(c);
            Form d = null;
            Assert.True(WaitFor(() => (d = Application.OpenForms.Cast<Form>().FirstOrDefault(u => u.GetType().Name == "DialogForm")) != null));
            Run(() => d.Controls.OfType<ComboBox>().First(u => u.DropDownStyle == ComboBoxStyle.DropDown).Text = picture);
            Click(Run(() => d.Controls.OfType<Button>().First(u => u.Text == "Open")));
            // the click handler goes on after the dialog: wait until it has ended
            Assert.True(WaitFor(() => handled.IsSet && c.Visible && !Application.OpenForms.Cast<Form>().Contains(d)));
        }

        /// <summary>The programs this process started from exe (under Mono they run as mono-sgen with the exe as argument).</summary>
        public static Process[] Started(string exe)
        {
            int me = Process.GetCurrentProcess().Id;
            return Directory.GetDirectories("/proc").Select(Path.GetFileName).Where(p => p.All(char.IsDigit)).Where(p =>
            {
                try { return File.ReadAllText("/proc/" + p + "/cmdline").Contains(exe) && File.ReadAllText("/proc/" + p + "/stat").Split(')')[1].Split(' ')[2] == me.ToString(); }
                catch (Exception) { return false; }
            }).Select(p => Process.GetProcessById(int.Parse(p))).ToArray();
        }

        /// <summary>Plugs the key folder in (relative paths from the test folder).</summary>
        public static void Plug(string keyFolder)
        {
            GC.KeepAlive(Main);
            // library tests point the key folder elsewhere and clear it afterwards
            Environment.SetEnvironmentVariable("LANVERIA_USBKEY", KeyRoot);
            string src = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, keyFolder);
            string tmp = KeyRoot + "-" + Guid.NewGuid().ToString("N");
            Directory.CreateDirectory(tmp);
            foreach (string f in Directory.GetFiles(src)) File.Copy(f, Path.Combine(tmp, Path.GetFileName(f)));
            Directory.Move(tmp, Path.Combine(KeyRoot, Path.GetFileName(src.TrimEnd('/', '\\'))));
        }

        /// <summary>Pulls every key out.</summary>
        public static void Pull()
        {
            GC.KeepAlive(Main);
            foreach (string d in Directory.GetDirectories(KeyRoot)) Directory.Delete(d, true);
        }

        /// <summary>Installs (true) or removes (false) the sample key's driver.</summary>
        public static void Driver(bool installed)
        {
            if (installed) Registry.LocalMachine.CreateSubKey(DriverKey).Close();
            else Registry.LocalMachine.DeleteSubKeyTree(DriverKey, false);
        }

        /// <summary>Logs the test user in through UC_Center (the 个人中心 page) unless already logged in.</summary>
        public static void Login()
        {
            if (Run(() => !string.IsNullOrEmpty(Program.configEntity.Access_Token))) return;
            if (!WaitFor(() => !Program.configEntity.IsJc, 60000)) throw new TimeoutException("key check still running");
            Click(Find<PictureBox>(Main, "picCenter"));
            Run(() =>
            {
                Find<TextBox>(Main.uC_Center, "txtTel").Text = "13800000000";
                Find<TextBox>(Main.uC_Center, "txtPass").Text = "123456";
            });
            // the login ends by writing the user cache (GetVersion)
            string cache = Path.Combine(Application.StartupPath, "Cache", "User.txt");
            File.Delete(cache);
            Click(Find<Button>(Main.uC_Center, "btnLogin"));
            if (!WaitFor(() => !string.IsNullOrEmpty(Program.configEntity.Access_Token) && File.Exists(cache)))
                throw new TimeoutException("login failed: " + string.Join(" | ", Boxes));
        }
    }
}
