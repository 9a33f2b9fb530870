/*
 * Describes one certificate as a flat set of strings, and ConfigEntity.lisCert holds a list of
 * them. Keybits is the only integer field.
 */
namespace GarvedexEntity
{
    public class CertificateModel
    {
        public string CusType { get; set; }
        public string CusName { get; set; }
        public string Zjhm { get; set; }
        public string Zjlx { get; set; }
        public string NotAfterSystemTime { get; set; }
        public string SerialNumber { get; set; }
        public string CaName { get; set; }
        public string Subject { get; set; }
        public string CertType { get; set; }
        public int Keybits { get; set; }
        public string UserAge { get; set; }
    }
}
