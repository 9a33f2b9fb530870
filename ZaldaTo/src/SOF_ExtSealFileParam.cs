/*
 * Input for sealing a file; both paths must be non-empty, or the helper refuses before any
 * certificate lookup.
 */
namespace ZaldaTo
{
    public class SOF_ExtSealFileParam
    {
        public string srcFile { get; set; }
        public string dstFile { get; set; }
        //接收方证书，为空时弹窗选择
        //传入的证书信息
        public string encCertData { get; set; }
    }
}
