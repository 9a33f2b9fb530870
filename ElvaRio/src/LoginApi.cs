/*
 * Login and user-info calls. The two login methods post JSON bodies with an empty token and return
 * a TokenEntity. GetUserInfo sends the token and puts the phone number into the URL path.
 */
using System;
using GarvedexEntity;
using Newtonsoft.Json;

namespace ElvaRio
{
    /// <summary>
    /// 手机号登录（不带token）与用户信息
    /// </summary>
    public static class LoginApi
    {
        public static RetEntity<TokenEntity> TelLogin(String tel, String password, String uuid)
        {
            // The anonymous object serializes to the keys phonenumber, password and uuid.
            return ApiHelper.GetRet<TokenEntity>("/dev-api/auth/tel/login", JsonConvert.SerializeObject(new { phonenumber = tel, password, uuid }), "post", "", "TelLogin");
        }

        public static RetEntity<TokenEntity> TelCodeLogin(String tel, String smsCode, String uuid)
        {
            return ApiHelper.GetRet<TokenEntity>("/dev-api/auth/tel/code/login", JsonConvert.SerializeObject(new { phonenumber = tel, code = smsCode, uuid }), "post", "", "TelCodeLogin");
        }

        public static RetEntity<UserEntity> GetUserInfo(String tel, String token)
        {
            return ApiHelper.GetRet<UserEntity>("/dev-api/system/user/tel/" + tel, "", "get", token, "GetUserInfo");
        }
    }
}
