/*
 * Saves and reads user profile data and passwords through ApiHelper.GetRet. Each call sends the
 * token, and write calls also send the entity as JSON.
 */
using System;
using GarvedexEntity;
using Newtonsoft.Json;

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
            // A null or empty UserId chooses POST, and any other value chooses PUT on the same
            // path. The same entity therefore goes out as PUT once its UserId is set.
            String m = String.IsNullOrEmpty(userEntity.UserId) ? "post" : "put";
            return ApiHelper.GetRet<UserEntity>("/dev-api/jshr/user/jbr", JsonConvert.SerializeObject(userEntity), m, token, "AddUser");
        }

        public static RetEntity<AddressEntity> GetUserAddress(String token)
        {
            return ApiHelper.GetRet<AddressEntity>("/dev-api/jshr/address/default", "", "get", token, "GetUserAddress");
        }

        public static RetEntity<object> ResetPsw(UserPassEntity userPassEntity, String token)
        {
            // ResetPsw sends a UserPassEntity to a tel-based path, whereas SetPass sends a full
            // UserEntity to a different path.
            return ApiHelper.GetRet<object>("/dev-api/system/user/tel/resetPwd", JsonConvert.SerializeObject(userPassEntity), "put", token, "ResetPsw");
        }

        public static RetEntity<object> SetPass(UserEntity userEntity, String token)
        {
            return ApiHelper.GetRet<object>("/dev-api/system/user/setPwd", JsonConvert.SerializeObject(userEntity), "put", token, "SetPass");
        }
    }
}
