/*
 * Element of ProductApi.GetProductListByPackageId, with four string fields.
 */
namespace GarvedexEntity
{
    public class ProductEntity
    {
        public string id { get; set; }
        public string name { get; set; }
        public string type { get; set; }
        public string remark { get; set; }
    }
}
