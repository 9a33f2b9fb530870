/*
 * One order attachment. UpdateOrderFj finds it by fileType and saves it with a new filePath via
 * PUT.
 */
namespace GarvedexEntity
{
    public class OrderFileEntity
    {
        public string id { get; set; }
        public string orderid { get; set; }
        public string fileType { get; set; }
        public string filePath { get; set; }
        public string fileName { get; set; }
        public string base64 { get; set; }
    }
}
