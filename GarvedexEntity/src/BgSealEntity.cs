/*
 * Pairs an old and a new name, and ConfigEntity keeps a list of these in LisBg.
 */
namespace GarvedexEntity
{
    public class BgSealEntity
    {
        public string oldname { get; set; }
        public string newname { get; set; }
    }
}
