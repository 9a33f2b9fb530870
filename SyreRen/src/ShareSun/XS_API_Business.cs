/*
 * Carries one seal business's businessid and keysn values as plain strings.
 */
namespace SyreRen.ShareSun
{
    /// <summary>
    /// 签章业务（business XML）
    /// </summary>
    public class XS_API_Business
    {
        public string businessid { get; set; }
        public string keysn { get; set; }
    }
}
