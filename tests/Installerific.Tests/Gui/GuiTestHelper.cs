using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using KellermanSoftware.Installerific;

// Windows Forms under Mono is not safe with forms on several threads at once, so the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Installerific.Tests.Gui
{
    /// <summary>Runs Windows Forms code on its own STA thread, answering the modal windows it opens.</summary>
    internal static class GuiTestHelper
    {
        public static void RunSta(Action action)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try { action(); }
                catch (Exception ex) { error = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// While the returned timer runs, each modal window that opens is recorded (type name and caption) and
        /// handed to <paramref name="answer"/>, which closes it (by default it is simply closed).
        /// </summary>
        public static System.Windows.Forms.Timer AnswerDialogs(List<string> seen, Action<Form> answer = null)
        {
            var handled = new HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && handled.Add(f)).ToList())
                {
                    seen.Add(form.GetType().Name + ": " + form.Text);
                    (answer ?? (f => f.Close()))(form);
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>The one control of that name on the form, however deep it sits.</summary>
        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public static void Invoke(object owner, string handler)
        {
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { owner, EventArgs.Empty });
        }
    }

    /// <summary>Sets the licence trial's first-run date of this account for one test, and puts back the old file after.</summary>
    internal sealed class TrialFirstRun : IDisposable
    {
        private readonly string _path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            "KellermanSoftware", "INSTALL-V" + typeof(frmMainKrypton).Assembly.GetName().Version.Major + ".trial");
        private readonly string _saved;

        public TrialFirstRun(int daysAgo, bool asFolder = false)
        {
            _saved = File.Exists(_path) ? File.ReadAllText(_path) : null;
            Directory.CreateDirectory(Path.GetDirectoryName(_path));
            if (asFolder)
            {
                File.Delete(_path);
                Directory.CreateDirectory(_path);
            }
            else
                File.WriteAllText(_path, DateTime.UtcNow.AddDays(-daysAgo).ToString("o", CultureInfo.InvariantCulture));
        }

        public void Dispose()
        {
            if (Directory.Exists(_path))
                Directory.Delete(_path);
            if (_saved == null)
                File.Delete(_path);
            else
                File.WriteAllText(_path, _saved);
        }
    }
}
