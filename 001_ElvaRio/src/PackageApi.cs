using System;
using System.Collections.Generic;
using GarvedexEntity;
using Newtonsoft.Json;
using SyreRen.Http;
using SyreRen.Log;

namespace ElvaRio
{
    /// <summary>
    /// 产品包
    /// </summary>
    public static class PackageApi
    {
        public static RetEntity<IList<PackageEntity>> GetPackageList(String trafficType, String cusType, String itemId, String year, String token, String needverify, String certType, String projectName, String useScope)
        {
            String apiUrl = "/dev-api/jshr/package/list?trafficType=" + Q(trafficType) + "&cusType=" + Q(cusType) + "&itemId=" + Q(itemId) + "&year=" + Q(year)
                + "&needverify=" + Q(needverify) + "&certType=" + Q(certType) + "&projectName=" + Q(projectName) + "&useScope=" + Q(useScope);
            return GetRet<IList<PackageEntity>>(apiUrl, "", "get", token, "GetPackageList");
        }

        public static RetEntity<IList<PackageFpEntity>> GetPackageFpList(String packageId, String productType, String token)
        {
            return GetRet<IList<PackageFpEntity>>("/dev-api/jshr/package/fp/list?packageId=" + Q(packageId) + "&type=" + Q(productType), "", "get", token, "GetPackageFpList");
        }

        private static String Q(String v)
        {
            return Uri.EscapeDataString(v ?? "");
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
