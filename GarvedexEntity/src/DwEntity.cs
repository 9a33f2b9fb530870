/*
 * Plain record of three strings: id, name and cardNo.
 */
namespace GarvedexEntity
{
    public class DwEntity
    {
        public string id { get; set; }
        public string name { get; set; }
        public string cardNo { get; set; }
    }
}
