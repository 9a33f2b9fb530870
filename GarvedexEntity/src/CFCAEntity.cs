/*
 * One certificate record inside CFCABodyEntity.Certlist, read through XmlSerializer, so element
 * names must match these property names exactly. KeyLength and Period are integers, and NotAfter
 * and every other field stay strings.
 */
namespace GarvedexEntity
{
    public class CFCAEntity
    {
        public string ApplyName { get; set; }
        public int KeyLength { get; set; }
        public string Csr { get; set; }
        public int Period { get; set; }
        public string NotAfter { get; set; }
        public string SerialNo { get; set; }
        public string TemplateId { get; set; }
        public string SubscriberName { get; set; }
        public string IdentificationType { get; set; }
        public string IdentificationNo { get; set; }
        public string Email { get; set; }
        public string ExtensionInfo { get; set; }
        public string SignatureCert { get; set; }
        public string EncryptionCert { get; set; }
        public string EncryptionPrivateKey { get; set; }
        public string CertStatus { get; set; }
    }
}
