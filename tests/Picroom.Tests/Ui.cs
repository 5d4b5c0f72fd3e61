using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Picroom.App.Controls;
using Picroom.IO;
using Picroom.Util;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Picroom.Tests {
    /// <summary>
    /// Runs test bodies on one STA thread under Xvfb and answers the modal dialogs they open, in
    /// the order given to Expect.
    /// </summary>
    public static class Ui {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        private static readonly HashSet<Form> answered = new HashSet<Form>();
        private static System.Windows.Forms.Timer timer;

        /// <summary>Texts of the message boxes answered so far.</summary>
        public static readonly List<string> Messages = new List<string>();
        /// <summary>Modal forms that opened with no answer waiting; each was cancelled.</summary>
        public static readonly List<string> Unexpected = new List<string>();

        static Ui() {
            Thread thread = new Thread(() => {
                foreach (Action action in work.GetConsumingEnumerable()) {
                    action();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        public static void Run(Action body) {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim()) {
                work.Add(() => {
                    try {
                        if (timer == null) {
                            timer = new System.Windows.Forms.Timer { Interval = 40 };
                            timer.Tick += AnswerDialogs;
                            timer.Start();
                        }
                        answers.Clear();
                        Messages.Clear();
                        Unexpected.Clear();
                        body();
                        Assert.Empty(Unexpected);
                        Assert.True(answers.Count == 0, "a dialog that was expected never opened");
                    } catch (Exception ex) {
                        error = ex;
                    } finally {
                        foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList()) {
                            form.Close();
                            form.Dispose();
                        }
                        done.Set();
                    }
                });
                Assert.True(done.Wait(TimeSpan.FromMinutes(2)), "the UI thread hung");
            }
            if (error != null) {
                throw new Exception(error.Message, error);
            }
        }

        private static void AnswerDialogs(object sender, EventArgs e) {
            // A form shown again (a prompt repeated after a refusal) is answered again.
            answered.RemoveWhere(f => !f.Visible);
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
            if (top == null) {
                return;
            }
            answered.Add(top);
            if (answers.Count > 0) {
                // Posted, so that a dialog the answer opens in turn is answered by a later tick.
                Action<Form> answer = answers.Dequeue();
                top.BeginInvoke(new Action(() => answer(top)));
            } else {
                Unexpected.Add(top.GetType().Name + " " + top.Text + " " + MessageText(top));
                top.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>Answers the next modal dialogs, one action each, in order.</summary>
        public static void Expect(params Action<Form>[] dialogs) {
            foreach (Action<Form> dialog in dialogs) {
                answers.Enqueue(dialog);
            }
        }

        public static Action<Form> Dialog<T>(Action<T> answer) where T : Form {
            return form => answer(Assert.IsType<T>(form));
        }

        /// <summary>A message box, answered with result.</summary>
        public static Action<Form> Message(DialogResult result) {
            return form => {
                Assert.Equal("MessageBoxForm", form.GetType().Name);
                Messages.Add(MessageText(form));
                form.DialogResult = result;
            };
        }

        private static string MessageText(Form form) {
            FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field == null ? "" : (string)field.GetValue(form);
        }

        /// <summary>A file or folder dialog: the path is given to the dialog and accepted.</summary>
        public static Action<Form> PickFile(string path) {
            return form => {
                const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                object dialog = form.GetType().GetField("owner", flags).GetValue(form);
                FolderBrowserDialog folder = dialog as FolderBrowserDialog;
                if (folder != null) {
                    folder.SelectedPath = path;
                } else {
                    ((FileDialog)dialog).FileName = path;
                    // Mono's file dialog takes a close it did not start itself for Cancel.
                    typeof(FileDialog).GetField("disable_form_closed_event", flags).SetValue(dialog, true);
                }
                form.DialogResult = DialogResult.OK;
            };
        }

        /// <summary>An input box: text typed, then OK.</summary>
        public static Action<Form> Input(string text) {
            return Dialog<FormInput>(f => {
                f.InputText = text;
                f.DialogResult = DialogResult.OK;
            });
        }

        /// <summary>Pumps messages until the condition holds.</summary>
        public static void WaitFor(Func<bool> condition, int seconds = 20) {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition()) {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static void Pump() {
            for (int i = 0; i < 20; i++) {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public static T Field<T>(object owner, string name) {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public static void Call(object owner, string name, params object[] args) {
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>Calls a control's protected On... method, as the event would.</summary>
        public static void Raise(Control control, string method, EventArgs e) {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        public static void Key(Control control, Keys key) {
            Raise(control, "OnKeyDown", new KeyEventArgs(key));
            Pump();
        }

        /// <summary>Drops the data on the list, as a drag from another window does.</summary>
        public static void Drop(VirtualPicroomListView list, DataObject data) {
            Point p = list.PointToScreen(Point.Empty);
            Raise(list, "OnDragDrop", new DragEventArgs(data, 0, p.X, p.Y, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        /// <summary>The file names the list shows, in order.</summary>
        public static string[] Shown(VirtualPicroomListView list) {
            return list.VirtualItems.Select(i => i.PhotoInfo.FileName).ToArray();
        }

        public static string Status(MainForm form) {
            return Field<ToolStripStatusLabel>(form, "statusText").Text;
        }

        /// <summary>Clicks a menu item or toolbar button of the form by its field name.</summary>
        public static void Click(object owner, string name) {
            Field<ToolStripItem>(owner, name).PerformClick();
        }

        /// <summary>A library made by the program's own PicroomDatabase, holding the given pictures.</summary>
        public static string Library(string dir, params string[] pictures) {
            string path = Path.Combine(dir, "lib.picroom");
            PicroomDatabase.Create(path);
            PicroomDatabase db = new PicroomDatabase();
            db.Open(path, null);
            foreach (string name in pictures) {
                db.AddFile(Picture(dir, name, 40, 30, Color.Red));
            }
            db.Close();
            return path;
        }

        public static MainForm Start(params string[] args) {
            MainForm form = new MainForm(args);
            form.Show();
            Pump();
            return form;
        }

        /// <summary>Waits until a library is open and listed.</summary>
        public static void Opened(MainForm form) {
            WaitFor(() => form.database.IsOpen && form.ViewMode == MainForm.ViewModeType.BROWSER && form.Enabled);
        }

        public static MainForm StartWith(string library) {
            MainForm form = Start();
            form.Open(library);
            Opened(form);
            return form;
        }

        /// <summary>Clicks a button of a form by its field name.</summary>
        public static void Press(Form form, string button) {
            Field<Button>(form, button).PerformClick();
        }

        /// <summary>Writes a picture of the given size and colour.</summary>
        public static string Picture(string dir, string name, int width, int height, Color color) {
            string path = Path.Combine(dir, name);
            using (Bitmap bitmap = new Bitmap(width, height)) {
                using (Graphics g = Graphics.FromImage(bitmap)) {
                    g.Clear(color);
                }
                bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            return path;
        }
    }
}
