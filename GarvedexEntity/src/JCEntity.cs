/*
 * Element type of ZhuShouApi.ZhushouJCList, with two string fields.
 */
namespace GarvedexEntity
{
    public class JCEntity
    {
        public string name { get; set; }
        public string type { get; set; }
    }
}
