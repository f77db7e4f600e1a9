using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WeighBill.Tests
{
    /// <summary>
    /// One UI thread with a message loop for the whole run, as Program.Main gives the program, with
    /// the main window shown on it. The window is never closed: its worker loop keeps calling Invoke.
    /// </summary>
    static class Ui
    {
        public static readonly WeighForm Main = Start();

        static WeighForm Start()
        {
            ResetDatabase();
            WeighForm form = null;
            var shown = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                form = new WeighForm();
                form.Shown += (s, e) => shown.Set();
                Application.Run(form);
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            shown.Wait();
            return form;
        }

        /// <summary>Deletes the database; the OLE DB stand-in builds it again from WeighBill.sql.</summary>
        public static void ResetDatabase() =>
            File.Delete(Path.Combine(AppContext.BaseDirectory, ConfigurationManager.AppSettings["AccessDB"]));

        public static T Run<T>(Func<T> action) => (T)Main.Invoke(action);

        public static void Run(Action action) => Main.Invoke(action);

        public static T Get<T>(object owner, string field) => (T)owner.GetType()
            .GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        /// <summary>Calls a non-public method, such as a control's OnLostFocus, on the UI thread.</summary>
        public static void Call(object owner, string method, params object[] args) => Run(() =>
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args));

        public static void Click(object owner, string button) => Run(() => Get<Button>(owner, button).PerformClick());

        /// <summary>
        /// Clicks a button whose handler shows message boxes, answers each in turn and returns their
        /// texts.
        /// </summary>
        public static string[] ClickAndAnswer(object owner, string button, params DialogResult[] answers)
        {
            IAsyncResult click = Main.BeginInvoke(new Action(() => Get<Button>(owner, button).PerformClick()));
            var texts = new string[answers.Length];
            Form box = null;
            for (int n = 0; n < answers.Length; n++)
            {
                Form last = box;
                box = null;
                for (int i = 0; i < 200 && box == null; i++, Thread.Sleep(50))
                    box = Run(() => Application.OpenForms.Cast<Form>()
                        .FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f != last && f.Visible));
                Assert.NotNull(box);
                texts[n] = Get<string>(box, "msgbox_text");
                Run(() => Get<Button[]>(box, "buttons").First(b => b != null && b.Text.Replace("&", "") == answers[n].ToString()).PerformClick());
            }
            Main.EndInvoke(click);
            return texts;
        }
    }
}
