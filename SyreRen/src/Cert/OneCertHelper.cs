/*
 * Reads certificates from the hardware key through the certreqLib collection and turns each one
 * into a CertificateModel. LoadCerts is the only path to the key: it sets a usage value and an
 * interface value on a new collection, loads it and copies the items into a list. GetCertInfo and
 * GeCerttList wrap their results in a RetEntity. Its code is "200" on success and "500" with the
 * exception message on failure, and it stays unset with only msg filled when nothing is found.
 * DeleteContainer works on key containers by CSP name rather than on certificates.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using certreqLib;
using GarvedexEntity;
using SyreRen.Log;
using SyreRen.USB;

namespace SyreRen.Cert
{
    public static class OneCertHelper
    {
        /// <summary>
        /// 获取签名证书信息，ouFilter为空时不过滤
        /// </summary>
        public static RetEntity<CertificateModel> GetCertInfo(string ouFilter)
        {
            RetEntity<CertificateModel> retEntity = new RetEntity<CertificateModel>();
            try
            {
                foreach (CertificateX cert in LoadCerts(32))
                {
                    // Returns the first usage-32 certificate whose subject contains ouFilter,
                    // lower-casing both sides so the match ignores case; a null or empty filter
                    // takes the first certificate.
                    if (string.IsNullOrEmpty(ouFilter) || cert.Subject.ToLower().IndexOf(ouFilter.ToLower()) > -1)
                    {
                        retEntity.code = "200";
                        retEntity.data = GetCertificateModel(cert, "签名");
                        return retEntity;
                    }
                }
                retEntity.msg = "未获取到证书";
            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                LogHelper.WriteLog("GetCertInfo=" + ex.Message, ex);
            }
            return retEntity;
        }

        /// <summary>
        /// 获取签名和加密证书列表
        /// </summary>
        public static RetEntity<List<CertificateModel>> GeCerttList(List<string> cspNames)
        {
            RetEntity<List<CertificateModel>> retEntity = new RetEntity<List<CertificateModel>>();
            try
            {
                // cspNames is only checked for presence; the loading below does not use the names.
                if (cspNames == null || cspNames.Count == 0)
                {
                    retEntity.msg = "未获取到CSP";
                    return retEntity;
                }
                List<CertificateModel> list = new List<CertificateModel>();
                // Usage-32 certificates come first, labelled 签名, then usage-16 ones labelled 加密,
                // so the result list keeps that grouping.
                foreach (CertificateX cert in LoadCerts(32))
                {
                    list.Add(GetCertificateModel(cert, "签名"));
                }
                foreach (CertificateX cert in LoadCerts(16))
                {
                    list.Add(GetCertificateModel(cert, "加密"));
                }
                if (list.Count == 0)
                {
                    retEntity.msg = "未获取到证书";
                    return retEntity;
                }
                retEntity.code = "200";
                retEntity.data = list;
            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                LogHelper.WriteLog("GeCerttList=" + ex.Message, ex);
            }
            return retEntity;
        }

        /// <summary>
        /// 获取国密锁的设备序列号
        /// </summary>
        public static string GetSMKeyNo()
        {
            try
            {
                // Gives the device serial of the first usage-32 certificate, or an empty string
                // when there is none or the load throws.
                List<CertificateX> certs = LoadCerts(32);
                if (certs.Count > 0)
                {
                    return certs[0].DeviceSN;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("GetSMKeyNo=" + ex.Message, ex);
            }
            return "";
        }

        /// <summary>
        /// 删除锁中除keepContainer外的证书容器
        /// </summary>
        public static void DeleteContainer(string keyNo, string cspName, string keepContainer)
        {
            try
            {
                // Every container of the CSP except keepContainer is deleted; an exception stops
                // the remaining deletions and is only logged together with keyNo.
                foreach (string container in KeyContainersHelper.GetContainers(cspName))
                {
                    if (container != keepContainer)
                    {
                        KeyContainersHelper.DeleteKeySet(cspName, container);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("DeleteContainer=" + keyNo + " " + ex.Message, ex);
            }
        }

        private static List<CertificateX> LoadCerts(int keyUsage)
        {
            ICertificateCollectionX certs = new CertificateCollectionX();
            certs.CF_KeyUsage = keyUsage;
            certs.CryptoInterface = 1;
            certs.Load();
            List<CertificateX> list = new List<CertificateX>();
            for (int i = 0; i < certs.Size; i++)
            {
                list.Add(certs.GetAt(i));
            }
            return list;
        }

        /// <summary>
        /// Subject: "C = CN, O = ..., OU = ..., CN = 类型@证件类型+证件号码@名称@序号"
        /// </summary>
        private static CertificateModel GetCertificateModel(CertificateX cert, string userAge)
        {
            // Example: for a subject ending in "CN = 1@0123456789@Name@01", descrs[0] ends in "CN
            // = 1", so CertType is "1". descrs[1] "0123456789" gives Zjlx "0" and Zjhm
            // "123456789", and descrs[2] gives CusName "Name".
            string[] descrs = cert.Subject.Split('@');
            string zj = descrs.Length > 1 ? descrs[1] : "";
            X509Certificate2 x509 = new X509Certificate2(Convert.FromBase64String(cert.Content));
            RSA rsa = x509.GetRSAPublicKey();
            CertificateModel model = new CertificateModel();
            model.UserAge = userAge;
            model.Subject = cert.Subject;
            model.SerialNumber = cert.SerialNumber;
            model.NotAfterSystemTime = cert.NotAfterSystemTime;
            // An issuer that mentions the fixed CA name in any letter case yields that name.
            // Otherwise CaName is the text after the first "CN = " up to the next comma, or empty
            // when there is none.
            model.CaName = cert.Issuer.ToUpper().IndexOf("CFCA") > -1 ? "CFCA" : Regex.Match(cert.Issuer, "CN = ([^,]*)").Groups[1].Value;
            model.CertType = Regex.Match(descrs[0], "CN = (.*)$").Groups[1].Value;
            model.Zjlx = zj.Length > 0 ? zj.Substring(0, 1) : "";
            model.Zjhm = zj.Length > 0 ? zj.Substring(1) : "";
            model.CusName = descrs.Length > 2 ? descrs[2] : "";
            // A Zjlx of "0" makes the customer type "02"; any other value, including an empty one,
            // makes it "01".
            model.CusType = model.Zjlx == "0" ? "02" : "01";
            // SM2 keys: the public key point 04||X||Y
            model.Keybits = rsa != null ? rsa.KeySize : (x509.PublicKey.EncodedKeyValue.RawData.Length - 1) * 4;
            return model;
        }
    }
}
