/*
 * Plain data holder pairing a display name with a URL; UC_Help turns these into help links.
 */
namespace GarvedexEntity
{
    public class ZhuShouUrlEntity
    {
        public string name { get; set; }
        public string url { get; set; }
    }
}
