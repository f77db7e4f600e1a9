using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WeighBill.Tests
{
    public class WeighFormTests
    {
        static object Field(object form, string name) =>
            form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        static void Call(object form, string name, params object[] args) =>
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

        [Theory]
        [InlineData("A00041", "A00042")]
        [InlineData("B19999", "B20000")]
        [InlineData("B20000", "C00001")]
        [InlineData("Z20000", "A00001")]
        public void NextSerialNumberCountsOnAndRollsTheLetterAt20000(string current, string next)
        {
            using (var form = new WeighForm())
            {
                ((TextBox)Field(form, "txtSerialNo")).Text = current;
                Call(form, "SetNewSerialNumber");
                Assert.Equal(next, Field(form, "NewSrNo"));
            }
        }
    }
}
