/*
 * Input for opening an envelope: the cipher text and an optional Base64 certificate.
 */
namespace ZaldaTo
{
    public class SOF_EnvOpenParam
    {
        //待解密的数据
        public string data { get; set; }
        //解密证书，为空时弹窗选择
        //传入的证书信息
        public string encCertData { get; set; }
    }
}
