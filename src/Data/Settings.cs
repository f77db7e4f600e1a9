/*
 * Holds plain settable text values: last serial number, client name, two address lines, pin code
 * and phone.
 */
namespace WeighBill.Data
{
    public class Settings
    {
        public string LastSerialNo { get; set; }

        public string ClientName { get; set; }

        public string Address { get; set; }

        public string Address2 { get; set; }

        public string PinCode { get; set; }

        public string Phone { get; set; }

    }
}
