/*
 * Reads package lists and the per-package money entries from the backend through ApiHelper.GetRet.
 */
using System;
using System.Collections.Generic;
using GarvedexEntity;
using Newtonsoft.Json;

namespace ElvaRio
{
    /// <summary>
    /// 产品包
    /// </summary>
    public static class PackageApi
    {
        public static RetEntity<IList<PackageEntity>> GetPackageList(String trafficType, String cusType, String itemId, String year, String token, String needverify, String certType, String projectName, String useScope)
        {
            // All eight filters are always sent in this fixed order, and a null one goes as an
            // empty value, so a null year gives "&year=".
            String apiUrl = "/dev-api/jshr/package/list?trafficType=" + ApiHelper.Q(trafficType) + "&cusType=" + ApiHelper.Q(cusType) + "&itemId=" + ApiHelper.Q(itemId) + "&year=" + ApiHelper.Q(year)
                + "&needverify=" + ApiHelper.Q(needverify) + "&certType=" + ApiHelper.Q(certType) + "&projectName=" + ApiHelper.Q(projectName) + "&useScope=" + ApiHelper.Q(useScope);
            return ApiHelper.GetRet<IList<PackageEntity>>(apiUrl, "", "get", token, "GetPackageList");
        }

        public static RetEntity<IList<PackageFpEntity>> GetPackageFpList(String packageId, String productType, String token)
        {
            // productType travels under the parameter name type.
            return ApiHelper.GetRet<IList<PackageFpEntity>>("/dev-api/jshr/package/fp/list?packageId=" + ApiHelper.Q(packageId) + "&type=" + ApiHelper.Q(productType), "", "get", token, "GetPackageFpList");
        }
    }
}
