/*
 * Wraps a COM certificate collection to find one certificate and use it to sign, verify, seal
 * files or open envelopes. Every operation first builds a SOF_GetCertInfoParam and calls GetCertX.
 * GetCertX either wraps a given Base64 certificate, or loads installed ones, filters them by
 * subject, checks expiry and may ask the user to choose. GetCertInfoModel then flattens the result
 * into a CertInfoModel. Most operations come in two forms: a plain one that swallows errors and
 * returns a sentinel, and an SOF_ one that returns a ReturnModel with Status 1 and ErrorCode 0 on
 * success or an ErrorMsg otherwise.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Runtime.InteropServices;
using certreqLib;

namespace ZaldaTo
{
    internal static class OneCertHelper
    {
        /// <summary>
        /// 获取当前句柄
        /// </summary>
        /// <returns>The foreground window.</returns>
        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        public static extern IntPtr GetForegroundWindow();

        /// <summary>
        /// Signs data with a signing certificate and returns the library's signature string. It
        /// returns an empty string when no certificate is found or anything throws, and the reason
        /// from GetCertX is discarded.
        /// </summary>
        public static string PKCS1String(SOF_Pkcs1StringParam model)
        {
            string resData = "";
            try
            {
                certreqLib.ICertificateCollectionX certs = new certreqLib.CertificateCollectionX();
                SOF_GetCertInfoParam getCertModel = new SOF_GetCertInfoParam();
                if (!string.IsNullOrEmpty(model.cert))
                {
                    getCertModel.cert = model.cert;
                }            
                getCertModel.keyUsage = "32";//签名证书
                string msg = "";
                CertificateX cer = GetCertX(getCertModel, ref msg);
                if (cer != null)
                {
                    CertInfoModel certInfo = GetCertInfoModel(cer);
                    cer.DefaultP1Digest = "sha1";//签名摘要算法，默认sha1
                    String singeData = cer.PKCS1String(model.data);//签名
                    resData = singeData;
                }
            }
            catch (Exception ex)
            {
            }
            return resData;

        }
        #region 外层签名加密
        /// <summary>
        /// 外层签名加密
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static int ExtSealFile(SOF_ExtSealFileParam model)
        {
            int resData = -1;
            try
            {
                // Both paths are checked before any certificate lookup, so an empty path never
                // brings up the picker.
                if (string.IsNullOrEmpty(model.srcFile) || string.IsNullOrEmpty(model.dstFile))
                {
                    return resData;
                }
                certreqLib.ICertificateCollectionX certs = new certreqLib.CertificateCollectionX();
                SOF_GetCertInfoParam getCertModel = new SOF_GetCertInfoParam();
                if (!string.IsNullOrEmpty(model.encCertData))
                {
                    getCertModel.cert = model.encCertData;
                }
                getCertModel.keyUsage = "16";//加密证书
                string msg = "";
                CertificateX cer = GetCertX(getCertModel, ref msg);
                if (cer != null)
                {
                    CertInfoModel certInfo = GetCertInfoModel(cer);
                    // The cipher is set on the certificate before sealing; SOF_ExtOpen sets the
                    // same value before opening.
                    cer.DefaultCipher = "sm4-cbc";//算法
                    resData = cer.ExtSealFile(model.srcFile, model.dstFile);
                }
            }
            catch (Exception ex)
            {
            }
            return resData;

        }
        #endregion

        #region 外层解密验证
        /// <summary>
        /// 外层解密验证
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static string EnvOpen(SOF_EnvOpenParam model)
        {
            string resData = "";
            try
            {
                if (string.IsNullOrEmpty(model.data))
                {
                    return resData;
                }
                certreqLib.ICertificateCollectionX certs = new certreqLib.CertificateCollectionX();
                SOF_GetCertInfoParam getCertModel = new SOF_GetCertInfoParam();
                if (!string.IsNullOrEmpty(model.encCertData))
                {
                    getCertModel.cert = model.encCertData;
                }
                getCertModel.keyUsage = "16";//加密证书
                string msg = "";
                CertificateX cer = GetCertX(getCertModel, ref msg);
                if (cer != null)
                {
                    CertInfoModel certInfo = GetCertInfoModel(cer);
                    resData = cer.EnvOpen(model.data);
                }
            }
            catch (Exception ex)
            {
            }
            return resData;

        }
        #endregion
        /// <summary>
        /// Seals the same way as ExtSealFile but reports through a ReturnModel. On success Result
        /// holds the Base64 Content of the certificate used; on failure ErrorMsg holds the reason.
        /// </summary>
        public static ReturnModel SOF_ExtSealFile(SOF_ExtSealFileParam model)
        {
            ReturnModel returnModel = new ReturnModel();
            try
            {
                if (string.IsNullOrEmpty(model.srcFile) || string.IsNullOrEmpty(model.dstFile))
                {
                    returnModel.ErrorMsg = "待加密文件和加密后文件路径不能为空！";
                    return returnModel;
                }
                certreqLib.ICertificateCollectionX certs = new certreqLib.CertificateCollectionX();
                SOF_GetCertInfoParam getCertModel = new SOF_GetCertInfoParam();
                if (!string.IsNullOrEmpty(model.encCertData))
                {
                    getCertModel.cert = model.encCertData;
                }
                getCertModel.keyUsage = "16";//加密证书
                string msg = "";
                CertificateX cer = GetCertX(getCertModel, ref msg);
                // GetCertX's message is stored first; it is empty when a certificate was found,
                // and is replaced below if the library call fails.
                returnModel.ErrorMsg = msg;
                if (cer != null)
                {
                    CertInfoModel certInfo = GetCertInfoModel(cer);
                    cer.DefaultCipher = "sm4-cbc";//算法
                    int resData = cer.ExtSealFile(model.srcFile, model.dstFile);
                    // The library's return code counts as success only when it is 0; any other
                    // value takes its reason from cer.errorstring.
                    if (resData != 0)
                    {
                        returnModel.ErrorMsg = cer.errorstring;
                    }
                    else
                    {
                        returnModel.Status = 1;
                        returnModel.ErrorCode = 0;
                        returnModel.Result = certInfo.Content;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("SOF_ExtSealFile:{0}", ex.Message);
                returnModel.ErrorMsg = ex.Message;
            }
            return returnModel;

        }
        /// <summary>
        /// Opens an envelope and returns the plain text in Result. An empty result from EnvOpen
        /// counts as failure, so an envelope whose content is empty also reports cer.errorstring.
        /// </summary>
        public static ReturnModel SOF_ExtOpen(SOF_EnvOpenParam model)
        {
            ReturnModel returnModel = new ReturnModel();
            try
            {
                if (string.IsNullOrEmpty(model.data))
                {
                    returnModel.ErrorMsg = "密文不能为空！";
                    return returnModel;
                }
                certreqLib.ICertificateCollectionX certs = new certreqLib.CertificateCollectionX();
                SOF_GetCertInfoParam getCertModel = new SOF_GetCertInfoParam();
                if (!string.IsNullOrEmpty(model.encCertData))
                {
                    getCertModel.cert = model.encCertData;
                }
                getCertModel.keyUsage = "16";//加密证书
                string msg = "";
                CertificateX cer = GetCertX(getCertModel, ref msg);
                returnModel.ErrorMsg = msg;
                if (cer != null)
                {
                    CertInfoModel certInfo = GetCertInfoModel(cer);
                    cer.DefaultCipher = "sm4-cbc";//算法
                    string resData = cer.EnvOpen(model.data);
                    if (string.IsNullOrEmpty(resData))
                    {
                        returnModel.ErrorMsg = cer.errorstring;
                    }
                    else
                    {
                        returnModel.Status = 1;
                        returnModel.ErrorCode = 0;
                        returnModel.Result = resData;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("SOF_ExtSealFile:{0}", ex.Message);
                returnModel.ErrorMsg = ex.Message;
            }
            return returnModel;

        }

        /// <summary>
        /// Returns the Base64 of code's bytes in the named encoding, e.g. ("utf-8", "abc") gives
        /// "YWJj". GetBytes runs outside the try, so a null code or an unknown encoding name throws
        /// to the caller. The catch only guards the Base64 step, and on failure it returns the
        /// input unchanged.
        /// </summary>
        private static string EncodeBase64(string code_type, string code)
        {
            string encode = "";
            byte[] bytes = Encoding.GetEncoding(code_type).GetBytes(code);
            try
            {
                encode = Convert.ToBase64String(bytes);
            }
            catch
            {
                encode = code;
            }
            return encode;
        }

        /// <summary>
        /// Verifies a signature against srcData with a signing certificate and returns the
        /// library's result. It returns -1 when no certificate is found or anything throws,
        /// including a null srcData rejected inside EncodeBase64.
        /// </summary>
        public static int PKCS1Verify(Pkcs1InfoModel model)
        {
            int resData = -1;
            try
            {
                certreqLib.ICertificateCollectionX certs = new certreqLib.CertificateCollectionX();
                #region 使用签名证书
                SOF_GetCertInfoParam getCertModel = new SOF_GetCertInfoParam();
                if (!string.IsNullOrEmpty(model.certData))
                {
                    getCertModel.cert = model.certData;
                }
                getCertModel.keyUsage = "32";//签名证书
                string msg = "";
                CertificateX cer = GetCertX(getCertModel, ref msg);
                #endregion
                if (cer != null)
                {
                    ///这里为了和CertTools里面的输出一致，添加base64编码。注意：CertTools里面的PKCS1Verify接口第一个参数已经是以BASE64编码过的数据。
                    string src = EncodeBase64("utf-8", model.srcData);
                    resData = cer.PKCS1Verify(model.singData, src);
                }
            }
            catch (Exception ex)
            {
            }
            return resData;
        }
        /// <summary>
        /// Signs like PKCS1String, but its Result is the certificate's details with the signature
        /// placed in SignData, so one call returns both the signature and the signer's certificate.
        /// </summary>
        public static ReturnModel SOF_Pkcs1String(SOF_Pkcs1StringParam model)
        {
            ReturnModel returnModel = new ReturnModel();
            try
            {
                certreqLib.ICertificateCollectionX certs = new certreqLib.CertificateCollectionX();
                SOF_GetCertInfoParam getCertModel = new SOF_GetCertInfoParam();
                if (!string.IsNullOrEmpty(model.cert))
                {
                    getCertModel.cert = model.cert;
                }            
                getCertModel.keyUsage = "32";//签名证书
                string msg = "";
                CertificateX cer = GetCertX(getCertModel, ref msg);
                returnModel.ErrorMsg = msg;
                if (cer != null)
                {
                    CertInfoModel certInfo = GetCertInfoModel(cer);
                    cer.DefaultP1Digest = "sha1";//签名摘要算法，默认sha1
                    String singeData = cer.PKCS1String(model.data);//签名
                    // An empty signature is the library's failure signal; errorstring then
                    // replaces GetCertX's message.
                    if (string.IsNullOrEmpty(singeData))
                    {
                        returnModel.ErrorMsg = cer.errorstring;
                    }
                    else
                    {
                        certInfo.SignData = singeData;
                        returnModel.Status = 1;
                        returnModel.ErrorCode = 0;
                        returnModel.Result = certInfo;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("SOF_Pkcs1String:{0}", ex.Message);
                returnModel.ErrorMsg = ex.Message;
            }
            return returnModel;

        }
        /// <summary>
        /// Looks up a certificate with the given filter and returns its CertInfoModel in Result.
        /// With no certificate, Status stays 0 and ErrorCode stays 404 from the ReturnModel
        /// constructor, and ErrorMsg holds GetCertX's reason.
        /// </summary>
        public static ReturnModel SOF_GetCertInfo(SOF_GetCertInfoParam model)
        {
            ReturnModel returnModel = new ReturnModel();
            try
            {
                string msg = "";
                CertificateX cer = GetCertX(model, ref msg);
                returnModel.ErrorMsg = msg;
                if (cer != null)
                {
                    CertInfoModel certInfo = GetCertInfoModel(cer);
                    returnModel.Status = 1;
                    returnModel.ErrorCode = 0;
                    returnModel.Result = certInfo;
                }               
            }
            catch (Exception ex)
            {
                Console.WriteLine("SOF_GetCertInfo:{0}", ex.Message);
                returnModel.ErrorMsg = ex.Message;
            }
            return returnModel;
        }
        /// <summary>
        /// Returns the certificate's info, or null when GetCertX finds none. If GetCertInfoModel
        /// throws, the empty model created first is returned instead of null.
        /// </summary>
        public static CertInfoModel GetCertInfo(SOF_GetCertInfoParam model)
        {
            CertInfoModel certInfo = new CertInfoModel();
            try
            {
                string msg = "";
                CertificateX cer = GetCertX(model, ref msg);
                if (cer != null)
                {
                    certInfo = GetCertInfoModel(cer);
                }
                else
                {
                    certInfo = null;
                }
            }
            catch (Exception ex)
            {
            }
            return certInfo;
        }
        /// <summary>
        /// 读取数组指定下标值
        /// </summary>
        /// <param name="index"></param>
        /// <param name="strArr"></param>
        /// <returns></returns>
        private static string GetArrAt(string[] strArr, int index)
        {
            string retVal = "";
            try
            {
                if (strArr.Length - 1 < index)
                {
                    return "";
                }
                retVal = strArr[index];
            }
            catch (Exception)
            {
                retVal = "";
            }
            return retVal;
        }
        /// <summary>
        /// Returns inStr from position begin onward, e.g. ("X123", 1) gives "123". Null or empty
        /// gives "", and a string with no character at begin comes back whole, so ("X", 1) gives
        /// "X".
        /// </summary>
        private static string GetSubStr(string inStr, int begin)
        {
            string retVal = "";
            try
            {
                if (string.IsNullOrEmpty(inStr))
                {
                    return "";
                }
                if (inStr.Length - 1 < begin)
                {
                    return inStr;
                }
                retVal = inStr.Substring(begin);//1表示从第2位开始截取
            }
            catch (Exception)
            {
                retVal = "";
            }
            return retVal;
        }

        /// <summary>
        /// Takes the text after the first "CN =" (up to any second one) and before the next comma,
        /// splits it on '@' and joins parts 1 and 3. E.g. "CN = a@Xb@c@d, O = x" gives "Xb@d". A
        /// subject without "CN =", or with fewer than four '@' parts, throws inside the try and
        /// yields "".
        /// </summary>
        private static string GetCertNo(string subject)
        {
            string retVal = "";
            try
            {
                string[] descrs = subject.Split(new string[] { "CN =" }, StringSplitOptions.None)[1].Split(',')[0].Trim().Split('@');
                retVal = descrs[1] + "@" + descrs[3];
            }
            catch (Exception)
            {
                retVal = "";
            } 
            return retVal;
        }

        /// <summary>
        /// Copies the certificate's fields and derives the organisation values by splitting the
        /// whole subject, not just the CN, on '@'. With subject "CN = a@Xb@c@d, O = x" the parts
        /// are "CN = a", "Xb", "c" and "d, O = x", so OrgName is "c" and OrgCode is "b", which is
        /// part 1 without its first character. Version is always empty, and SignData is left for
        /// SOF_Pkcs1String.
        /// </summary>
        private static CertInfoModel GetCertInfoModel(CertificateX cer)
        {
            ///读取证书subject中的组织信息
            string[] descrs = cer.Subject.Split('@');
            string orgName = GetArrAt(descrs, 2);
            string orgCode = GetSubStr(GetArrAt(descrs, 1), 1);
            CertInfoModel certInfo = new CertInfoModel()
            {
                OrgName= orgName,
                OrgCode= orgCode,
                CertNo= GetCertNo(cer.Subject),
                Content = cer.Content,
                DeviceSN = cer.DeviceSN,
                Issuer = cer.Issuer,
                NotAfterSystemTime = cer.NotAfterSystemTime,
                NotAfterTimestamp = cer.NotAfterTimestamp,
                NotBeforeSystemTime = cer.NotBeforeSystemTime,
                NotBeforeTimestamp = cer.NotBeforeTimestamp,
                SerialNumber = cer.SerialNumber,
                SignatureAlgorithm = cer.SignatureAlgorithm,
                Subject = cer.Subject,
                ThumbprintMD5 = cer.ThumbprintMD5,
                ThumbprintSHA1 = cer.ThumbprintSHA1,
                Version = ""
            };
            return certInfo;
        }

        /// <summary>
        /// Returns one usable certificate or null, with msg giving the reason when null. A given
        /// Base64 certificate is wrapped directly, with no subject or expiry check; otherwise
        /// installed certificates are loaded and filtered. Any exception, such as a non-numeric
        /// keyUsage or an unparsable expiry date, ends in null with msg set to the exception
        /// message.
        /// </summary>
        public static CertificateX GetCertX(SOF_GetCertInfoParam model, ref string msg)
        {
            CertificateX cer = null;

            try
            {
                certreqLib.ICertificateCollectionX certs = new certreqLib.CertificateCollectionX();
                // Key usage and crypto interface are set on the collection before
                // CreateCertificateBase64 or Load, in both paths.
                if (!string.IsNullOrEmpty(model.keyUsage))
                {
                    certs.CF_KeyUsage = Int32.Parse(model.keyUsage);
                }
                certs.CryptoInterface = 1;
                if (!string.IsNullOrEmpty(model.cert))
                {
                    cer = certs.CreateCertificateBase64(model.cert);
                }
                else
                {
                    certs.Load();
                    int iCount = certs.Size;//获取证书个数
                    // The X509Certificate2 copies feed the standard picker below; the object
                    // returned is always a library CertificateX.
                    X509Certificate2Collection storeCollection = new X509Certificate2Collection();
                    CertificateX matchedCert = null;
                    for (int i = 0; i < iCount; i++)
                    {
                        CertificateX cert = certs.GetAt(i);
                        // Matches when the lower-cased subject contains "jshr" or "hrca" at any
                        // position after the first character; IndexOf returning 0 does not count.
                        if (cert.Subject.ToLower().IndexOf("jshr") > 0 || cert.Subject.ToLower().IndexOf("hrca") > 0)
                        {
                            byte[] bytes = Convert.FromBase64String(cert.Content);//获取证书的字节流
                            X509Certificate2 x509Certificate = new X509Certificate2(bytes);
                            storeCollection.Add(x509Certificate);
                            // Keeps only the last match, and it is used only when exactly one
                            // certificate matched.
                            matchedCert = cert;
                        }
                    }
                    if (storeCollection.Count > 0)
                    {
                        if (storeCollection.Count == 1)
                        {
                            CertificateX cert = matchedCert;
                            // Expiry is read by parsing NotAfterSystemTime with the current
                            // culture and comparing it to local DateTime.Now; a parse failure
                            // throws to the outer catch.
                            if (DateTime.Parse(cert.NotAfterSystemTime) > DateTime.Now)
                            {
                                cer = cert;
                            }
                            else
                            {
                                msg = "当前证书已经过期，请延期后再使用！";
                            }
                        }
                        else
                        {
                            // Two or more matches open a single-selection dialog owned by the
                            // foreground window; cancelling yields an empty collection.
                            X509Certificate2Collection scollection = X509Certificate2UI.SelectFromCollection(storeCollection, "选择证书", "", X509SelectionFlag.SingleSelection, GetForegroundWindow());
                            ///如果证书维修多个，就显示证书框让用户选择，并通过序列号获取
                            if (scollection.Count > 0)
                            {
                                X509Certificate2 x509Certificate = scollection[0];
                                // The chosen certificate is found again by serial number among all
                                // loaded certificates, not only the matched ones, compared as
                                // exact strings, and the first hit ends the loop. If none matches,
                                // null is returned with msg still empty.
                                for (int i = 0; i < iCount; i++)
                                {
                                    CertificateX cert = certs.GetAt(i);
                                    if (cert.SerialNumber == x509Certificate.SerialNumber)
                                    {
                                        if (DateTime.Parse(cert.NotAfterSystemTime) > DateTime.Now)
                                        {
                                            cer = cert;
                                        }
                                        else
                                        {
                                            msg = "当前证书已经过期，请延期后再使用！";
                                        }
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                msg = "请选择证书！";
                            }
                        }
                    }
                    else
                    {
                        msg = "未获取到证书！";
                    }
                }
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }
            return cer;

        }      
    }
}
