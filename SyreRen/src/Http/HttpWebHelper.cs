/*
 * Sends HTTP requests to paths under the configured ApiUrl and returns the reply body as text.
 * Both GetReqData overloads build a body and content type and pass them to Send, which adds a
 * bearer token when one is given. A non-success status surfaces as the WebException thrown by
 * GetResponse, which is not caught here.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using SyreRen.Common;

namespace SyreRen.Http
{
    public static class HttpWebHelper
    {
        /// <summary>
        /// Sends body as JSON to ApiUrl + url and returns the reply text.
        /// </summary>
        public static string GetReqData(string url, string body, string method, string token)
        {
            return Send(url, method, "application/json;charset=UTF-8", body, token);
        }

        /// <summary>
        /// Posts the parameters as x-www-form-urlencoded.
        /// </summary>
        public static string GetReqData(string url, Dictionary<string, string> form, string method, string token)
        {
            // Keys and values are URL-encoded, and null values become empty, so a:"x y" with
            // b:null gives "a=x+y&b=".
            string body = string.Join("&", form.Select(u => WebUtility.UrlEncode(u.Key) + "=" + WebUtility.UrlEncode(u.Value ?? "")));
            return Send(url, method, "application/x-www-form-urlencoded;charset=UTF-8", body, token);
        }

        private static string Send(string url, string method, string contentType, string body, string token)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ConfigHelper.GetConfigValue("ApiUrl") + url);
            request.Method = method.ToUpper();
            if (!string.IsNullOrEmpty(token))
            {
                request.Headers["Authorization"] = "Bearer " + token;
            }
            // A body is written only when it is non-empty. A non-GET request without one sends
            // Content-Length 0, so it still carries a length header.
            if (!string.IsNullOrEmpty(body))
            {
                byte[] data = Encoding.UTF8.GetBytes(body);
                request.ContentType = contentType;
                request.ContentLength = data.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
            }
            else if (request.Method != "GET")
            {
                request.ContentLength = 0;
            }
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                // The reply is read as UTF-8 regardless of any charset the server declares.
                return reader.ReadToEnd();
            }
        }
    }
}
