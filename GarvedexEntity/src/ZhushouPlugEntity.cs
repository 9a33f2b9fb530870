/*
 * Plain data holder pairing a name with a URL; UC_Help lists these as download links.
 */
namespace GarvedexEntity
{
    public class ZhushouPlugEntity
    {
        public string name { get; set; }
        public string url { get; set; }
    }
}
