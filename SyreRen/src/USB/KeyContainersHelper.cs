/*
 * Deletes the key containers of a cryptographic service provider that hold any certificate from a
 * list of old ones, calling CryptoAPI in advapi32 directly. DelOldContainer gets every container
 * name from GetContainers. For each container, GetCertSerialNumber reads the certificate stored
 * with the signature key, then with the exchange key if the first did not match. DeleteKeySet runs
 * when either serial is in the list, and serials are compared in upper case on both sides. Each
 * helper opens its own provider handle. The first exception ends the whole loop and is only
 * logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using GarvedexEntity;
using SyreRen.Log;

namespace SyreRen.USB
{
    /// <summary>
    /// Key containers of a CSP through CryptoAPI (advapi32; Windows only).
    /// </summary>
    public static class KeyContainersHelper
    {
        /// <summary>
        /// These constants must hold the values of the CryptoAPI constants of the same names, since
        /// they are passed unchanged to the imported functions.
        /// </summary>
        private const int PROV_RSA_FULL = 1;
        private const uint CRYPT_VERIFYCONTEXT = 0xF0000000;
        private const uint CRYPT_DELETEKEYSET = 0x10;
        private const int PP_ENUMCONTAINERS = 2;
        private const int CRYPT_FIRST = 1;
        private const int CRYPT_NEXT = 2;
        private const int KP_CERTIFICATE = 26;

        /// <summary>
        /// CharSet.Unicode binds the wide CryptAcquireContextW entry point, so container and
        /// provider names are passed as UTF-16.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool CryptAcquireContext(out IntPtr hProv, string container, string provider, int provType, uint flags);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool CryptGetProvParam(IntPtr hProv, int param, byte[] data, ref int len, int flags);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool CryptGetUserKey(IntPtr hProv, int keySpec, out IntPtr hKey);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool CryptGetKeyParam(IntPtr hKey, int param, byte[] data, ref int len, int flags);

        [DllImport("advapi32.dll")]
        private static extern bool CryptDestroyKey(IntPtr hKey);

        [DllImport("advapi32.dll")]
        private static extern bool CryptReleaseContext(IntPtr hProv, int flags);

        /// <summary>
        /// 删除旧证书所在的密钥容器
        /// </summary>
        public static void DelOldContainer(List<CertificateModel> oldCerts, string cspName)
        {
            try
            {
                // A null oldCerts or a null SerialNumber throws here. That is caught below before
                // any container is touched, so nothing is deleted.
                List<string> serials = oldCerts.Select(u => u.SerialNumber.ToUpper()).ToList();
                foreach (string container in GetContainers(cspName))
                {
                    // AT_SIGNATURE 2 / AT_KEYEXCHANGE 1
                    if (serials.Contains(GetCertSerialNumber(cspName, container, 2)) || serials.Contains(GetCertSerialNumber(cspName, container, 1)))
                    {
                        // Because of the ||, the exchange key is read only if the signature key's
                        // serial did not match.
                        DeleteKeySet(cspName, container);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("DelOldContainer=" + ex.Message, ex);
            }
        }

        internal static List<string> GetContainers(string cspName)
        {
            List<string> list = new List<string>();
            IntPtr hProv;
            // CRYPT_VERIFYCONTEXT opens the provider without a container, which is all that
            // enumerating container names needs.
            if (!CryptAcquireContext(out hProv, null, cspName, PROV_RSA_FULL, CRYPT_VERIFYCONTEXT))
            {
                throw new Exception("CryptAcquireContext=" + Marshal.GetLastWin32Error());
            }
            try
            {
                byte[] data = new byte[1024];
                int len = data.Length;
                int flag = CRYPT_FIRST;
                // CryptGetProvParam returns false when no containers remain, or when a name does
                // not fit the 1024-byte buffer; either case ends the loop.
                while (CryptGetProvParam(hProv, PP_ENUMCONTAINERS, data, ref len, flag))
                {
                    list.Add(Encoding.Default.GetString(data, 0, len).TrimEnd('\0'));
                    // len must be reset before each call because the call overwrites it with the
                    // length it just returned. Only the first call uses CRYPT_FIRST, which starts
                    // the enumeration.
                    len = data.Length;
                    flag = CRYPT_NEXT;
                }
            }
            finally
            {
                CryptReleaseContext(hProv, 0);
            }
            return list;
        }

        /// <summary>
        /// Acquiring a context with CRYPT_DELETEKEYSET deletes the named container itself, so there
        /// is no handle to release afterwards. A failure throws with the Win32 error code;
        /// DelOldContainer catches that, which stops it at this container.
        /// </summary>
        internal static void DeleteKeySet(string cspName, string container)
        {
            IntPtr hProv;
            if (!CryptAcquireContext(out hProv, container, cspName, PROV_RSA_FULL, CRYPT_DELETEKEYSET))
            {
                throw new Exception("CryptAcquireContext=" + Marshal.GetLastWin32Error());
            }
            LogHelper.WriteLog("删除容器：" + cspName + " " + container, "DeleteKeySet");
        }

        /// <summary>
        /// Opens the named container, takes the key pair of the given spec and reads the
        /// certificate stored with it. It returns the certificate's serial in upper case, or an
        /// empty string when the container, key or certificate cannot be read. The certificate
        /// takes two calls: the first, with a null buffer, only reports its length in len, and the
        /// second fills a buffer of that size. If the bytes are not a certificate, X509Certificate2
        /// throws. The nested finally blocks free the key, then the context.
        /// </summary>
        private static string GetCertSerialNumber(string cspName, string container, int keySpec)
        {
            IntPtr hProv, hKey;
            if (!CryptAcquireContext(out hProv, container, cspName, PROV_RSA_FULL, 0))
            {
                return "";
            }
            try
            {
                if (!CryptGetUserKey(hProv, keySpec, out hKey))
                {
                    return "";
                }
                try
                {
                    int len = 0;
                    if (!CryptGetKeyParam(hKey, KP_CERTIFICATE, null, ref len, 0))
                    {
                        return "";
                    }
                    byte[] data = new byte[len];
                    CryptGetKeyParam(hKey, KP_CERTIFICATE, data, ref len, 0);
                    return new X509Certificate2(data).SerialNumber.ToUpper();
                }
                finally
                {
                    CryptDestroyKey(hKey);
                }
            }
            finally
            {
                CryptReleaseContext(hProv, 0);
            }
        }
    }
}
