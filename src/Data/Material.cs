/*
 * Holds a material's number, name and description as plain properties.
 */
namespace WeighBill.Data
{
    public class Material
    {
        public int MaterialNo { get; set; }

        public string MaterialName { get; set; }

        public string Description { get; set; }
    }
}
