using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The forms share one display and the tests share the environment and the working folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs the programs' forms as a user would: message loop, modal dialogs, files of devices.
    /// </summary>
    static class UI
    {
        /// <summary>
        /// Runs the message loop until the condition holds; false when the time runs out first.
        /// </summary>
        public static bool Pump(Func<bool> condition, int timeoutMs = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Runs the action, handing every dialog that it opens to the handler, which answers it.
        /// Returns the texts of the message boxes shown.
        /// </summary>
        public static List<string> WithDialogs(Action action, Action<Form> handler)
        {
            List<string> messages = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && !seen.Contains(f)).ToList())
                {
                    seen.Add(form);
                    if (form.GetType().Name == "MessageBoxForm")
                        messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                    // Answered after the tick returns, so that a dialog it opens is seen too.
                    form.BeginInvoke(new Action(() => handler(form)));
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
            return messages;
        }

        /// <summary>
        /// Answers a message box with the result, other dialogs with the action.
        /// </summary>
        public static Action<Form> Answer(DialogResult result, Action<Form> dialog = null)
        {
            return form =>
            {
                if (form.GetType().Name == "MessageBoxForm")
                    form.DialogResult = result;
                else if (dialog != null)
                    dialog(form);
            };
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// A new empty folder, made the working folder.
        /// </summary>
        public static string NewWorkingFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Directory.SetCurrentDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Writes the device file of the portable devices stand-in (ID, tab, name, optional mark)
        /// and points WPD_DEVICES_FILE at it.
        /// </summary>
        public static string Devices(params string[] lines)
        {
            string file = Path.Combine(Path.GetTempPath(), "devices-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(file, lines);
            Environment.SetEnvironmentVariable("WPD_DEVICES_FILE", file);
            return file;
        }

        public static string UsbId(string vid, string pid, int instance)
        {
            return string.Format(@"\\?\usb#vid_{0}&pid_{1}#5&1a2b3c&0&{2}#{{6ac27878-a6fa-4155-ba85-f98f491d4f33}}", vid, pid, instance);
        }
    }
}
