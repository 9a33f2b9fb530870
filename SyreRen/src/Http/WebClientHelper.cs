using System.Net;
using System.Text;
using SyreRen.Common;

namespace SyreRen.Http
{
    public static class WebClientHelper
    {
        /// <summary>
        /// Multipart upload (field "file") of a local file to ApiUrl + url; returns the reply text.
        /// </summary>
        public static string UploadFile(string url, string method, string fileName, string token)
        {
            using (WebClient client = new WebClient())
            {
                if (!string.IsNullOrEmpty(token))
                {
                    client.Headers.Add("Authorization", "Bearer " + token);
                }
                byte[] data = client.UploadFile(ConfigHelper.GetConfigValue("ApiUrl") + url, method.ToUpper(), fileName);
                return Encoding.UTF8.GetString(data);
            }
        }
    }
}
