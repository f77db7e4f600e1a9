/*
 * Holds one weighing record, as read from the weighmaster table or prefilled for a new entry. It
 * also supplies the extension that trims a date to whole seconds before the date is written to the
 * database.
 */
using System;

namespace WeighBill.BusinessObjects
{
    public static class DateTimeExtension
    {
        /// <summary>
        /// Drops milliseconds and smaller ticks and leaves Kind Unspecified, so 10:15:30.789
        /// becomes 10:15:30; the result always has a value despite the nullable return type.
        /// </summary>
        public static DateTime? ToMSAccessDateTime(this DateTime d)
        {
            return new DateTime(d.Year, d.Month, d.Day, d.Hour, d.Minute, d.Second);
        }
    }

    public class WeighInfo
    {
        public string SerialNo { get; set; }
        public string VehicleRegNo { get; set; }
        public int MaterialNo { get; set; }
        public string MaterialName { get; set; }
        public int? GrossWeight { get; set; }
        public int? TareWeight { get; set; }
        public int? NetWeight { get; set; }
        public DateTime? WeighDate { get; set; }
        public int? Amount { get; set; }
        public string WeighStatus { get; set; }
        public int VehicleNo { get; set; }
        public string VehicleName { get; set; }
        public string ContainerNo { get; set; }
        public DateTime? GrossWeightDate { get; set; }
        public DateTime? TareWeightDate { get; set; }
        public bool IsNew { get; set; }
        public int CustomerCode { get; set; }
    }
}
