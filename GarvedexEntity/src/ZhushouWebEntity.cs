/*
 * Data holder for one web entry: name, URL, an isIe flag and scurl, all strings.
 */
namespace GarvedexEntity
{
    public class ZhushouWebEntity
    {
        public string name { get; set; }
        public string url { get; set; }
        public string isIe { get; set; }
        public string scurl { get; set; }
    }
}
