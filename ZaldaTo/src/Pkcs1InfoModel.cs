/*
 * Carries the signature, the source text and the optional Base64 certificate that PKCS1Verify
 * checks.
 */
namespace ZaldaTo
{
    public class Pkcs1InfoModel
    {
        public string singData { get; set; }
        public string srcData { get; set; }
        public string certData { get; set; }
    }
}
