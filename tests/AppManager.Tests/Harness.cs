using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using AppManager.Helpers;
using Microsoft.Win32;
using Xunit;

namespace AppManager.Tests
{
    /// <summary>
    /// Runs the forms on one thread with a message loop, as Application.Run does in the program.
    /// </summary>
    internal static class Ui
    {
        public static readonly List<Exception> Errors = new List<Exception>();
        private static readonly Control marshal = Start();

        private static Control Start()
        {
            Control control = null;
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                Application.ThreadException += (s, e) => { lock (Errors) { Errors.Add(e.Exception); } };
                control = new Control();
                _ = control.Handle;
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            return control;
        }

        public static T Get<T>(Func<T> func) => (T)Unwrapped(func);

        public static void Run(Action action) => Unwrapped(action);

        /// <summary>Invokes on the UI thread; an exception there comes out as it was thrown</summary>
        private static object Unwrapped(Delegate method)
        {
            try
            {
                return marshal.Invoke(method);
            }
            catch (TargetInvocationException e)
            {
                Exception inner = e;
                while (inner is TargetInvocationException && inner.InnerException != null)
                {
                    inner = inner.InnerException;
                }
                throw inner;
            }
        }

        public static void Post(Action action) => marshal.BeginInvoke(action);

        /// <summary>Waits, with the UI running, until the condition holds on the UI thread</summary>
        public static void WaitFor(Func<bool> condition, int ms = 15000)
        {
            var watch = Stopwatch.StartNew();
            while (!Get(condition))
            {
                if (watch.ElapsedMilliseconds > ms)
                {
                    throw new TimeoutException($"Not met in {ms} ms");
                }
                Thread.Sleep(50);
            }
        }
    }

    /// <summary>
    /// A test on the main window, opened as the program opens it, on the stand-ins that the
    /// test command set up (stubs/env.sh). The stand-ins' files are put back afterwards.
    /// </summary>
    [Collection("UI")]
    public abstract class WindowTest : IDisposable
    {
        protected static readonly string LogPath = Environment.GetEnvironmentVariable("STUB_LOG");
        protected static readonly string WebDataPath = Environment.GetEnvironmentVariable("WEBSTUB_DATA");
        protected static readonly string WmiPath = Environment.GetEnvironmentVariable("WMI_REPOSITORY");
        private readonly string webData = File.ReadAllText(WebDataPath);
        private readonly string wmi = File.ReadAllText(WmiPath);
        private readonly string logStart = File.Exists(LogPath) ? File.ReadAllText(LogPath) : "";
        protected readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "appmanager-test-" + Guid.NewGuid().ToString("N"))).FullName;
        private readonly List<string> launchers = new List<string>();
        protected AppManager Form;

        /// <summary>Opens the main window and waits until it has faded in</summary>
        protected AppManager Open()
        {
            Form = Ui.Get(() =>
            {
                var form = new AppManager();
                form.Show();
                return form;
            });
            Ui.WaitFor(() => Form.Opacity >= 1);
            return Form;
        }

        /// <summary>
        /// Lets the tray loop end, then closes the windows. A loop that is still asleep when its
        /// window closes fails on waking (the program has exited by then); one test process
        /// opens many windows, so it waits for the loop first.
        /// </summary>
        protected static void CloseWindows()
        {
            Main.RAMThreadRunning = false;
            Thread.Sleep(1300);
            Ui.Run(() =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !(f is Notyfication)).ToList())
                {
                    form.Close();
                }
            });
        }

        /// <summary>Closes the program's windows and opens the main window again, as a restart does</summary>
        protected AppManager Reopen()
        {
            CloseWindows();
            return Open();
        }

        /// <summary>A control or field of the main window</summary>
        protected T Get<T>(string name) => Get<T>(Form, name);

        protected static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        protected void Set(string name, object value)
        {
            typeof(AppManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, value);
        }

        /// <summary>Calls a method of the main window by name on the UI thread</summary>
        protected void Call(string name, params object[] args)
        {
            Ui.Run(() => Invoke(Form, name, args));
        }

        protected static object Invoke(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>A mouse click with that button, as the user gives it</summary>
        protected static void Click(object control, MouseButtons button)
        {
            Ui.Run(() => Invoke(control, "OnMouseClick", new MouseEventArgs(button, 1, 5, 5, 0)));
        }

        protected static List<string> Notices()
        {
            return Ui.Get(() => Application.OpenForms.OfType<Notyfication>().Select(n => n.Controls[0].Text).ToList());
        }

        protected static void WaitForNotice(string text)
        {
            Ui.WaitFor(() => Application.OpenForms.OfType<Notyfication>().Any(n => n.Controls[0].Text == text));
        }

        /// <summary>What the stand-ins recorded since the test began</summary>
        protected string StubLog()
        {
            return (File.Exists(LogPath) ? File.ReadAllText(LogPath) : "").Substring(logStart.Length);
        }

        /// <summary>Changes the web stand-in's data for this test</summary>
        protected static void WebData(Action<Dictionary<string, object>> change)
        {
            var serializer = new JavaScriptSerializer();
            var data = (Dictionary<string, object>)serializer.DeserializeObject(File.ReadAllText(WebDataPath));
            change(data);
            File.WriteAllText(WebDataPath, serializer.Serialize(data));
        }

        /// <summary>The program's settings key, HKCU\Software\AppManager</summary>
        protected static RegistryKey Settings()
        {
            return Registry.CurrentUser.CreateSubKey(@"Software\AppManager");
        }

        /// <summary>
        /// A copy of the launcher stand-in under that name, in a folder of the test; its processes
        /// end with the test.
        /// </summary>
        protected string Launcher(string folder, string name)
        {
            string path = Path.Combine(Directory.CreateDirectory(Path.Combine(Dir, folder)).FullName, name);
            File.Copy(Environment.GetEnvironmentVariable("LAUNCHER_STUB"), path);
            launchers.Add(Path.GetFileNameWithoutExtension(name));
            return path;
        }

        protected static bool Running(string name) => Process.GetProcessesByName(name).Length != 0;

        protected static Color Pixel(Image image) => ((Bitmap)image).GetPixel(1, 1);

        public virtual void Dispose()
        {
            CloseWindows();
            foreach (Process process in launchers.SelectMany(Process.GetProcessesByName))
            {
                process.Kill();
            }
            File.WriteAllText(WebDataPath, webData);
            File.WriteAllText(WmiPath, wmi);
            Directory.Delete(Dir, true);
        }
    }
}
