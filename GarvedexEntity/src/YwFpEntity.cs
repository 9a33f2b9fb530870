/*
 * Nested in YwEntity.fpinfo and serialized with it. It has nineteen string fields, with the id
 * fields (businessid, orderid, ywId, itemId and the two package ids) beside the gmf and state
 * fields. jshj is also text, not a number.
 */
namespace GarvedexEntity
{
    public class YwFpEntity
    {
        public string id { get; set; }
        public string businessid { get; set; }
        public string orderid { get; set; }
        public string ywId { get; set; }
        public string itemId { get; set; }
        public string productPackageId { get; set; }
        public string productPackagePriceId { get; set; }
        public string gmfNssbh { get; set; }
        public string gmfMc { get; set; }
        public string gmfDzdh { get; set; }
        public string gmfYhzh { get; set; }
        public string gmfDzyx { get; set; }
        public string fpstate { get; set; }
        public string ywstate { get; set; }
        public string needfp { get; set; }
        public string fpType { get; set; }
        public string jshj { get; set; }
        public string fpqqlsh { get; set; }
        public string result { get; set; }
    }
}
