/*
 * Backend calls in these API classes go through GetRet. It sends the request through HttpWebHelper
 * with the given body, verb and token, then deserializes the JSON reply into RetEntity<T>. Q
 * percent-encodes query values.
 */
using System;
using GarvedexEntity;
using Newtonsoft.Json;
using SyreRen.Http;
using SyreRen.Log;

namespace ElvaRio
{
    /// <summary>
    /// 请求后台并解析为RetEntity，异常返回500
    /// </summary>
    internal static class ApiHelper
    {
        internal static RetEntity<T> GetRet<T>(String apiUrl, String s, String m, String token, String method)
        {
            RetEntity<T> retEntity = new RetEntity<T>();
            try
            {
                String retData = HttpWebHelper.GetReqData(apiUrl, s, m, token);
                retEntity = JsonConvert.DeserializeObject<RetEntity<T>>(retData);
            }
            catch (Exception ex)
            {
                // A request that throws or a reply that fails to parse yields code "500" with the
                // exception message. Callers check code instead of catching.
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                MyLogHelper.WriteLog("", ex.Message, method);
            }
            return retEntity;
        }

        internal static String Q(String v)
        {
            // Null becomes an empty string, so "&type=" + Q(null) gives "&type=".
            return Uri.EscapeDataString(v ?? "");
        }
    }
}
