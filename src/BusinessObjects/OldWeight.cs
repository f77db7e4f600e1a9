/*
 * Carries one earlier weight reading for a vehicle, with its serial number and date.
 */
using System;

namespace WeighBill.BusinessObjects
{
    public class OldWeight
    {
        public string SerialNo { get; set; }
        public int? Weight { get; set; }
        public DateTime? WeighDate { get; set; }
        public string WeightAndWeighDate
        {
            get
            {
                // A null weight or date formats as empty text on its side of the dash.
                return Weight.ToString() + " - " + WeighDate.ToString();
            }
        }
    }
}
