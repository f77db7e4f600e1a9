/*
 * Tests the data layer against the seed database. xUnit builds a new instance for each test, and
 * the constructor deletes the database file, so the next open rebuilds the seed data every time.
 * The Save helper writes weighments of one vehicle, KA01AB1234, through SaveWeighInfo. The tests
 * read them back through the serial, registration-number, base-serial, reminder and old-weight
 * queries, including the empty or null result for a vehicle with no rows.
 */
using System;
using System.Linq;
using WeighBill.Data;
using Xunit;

namespace WeighBill.Tests
{
    public class DataAccessTests
    {
        readonly DataAccess data = new DataAccess();

        public DataAccessTests() => Ui.ResetDatabase();

        /// <summary>Stores a weighment of KA01AB1234 (SAND by number and name, TRUCK, amount 120, customer 2).</summary>
        internal static void Save(string serial, string next, string status, string baseSerial, double gross, double tare, DateTime? tareTime = null) =>
            new DataAccess().SaveWeighInfo(new SaveWeight
            {
                NewSerialNo = next, SerialNo = serial, VehicleRegNo = "KA01AB1234", MaterialNo = 1, MaterialName = "SAND", VehicleNo = "2",
                GrossWeight = gross, TareWeight = tare, NetWeight = tare == 0 ? 0 : gross - tare, Amount = "120",
                WeighStatus = status, BaseSerialNo = baseSerial, ContainerNo = "", GrossTime = DateTime.Now,
                TareTime = tareTime, CustomerNo = 2
            });

        [Fact]
        public void SavedWeighmentIsWrittenWithTheNextSerialAndFoundByRegNo()
        {
            // On the seed database the next serial is A00001; saving with NewSerialNo A00002 moves
            // it on, as the next assert checks.
            Assert.Equal("A00001", data.GetAddNewWeighInfo().SerialNo);
            Save("A00001", "A00002", "N", "A00001", 15000, 0);

            Assert.Equal("A00002", data.GetAddNewWeighInfo().SerialNo);
            var billing = data.SelectRecordsFromDB("select * from WeighBilling").Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal("A00001", billing["srno"]);
            // The amount goes in as the string "120" and comes back from WeighBilling as the
            // number 120, beside customer code 2.
            Assert.Equal(120, billing["amount"]);
            Assert.Equal(2, billing["customercode"]);
            var found = data.GetWeighInfosByVehRegNo("KA01AB1234").Single();
            // A tare of 0 makes the helper store a net of 0, and the VehicleNo string "2" comes
            // back as the number 2.
            Assert.Equal(("A00001", "SAND", 15000, 0, 120, "N", 2),
                (found.SerialNo, found.MaterialName, found.GrossWeight.Value, found.TareWeight.Value, found.Amount.Value, found.WeighStatus, found.VehicleNo));
            Assert.Empty(data.GetWeighInfosByVehRegNo("KA99ZZ0000"));
        }

        [Fact]
        public void OpenWeighmentIsTheLatestNRowAndItsChainFollowsTheBaseSerial()
        {
            // With no weighment stored yet there is no open one, so the result is null.
            Assert.Null(data.GetRecentNewWeight("KA01AB1234"));
            Save("A00001", "A00002", "N", "A00001", 15000, 0);
            Save("A00002", "A00003", "O", "A00001", 15000, 6000, DateTime.Now);
            // A00001 (N) is closed by A00002 (O) on base A00001, and A00003 starts a new N on its
            // own base, so the latest N row is A00003.
            Save("A00003", "A00004", "N", "A00003", 14000, 0);

            Assert.Equal("A00003", data.GetRecentNewWeight("KA01AB1234").SerialNo);
            Assert.Equal(new[] { "A00001", "A00002" },
                data.GetWeightsByBaseSNoAndRegNo("A00001", "KA01AB1234").Select(w => w.SerialNo));
            // The old variant lists every N row of the vehicle, newest first: A00003, then A00001.
            Assert.Equal(new[] { "A00003", "A00001" }, data.GetRecentNewWeightOld("KA01AB1234").Select(w => w.SerialNo));
        }

        [Fact]
        public void ReminderIsReadForItsVehicleOnly()
        {
            // The reminder row is written with a plain insert run through DeleteRecordsFromDB.
            data.DeleteRecordsFromDB("insert into reminder (vehicleregno, remarks) values ('KA01AB1234', 'Permit expires')");
            Assert.Equal("Permit expires", data.GetReminder("KA01AB1234"));
            // A vehicle without a reminder gives an empty string, not null.
            Assert.Equal("", data.GetReminder("KA99ZZ0000"));
        }

        [Fact]
        public void OldWeightsOfAFirstWeighingWithoutTareHaveNoTareDate()
        {
            Save("A00001", "A00002", "N", "A00001", 15000, 0);

            // The second argument picks the weight. With 1 it returns the tare 0, with no date
            // because no TareTime was given. With 2 it returns the gross 15000 with its GrossTime.
            var tare = data.GetOldWeights("KA01AB1234", 1).Single();
            Assert.Equal((0, (DateTime?)null), (tare.Weight.Value, tare.WeighDate));
            var gross = data.GetOldWeights("KA01AB1234", 2).Single();
            Assert.Equal(15000, gross.Weight);
            Assert.NotNull(gross.WeighDate);
        }
    }
}
