/*
 * Carries the fields copied from one certificate, plus values parsed out of its subject and, after
 * signing, the signature. OneCertHelper.GetCertInfoModel fills it, and SOF_Pkcs1String adds
 * SignData.
 */
using System;

namespace ZaldaTo
{
    public class CertInfoModel
    {
        public string OrgName { get; set; }
        public string OrgCode { get; set; }
        public string CertType { get; set; }
        public string Content { get; set; }
        public string DeviceSN { get; set; }
        public string Issuer { get; set; }
        public string NotAfterSystemTime { get; set; }
        /// <summary>
        /// Copied as an int from the certificate; the expiry check in GetCertX parses
        /// NotAfterSystemTime, not this value.
        /// </summary>
        public int NotAfterTimestamp { get; set; }
        public string NotBeforeSystemTime { get; set; }
        public int NotBeforeTimestamp { get; set; }
        public string SerialNumber { get; set; }
        public string SignatureAlgorithm { get; set; }
        public string Subject { get; set; }
        public string ThumbprintMD5 { get; set; }
        public string ThumbprintSHA1 { get; set; }
        public string Version { get; set; }
        public string SignData{ get; set; }
        public string CertNo { get; set; }

    }
}
