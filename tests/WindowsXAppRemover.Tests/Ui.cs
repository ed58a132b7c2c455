using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WindowsXAppRemover;
using Xunit;

// WinForms wants one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsXAppRemover.Tests
{
    internal static class Packages
    {
        public const string Calculator = "Microsoft.WindowsCalculator_10.0_x64__8wekyb3d8bbwe";
        public const string News = "Microsoft.BingNews_4.5_x64__8wekyb3d8bbwe";
        public const string Music = "Microsoft.ZuneMusic_11.0_x64__8wekyb3d8bbwe";
        public const string Tool = "ToolWithoutPublisher_1.0_x64__abc";
    }

    /// <summary>
    /// Drives the real formMain as a user does, on a stand-in of Windows of its own: clicks its
    /// buttons, pumps messages until its workers are done, answers its dialogs in turn and reads
    /// its controls.
    /// </summary>
    internal sealed class Ui : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "xapp-test-" + Guid.NewGuid().ToString("N"));
        public readonly formMain Main;
        /// <summary>
        /// The texts of the message boxes shown so far.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        private readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        private readonly System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 100 };
        private Form answered;
        private Form seen;

        public Ui()
        {
            Directory.CreateDirectory(Root);
            Environment.SetEnvironmentVariable("WINDOWS_STANDIN_ROOT", Root);
            Main = new formMain();
            // Mono's file dialogs open in the folder that they were last left in, by a run that may be gone.
            foreach (string dialog in new[] { "IMMAofdMount", "IMMAofdCheckwim", "sfdLog" })
                Get<FileDialog>(dialog).InitialDirectory = Root;
            Main.Show();
            answerer.Tick += (s, e) => AnswerDialog();
            answerer.Start();
        }

        public string UserApps => Path.Combine(Root, "Users", Environment.UserName, "AppxPackages");
        public string MachineApps => Path.Combine(Root, "Program Files", "WindowsApps");
        public string Log => Get<RichTextBox>("rtbLog").Text;

        public static void AddPackages(string folder, params string[] packages)
        {
            foreach (string package in packages)
                Directory.CreateDirectory(Path.Combine(folder, package));
        }

        public T Get<T>(string field)
        {
            return (T)typeof(formMain).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Main);
        }

        public List<string> Items(string list)
        {
            var control = Get<ListControl>(list);
            IList<object> items = control is ComboBox ? ((ComboBox)control).Items.Cast<object>().ToList() : ((ListBox)control).Items.Cast<object>().ToList();
            return items.Select(control.GetItemText).ToList();
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
        }

        /// <summary>
        /// Presses Check all, then Uncheck all, on the app tab of the given prefix (CU, LM, IM).
        /// </summary>
        public void CheckAllThenUncheckAll(string tab, int rows)
        {
            var list = Get<CheckedListBox>(tab + "clbXapp");
            Click(tab + "btnChkall");
            Assert.Equal(rows, list.CheckedItems.Count);
            Click(tab + "btnUnchkall");
            Assert.Empty(list.CheckedItems);
        }

        /// <summary>
        /// Clicks, then waits until the log has grown by the given number of lines.
        /// </summary>
        public void ClickAndWait(string button, int logLines = 1)
        {
            AndWait(() => Click(button), logLines);
        }

        /// <summary>
        /// Does what a user does, then waits until the log has grown by the given number of lines
        /// and no worker is busy.
        /// </summary>
        public void AndWait(Action act, int logLines = 1)
        {
            int before = Get<RichTextBox>("rtbLog").Lines.Length;
            act();
            Until(() => Get<RichTextBox>("rtbLog").Lines.Length >= before + logLines && !Busy());
        }

        /// <summary>
        /// The tooltip shown when the mouse moves onto a row of a list.
        /// </summary>
        public string Hover(string list, int row)
        {
            var control = Get<ListBox>(list);
            System.Drawing.Rectangle bounds = control.GetItemRectangle(row);
            Raise(control, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, bounds.X + 5, bounds.Y + 2, 0));
            return Get<ToolTip>("ttpListboxes").GetToolTip(control);
        }

        public void Until(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(60))
                    throw new TimeoutException("Messages: " + string.Join(" | ", Messages) + "\nLog: " + Log);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private bool Busy()
        {
            return typeof(formMain).GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(f => f.FieldType == typeof(BackgroundWorker)).Any(f => ((BackgroundWorker)f.GetValue(Main)).IsBusy);
        }

        /// <summary>
        /// Calls a protected event method of a control, as the user's key or mouse would.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs args)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null)
                .Invoke(control, new object[] { args });
        }

        /// <summary>
        /// The answers to the next dialogs, one for each in the order they open.
        /// </summary>
        public void Answer(params Action<Form>[] steps)
        {
            foreach (Action<Form> step in steps)
                answers.Enqueue(step);
        }

        public static Action<Form> Press(string button)
        {
            return f => f.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
        }

        /// <summary>
        /// Types a path into a file dialog's name box and presses its button.
        /// </summary>
        public static Action<Form> Type(string path, string button)
        {
            return f =>
            {
                f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Press(button)(f);
            };
        }

        private void AnswerDialog()
        {
            if (answered != null)
                return;
            // A dialog is answered once it has stood for a tick, when it is ready as it is for a user.
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != Main && f.Visible && f.Modal);
            if (dialog == null || dialog != seen)
            {
                seen = dialog;
                return;
            }
            seen = null;
            // With no answer left the dialog stays open, and the test fails on its time-out.
            answered = dialog;
            FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text != null)
                Messages.Add((string)text.GetValue(dialog));
            if (answers.Count > 0)
            {
                Action<Form> step = answers.Dequeue();
                // A message box of a worker runs on the worker's thread. A dialog can be shown
                // again, so the next one is looked for once this answer is given.
                dialog.BeginInvoke((Action)(() =>
                {
                    step(dialog);
                    answered = null;
                }));
            }
        }

        public void Dispose()
        {
            answerer.Stop();
            Main.Dispose();
            Directory.Delete(Root, true);
        }
    }
}
