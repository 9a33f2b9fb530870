/*
 * Asks the backend to send an SMS code to a phone number, with one endpoint for login and one for
 * password reset. Both post with no body and no token, and put the number in the path.
 */
using System;
using GarvedexEntity;
using Newtonsoft.Json;

namespace ElvaRio
{
    /// <summary>
    /// 短信验证码，登录前调用，不带token
    /// </summary>
    public static class SmsApi
    {
        public static RetEntity<object> GetLoginYzm(String tel)
        {
            return ApiHelper.GetRet<object>("/dev-api/3td/sms/login/" + tel, "", "post", "", "GetLoginYzm");
        }

        public static RetEntity<object> GetResetYzm(String tel)
        {
            return ApiHelper.GetRet<object>("/dev-api/3td/sms/reset/" + tel, "", "post", "", "GetResetYzm");
        }
    }
}
