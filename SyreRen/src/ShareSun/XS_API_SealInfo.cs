/*
 * Target type for the seal-info JSON that SealApplyHelper.GetSealInfo deserializes; sealinfo is
 * read into a DataTable.
 */
using System.Data;

namespace SyreRen.ShareSun
{
    /// <summary>
    /// 锁中签章信息，sealinfo列：sealname（"1-公章"）、sealdata（Base64图片）、sealtime（有效期）
    /// </summary>
    public class XS_API_SealInfo
    {
        public string projectname { get; set; }
        public string serial { get; set; }
        public DataTable sealinfo { get; set; }
    }
}
