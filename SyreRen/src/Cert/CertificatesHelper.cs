/*
 * Deletes certificates from the current user's personal (My) store, either those whose subject
 * contains a fixed marker or every one whose issuer lacks a fixed marker. Each method opens the
 * store read-write and requires it to already exist. Any exception, including a failed open, is
 * logged and swallowed, so callers get no signal of failure.
 */
using SyreRen.Log;
using System;
using System.Security.Cryptography.X509Certificates;

namespace SyreRen.Cert
{
    public static class CertificatesHelper
    {

        /// <summary>
        /// Removes each certificate whose lowercased subject contains the marker at an index
        /// greater than 0; a certificate that does not match is left in place.
        /// </summary>
        public static void ClearIECerts()
        {

            try
            {
                X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadWrite | OpenFlags.OpenExistingOnly);
                X509Certificate2Collection certs = store.Certificates;
                foreach (X509Certificate2 cer in certs)
                {
                    if (cer.Subject.ToLower().IndexOf("jshr") > 0)
                    {
                        store.Remove(cer);
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("ClearIECerts=" + ex.Message, ex);
            }
        }
        /// <summary>
        /// Removes every certificate in the store except those whose issuer contains the fixed
        /// marker at an index greater than 0.
        /// </summary>
        public static void ClearAllIECerts()
        {

            try
            {
                X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadWrite | OpenFlags.OpenExistingOnly);
                X509Certificate2Collection certs = store.Certificates;
                foreach (X509Certificate2 cer in certs)
                {
                    string v = cer.Issuer;
                    if (v.IndexOf("DigiCert") > 0)
                    {
                       
                    }
                    else
                        store.Remove(cer);
                }

            }
            catch (Exception ex)
            {
                // Logs with the same prefix as ClearIECerts, so the log line alone does not show
                // which of the two methods failed.
                LogHelper.WriteLog("ClearIECerts=" + ex.Message, ex);
            }
        }
    }
}
