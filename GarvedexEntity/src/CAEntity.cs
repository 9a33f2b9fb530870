/*
 * Element type of ZhuShouApi.ZhushouCAList, whose raw JSON is cached as CAList.txt. jsnum and sort
 * are the only integer fields, and all the others are strings.
 */
namespace GarvedexEntity
{
    public class CAEntity
    {
        public string name { get; set; }
        public string vid { get; set; }
        public string pid { get; set; }
        public int jsnum { get; set; }
        public int sort { get; set; }
        public string registerPath { get; set; }
        public string startPathxp { get; set; }
        public string cspname { get; set; }
        public string keyNo { get; set; }
        public string containerNames { get; set; }
        public string ischange { get; set; }
    }
}
