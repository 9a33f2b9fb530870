using System;
using GarvedexEntity;
using Newtonsoft.Json;
using SyreRen.Http;
using SyreRen.Log;

namespace ElvaRio
{
    /// <summary>
    /// 短信验证码，登录前调用，不带token
    /// </summary>
    public static class SmsApi
    {
        public static RetEntity<object> GetLoginYzm(String tel)
        {
            return GetRet<object>("/dev-api/3td/sms/login/" + tel, "", "post", "", "GetLoginYzm");
        }

        public static RetEntity<object> GetResetYzm(String tel)
        {
            return GetRet<object>("/dev-api/3td/sms/reset/" + tel, "", "post", "", "GetResetYzm");
        }

        private static RetEntity<T> GetRet<T>(String apiUrl, String s, String m, String token, String method)
        {
            RetEntity<T> retEntity = new RetEntity<T>();
            try
            {
                String retData = HttpWebHelper.GetReqData(apiUrl, s, m, token);
                retEntity = JsonConvert.DeserializeObject<RetEntity<T>>(retData);
            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                MyLogHelper.WriteLog("", ex.Message, method);
            }
            return retEntity;
        }
    }
}
