using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Support
{
    /// <summary>
    /// Steps of a user in the program's windows: on a thread with a message loop of its own,
    /// answering the message boxes that open.
    /// </summary>
    internal static class UiSteps
    {
        /// <summary>
        /// Runs the steps on a thread of their own, as the program's window thread: the windows
        /// and message boxes open there, and the server's answers come back in its loop (a queue
        /// of its own, as Mono's window loop serves only the first thread that used one).
        /// </summary>
        public static void OnUiThread(Action steps)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                WindowsFormsSynchronizationContext.AutoInstall = false;
                SynchronizationContext.SetSynchronizationContext(new UiQueue());
                try { steps(); }
                catch (Exception e) { failure = e; }
                finally { WindowsFormsSynchronizationContext.AutoInstall = true; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>
        /// Every control inside the parent, at any depth, as a user finds them on the window.
        /// </summary>
        public static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(control => new[] { control }.Concat(All(control)));
        }

        public static void PumpUntil(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 10000)
            {
                ((UiQueue)SynchronizationContext.Current).RunPending();
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        /// <summary>
        /// Runs the export on the window thread, choosing the file in the save dialog that it opens,
        /// until the file is written.
        /// </summary>
        public static void SaveAs(string path, Action export)
        {
            OnUiThread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (sender, args) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(form => form.Text == "Save As").ToList())
                    {
                        dialog.Controls.OfType<ComboBox>().Single(combo => combo.Items.Count == 0 && combo.GetType() == typeof(ComboBox)).Text = path;
                        dialog.Controls.OfType<Button>().Single(button => button.Text == "Save").PerformClick();
                    }
                };
                timer.Start();
                export();
                timer.Dispose();
                PumpUntil(() => System.IO.File.Exists(path));
            });
        }

        /// <summary>
        /// The properties window (the one with a property grid) once it has opened.
        /// </summary>
        public static Form PropertiesWindow()
        {
            Form window = null;
            PumpUntil(() => (window = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Controls.OfType<PropertyGrid>().Any())) != null);
            return window;
        }

        /// <summary>
        /// The groups and properties that the window's property grid lists, at any depth.
        /// </summary>
        public static List<GridItem> GridItems(Form window)
        {
            GridItem root = window.Controls.OfType<PropertyGrid>().Single().SelectedGridItem;
            while (root.Parent != null)
                root = root.Parent;
            IEnumerable<GridItem> Items(GridItem item) => item.GridItems.Cast<GridItem>().SelectMany(child => new[] { child }.Concat(Items(child)));
            return Items(root).ToList();
        }

        /// <summary>
        /// Answers each message box that opens on this thread as the user would, noting its text.
        /// </summary>
        public static List<string> AnswerMessageBoxes(DialogResult answer)
        {
            var texts = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            Thread owner = Thread.CurrentThread;
            timer.Tick += (sender, args) =>
            {
                // Mono serves every thread's timers in one loop: a timer left by an ended test
                // must not answer (and note) the boxes of the next one.
                if (!owner.IsAlive)
                {
                    timer.Stop();
                    return;
                }
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name == "MessageBoxForm").ToList())
                {
                    if (box.DialogResult != DialogResult.None)
                        continue;
                    texts.Add((string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(box) ?? box.Text);
                    box.DialogResult = answer;
                }
            };
            timer.Start();
            return texts;
        }

        private sealed class UiQueue : SynchronizationContext
        {
            private readonly System.Collections.Concurrent.ConcurrentQueue<Action> pending = new System.Collections.Concurrent.ConcurrentQueue<Action>();

            public override void Post(SendOrPostCallback callback, object state) => pending.Enqueue(() => callback(state));

            public void RunPending()
            {
                while (pending.TryDequeue(out Action action))
                    action();
            }
        }
    }
}
