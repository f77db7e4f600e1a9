/*
 * Holds one vehicle row: its number, name, description, gross rate and tare rate.
 */
namespace WeighBill.Data
{
    public class Vehicle
    {
        public int VehicleNo { get; set; }
        public string VehicleName { get; set; }
        public string VehicleDescription { get; set; }
        public int GrossRate { get; set; }
        public int TareRate { get; set; }
    }
}
