using System;
using GarvedexEntity;
using Newtonsoft.Json;
using SyreRen.Http;
using SyreRen.Log;

namespace ElvaRio
{
    /// <summary>
    /// 用户（经办人）信息与密码
    /// </summary>
    public static class UserApi
    {
        /// <summary>
        /// 保存经办人信息，无UserId时新增
        /// </summary>
        public static RetEntity<UserEntity> AddUser(UserEntity userEntity, String token)
        {
            String m = String.IsNullOrEmpty(userEntity.UserId) ? "post" : "put";
            return GetRet<UserEntity>("/dev-api/jshr/user/jbr", JsonConvert.SerializeObject(userEntity), m, token, "AddUser");
        }

        public static RetEntity<AddressEntity> GetUserAddress(String token)
        {
            return GetRet<AddressEntity>("/dev-api/jshr/address/default", "", "get", token, "GetUserAddress");
        }

        public static RetEntity<object> ResetPsw(UserPassEntity userPassEntity, String token)
        {
            return GetRet<object>("/dev-api/system/user/tel/resetPwd", JsonConvert.SerializeObject(userPassEntity), "put", token, "ResetPsw");
        }

        public static RetEntity<object> SetPass(UserEntity userEntity, String token)
        {
            return GetRet<object>("/dev-api/system/user/setPwd", JsonConvert.SerializeObject(userEntity), "put", token, "SetPass");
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
