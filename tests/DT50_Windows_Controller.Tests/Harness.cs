using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DT50_Windows_Controller.Tests
{
    /// <summary>
    /// Points the program's files at a scratch folder: saved names and messages, Mono's registry
    /// and the WMI stand-in's port listing.
    /// </summary>
    static class Scratch
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "dt50-tests-" + Process.GetCurrentProcess().Id);
        public static readonly string Listing = Path.Combine(Folder, "ports.txt");

        static Scratch()
        {
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Folder, "registry"));
            Environment.SetEnvironmentVariable("WMI_SERIAL_PORTS", Listing);
        }

        /// <summary>
        /// A fresh user folder and an empty port listing for each test
        /// </summary>
        public static void Reset()
        {
            string config = Path.Combine(Folder, "config-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            File.WriteAllText(Listing, "");
        }

        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static void Click(Form form, string button)
        {
            Field<Button>(form, button).PerformClick();
        }

        public static void WaitFor(Func<bool> condition, string what)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(20))
                {
                    throw new TimeoutException("Waited in vain for " + what);
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }

    /// <summary>
    /// The gateway module stand-in (stubs/DT50Module) running as its own process, with its log
    /// </summary>
    class Module : IDisposable
    {
        private Process process;
        private List<string> log = new List<string>();
        public string Port;

        public Module(string name, string address)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DT50Module.exe") + "\" " + name + " " + address);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            process = Process.Start(start);
            new Thread(() =>
            {
                string line;
                while ((line = process.StandardOutput.ReadLine()) != null)
                {
                    lock (log) log.Add(line);
                }
            }) { IsBackground = true }.Start();
            Scratch.WaitFor(() => Lines.Any(l => l.StartsWith("PORT ")), "the module to start");
            Port = Lines.First(l => l.StartsWith("PORT ")).Substring(5);
        }

        public string[] Lines
        {
            get { lock (log) return log.ToArray(); }
        }

        /// <summary>
        /// Everything that came back through the loopback in data mode, as the module logged it
        /// </summary>
        public string Data
        {
            get { return string.Concat(Lines.Where(l => l.StartsWith("DATA ")).Select(l => l.Substring(5))); }
        }

        public bool Answered(string command)
        {
            return Lines.Any(l => l.StartsWith("AT " + command + " -> "));
        }

        public void Dispose()
        {
            if (!process.HasExited)
            {
                process.Kill();
            }
            process.WaitForExit();
        }
    }

    /// <summary>
    /// The console window on a UI thread of its own. Message boxes are recorded as
    /// "caption|text" and closed; other dialogs are handed to the action set for their type.
    /// </summary>
    class Ui : IDisposable
    {
        public ControlInterface Window = new ControlInterface();
        public List<string> Boxes = new List<string>();
        public bool SawWaitDialog;
        private Dictionary<Type, Action<Form>> dialogs = new Dictionary<Type, Action<Form>>();
        private System.Windows.Forms.Timer watcher = new System.Windows.Forms.Timer();

        /// <summary>
        /// Mono's Windows Forms keeps to the thread that first used it, so every test's window
        /// runs on this one thread
        /// </summary>
        private static BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            Thread thread = new Thread(() =>
            {
                foreach (Action next in work.GetConsumingEnumerable())
                {
                    next();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action<Ui> test)
        {
            Exception failure = null;
            ManualResetEvent done = new ManualResetEvent(false);
            work.Add(() =>
            {
                try
                {
                    using (Ui ui = new Ui())
                    {
                        test(ui);
                    }
                }
                catch (Exception e)
                {
                    failure = e;
                }
                done.Set();
            });
            done.WaitOne();
            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }

        private Ui()
        {
            watcher.Interval = 50;
            watcher.Tick += watch;
            watcher.Start();
            Window.Show();
            SawWaitDialog = Application.OpenForms.OfType<PleaseWaitForm>().Any(f => f.TopMost && f.Visible);
            Scratch.WaitFor(() => Get<object>("waitDialog") == null && Get<object>("stringStore") != null, "the ports to load");
        }

        public T Get<T>(string field)
        {
            return Scratch.Field<T>(Window, field);
        }

        public void Call(string handler)
        {
            typeof(ControlInterface).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Window, new object[] { Window, EventArgs.Empty });
        }

        public void Click(string button)
        {
            Scratch.Click(Window, button);
        }

        public void Menu(string item)
        {
            Get<ToolStripMenuItem>(item).PerformClick();
        }

        /// <summary>
        /// The next dialog of type T is handed to handle once it shows; handle runs outside the
        /// timer tick so message boxes it raises are seen too. A dialog that handle leaves open,
        /// as when it fails, is closed so that the test goes on to its checks.
        /// </summary>
        public void OnDialog<T>(Action<T> handle) where T : Form
        {
            dialogs[typeof(T)] = form => handle((T)form);
        }

        private void watch(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                Action<Form> handle;
                if (!form.Visible || !form.IsHandleCreated)
                {
                    continue;
                }
                if (form.GetType().Name == "MessageBoxForm" || form is ThreadExceptionDialog)
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Boxes.Add(form.Text + "|" + (text == null ? "" : text.GetValue(form)));
                    form.Close();
                }
                else if (dialogs.TryGetValue(form.GetType(), out handle))
                {
                    dialogs.Remove(form.GetType());
                    form.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            handle(form);
                        }
                        finally
                        {
                            if (form.Visible)
                            {
                                form.Close();
                            }
                        }
                    }));
                }
            }
        }

        public void Connect()
        {
            Click("bConnect");
            Scratch.WaitFor(() => Get<Button>("bConnect").Text == "Disconnect", "the port to open");
        }

        public void SwitchMode(string newButtonText)
        {
            Click("bSwitchMode");
            Scratch.WaitFor(() => Get<Button>("bSwitchMode").Text == newButtonText && Get<Button>("bSwitchMode").Enabled, "the mode switch");
        }

        public Color Input(int number)
        {
            return ((Bitmap)Get<PictureBox>("pbInput" + number).Image).GetPixel(1, 1);
        }

        /// <summary>
        /// Closes the window and lets its workers finish, with their message boxes still watched,
        /// so nothing of this window reaches the next test
        /// </summary>
        public void Dispose()
        {
            if (!Window.IsDisposed)
            {
                Window.Close();
            }
            Scratch.WaitFor(() => new[] { "bwModeSwitch", "bwSendSerial", "bwDatamodeReader", "bwAtModeReader", "bwSendAt" }
                .All(worker => !Get<System.ComponentModel.BackgroundWorker>(worker).IsBusy), "the workers to finish");
            Application.DoEvents();
            watcher.Dispose();
        }
    }
}
