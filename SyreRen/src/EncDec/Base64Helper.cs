using System;
using System.Text;

namespace SyreRen.EncDec
{
    public static class Base64Helper
    {
        /// <summary>
        /// Decodes base64 with the named encoding ("utf-8", "gbk"); on any failure the input comes back unchanged.
        /// </summary>
        public static string DecodeBase64(string encodingName, string base64)
        {
            try
            {
                return Encoding.GetEncoding(encodingName).GetString(Convert.FromBase64String(base64));
            }
            catch
            {
                return base64;
            }
        }
    }
}
