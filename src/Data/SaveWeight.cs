/*
 * Gathers the values for saving one weighing: the fields inserted into WeighMaster, the amount and
 * customer for WeighBilling, and the next serial number written to lastserialno. A null GrossTime
 * or TareTime is stored as a NULL date.
 */
using System;

namespace WeighBill.Data
{
    public class SaveWeight
    {
        public string NewSerialNo { get; set; }
        public string SerialNo { get; set; }
        public string VehicleRegNo { get; set; }
        public string MaterialName { get; set; }
        public int MaterialNo { get; set; }
        public string VehicleNo { get; set; }
        public string VehicleType { get; set; }
        public double GrossWeight { get; set; }
        public double TareWeight { get; set; }
        public double NetWeight { get; set; }
        public string Amount { get; set; }
        public string WeighStatus { get; set; }
        public string BaseSerialNo { get; set; }
        public string ContainerNo { get; set; }
        public DateTime? GrossTime { get; set; }
        public DateTime? TareTime { get; set; }
        public DateTime? WeighDate { get; set; }
        public int CustomerNo { get; set; }
    }
}
