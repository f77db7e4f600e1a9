/*
 * Tests the vehicle-type screens against a rebuilt database holding three seed vehicles. The first
 * test drives VehicleForm through New, a failed and then a good Save, Edit and Delete. It answers
 * each message box with Ui.ClickAndAnswer and checks the stored rows through
 * DataAccess.GetVehicles. The second test deletes the middle row of the grid in
 * Household.FormVehicleType and checks the names left in the grid.
 */
using System.Linq;
using System.Windows.Forms;
using WeighBill.Data;
using WeighBill.Forms;
using Xunit;

namespace WeighBill.Tests
{
    public class VehicleFormTests
    {
        [Fact]
        public void NewEditAndDeleteGoThroughSaveVehicle()
        {
            Ui.ResetDatabase();
            var data = new DataAccess();
            var form = Ui.Run(() => { var f = new VehicleForm(); f.Show(); return f; });
            try
            {
                Ui.Click(form, "btnNew");
                // There are three seed vehicles, so New proposes vehicle number 4.
                Assert.Equal("4", Ui.Run(() => Ui.Get<TextBox>(form, "txtVehicleNo").Text));
                Ui.Run(() =>
                {
                    Ui.Get<TextBox>(form, "txtVehicleName").Text = "TANKER";
                    Ui.Get<TextBox>(form, "txtVehicleDesc").Text = "Water tanker";
                    Ui.Get<TextBox>(form, "txtGrossRate").Text = "200";
                    // The tare rate holds the letter O, not a zero.
                    Ui.Get<TextBox>(form, "txtTareRate").Text = "15O";
                });
                // A rate that is not a number fails the save, which leaves the entry open to correct.
                Ui.ClickAndAnswer(form, "btnSave", DialogResult.OK);
                Assert.True(Ui.Run(() => Ui.Get<GroupBox>(form, "PanelMain").Enabled && Ui.Get<Button>(form, "btnSave").Visible));
                Ui.Run(() => Ui.Get<TextBox>(form, "txtTareRate").Text = "150");
                // With the rate corrected, the save shows exactly one box, with the text Saved
                // Data..
                Assert.Equal("Saved Data..", Ui.ClickAndAnswer(form, "btnSave", DialogResult.OK).Single());
                // The test expects the new vehicle to come last from GetVehicles, with both rates
                // stored as numbers.
                var added = data.GetVehicles().Last();
                Assert.Equal((4, "TANKER", "Water tanker", 200, 150),
                    (added.VehicleNo, added.VehicleName, added.VehicleDescription, added.GrossRate, added.TareRate));

                // Row 3 is the new vehicle. Edit loads the selected row, and only its tare rate
                // changes to 160, so the seed rates 80, 120 and 50 stay as they were.
                Ui.Run(() => Ui.Get<DataGridView>(form, "gvVehicles").Rows[3].Selected = true);
                Ui.Click(form, "btnEdit");
                Ui.Run(() => Ui.Get<TextBox>(form, "txtTareRate").Text = "160");
                Ui.ClickAndAnswer(form, "btnSave", DialogResult.OK);
                Assert.Equal(new[] { 80, 120, 50, 160 }, data.GetVehicles().Select(v => v.TareRate));

                Ui.Run(() => Ui.Get<DataGridView>(form, "gvVehicles").Rows[1].Selected = true);
                // Delete asks first, answered Yes, then confirms with OK. Row 1 holds vehicle 2,
                // so numbers 1, 3 and 4 remain.
                Ui.ClickAndAnswer(form, "btnDelete", DialogResult.Yes, DialogResult.OK);
                Assert.Equal(new[] { 1, 3, 4 }, data.GetVehicles().Select(v => v.VehicleNo));
            }
            finally
            {
                Ui.Run(form.Dispose);
            }
        }

        [Fact]
        public void VehicleTypeDeleteRemovesTheSelectedVehicle()
        {
            Ui.ResetDatabase();
            var form = Ui.Run(() => { var f = new Household.FormVehicleType(); f.Show(); return f; });
            try
            {
                var grid = Ui.Get<DataGridView>(form, "gvVehicles");
                // This form deletes by the current cell, here on row 1, TRUCK, and shows a single
                // box, answered Yes.
                Ui.Run(() => grid.CurrentCell = grid.Rows[1].Cells[0]);
                Ui.ClickAndAnswer(form, "btnDelete", DialogResult.Yes);
                // Each grid row is read back as the Vehicle bound to it, so the check is on the
                // remaining data, not on cell text.
                Assert.Equal(new[] { "LORRY", "TRACTOR" }, Ui.Run(() => grid.Rows.Cast<DataGridViewRow>().Select(r => ((Vehicle)r.DataBoundItem).VehicleName).ToArray()));
            }
            finally
            {
                Ui.Run(form.Dispose);
            }
        }
    }
}
