using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WeighBill.Tests
{
    /// <summary>
    /// One UI thread with a message loop for the whole run, as Program.Main gives the program, with
    /// the main window shown on it. The window stays open for the whole run and closes through its
    /// own Exit button at the end.
    /// </summary>
    static class Ui
    {
        public static readonly WeighForm Main = Start();

        /// <summary>The text the test's scale, on the program's scale address, sends; null holds each connection unanswered.</summary>
        static volatile string weight = "0";

        /// <summary>The connections the scale holds unanswered.</summary>
        public static readonly List<TcpClient> Held = new List<TcpClient>();

        static WeighForm Start()
        {
            ResetDatabase();
            var scale = new TcpListener(IPAddress.Parse(WeighForm.ipAddress), WeighForm.port);
            scale.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = scale.AcceptTcpClient();
                    string sent = weight;
                    if (sent == null)
                        lock (Held)
                            Held.Add(client);
                    else
                        using (client)
                            client.GetStream().Write(Encoding.UTF8.GetBytes(sent), 0, sent.Length);
                }
            }) { IsBackground = true }.Start();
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
            AppDomain.CurrentDomain.DomainUnload += (s, e) => Stop(thread);
            return form;
        }

        /// <summary>Back to the start screen, whatever a test left open: hidden buttons do nothing.</summary>
        public static void Home()
        {
            foreach (var button in new[] { "btnOldWeightCancel", "btnFindCancel", "btnReminderOk", "btnCancelAdd", "btnBack" })
                Click(Main, button);
        }

        /// <summary>At the end of the run the window exits through its own Exit button, which has to end the worker loop and the UI thread.</summary>
        static void Stop(Thread thread)
        {
            Home();
            Click(Main, "btnExit");
            if (Get<BackgroundWorker>(Main, "worker").IsBusy || !thread.Join(10000))
            {
                Console.Error.WriteLine("Exit left the worker loop or the window running");
                Environment.Exit(1);
            }
        }

        /// <summary>Deletes the database; the OLE DB stand-in builds it again from WeighBill.sql.</summary>
        public static void ResetDatabase() =>
            File.Delete(Path.Combine(AppContext.BaseDirectory, ConfigurationManager.AppSettings["AccessDB"]));

        /// <summary>
        /// Puts a weight on the scale, sent as the given text or as the number alone, and waits until
        /// the main window shows it live. Add clears the reading, so a test weighs after Add.
        /// </summary>
        public static void Weigh(int kg, string sent = null)
        {
            weight = sent ?? kg.ToString();
            Release();
            for (int i = 0; i < 100 && Run(() => Get<Label>(Main, "LabelWeightReceived").Text) != kg.ToString(); i++)
                Thread.Sleep(50);
            Assert.Equal(kg.ToString(), Run(() => Get<Label>(Main, "LabelWeightReceived").Text));
        }

        /// <summary>From now on the scale holds each connection without an answer, as a slow indicator does.</summary>
        public static void Hold() => weight = null;

        /// <summary>Closes the connections the scale holds, with no reading sent.</summary>
        static void Release()
        {
            lock (Held)
            {
                Held.ForEach(client => client.Close());
                Held.Clear();
            }
        }

        static string PrintedFolder => Path.Combine(AppContext.BaseDirectory, "printed");

        public static void ClearPrinted()
        {
            if (Directory.Exists(PrintedFolder))
                Directory.Delete(PrintedFolder, true);
        }

        /// <summary>The text of the one slip the printer stand-in has printed since ClearPrinted.</summary>
        public static string Printed()
        {
            for (int i = 0; i < 100 && !(Directory.Exists(PrintedFolder) && Directory.GetFiles(PrintedFolder).Any()); i++)
                Thread.Sleep(50);
            Thread.Sleep(100);
            return File.ReadAllText(Directory.GetFiles(PrintedFolder).Single());
        }

        public static T Run<T>(Func<T> action) => (T)Main.Invoke(action);

        public static void Run(Action action) => Main.Invoke(action);

        public static T Get<T>(object owner, string field) => (T)owner.GetType()
            .GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        /// <summary>Calls a non-public method, such as a control's OnLostFocus, on the UI thread.</summary>
        public static void Call(object owner, string method, params object[] args) => Run(() =>
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args));

        /// <summary>Clicks a control: a button as PerformClick does, which a hidden or disabled one ignores.</summary>
        public static void Click(object owner, string control) => Run(() => Press(Get<Control>(owner, control)));

        static void Press(Control control)
        {
            if (control is Button button)
                button.PerformClick();
            else
                control.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Clicks a button whose handler shows message boxes, answers each in turn and returns their
        /// texts.
        /// </summary>
        public static string[] ClickAndAnswer(object owner, string control, params DialogResult[] answers)
        {
            IAsyncResult click = Main.BeginInvoke(new Action(() => Press(Get<Control>(owner, control))));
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
