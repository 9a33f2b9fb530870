/*
 * Loads reference lists from the backend without a token and mirrors each successful reply into a
 * file under the application's Cache folder. Each public list method passes GetCacheList its URL,
 * a cache file name and a name for the log. GetCacheList requests and deserializes, and writes the
 * raw reply to disk only on code "200". GetVersion is different: it goes through ApiHelper.GetRet
 * with a token and caches nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using GarvedexEntity;
using SyreRen.Http;
using SyreRen.Log;

namespace ElvaRio
{
    /// <summary>
    /// 助手缓存列表：每次都重新获取，只有返回200时才覆盖缓存文件
    /// </summary>
    public static class ZhuShouApi
    {
        public static RetEntity<List<ZhushouPlugEntity>> GetZhuShouPlugList(String zhushouId)
        {
            // A null zhushouId makes Uri.EscapeDataString throw ArgumentNullException before any
            // request, since this path has no null fallback like ApiHelper.Q.
            return GetCacheList<ZhushouPlugEntity>("/dev-api/jshr/zhushouPlug/query?zhushouId=" + Uri.EscapeDataString(zhushouId), "zhushouPlug.txt", "GetZhuShouPlugList");
        }

        public static RetEntity<List<ZhushouTypeEntity>> ZhushouTypeList(String zhushouId)
        {
            return GetCacheList<ZhushouTypeEntity>("/dev-api/jshr/zhushouType/query?zhushouId=" + Uri.EscapeDataString(zhushouId), "zhushouType.txt", "ZhushouTypeList");
        }

        public static RetEntity<List<ItemEntity>> ZhushouItemList(String zhushouId)
        {
            return GetCacheList<ItemEntity>("/dev-api/jshr/zhushouItem/query?zhushouId=" + Uri.EscapeDataString(zhushouId), "zhushouItem.txt", "ZhushouItemList");
        }

        public static RetEntity<List<CAEntity>> ZhushouCAList(String zhushouId)
        {
            // The trailing trafficType parameter is always sent with an empty value.
            return GetCacheList<CAEntity>("/dev-api/jshr/zhushouCa/query?zhushouId=" + Uri.EscapeDataString(zhushouId) + "&trafficType=", "CAList.txt", "ZhushouCAList");
        }

        public static RetEntity<List<DicEntity>> ZhushouBHQyList()
        {
            return GetCacheList<DicEntity>("/dev-api/system/dict/data/type/henrytech_bh_address", "henrytech_bh_address.txt", "ZhushouBHQyList");
        }

        public static RetEntity<List<BHEntity>> ZhushouBHList()
        {
            return GetCacheList<BHEntity>("/dev-api/jshr/zhushouBh/list", "BHList.txt", "ZhushouBHList");
        }

        public static RetEntity<List<JCEntity>> ZhushouJCList()
        {
            return GetCacheList<JCEntity>("/dev-api/jshr/zhushouJc/list", "JCList.txt", "ZhushouJCList");
        }

        public static RetEntity<List<ZhuShouUrlEntity>> ZhuShouUrlList(String zhushouId)
        {
            return GetCacheList<ZhuShouUrlEntity>("/dev-api/jshr/zhushouUrl/query?zhushouId=" + Uri.EscapeDataString(zhushouId), "ZhuShouUrlList.txt", "ZhuShouUrlList");
        }

        public static RetEntity<ZhuShouEntity> GetVersion(String zhushouId, String token)
        {
            return ApiHelper.GetRet<ZhuShouEntity>("/dev-api/jshr/zhushou/" + ApiHelper.Q(zhushouId), "", "get", token, "GetVersion");
        }

        private static RetEntity<List<T>> GetCacheList<T>(String apiUrl, String cacheFile, String method)
        {
            RetEntity<List<T>> retEntity = new RetEntity<List<T>>();
            try
            {
                // 启动时可能尚未登录，不带token
                String retData = HttpWebHelper.GetReqData(apiUrl, "", "get", "");
                retEntity = JsonConvert.DeserializeObject<RetEntity<List<T>>>(retData);
                if (retEntity.code == "200")
                {
                    // The file receives the raw JSON text, not the parsed list. A failed or
                    // non-200 reply leaves the previous file as it was.
                    CacheHelper.SetCache(Application.StartupPath + "/Cache/" + cacheFile, retData);
                }
            }
            catch (Exception ex)
            {
                // DeserializeObject can return null, for example for the body "null", which makes
                // the code check above throw. A new entity is built here so the "500" result can
                // still be filled in.
                if (retEntity == null)
                {
                    retEntity = new RetEntity<List<T>>();
                }
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                MyLogHelper.WriteLog("", ex.Message, method);
            }
            return retEntity;
        }
    }
}
