/*
 * Gives callers a simple interface over OneCertHelper: each method packs its plain arguments into
 * a parameter object and returns the helper's result unchanged. Failure shows up only as a
 * sentinel: null for certificate info, an empty string for signing and opening, and a non-zero
 * code for sealing, because the plain helper methods drop the reason text. The interface here is
 * this namespace's own; inside namespace ZaldaTo its name hides the certreqLib interface of the
 * same name, which is why the helper spells out certreqLib.
 */
using certreqLib;

namespace ZaldaTo
{
    public interface ICertificateCollectionX
    {
        CertInfoModel GetCertInfo();
        CertInfoModel GetSignCertInfo();
        CertInfoModel GetEncCertInfo();
        string PKCS1String(string srcData,string certData);
        int PKCS1Verify(string singData, string srcData, string certData);
        int ExtSealFile(string srcFile, string dstFile, string encCertData = "");
        string EnvOpen(string data, string encCertData = "");
    }
    public class CertificateCollectionX : ICertificateCollectionX
    {
        #region 获取证书信息
        /// <summary>
        /// 获取证书信息
        /// </summary>
        /// <returns></returns>
        public CertInfoModel GetCertInfo()
        {
            // An empty parameter sets no keyUsage, so GetCertX does not set CF_KeyUsage and
            // filters installed certificates only by subject.
            return OneCertHelper.GetCertInfo(new SOF_GetCertInfoParam() { });
        }
        /// <summary>
        /// 获取签名证书信息
        /// </summary>
        /// <returns></returns>
        public CertInfoModel GetSignCertInfo()
        {
            // keyUsage is a numeric string that GetCertX parses into CF_KeyUsage; 32 is the value
            // the helper pairs with signing.
            return OneCertHelper.GetCertInfo(new SOF_GetCertInfoParam() { keyUsage = "32" });
        }
        /// <summary>
        /// 获取加密（信封）证书信息
        /// </summary>
        /// <returns></returns>
        public CertInfoModel GetEncCertInfo()
        {
            return OneCertHelper.GetCertInfo(new SOF_GetCertInfoParam() { keyUsage = "16" });
        }
        #endregion
        #region 签名证书
        /// <summary>
        /// 使用签名证书进行签名
        /// </summary>
        /// <param name="srcData">原数据</param>
        /// <returns></returns>
        public string PKCS1String(string srcData, string certData = "")
        {
            // An empty certData leaves cert unset, so the helper loads installed certificates and
            // may show a picker instead of using a given one.
            return OneCertHelper.PKCS1String(new SOF_Pkcs1StringParam()
            {
                cert = certData,
                data = srcData
            });
        }
        /// <summary>
        /// 验证签名
        /// </summary>
        /// <param name="singData">签名数据</param>
        /// <param name="srcData">原数据</param>
        /// <param name="certData">签名证书（非必填，为空时弹出证书选择框，不传证书返回null时，请使用请使用带证书参数的方法）</param>
        /// <returns></returns>
        public int PKCS1Verify(string singData, string srcData, string certData)
        {
            // The helper Base64-encodes srcData as UTF-8 before verifying, so pass the raw text
            // here, not an already encoded string.
            return OneCertHelper.PKCS1Verify(new Pkcs1InfoModel()
            {
                srcData = srcData,
                singData = singData,
                certData = certData
            });
        }
        #endregion
        #region 加密证书
        /// <summary>
        /// 文件签名加密-带签名信息(带文件签名)
        /// </summary>
        /// <param name="srcFile">原文件路径</param>
        /// <param name="dstFile">新文件路径</param>
        /// <param name="encCertData">加密证书（非必填，为空时弹出证书选择框，不传证书返回null时，请使用请使用带证书参数的方法）</param>
        /// <returns></returns>
        public int ExtSealFile(string srcFile, string dstFile, string encCertData = "")
        {
            // Returns the code from the library's ExtSealFile, which the SOF variant treats as
            // success only when 0; -1 comes from the helper for empty paths, no certificate or an
            // exception.
            return OneCertHelper.ExtSealFile(new SOF_ExtSealFileParam()
            {
                srcFile = srcFile,
                dstFile = dstFile,
                encCertData = encCertData,
            });
        }
        /// <summary>
        /// 文件解密-带签名信息验证
        /// </summary>
        /// <param name="data">加密后数据</param>
        /// <param name="encCertData">加密证书（非必填，为空时弹出证书选择框，不传证书返回null时，请使用请使用带证书参数的方法）</param>
        /// <returns>原信息</returns>
        public string EnvOpen(string data, string encCertData = "")
        {
            return OneCertHelper.EnvOpen(new SOF_EnvOpenParam()
            {
                encCertData = encCertData,
                data = data
            });
        }
        #endregion
    }
}
