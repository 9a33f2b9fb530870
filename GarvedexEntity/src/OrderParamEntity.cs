/*
 * Filter for OrderApi.GetWebList; pageSize is an int and is put into the query unescaped.
 */
namespace GarvedexEntity
{
    public class OrderParamEntity
    {
        public string statusCode { get; set; }
        public int pageSize { get; set; }
        public string cusname { get; set; }
    }
}
