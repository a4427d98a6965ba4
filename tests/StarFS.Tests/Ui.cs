using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StarFS.Tests
{
    /// <summary>
    /// Runs test code on one UI thread with a message loop, as the program runs. Message boxes that
    /// the code shows are recorded and answered: with the next of Answers, else No (or OK).
    /// Other modal forms are handled by the actions given to OnShown.
    /// </summary>
    public static class Ui
    {
        public static readonly List<string> Messages = new List<string>();
        public static readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        private static readonly List<Func<Form, Action>> handlers = new List<Func<Form, Action>>();
        private static Exception handlerError;
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            var thread = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => HandleOpenForms();
                timer.Start();
                while (true)
                {
                    if (work.TryTake(out Action action, 10))
                        action();
                    Application.DoEvents();
                }
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        private static void HandleOpenForms()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    string text = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    lock (Messages)
                        Messages.Add(form.Text + ": " + text);
                    form.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.No;
                }
                else
                {
                    // A handler is taken off the list and runs from the form's message queue,
                    // outside this tick, so that the timer answers its own message boxes.
                    Func<Form, Action> handler = handlers.FirstOrDefault(h => h(form) != null);
                    if (handler != null)
                    {
                        handlers.Remove(handler);
                        Action action = handler(form);
                        form.BeginInvoke((Action)(() =>
                        {
                            try { action(); }
                            catch (Exception e)
                            {
                                handlerError = e;
                                Answers.Enqueue(DialogResult.Yes);
                                form.Close();
                            }
                        }));
                    }
                }
            }
        }

        /// <summary>Forgets what earlier tests left: messages, answers and handlers.</summary>
        public static void Reset()
        {
            Run(() =>
            {
                lock (Messages)
                    Messages.Clear();
                Answers.Clear();
                handlers.Clear();
            });
        }

        /// <summary>The next modal form of type T that shows is given to action.</summary>
        public static void OnShown<T>(Action<T> action) where T : Form
        {
            handlers.Add(f => f is T t ? () => action(t) : (Action)null);
        }

        /// <summary>The next file dialog that shows is answered with path (Mono's file dialog).</summary>
        public static void AnswerFileDialog(string path)
        {
            handlers.Add(f =>
            {
                const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                FieldInfo owner = null;
                for (Type t = f.GetType(); owner == null && t != null; t = t.BaseType)
                    owner = t.GetField("owner", flags);
                if (!(owner?.GetValue(f) is FileDialog dialog))
                    return null;
                return () =>
                {
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = path;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(dialog)).PerformClick();
                };
            });
        }

        /// <summary>Runs action on the UI thread and waits for it, modal forms included.</summary>
        public static void Run(Action action)
        {
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try { action(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                if (!done.Wait(TimeSpan.FromSeconds(60)))
                    throw new TimeoutException("The UI did not answer: " + string.Join(" | ", Messages)
                        + " | open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + (f.Modal ? " modal" : ""))));
            }
            error = error ?? handlerError;
            handlerError = null;
            if (error != null)
                throw new Exception("On the UI thread: " + error.Message, error);
        }
    }
}
