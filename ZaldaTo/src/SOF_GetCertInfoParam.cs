/*
 * Filter for GetCertX, which reads only cert and keyUsage; keyUsage is a numeric string parsed
 * with Int32.Parse.
 */
namespace ZaldaTo
{
    public class SOF_GetCertInfoParam
    {
        public string cert { get; set; }
        public string finger { get; set; }
        public string subjectContains { get; set; }
        public string issuerContains { get; set; }
        public string keyUsage { get; set; }
        public string cryptoInterface { get; set; }
        public string defaultSelect { get; set; }
        public string noCertErr { get; set; }
    }
}
