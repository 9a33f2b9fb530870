/*
 * Input for signing; the helper reads only data and cert, and always signs with SHA-1 through the
 * signing certificate.
 */
namespace ZaldaTo
{
    public class SOF_Pkcs1StringParam
    {
        public string data { get; set; }
        public string cert { get; set; }
        public string finger { get; set; }
        public string alg { get; set; }
        public string cryptoInterface { get; set; }
        public string defaultSelect { get; set; }
        public string noCertErr { get; set; }
    }
}
