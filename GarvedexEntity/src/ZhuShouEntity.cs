/*
 * Plain data holder for an update flag and a version, both kept as text.
 */
namespace GarvedexEntity
{
    public class ZhuShouEntity
    {
        public string isUpdate { get; set; }
        public string version { get; set; }
    }
}
