/*
 * Business record that YwApi.UpdaetYw and AddXsYw send whole, and that YwApi.GetNewestYw and
 * OrderApi.GetYwList return. fpinfo nests a YwFpEntity that is serialized along with it.
 */
namespace GarvedexEntity
{
    public class YwEntity
    {
        public string ywid { get; set; }
        public string orderId { get; set; }
        public string ywType { get; set; }
        public string keyno { get; set; }
        public string ywlx { get; set; }
        public string status { get; set; }
        public string bz { get; set; }
        public string xsXml { get; set; }
        public string productId { get; set; }
        public string serialno { get; set; }
        public YwFpEntity fpinfo { get; set; }
    }
}
