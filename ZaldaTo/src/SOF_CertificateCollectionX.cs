/*
 * Exposes the ReturnModel form of each certificate operation by forwarding straight to
 * OneCertHelper, so callers get a status, error code, message and result object instead of bare
 * sentinels. The three info methods differ only in the keyUsage filter they pass: none, "32" for
 * signing or "16" for encryption. No state is kept between calls; each call builds a new
 * certificate collection and may show the picker again.
 */
using certreqLib;

namespace ZaldaTo
{
    public interface ISOF_CertificateCollectionX
    {
        ReturnModel SOF_Pkcs1String(SOF_Pkcs1StringParam model);
        ReturnModel SOF_GetCertInfo();
        ReturnModel SOF_GetEncCertInfo();
        ReturnModel SOF_GetSignCertInfo();
        ReturnModel SOF_ExtSealFile(SOF_ExtSealFileParam model);
        ReturnModel SOF_ExtOpen(SOF_EnvOpenParam model);
    }
    public class SOF_CertificateCollectionX : ISOF_CertificateCollectionX
    {
        /// <summary>
        /// PKCS1签名
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ReturnModel SOF_Pkcs1String(SOF_Pkcs1StringParam model)
        {
            // On success Result is a CertInfoModel whose SignData holds the signature.
            return OneCertHelper.SOF_Pkcs1String(model);
        }
        /// <summary>
        /// 获取证书信息
        /// </summary>
        /// <returns></returns>
        public ReturnModel SOF_GetCertInfo()
        {
            return OneCertHelper.SOF_GetCertInfo(new SOF_GetCertInfoParam() { });
        }
        /// <summary>
        /// 获取签名证书
        /// </summary>
        /// <returns></returns>
        public ReturnModel SOF_GetSignCertInfo()
        {
            return OneCertHelper.SOF_GetCertInfo(new SOF_GetCertInfoParam() { keyUsage= "32" });
        }
        /// <summary>
        /// 获取加密证书
        /// </summary>
        /// <returns></returns>
        public ReturnModel SOF_GetEncCertInfo()
        {
            return OneCertHelper.SOF_GetCertInfo(new SOF_GetCertInfoParam() { keyUsage = "16" });
        }
        /// <summary>
        /// On success Result is the Base64 content of the certificate used to seal.
        /// </summary>
        public ReturnModel SOF_ExtSealFile(SOF_ExtSealFileParam model)
        {
            return OneCertHelper.SOF_ExtSealFile(model);
        }
        public ReturnModel SOF_ExtOpen(SOF_EnvOpenParam model)
        {
            return OneCertHelper.SOF_ExtOpen(model);
        }
    }
}
