/*
 * Writes and reads the business records attached to an order, sending a YwEntity as JSON or the
 * order id in the path.
 */
using System;
using GarvedexEntity;
using Newtonsoft.Json;

namespace ElvaRio
{
    /// <summary>
    /// 订单下的证书、签章业务记录
    /// </summary>
    public static class YwApi
    {
        /// <summary>
        /// 按ywid新增或更新业务，fpinfo一并保存
        /// </summary>
        public static RetEntity<object> UpdaetYw(YwEntity ywEntity, String token)
        {
            return ApiHelper.GetRet<object>("/dev-api/jshr/yw", JsonConvert.SerializeObject(ywEntity), "put", token, "UpdaetYw");
        }

        public static RetEntity<object> AddXsYw(YwEntity ywEntity, String token)
        {
            // Posts to the xs sub-path instead of the general yw endpoint.
            return ApiHelper.GetRet<object>("/dev-api/jshr/yw/xs", JsonConvert.SerializeObject(ywEntity), "post", token, "AddXsYw");
        }

        public static RetEntity<YwEntity> GetNewestYw(String orderid, String token)
        {
            // The order id goes into the path, and the reply holds a single record.
            return ApiHelper.GetRet<YwEntity>("/dev-api/jshr/yw/newest/" + orderid, "", "get", token, "GetNewestYw");
        }
    }
}
