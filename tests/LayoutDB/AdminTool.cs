using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using TORDEREL.Druckservice.LayoutDBAdministration;
using TORDEREL.Druckservice.LayoutDBAdministration.Logik;
using Torderel.Framework.ConfigurationModel;
using Xunit;

namespace Torderel.Tests.LayoutDB
{
    /// <summary>The admin tool's views share static state (the data path loader, the data access): their tests run
    /// one after the other, and apart from other tests' forms.</summary>
    [CollectionDefinition("AdminTool", DisableParallelization = true)]
    public class AdminToolCollection
    {
    }

    /// <summary>
    /// Starts the admin tool in this process as the program does without arguments (Program.Run:
    /// framework start, database and ConfigDB access, MainWindow in Application.Run) on the ConfigDB
    /// data file of a test folder, runs the test on the open main window and closes it.
    /// </summary>
    internal static class AdminTool
    {
        private sealed class Profile : AppConfigProfile
        {
            private readonly string configDBFile;

            public Profile(string configDBFile)
            {
                this.configDBFile = configDBFile;
            }

            public override string Get(string name)
            {
                return name == "ConfigDBFile" ? configDBFile : null;
            }
        }

        public static void Run(LayoutDbFolder folder, Action<MainWindow> test)
        {
            // The data path loader lives for the process: forget the items and views of earlier tests.
            DatapathLoader.Instance.AvailableItems.Clear();
            foreach (var name in new[] { "NewItemsLoaded", "ItemChanged", "ItemsRemoved" })
            {
                typeof(DatapathLoader).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DatapathLoader.Instance, null);
            }

            ExceptionDispatchInfo error = null;
            Thread thread = null;
            thread = new Thread(() =>
            {
                EventHandler idle = null;
                idle = (s, e) =>
                {
                    if (Thread.CurrentThread != thread)
                    {
                        return;
                    }
                    Application.Idle -= idle;
                    var window = Application.OpenForms.OfType<MainWindow>().Single();
                    try
                    {
                        test(window);
                    }
                    catch (Exception ex)
                    {
                        error = ExceptionDispatchInfo.Capture(ex);
                    }
                    window.Close();
                };
                Application.Idle += idle;
                new Program { ConfigurationProfile = new Profile(folder.ConfigDBFile) }.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(120000), "the admin tool did not end");
            error?.Throw();
        }

        /// <summary>A private field of a form or view (the designer's controls).</summary>
        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Calls a private event handler of a form or view, e.g. a menu item's MouseUp.</summary>
        public static void Call(object owner, string handler, EventArgs e)
        {
            try
            {
                owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { owner, e });
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }

        /// <summary>Chooses a view in the main window's list and returns it once it is docked.</summary>
        public static T Show<T>(MainWindow window, int index) where T : Control
        {
            Get<ListView>(window, "lvSelect").Items[index].Selected = true;
            var panel = Get<Panel>(window, "panelContainer");
            WaitFor(() => panel.Controls.Count == 1 && panel.Controls[0] is T);
            return (T)panel.Controls[0];
        }

        public static void WaitFor(Func<bool> condition)
        {
            for (var end = DateTime.Now.AddSeconds(20); !condition(); Thread.Sleep(20))
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Answers the next modal dialogs (message boxes, the tool's dialogs) while the action runs:
        /// each is handed to inspect, then closed with the answer unless inspect closed it.
        /// </summary>
        public static void Answer(DialogResult answer, Action action, Action<Form> inspect = null)
        {
            var seen = new ConcurrentBag<Form>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !seen.Contains(f)).ToList())
                    {
                        seen.Add(dialog);
                        inspect?.Invoke(dialog);
                        if (dialog.Visible)
                        {
                            dialog.DialogResult = answer;
                        }
                    }
                };
                timer.Start();
                action();
            }
            Assert.NotEmpty(seen);
        }
    }
}
