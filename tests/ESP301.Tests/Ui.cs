using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Pelrevan.ESP301;

namespace Esp301Tests
{
    /// <summary>
    /// Runs the windows on one thread with a message loop, as the program does, and lets the
    /// tests act on them from their own thread.
    /// </summary>
    public static class Ui
    {
        private static readonly Control s_marshal;

        static Ui()
        {
            ManualResetEvent ready = new ManualResetEvent(false);
            Control marshal = null;
            Thread thread = new Thread(() =>
            {
                marshal = new Control();
                marshal.CreateControl();
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            s_marshal = marshal;
        }

        /// <summary>The folder that holds Bin and Config for the program under test.</summary>
        public static string Root
        {
            get { return Directory.GetParent(Path.GetDirectoryName(typeof(ESP301Applet).Assembly.Location)).FullName; }
        }

        public static string ConfigurationFile
        {
            get { return Path.Combine(Root, "Config", "Pelrevan.ESP301.Configuration.xml"); }
        }

        /// <summary>Puts the shipped settings files back in the program's Config folder.</summary>
        public static void ResetConfiguration()
        {
            string shipped = Path.Combine(ControllerFixture.RepositoryRoot, "Pelrevan", "Config");
            Directory.CreateDirectory(Path.Combine(Root, "Config"));
            foreach (string file in Directory.GetFiles(shipped))
            {
                File.Copy(file, Path.Combine(Root, "Config", Path.GetFileName(file)), true);
            }
        }

        public static T Run<T>(Func<T> function)
        {
            return (T)s_marshal.Invoke(function);
        }

        public static void Run(Action action)
        {
            s_marshal.Invoke(action);
        }

        /// <summary>Queues the action on the window thread without waiting, for one that opens a modal box.</summary>
        public static void Post(Action action)
        {
            s_marshal.BeginInvoke(action);
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static void Click(Control root, string name)
        {
            Run(() => Find<Button>(root, name).PerformClick());
        }

        /// <summary>Waits until the condition, checked on the window thread, holds.</summary>
        public static void WaitFor(Func<bool> condition, int milliseconds = 8000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!Run(condition))
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    throw new TimeoutException("Condition not met in " + milliseconds + " ms");
                }
                Thread.Sleep(50);
            }
        }

        /// <summary>Waits for a message box, closes it and returns its text.</summary>
        public static string CloseMessageBox()
        {
            Form box = null;
            WaitFor(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")) != null);
            string text = Run(() =>
            {
                string shown = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                box.Close();
                return shown;
            });
            // A box shown by another thread closes on that thread, so the next call must not find it again.
            WaitFor(() => !Application.OpenForms.Cast<Form>().Contains(box));
            return text;
        }

        /// <summary>Opens the applet on a controller port the way the launcher does.</summary>
        public static ESP301Applet OpenApplet(string port)
        {
            return Run(() => ShowApplet(port));
        }

        /// <summary>Opens the applet as OpenApplet does; call it on the window thread.</summary>
        public static ESP301Applet ShowApplet(string port)
        {
            ESP301Applet applet = new ESP301Applet();
            applet.StartApplet(new[] { "InstrumentKey", "Caption" }, new[] { port, port });
            applet.Show();
            return applet;
        }

        public static void Close(Form form)
        {
            Run(() => form.Close());
        }
    }
}
