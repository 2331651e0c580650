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
        private readonly string oldDir = Environment.CurrentDirectory;
        private System.Windows.Forms.Timer dialogTimer;

        public FormHarness()
        {
            Dir = Path.Combine(Path.GetTempPath(), "ic_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            File.WriteAllText(Path.Combine(Dir, "FileName.h"), "#ifndef __FILENAME_H\r\n#define __FILENAME_H\r\n\r\n#endif");
            File.WriteAllText(Path.Combine(Dir, "FileName.c"), "");
            Environment.CurrentDirectory = Dir;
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
                        h.dialogTimer = new System.Windows.Forms.Timer { Interval = 100 };
                        h.dialogTimer.Tick += (s, e) => h.AnswerDialogs();
                        h.dialogTimer.Start();
                        Application.DoEvents();
                        body(h);
                    }
                    catch (Exception ex) { error = ex; }
                    finally
                    {
                        h.dialogTimer?.Stop();
                        h.Form?.Dispose();
                    }
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
                throw new Exception(error.ToString());
        }

        /// <summary>Closes every open dialog other than the main form with Answer.</summary>
        private void AnswerDialogs()
        {
            foreach (Form f in Application.OpenForms)
                if (f != Form && f.Modal)
                {
                    f.DialogResult = Answer;
                    return;
                }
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
