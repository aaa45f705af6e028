/*
 * Keeps one background STA thread that takes queued actions from a blocking collection and runs
 * them in order. Run queues one action, blocks the caller until it ends and rethrows any exception
 * it raised. The static constructor prepends stubs to PATH and runs the program's assembly once,
 * all before the thread starts. Pump and WaitFor run the message loop from inside a queued action,
 * and WithDialogs answers modal dialogs through a timer that ticks on that same loop.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SuperMap.License.Tests
{
    /// <summary>
    /// Runs window code on one long-lived UI thread, pumps its messages and answers the modal
    /// dialogs the program opens (message boxes and file dialogs).
    /// </summary>
    internal static class Ui
    {
        private static readonly BlockingCollection<Action> g_work = new BlockingCollection<Action>();

        static Ui()
        {
            // stubs/ goes first on PATH, as the start command puts it (ipconfig's stand-in).
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs"));
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            // Runs the program once as its own entry assembly (the test runner's domain has none),
            // so that the version it shows is its own.
            AppDomain.CurrentDomain.ExecuteAssembly(typeof(Program).Assembly.Location, new[] { "-cultureinfo" });
            // The thread loops over the queue forever. Being a background thread, it does not keep
            // the test process alive.
            Thread thread = new Thread(() =>
            {
                foreach (Action action in g_work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.IsBackground = true;
            // Windows Forms windows and common dialogs expect a single-threaded apartment, and the
            // apartment must be set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action action)
        {
            // The action writes error on the UI thread. It is read here only after done is set, so
            // the write is seen.
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                g_work.Add(() =>
                {
                    try { action(); }
                    catch (Exception e) { error = e; }
                    done.Set();
                });
                // Run must not be called from inside a queued action: the new action would wait
                // behind the running one, and Wait would never return.
                done.Wait();
            }
            if (error != null)
            {
                // The original exception stays as InnerException, so its stack trace is kept.
                throw new Exception("UI thread: " + error.Message, error);
            }
        }

        /// <summary>A fresh folder as working directory, with the licence manager state copied in.</summary>
        public static string NewWorkDir(string stateFile = "state.xml")
        {
            // The "N" format gives 32 hex digits with no hyphens, so each call makes a new, unique
            // folder.
            string dir = Path.Combine(Path.GetTempPath(), "lictest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string state = Path.Combine(dir, "state.xml");
            // With stateFile null, the environment variable still points at state.xml in the new
            // folder, but no file exists there.
            if (stateFile != null)
            {
                File.Copy(Data(stateFile), state);
            }
            Environment.SetEnvironmentVariable("LICENSE_MANAGER_STATE", state);
            Directory.SetCurrentDirectory(dir);
            return dir;
        }

        public static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);
        }

        public static void Pump(int milliseconds)
        {
            // Pumps at least once even for 0 ms, handling pending messages about every 10 ms.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < end);
        }

        public static bool WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            // The condition is checked once more after the deadline, so the result reflects the
            // final state. A timeout returns false rather than throwing.
            while (!condition() && DateTime.Now < end)
            {
                Pump(20);
            }
            return condition();
        }

        public static FormMain OpenMainWindow()
        {
            FormMain form = new FormMain();
            form.Show();
            // About 300 ms of pumping lets the new form handle its load and first messages before
            // a test inspects it.
            Pump(300);
            return form;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            // The search is depth-first through All and excludes root itself. First throws if no
            // control has the name.
            return (T)All(root).First(c => c.Name == name);
        }

        /// <summary>A left click on a cell of an object list, as the mouse would make it.</summary>
        public static void ClickCell(BrightIdeasSoftware.ObjectListView list, ListViewItem item, int column)
        {
            // The click lands 3 px inside the cell's top-left corner, in list coordinates, so hit
            // testing picks that cell. The protected OnMouseClick is invoked directly, without
            // real mouse input.
            System.Drawing.Rectangle bounds = item.SubItems[column].Bounds;
            typeof(BrightIdeasSoftware.ObjectListView).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 1, bounds.X + 3, bounds.Y + 3, 0) });
        }

        public static void Click(LinkLabel link)
        {
            // Raises the click for the label's first link, or with a null link when the label has
            // none.
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links.Count > 0 ? link.Links[0] : null) });
        }

        /// <summary>
        /// Runs the action while every dialog it opens is answered: a message box with the result
        /// that answer gives for its text, a file dialog with the path that answer gives (null
        /// cancels). Returns the texts of the message boxes in order.
        /// </summary>
        public static List<string> WithDialogs(Action action, Func<string, object> answer)
        {
            List<string> texts = new List<string>();
            // Forms already open count as seen, so only dialogs opened during the action are
            // answered.
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            // A Windows Forms timer ticks inside whatever message loop runs on its thread,
            // including a modal dialog's loop. It therefore fires while the action is blocked
            // waiting on that dialog.
            timer.Tick += (s, e) =>
            {
                // ToList copies the collection, because closing dialogs changes OpenForms during
                // the loop.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (seen.Contains(dialog) || !dialog.Visible || !dialog.Modal)
                    {
                        continue;
                    }
                    seen.Add(dialog);
                    // Only forms that carry a private field named msgbox_text are handled as
                    // message boxes, and that field's value is passed to answer.
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null)
                    {
                        string message = (string)text.GetValue(dialog);
                        texts.Add(message);
                        object result = answer(message);
                        // An answer that is not a DialogResult, such as null, closes the box with
                        // OK.
                        dialog.DialogResult = result is DialogResult ? (DialogResult)result : DialogResult.OK;
                        continue;
                    }
                    // Other modal forms pass their title to answer. Any answer that is not a
                    // string is taken as null and cancels the form.
                    string path = answer(dialog.Text) as string;
                    List<Control> controls = All(dialog).ToList();
                    if (path == null)
                    {
                        dialog.DialogResult = DialogResult.Cancel;
                        continue;
                    }
                    // The file-name box is the editable drop-down whose type is exactly ComboBox,
                    // so derived combo types are skipped. The button is found by English text
                    // containing Save or Open.
                    ComboBox name = controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                    name.Text = path;
                    controls.OfType<Button>().First(b => b.Text.Contains("Save") || b.Text.Contains("Open")).PerformClick();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // The timer stops even if the action throws, so dialogs opened later go
                // unanswered.
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }

        private static IEnumerable<Control> All(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                {
                    yield return grandChild;
                }
            }
        }
    }
}
