/*
 * Drives the main window that Ui keeps open for the whole run, calling its handlers on the UI
 * thread and reading its private controls by reflection. Before each test the constructor deletes
 * the database so the next open rebuilds the seed data. It also clears printed slips and presses
 * every cancel or back button, so the shared window starts at its start screen whatever the last
 * test left. Add performs the steps that start a weighment, Rows reads a table in serial order,
 * and Ui.Weigh changes the scale reading and waits until the window shows it.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WeighBill.BusinessObjects;
using WeighBill.Data;
using Xunit;

namespace WeighBill.Tests
{
    /// <summary>The main window's jobs, through its handlers as the Designer wires them.</summary>
    public class WeighFormTests
    {
        readonly WeighForm form = Ui.Main;
        readonly DataAccess data = new DataAccess();

        public WeighFormTests()
        {
            Ui.ResetDatabase();
            Ui.ClearPrinted();
            Ui.Home();
        }

        T Control<T>(string name) => Ui.Get<T>(form, name);

        string Text(string name) => Ui.Run(() => Control<Control>(name).Text);

        /// <summary>Add, then the Reg No typed and left, then the material picked.</summary>
        void Add(string regNo, int material)
        {
            Ui.Click(form, "btnNew");
            Ui.Run(() => Control<TextBox>("txtVehicleRegNo").Text = regNo);
            // OnLostFocus is protected, so it is invoked by reflection. This runs the Reg No leave
            // handling, which the tests show loading the vehicle's reminder and its open
            // weighment.
            Ui.Call(Control<TextBox>("txtVehicleRegNo"), "OnLostFocus", EventArgs.Empty);
            // SelectedValue picks the material by number: 0 EMPTY, 1 SAND and 2 GRAVEL, as the
            // tests show.
            Ui.Run(() => Control<ComboBox>("drpMaterialName").SelectedValue = material);
        }

        /// <summary>Prints through the slip template with one more line, using the vehicle placeholder in parentheses.</summary>
        static string PrintedWithBracedPlaceholder(Action print)
        {
            string template = Path.Combine(AppContext.BaseDirectory, "Reports", "Weighment.txt"), shipped = File.ReadAllText(template);
            // The added line has no space before the parenthesis. The slip is expected to print it
            // as KA01AB1234(LORRY), beside the shipped line's spaced form.
            File.WriteAllText(template, shipped + "Vehicle      : @VNo(VType)32\n");
            try
            {
                print();
                return Ui.Printed();
            }
            finally
            {
                // The shipped template is written back in finally, even when printing fails, so
                // later tests print from the unchanged file.
                File.WriteAllText(template, shipped);
            }
        }

        /// <summary>
        /// The table name is concatenated into the SQL, and ordering by srno makes Single and Last
        /// pick predictable rows.
        /// </summary>
        DataRow[] Rows(string table) => data.SelectRecordsFromDB("select * from " + table + " order by srno").Rows.Cast<DataRow>().ToArray();

        [Theory]
        [InlineData("A00041", "A00042")]
        [InlineData("B19999", "B20000")]
        [InlineData("B20000", "C00001")]
        [InlineData("Z20000", "A00001")]
        public void NextSerialNumberCountsOnAndRollsTheLetterAt20000(string current, string next)
        {
            // The next serial comes from the serial box. The number part counts on, and past 20000
            // it restarts at 00001 with the next letter, so B20000 gives C00001 and Z wraps round
            // to A00001.
            Ui.Run(() => Control<TextBox>("txtSerialNo").Text = current);
            // SetNewSerialNumber is private and leaves its result in the private field NewSrNo.
            Ui.Call(form, "SetNewSerialNumber");
            Assert.Equal(next, Ui.Get<string>(form, "NewSrNo"));
        }

        [Fact]
        public void StartFillsVehicleTypeMaterialAndCustomerFromTheDatabase()
        {
            // GetItemText gives each item's display text, so the asserts compare names rather than
            // bound objects.
            string[] Items(string combo) => Ui.Run(() =>
                Control<ComboBox>(combo).Items.Cast<object>().Select(Control<ComboBox>(combo).GetItemText).ToArray());
            Assert.Equal(new[] { "LORRY", "TRUCK", "TRACTOR" }, Items("drpVehicleType"));
            Assert.Equal(new[] { "EMPTY", "SAND", "GRAVEL", "CEMENT" }, Items("drpMaterialName"));
            Assert.Equal(new[] { "CASH", "SRI BUILDERS" }, Items("drpCustomerName"));
        }

        [Fact]
        public void LiveWeightFromTheScaleIsShown()
        {
            // The scale sends a plain number first, then two lines, of which the window is
            // expected to show the last.
            Ui.Weigh(12345);
            Ui.Weigh(15000, "14990\r\n15000\r\n");
        }

        [Fact]
        public void NewWeighmentIsSavedWithTheNextSerialAndItsSlipPrinted()
        {
            Add("KA01AB1234", 1);
            // A fresh database gives serial A00001, and the amount 80 comes with the vehicle and
            // material chosen.
            Assert.Equal(("A00001", "80"), (Text("txtSerialNo"), Text("txtAmount")));
            Ui.Weigh(15000);
            Ui.Click(form, "btnReceiveWeight");
            // A first weighing puts the reading into gross and leaves tare empty.
            Assert.Equal(("15000", ""), (Text("txtGrossWeight"), Text("txtTareWeight")));
            Ui.Click(form, "btnSave");

            var row = Rows("weighmaster").Single();
            // The saved row is new (N), is its own base serial and has vehicle 1. The next serial,
            // A00002, goes into lastserialno.
            Assert.Equal(("A00001", 1, 1, 15000.0, "N", "A00001"),
                (row["srno"], row["matno"], row["vehno"], row["grossweight"], row["weighstatus"], row["basesrno"]));
            Assert.Equal(80, Rows("WeighBilling").Single()["amount"]);
            Assert.Equal("A00002", Rows("lastserialno").Single()["srno"]);
            string slip = Ui.Printed();
            Assert.Contains("A00001", slip);
            Assert.Contains("KA01AB1234 (LORRY)", slip);
            Assert.Contains("SAND", slip);
        }

        [Fact]
        public void SecondWeighingCompletesTheOpenWeighment()
        {
            Add("KA99ZZ0000", 1);
            // For a Reg No with no saved weighment, clicking New Weight shows this one message and
            // leaves the box checked.
            Assert.Equal("No Records for the Current Register Number found",
                Ui.ClickAndAnswer(form, "chkNewWeight", DialogResult.OK).Single());
            Assert.True(Ui.Run(() => Control<CheckBox>("chkNewWeight").Checked));
            Ui.Click(form, "btnCancelAdd");

            // An open N weighment of 15000 now exists, so Add loads it. New Weight is unchecked,
            // the type is TRUCK from the saved vehicle 2, and the grid has one row.
            DataAccessTests.Save("A00001", "A00002", "N", "A00001", 15000, 0);
            Add("KA01AB1234", 1);
            Assert.False(Ui.Run(() => Control<CheckBox>("chkNewWeight").Checked));
            Assert.Equal(("TRUCK", 1), Ui.Run(() => (Control<ComboBox>("drpVehicleType").Text, Control<DataGridView>("gvWeighment").RowCount)));
            Ui.Weigh(6000);
            Ui.Click(form, "btnReceiveWeight");
            // The reading 6000 goes into gross and the saved 15000 into tare, and the net shows
            // 9000.
            Assert.Equal(("6000", "15000", "9000"), (Text("txtGrossWeight"), Text("txtTareWeight"), Text("txtNetWeight")));
            // EMPTY after the reading: the earlier gross comes back from the saved row, not the reading's row.
            Ui.Run(() => Control<ComboBox>("drpMaterialName").SelectedValue = 0);
            Assert.Equal(("15000", ""), (Text("txtGrossWeight"), Text("txtTareWeight")));
            Ui.Click(form, "btnReceiveWeight");
            // With EMPTY, the reading goes into tare instead: 15000 − 6000 = 9000.
            Assert.Equal(("15000", "6000", "9000"), (Text("txtGrossWeight"), Text("txtTareWeight"), Text("txtNetWeight")));
            Ui.Click(form, "btnSave");

            var second = Rows("weighmaster").Last();
            // The second row is O, chained to base A00001 with net 9000, and keeps material 0 and
            // vehicle 2.
            Assert.Equal(("A00002", "O", "A00001", 9000.0, 0, 2),
                (second["srno"], second["weighstatus"], second["basesrno"], second["netweight"], second["matno"], second["vehno"]));
            Assert.Contains("9000", Ui.Printed());
        }

        [Fact]
        public void ReminderIsShownWhenTheRegNoIsLeft()
        {
            // The reminder row is written with a plain insert run through DeleteRecordsFromDB.
            data.DeleteRecordsFromDB("insert into reminder (vehicleregno, remarks) values ('KA01AB1234', 'Permit expires')");
            Add("KA01AB1234", 1);
            // Leaving the Reg No box brings up the reminder frame with that vehicle's remark.
            Assert.True(Ui.Run(() => Control<GroupBox>("FrameReminder").Visible));
            Assert.Equal("Permit expires", Text("txtReminder"));
            Ui.Click(form, "btnReminderOk");
            Assert.False(Ui.Run(() => Control<GroupBox>("FrameReminder").Visible));
        }

        [Fact]
        public void OldTareWeightGoesIntoTareAndTheNetIsRecomputed()
        {
            // This completed weighing supplies the tare 6000 that the old-weight list offers.
            DataAccessTests.Save("A00001", "A00002", "O", "A00001", 15000, 6000, DateTime.Now);
            Add("KA01AB1234", 1);
            Ui.Weigh(16000);
            Ui.Click(form, "btnReceiveWeight");
            Ui.Click(form, "btnOldTareWt");
            // Child index 0 puts the old-weight frame in front of the other controls.
            Assert.Equal(0, Ui.Run(() => form.Controls.GetChildIndex(Control<GroupBox>("FrameOldWt"))));
            // An item reads as the weight, a dash and the date, so only the first seven characters
            // are compared.
            Assert.Equal("6000 - ", Ui.Run(() => ((OldWeight)Control<ListBox>("ListOldWeight").Items[0]).WeightAndWeighDate.Substring(0, 7)));
            Ui.Call(Control<ListBox>("ListOldWeight"), "OnClick", EventArgs.Empty);
            Ui.Click(form, "btnOldWeightProceed");

            Assert.Equal(("16000", "6000", "10000"), (Text("txtGrossWeight"), Text("txtTareWeight"), Text("txtNetWeight")));
            var row = Ui.Run(() => (WeighInfo)Control<DataGridView>("gvWeighment").Rows[0].DataBoundItem);
            // The bound WeighInfo behind the grid row changes too: 16000 − 6000 = 10000.
            Assert.Equal((16000, 6000, 10000), (row.GrossWeight.Value, row.TareWeight.Value, row.NetWeight.Value));

            // A found tare-only weighing leaves gross blank: the old tare goes in and there is no net.
            Ui.Click(form, "btnCancelAdd");
            DataAccessTests.Save("A00002", "A00003", "N", "A00002", 0, 7000, DateTime.Now);
            Ui.Click(form, "btnFind");
            Ui.Run(() => Control<TextBox>("txtFindVehRegNo").Text = "KA01AB1234");
            Ui.Click(form, "btnFindProceed");
            Ui.Click(form, "btnOldTareWt");
            // Item 1 is picked, and the asserts expect the tare 6000 from it.
            Ui.Run(() => Control<ListBox>("ListOldWeight").SelectedIndex = 1);
            Ui.Call(Control<ListBox>("ListOldWeight"), "OnClick", EventArgs.Empty);
            Ui.Click(form, "btnOldWeightProceed");
            Assert.Equal(("", "6000", ""), (Text("txtGrossWeight"), Text("txtTareWeight"), Text("txtNetWeight")));
        }

        [Fact]
        public void FindListsTheVehiclesWeighmentsAndPrintsTheChosenOne()
        {
            Ui.Click(form, "btnFind");
            // Find brings its frame to the front, at child index 0.
            Assert.Equal(0, Ui.Run(() => form.Controls.GetChildIndex(Control<GroupBox>("FrameFind"))));
            Ui.Run(() => Control<TextBox>("txtFindVehRegNo").Text = "KA01AB1234");
            Assert.Equal("No Matching Records found for the given Registration No",
                Ui.ClickAndAnswer(form, "btnFindProceed", DialogResult.OK).Single());

            DataAccessTests.Save("A00001", "A00002", "N", "A00001", 15000, 0);
            // This stores two weighments of the vehicle, each on its own base serial.
            DataAccessTests.Save("A00002", "A00003", "O", "A00002", 15000, 6000, DateTime.Now);
            Ui.Click(form, "btnFind");
            Ui.Run(() => Control<TextBox>("txtFindVehRegNo").Text = "KA01AB1234");
            Ui.Click(form, "btnFindProceed");
            Assert.Equal(2, Ui.Run(() => Control<DataGridView>("gvWeighment").RowCount));
            // The form shows the last found weighment, A00002, with net 15000 − 6000 = 9000.
            Assert.Equal(("A00002", "9000"), (Text("txtSerialNo"), Text("txtNetWeight")));

            Ui.Run(() => Control<DataGridView>("gvWeighment").Rows[0].Selected = true);
            // A left double-click on row 0 loads A00001 into the fields, and its tare 0 shows as
            // blank.
            Ui.Call(Control<DataGridView>("gvWeighment"), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Assert.Equal(("A00001", "15000", ""), (Text("txtSerialNo"), Text("txtGrossWeight"), Text("txtTareWeight")));
            string slip = PrintedWithBracedPlaceholder(() => Ui.Click(form, "btnPrintFind"));
            Assert.Contains("A00001", slip);
            Assert.Contains("KA01AB1234 (TRUCK)", slip);
            // The shipped line gives the spaced form and the added line the bracketed one, with
            // TRUCK taken from vehicle 2.
            Assert.Contains("KA01AB1234(TRUCK)", slip);
        }

        [Fact]
        public void PrintWithoutSavingPrintsTheSlipAndStoresNothing()
        {
            Add("KA01AB1234", 2);
            Ui.Weigh(15000);
            Ui.Click(form, "btnReceiveWeight");
            string slip = PrintedWithBracedPlaceholder(() => Ui.Click(form, "btnPrintUnique"));

            Assert.Contains("GRAVEL", slip);
            Assert.Contains("KA01AB1234(LORRY)", slip);
            // Print Unique prints the current fields only, and the weighmaster table stays empty.
            Assert.Empty(Rows("weighmaster"));
        }

        [Fact]
        public void ContainerShowsItsBoxAndCancelClosesTheWeighment()
        {
            Add("KA01AB1234", 1);
            Ui.Click(form, "btnContainer");
            // Container shows its frame while a weighment is open.
            Assert.True(Ui.Run(() => Control<GroupBox>("FrameContainer").Visible));
            Ui.Click(form, "btnCancelAdd");
            Assert.False(Ui.Run(() => Control<GroupBox>("FrameContainer").Visible));
            // Cancel hides the container frame and brings back the New button of the start screen.
            Assert.True(Ui.Run(() => Control<Button>("btnNew").Visible));
        }
    }
}
