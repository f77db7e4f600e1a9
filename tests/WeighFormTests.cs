using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WeighBill.Tests
{
    public class WeighFormTests
    {
        [Theory]
        [InlineData("A00041", "A00042")]
        [InlineData("B19999", "B20000")]
        [InlineData("B20000", "C00001")]
        [InlineData("Z20000", "A00001")]
        public void NextSerialNumberCountsOnAndRollsTheLetterAt20000(string current, string next)
        {
            var form = Ui.Main;
            Ui.Run(() => Ui.Get<TextBox>(form, "txtSerialNo").Text = current);
            Ui.Call(form, "SetNewSerialNumber");
            Assert.Equal(next, Ui.Get<string>(form, "NewSrNo"));
        }

        [Fact]
        public void StartFillsVehicleTypeMaterialAndCustomerFromTheDatabase()
        {
            var form = Ui.Main;
            Assert.Equal(new[] { "LORRY", "TRUCK", "TRACTOR" },
                Ui.Run(() => Ui.Get<ComboBox>(form, "drpVehicleType").Items.Cast<object>()
                    .Select(Ui.Get<ComboBox>(form, "drpVehicleType").GetItemText).ToArray()));
            Assert.Equal(new[] { "EMPTY", "SAND", "GRAVEL", "CEMENT" },
                Ui.Run(() => Ui.Get<ComboBox>(form, "drpMaterialName").Items.Cast<object>()
                    .Select(Ui.Get<ComboBox>(form, "drpMaterialName").GetItemText).ToArray()));
            Assert.Equal(2, Ui.Run(() => Ui.Get<ComboBox>(form, "drpCustomerName").Items.Count));
        }
    }
}
