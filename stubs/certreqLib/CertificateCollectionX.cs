// Stand-in for the certreqLib COM control's CertificateCollectionX: the certificates of the plugged-in virtual USB keys.
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using KeyDevice;

namespace certreqLib
{
    public class CertificateCollectionX : ICertificateCollectionX
    {
        private List<CertificateX> certs = new List<CertificateX>();

        /// <summary>32 签名证书, 16 加密证书, 0 全部</summary>
        public int CF_KeyUsage { get; set; }

        public int CryptoInterface { get; set; }

        public int Size
        {
            get { return certs.Count; }
        }

        public CertificateX GetAt(int pos)
        {
            return certs[pos];
        }

        public CertificateX CreateCertificateBase64(string data)
        {
            X509Certificate2 cert = new X509Certificate2(Convert.FromBase64String(data));
            foreach (VirtualKey key in VirtualKey.Plugged())
            {
                foreach (X509Certificate2 c in key.LoadCerts(CF_KeyUsage))
                {
                    if (c.Thumbprint == cert.Thumbprint) return new CertificateX(c, key.deviceSN);
                }
            }
            return new CertificateX(cert, "");
        }

        public int Load()
        {
            certs.Clear();
            foreach (VirtualKey key in VirtualKey.Plugged())
            {
                foreach (X509Certificate2 c in key.LoadCerts(CF_KeyUsage))
                {
                    certs.Add(new CertificateX(c, key.deviceSN));
                }
            }
            return 0;
        }
    }
}
