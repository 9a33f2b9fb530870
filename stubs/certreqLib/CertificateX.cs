// Stand-in for the certreqLib COM control's CertificateX: one certificate of a virtual USB key, signing (PKCS#1)
// and sealing files to it (the cipher key wrapped with the certificate's RSA key, the data in DefaultCipher).
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

namespace certreqLib
{
    public class CertificateX
    {
        private X509Certificate2 cert;

        public CertificateX(X509Certificate2 cert, string deviceSN)
        {
            this.cert = cert;
            DeviceSN = deviceSN;
        }

        public string DeviceSN { get; private set; }
        public string DefaultP1Digest { get; set; } = "sha1";
        public string DefaultCipher { get; set; } = "sm4-cbc";
        public string errorstring { get; private set; } = "";

        public string Subject => Name(cert.SubjectName);
        public string Issuer => Name(cert.IssuerName);
        public string SerialNumber => cert.SerialNumber;
        public string Content => Convert.ToBase64String(cert.RawData);
        public string SignatureAlgorithm => cert.SignatureAlgorithm.FriendlyName;
        public string ThumbprintSHA1 => cert.Thumbprint;
        public string ThumbprintMD5 => string.Concat(MD5.Create().ComputeHash(cert.RawData).Select(b => b.ToString("X2")));
        public string NotAfterSystemTime => cert.NotAfter.ToString("yyyy-MM-dd HH:mm:ss");
        public string NotBeforeSystemTime => cert.NotBefore.ToString("yyyy-MM-dd HH:mm:ss");
        public int NotAfterTimestamp => (int)new DateTimeOffset(cert.NotAfter).ToUnixTimeSeconds();
        public int NotBeforeTimestamp => (int)new DateTimeOffset(cert.NotBefore).ToUnixTimeSeconds();

        /// <summary>"C = CN, O = ..., OU = ..., CN = ..." in the certificate's order</summary>
        private static string Name(X500DistinguishedName dn)
        {
            string[] parts = dn.Decode(X500DistinguishedNameFlags.UseNewLines | X500DistinguishedNameFlags.DoNotUseQuotes)
                .Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            return string.Join(", ", parts.Select(p => p.Substring(0, p.IndexOf('=')).Trim() + " = " + p.Substring(p.IndexOf('=') + 1).Trim()));
        }

        private IBufferedCipher Cipher(bool encrypt, byte[] key, byte[] iv)
        {
            IBufferedCipher c = CipherUtilities.GetCipher(DefaultCipher.Replace('-', '/').ToUpper() + "/PKCS7Padding");
            c.Init(encrypt, new ParametersWithIV(new KeyParameter(key), iv));
            return c;
        }

        /// <summary>PKCS#1 signature of the UTF-8 data, base64; "" on failure (see errorstring)</summary>
        public string PKCS1String(string data)
        {
            try
            {
                if (!cert.HasPrivateKey)
                {
                    errorstring = "证书没有对应的私钥！";
                    return "";
                }
                byte[] sign = cert.GetRSAPrivateKey().SignData(Encoding.UTF8.GetBytes(data), new HashAlgorithmName(DefaultP1Digest.ToUpper()), RSASignaturePadding.Pkcs1);
                return Convert.ToBase64String(sign);
            }
            catch (Exception ex)
            {
                errorstring = ex.Message;
                return "";
            }
        }

        /// <summary>Verifies a PKCS1String signature of the base64 source data; 0 = valid</summary>
        public int PKCS1Verify(string sign, string src)
        {
            try
            {
                if (cert.GetRSAPublicKey().VerifyData(Convert.FromBase64String(src), Convert.FromBase64String(sign), new HashAlgorithmName(DefaultP1Digest.ToUpper()), RSASignaturePadding.Pkcs1))
                {
                    return 0;
                }
                errorstring = "验证签名失败！";
            }
            catch (Exception ex)
            {
                errorstring = ex.Message;
            }
            return -1;
        }

        /// <summary>Seals srcFile to this certificate into dstFile (base64 of wrapped key + iv + cipher text); 0 = done</summary>
        public int ExtSealFile(string srcFile, string dstFile)
        {
            try
            {
                byte[] key = new byte[16], iv = new byte[16];
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                {
                    rng.GetBytes(key);
                    rng.GetBytes(iv);
                }
                byte[] wrapped = cert.GetRSAPublicKey().Encrypt(key, RSAEncryptionPadding.Pkcs1);
                byte[] data = Cipher(true, key, iv).DoFinal(File.ReadAllBytes(srcFile));
                File.WriteAllText(dstFile, Convert.ToBase64String(wrapped.Concat(iv).Concat(data).ToArray()));
                return 0;
            }
            catch (Exception ex)
            {
                errorstring = ex.Message;
                return -1;
            }
        }

        /// <summary>Opens what ExtSealFile wrote with the private key; the original text, "" on failure</summary>
        public string EnvOpen(string data)
        {
            try
            {
                if (!cert.HasPrivateKey)
                {
                    errorstring = "证书没有对应的私钥！";
                    return "";
                }
                byte[] env = Convert.FromBase64String(data);
                RSA rsa = cert.GetRSAPrivateKey();
                int n = rsa.KeySize / 8;
                byte[] key = rsa.Decrypt(env.Take(n).ToArray(), RSAEncryptionPadding.Pkcs1);
                byte[] plain = Cipher(false, key, env.Skip(n).Take(16).ToArray()).DoFinal(env.Skip(n + 16).ToArray());
                return Encoding.UTF8.GetString(plain);
            }
            catch (Exception ex)
            {
                errorstring = ex.Message;
                return "";
            }
        }
    }
}
