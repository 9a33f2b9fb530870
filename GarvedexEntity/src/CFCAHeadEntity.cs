/*
 * Head part of CFCAResponseQueryEntity, carrying a Code and a Message string.
 */
namespace GarvedexEntity
{
    public class CFCAHeadEntity
    {
        public string Code { get; set; }
        public string Message { get; set; }
    }
}
