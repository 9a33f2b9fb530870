/*
 * One dictionary entry. OrderApi.GetStatusName matches on DictValue and returns DictLabel.
 */
namespace GarvedexEntity
{
    public class DicEntity
    {
        public string DictLabel { get; set; }
        public string DictValue { get; set; }
    }
}
