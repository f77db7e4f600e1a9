/*
 * Holds one customer record as plain settable properties: numeric code, name, three address lines,
 * city, pin code and phone.
 */
namespace WeighBill.Data
{
    public class Customer
    {
        public int CustomerCode { get; set; }

        public string CustomerName { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string Address3 { get; set; }

        public string City { get; set; }

        public string PinCode { get; set; }

        public string Phone { get; set; }

    }
}
