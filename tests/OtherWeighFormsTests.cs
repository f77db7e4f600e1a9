/*
 * Drives two more weighing forms and the WeighForm of WeighBill.Forms on the UI thread that Ui
 * keeps, against the scale listener in Ui. Show builds and shows a form through Ui.Run, and Text
 * reads a control there. Receive presses Receive Weight until the gross box holds the expected
 * reading. Tick runs the thread form's private timer handler on its own background thread, so a
 * read that hangs cannot block the test. The thread-form test sets the scale to hold connections,
 * and afterwards sets it to answer 0 again for later tests.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WeighBill.Forms;
using Xunit;

namespace WeighBill.Tests
{
    /// <summary>The weighing screens from other versions of the program, each shown on the UI thread.</summary>
    public class OtherWeighFormsTests
    {
        /// <summary>
        /// The form is created on the UI thread, so its handle and every later Invoke belong to
        /// that thread's message loop.
        /// </summary>
        static T Show<T>() where T : Form, new() => Ui.Run(() => { var f = new T(); f.Show(); return f; });

        static string Text(Form form, string control) => Ui.Run(() => Ui.Get<Control>(form, control).Text);

        /// <summary>Presses Receive Weight until the form has taken the given reading.</summary>
        static void Receive(Form form, string expected)
        {
            // This allows up to 100 presses 50 ms apart, about five seconds. A press only takes
            // the reading the form already has, so pressing again covers a reading that has not
            // reached it yet.
            for (int i = 0; i < 100 && Text(form, "txtGrossWeight") != expected; i++, Thread.Sleep(50))
                Ui.Click(form, "btnReceiveWeight");
            Assert.Equal(expected, Text(form, "txtGrossWeight"));
        }

        /// <summary>A tick of the form's timer, which runs off the UI thread and may stay there reading.</summary>
        static void Tick(TestThreadWeighForm form)
        {
            // HandleTimer is non-public, so reflection finds and invokes it. The thread is a
            // background one, so a tick stuck on a held connection does not keep the process
            // alive.
            new Thread(() => typeof(TestThreadWeighForm).GetMethod("HandleTimer", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null)) { IsBackground = true }.Start();
            // The pause gives the tick time to connect to the scale before the test goes on.
            Thread.Sleep(100);
        }

        [Fact]
        public void ThreadFormPollsOneConnectionAtATimeReadsLinesAndCloses()
        {
            // From here on the listener keeps each new connection in Ui.Held and sends nothing.
            Ui.Hold();
            // Waits up to five seconds for the main window's next poll to be held, so the count
            // starts at one before the form exists.
            for (int i = 0; i < 100 && Ui.Held.Count == 0; i++)
                Thread.Sleep(50);
            var form = Show<TestThreadWeighForm>();
            try
            {
                // The main window's reading is held already; three ticks against a slow indicator open one more.
                for (int i = 0; i < 3; i++)
                    Tick(form);
                // An extra pause lets any late connection from the ticks be counted too.
                Thread.Sleep(200);
                Assert.Equal(2, Ui.Held.Count);

                // Weigh sends two lines, closes the held connections and returns once the main
                // window shows the last line, 15000.
                Ui.Weigh(15000, "14990\r\n15000\r\n");
                // Ticks up to 50 times until the form's own label shows the same last line.
                for (int i = 0; i < 50 && Text(form, "LabelWeightReceived") != "15000"; i++)
                    Tick(form);
                Receive(form, "15000");

                // Closing must dispose the form and stop its System.Timers timer, which is read
                // from the private field timer.
                Ui.Run(form.Close);
                Assert.True(form.IsDisposed);
                Assert.False(Ui.Get<System.Timers.Timer>(form, "timer").Enabled);
            }
            finally
            {
                // This runs whether or not the asserts passed, so no form stays open. Weigh(0)
                // releases held connections and makes the scale answer 0 again.
                Ui.Run(form.Dispose);
                Ui.Weigh(0);
            }
        }

        [Fact]
        public void TestFormReadsTheLastLineAndExits()
        {
            // The scale answers with two lines, and the form is expected to take the last, 15000.
            Ui.Weigh(15000, "14990\r\n15000\r\n");
            var form = Show<TestWeighForm>();
            Receive(form, "15000");
            Ui.Click(form, "btnExit");
            // Exit closes the form through its message loop, so the test polls up to five seconds
            // for IsDisposed.
            for (int i = 0; i < 100 && !form.IsDisposed; i++)
                Thread.Sleep(50);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void OldWeighFormPrintsTheUnsavedWeighmentAndTakesAnOldTareBesideABlankGross()
        {
            // This class has no constructor that resets state, so the test clears the database and
            // the printed slips itself.
            Ui.ResetDatabase();
            Ui.ClearPrinted();
            string templates = Path.Combine(AppContext.BaseDirectory, "PrinterTemplate");
            Directory.CreateDirectory(templates);
            // The Reports slip template is copied into a PrinterTemplate folder beside the
            // program, overwriting any earlier copy, for this form to print from.
            File.Copy(Path.Combine(AppContext.BaseDirectory, "Reports", "Weighment.txt"), Path.Combine(templates, "Weighment.txt"), true);
            var form = Show<WeighBill.Forms.WeighForm>();
            try
            {
                Ui.Click(form, "btnNew");
                Ui.Run(() => Ui.Get<TextBox>(form, "txtVehicleRegNo").Text = "KA01AB1234");
                // OnLostFocus is protected, so Ui.Call invokes it to run the Reg No leave handling
                // as a real focus change would.
                Ui.Call(Ui.Get<TextBox>(form, "txtVehicleRegNo"), "OnLostFocus", EventArgs.Empty);
                Ui.Run(() => Ui.Get<ComboBox>(form, "drpMaterialName").SelectedValue = 1);
                // Print Unique turning enabled is taken as the sign that a reading has been
                // received, so Receive Weight is pressed until then, up to about five seconds.
                for (int i = 0; i < 100 && !Ui.Run(() => Ui.Get<Button>(form, "btnPrintUnique").Enabled); i++, Thread.Sleep(50))
                    Ui.Click(form, "btnReceiveWeight");
                Ui.Click(form, "btnPrintUnique");
                string slip = Ui.Printed();
                Assert.Contains("A00001", slip);
                Assert.Contains("KA01AB1234 (LORRY)", slip);

                Ui.Click(form, "btnCancelAdd");
                DataAccessTests.Save("A00001", "A00002", "O", "A00001", 15000, 6000, DateTime.Now);
                // This adds a completed weighing with tare 6000, then a tare-only weighing of 7000
                // with gross 0 on its own base serial.
                DataAccessTests.Save("A00002", "A00003", "N", "A00002", 0, 7000, DateTime.Now);
                Ui.Click(form, "btnFind");
                Ui.Run(() => Ui.Get<TextBox>(form, "txtFindVehRegNo").Text = "KA01AB1234");
                Ui.Click(form, "btnFindProceed");
                Ui.Click(form, "btnOldTareWt");
                // Item 1 of the old-weight list is picked and clicked, and the asserts expect the
                // tare 6000 from it.
                Ui.Run(() => Ui.Get<ListBox>(form, "ListOldWeight").SelectedIndex = 1);
                Ui.Call(Ui.Get<ListBox>(form, "ListOldWeight"), "OnClick", EventArgs.Empty);
                Ui.Click(form, "btnOldWeightProceed");
                // The found weighing has no gross, so gross and net stay blank while tare takes
                // 6000.
                Assert.Equal(("", "6000", ""), (Text(form, "txtGrossWeight"), Text(form, "txtTareWeight"), Text(form, "txtNetWeight")));
            }
            finally
            {
                Ui.Run(form.Dispose);
            }
        }
    }
}
