using System;
using GarvedexEntity;
using Newtonsoft.Json;
using SyreRen.Http;
using SyreRen.Log;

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
            return GetRet<object>("/dev-api/jshr/yw", JsonConvert.SerializeObject(ywEntity), "put", token, "UpdaetYw");
        }

        public static RetEntity<object> AddXsYw(YwEntity ywEntity, String token)
        {
            return GetRet<object>("/dev-api/jshr/yw/xs", JsonConvert.SerializeObject(ywEntity), "post", token, "AddXsYw");
        }

        public static RetEntity<YwEntity> GetNewestYw(String orderid, String token)
        {
            return GetRet<YwEntity>("/dev-api/jshr/yw/newest/" + orderid, "", "get", token, "GetNewestYw");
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
