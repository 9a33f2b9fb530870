/*
 * Package list entry from PackageApi.GetPackageList; price and year are strings.
 */
namespace GarvedexEntity
{
    public class PackageEntity
    {
        public string id { get; set; }
        public string alias { get; set; }
        public string price { get; set; }
        public string year { get; set; }
    }
}
