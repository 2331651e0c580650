using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Image_Converter;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Image_Converter.Tests
{
    /// <summary>
    /// Runs the real MainForm the way the program does: in its own folder (which holds the preview
    /// pair), on an STA thread, with its handlers called as the controls would call them. Message
    /// boxes that a handler opens are answered with the given result.
    /// </summary>
    public sealed class FormHarness : IDisposable
    {
        public readonly string Dir;
        public MainForm Form;
        public DialogResult Answer = DialogResult.Yes;
        public string DialogFile;
        /// <summary>Fills in a dialog other than a file dialog before it is answered.</summary>
        public Action<Form> OnDialog;
        private readonly string oldDir = Environment.CurrentDirectory;
        private System.Threading.Timer dialogTimer;

        public FormHarness()
        {
            Dir = Path.Combine(Path.GetTempPath(), "ic_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            File.WriteAllText(Path.Combine(Dir, "FileName.h"), "#ifndef __FILENAME_H\r\n#define __FILENAME_H\r\n\r\n#endif");
            File.WriteAllText(Path.Combine(Dir, "FileName.c"), "");
            Environment.CurrentDirectory = Dir;
            // The file dialogs start in the folders the user picked last: this one.
            var settings = Properties.Settings.Default;
            settings.image_path = settings.cFile_path = settings.hFile_path = settings.string_table_path = Dir;
        }

        /// <summary>Runs the test body on an STA thread with a shown MainForm.</summary>
        public static void Run(Action<FormHarness> body)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                using (var h = new FormHarness())
                {
                    try
                    {
                        h.Form = new MainForm();
                        h.Form.Show();
                        // Posted from another thread, so it also runs inside the loop of a dialog
                        // that a click here opens.
                        h.dialogTimer = new System.Threading.Timer(_ => h.Form.BeginInvoke(new Action(h.AnswerDialogs)), null, 100, 100);
                        Application.DoEvents();
                        body(h);
                    }
                    catch (Exception ex) { error = ex; }
                    finally
                    {
                        if (h.dialogTimer != null)
                        {
                            // Waits for a callback under way, so none posts to the closed form.
                            var stopped = new ManualResetEvent(false);
                            h.dialogTimer.Dispose(stopped);
                            stopped.WaitOne();
                        }
                        if (h.Form != null)
                        {
                            // Watchers left on would report the folder's removal to a closed form.
                            h.Call("DisableWatchers");
                            h.Form.Dispose();
                        }
                    }
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
                throw new Exception(error.ToString());
        }

        /// <summary>
        /// Answers the open dialog: a file dialog gets DialogFile typed in and confirmed, any other
        /// dialog (a message box) is closed with Answer.
        /// </summary>
        private void AnswerDialogs()
        {
            Form fileDialog = null;
            foreach (Form f in Application.OpenForms)
            {
                if (f == Form || !f.Modal)
                    continue;
                ComboBox name = Find<ComboBox>(f, c => c.DropDownStyle == ComboBoxStyle.DropDown);
                if (name == null)
                {
                    if (OnDialog != null)
                        OnDialog(f);
                    // A message box, also one that a file dialog opened: answered first, with
                    // its button for Answer (found by its text: Mono's buttons carry no result),
                    // or its only button.
                    Button button = Find<Button>(f, b => b.Text.Replace("&", "") == Answer.ToString()) ?? Find<Button>(f, b => true);
                    // A watcher's message box runs on the watcher's thread: clicked there.
                    if (f.InvokeRequired)
                        f.BeginInvoke(new Action(button.PerformClick));
                    else
                        button.PerformClick();
                    return;
                }
                name.Text = DialogFile;
                fileDialog = f;
            }
            if (fileDialog != null)
            {
                Button ok = Find<Button>(fileDialog, b => b.Text.Contains("Open") || b.Text.Contains("Save"));
                ok.PerformClick();
            }
        }

        public static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T found = (c as T != null && match((T)c)) ? (T)c : Find(c, match);
                if (found != null)
                    return found;
            }
            return null;
        }

        public T Get<T>(string name)
        {
            return (T)Member(name).GetValue(Form);
        }

        public void Set(string name, object value)
        {
            Member(name).SetValue(Form, value);
        }

        private static FieldInfo Member(string name)
        {
            return typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        }

        /// <summary>Calls a MainForm method by name, as its control's event would.</summary>
        public object Call(string method, params object[] args)
        {
            MethodInfo m = typeof(MainForm).GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (args.Length == 0 && m.GetParameters().Length == 2)
                args = new object[] { Form, EventArgs.Empty };
            try
            {
                return m.Invoke(Form, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
            finally
            {
                Application.DoEvents();
            }
        }

        public string Read(string file)
        {
            return File.ReadAllText(Path.Combine(Dir, file));
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldDir;
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
