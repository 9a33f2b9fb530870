/*
 * Element of PackageApi.GetPackageFpList, holding money as a string.
 */
namespace GarvedexEntity
{
    public class PackageFpEntity
    {
        public string money { get; set; }
    }
}
