/*
 * Element type of the list that ZhuShouApi.ZhushouBHList fetches and caches; every field is a
 * string.
 */
namespace GarvedexEntity
{
    public class BHEntity
    {
        public string typeid { get; set; }
        public string name { get; set; }
        public string url { get; set; }
        public string isIe { get; set; }
        public string imgUrl { get; set; }
    }
}
