/*
 * Project item returned by ItemApi and ZhuShouApi.ZhushouItemList. BindListCb binds id as the
 * value and name as the display text.
 */
namespace GarvedexEntity
{
    public class ItemEntity
    {
        public string id { get; set; }
        public string name { get; set; }
        public string itemUrl { get; set; }
        public string xwUrl { get; set; }
        public string onlinFlag { get; set; }
        public string itemType { get; set; }
        public string freemonth { get; set; }
    }
}
