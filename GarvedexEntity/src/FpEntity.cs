/*
 * Flat record of nine string properties. None of the API classes here read or write it.
 */
namespace GarvedexEntity
{
    public class FpEntity
    {
        public string id { get; set; }
        public string substanceId { get; set; }
        public string fpName { get; set; }
        public string fpNssbh { get; set; }
        public string dwdz { get; set; }
        public string dwdh { get; set; }
        public string dwyh { get; set; }
        public string dwzh { get; set; }
        public string fpEmail { get; set; }
    }
}
