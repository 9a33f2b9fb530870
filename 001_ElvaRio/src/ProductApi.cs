using System;
using System.Collections.Generic;
using GarvedexEntity;
using Newtonsoft.Json;
using SyreRen.Http;
using SyreRen.Log;

namespace ElvaRio
{
    /// <summary>
    /// 产品
    /// </summary>
    public static class ProductApi
    {
        public static RetEntity<IList<ProductEntity>> GetProductListByPackageId(String packageId, String token)
        {
            return GetRet<IList<ProductEntity>>("/dev-api/jshr/product/package/" + packageId, "", "get", token, "GetProductListByPackageId");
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
