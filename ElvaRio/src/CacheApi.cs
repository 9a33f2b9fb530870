/*
 * Manages the client's local cache: a background refresh started per zhushouId, a clean-up of old
 * uploaded images, and readers for JSON cache files under the application's Cache folder. Each
 * reader builds a path from Application.StartupPath, reads the text with CacheHelper.GetCache and
 * deserializes it as a whole RetEntity. Each file must therefore hold the serialized wrapper with
 * code and msg, not just the list. SetUserCache writes User.txt in that wrapper shape with code
 * "200", and GetUserCache reads it back. The readers catch every exception and return code "500"
 * with the message instead of throwing.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using GarvedexEntity;
using SyreRen.Http;
using SyreRen.Log;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.IO;

namespace ElvaRio
{
    /// <summary>
    /// 珠算端的api
    /// </summary>
    public class CacheApi
    {

        /// <summary>
        /// 各种请求缓存
        /// </summary>
        /// <param name="zhushouId"></param>
        public static void SetZhuShouCache(string zhushouId)
        {
            // Nine tasks are started one after another, and none is awaited or joined. This method
            // returns at once, the tasks may finish in any order, and an exception inside one is
            // neither reported here nor seen by the others.
            Task task1 = new Task(() =>
            {
                ZhuShouApi.GetZhuShouPlugList(zhushouId);
            });

            task1.Start();

            Task task2 = new Task(() =>
            {
                ZhuShouApi.ZhushouTypeList(zhushouId);
            });

            task2.Start();

            Task task3 = new Task(() =>
            {
                ZhuShouApi.ZhushouItemList(zhushouId);
            });

            task3.Start();
            Task task4 = new Task(() =>
            {
                ZhuShouApi.ZhushouCAList(zhushouId);
            });
            task4.Start();

            Task task5 = new Task(() =>
            {
                // This call and the two after it take no zhushouId, unlike the other tasks started
                // here.
                ZhuShouApi.ZhushouBHQyList();
            });
            task5.Start();

            Task task6 = new Task(() =>
            {
                ZhuShouApi.ZhushouBHList();
            });
            task6.Start();
            Task task7 = new Task(() =>
            {
                ZhuShouApi.ZhushouJCList();
            });
            task7.Start();
            Task task8 = new Task(() =>
            {
                ZhuShouApi.ZhuShouUrlList(zhushouId);
            });
            task8.Start();

            Task task9 = new Task(() =>
            {
                // Image clean-up runs alongside the refresh calls and does not call any of them.
                DelUploadFile();
            });
            task9.Start();
        }

        /// <summary>
        /// 清除缓存图片
        /// </summary>
        public static void DelUploadFile()
        {
            try
            {
                // Only files directly inside uploads are examined, because GetFiles here does not
                // descend into subfolders. A missing folder is simply skipped.
                string localpath = Application.StartupPath + "/uploads";
                //读取目录列表
                if (Directory.Exists(localpath))
                {
                    DirectoryInfo dif = new DirectoryInfo(localpath);
                    // The file list is taken once, so files written while the loop runs are not
                    // considered.
                    FileInfo[] fileList = dif.GetFiles();
                    foreach (FileInfo item in fileList)
                    {
                        // A file is removed once its last write is more than 24 hours before now.
                        // Example: at 10:00, a file written at 09:00 the previous day is deleted,
                        // and one written at 11:00 the previous day is kept.
                        if (item.LastWriteTime < DateTime.Now.AddDays(-1))
                        {
                            item.Delete();
                        }
                    }

                }

            }
            catch (Exception ex)
            {
               
                // One failing delete, such as on a locked file, ends the loop, so the remaining
                // files wait for the next run. The error is only logged.
                LogHelper.WriteLog(ex.Message, "DelUploadFile");
            }
        }

        /// <summary>
        /// 获取到用户缓存
        /// </summary>
        /// <returns></returns>
        public static RetEntity<ConfigEntity> GetUserCache()
        {
            // When User.txt does not exist, this empty entity is returned with code unset, which
            // is neither "200" nor "500".
            RetEntity<ConfigEntity> retEntity = new RetEntity<ConfigEntity>();
            try
            { 
                string path = Application.StartupPath   + "/Cache/User.txt";
                if (File.Exists(path))
                {
                    string cacheText = SyreRen.Log.CacheHelper.GetCache(path);
                    // The file holds the RetEntity written by SetUserCache, so code and msg come
                    // from the file and are not set here.
                    retEntity = JsonConvert.DeserializeObject<RetEntity<ConfigEntity>>(cacheText);       
                }
              
            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                LogHelper.WriteLog(ex.Message, "GetUserCache");
            }
            return retEntity;
        }

        /// <summary>
        /// 用户缓存设置
        /// </summary>
        /// <param name="configEntity"></param>
        public static void SetUserCache(ConfigEntity configEntity)
        {
            try
            {
                RetEntity<ConfigEntity> retEntity = new RetEntity<ConfigEntity>();
                string path = Application.StartupPath + "/Cache/User.txt";
                // The config is wrapped in a RetEntity with code "200" so that GetUserCache can
                // deserialize the file straight into its result type.
                retEntity.code = "200";
                retEntity.data = configEntity;
                // Serialized with Json.NET defaults, the same library the readers use to parse it
                // back.
                string cacheText = JsonConvert.SerializeObject(retEntity);
                SyreRen.Log.CacheHelper.SetCache(path, cacheText);

            }
            catch (Exception ex)
            {
                // Write failures are only logged, and the caller gets no indication.
                LogHelper.WriteLog(ex.Message, "SetUserCache");
            }
        }

        /// <summary>
        /// 珠算插件缓存
        /// </summary>
        /// <returns></returns>
        public static RetEntity<List<ZhushouPlugEntity>> GetZhuShouPlugCacheList()
        {
            RetEntity<List<ZhushouPlugEntity>> retEntity = new RetEntity<List<ZhushouPlugEntity>>();
            try
            {

                // There is no existence check here. Whatever CacheHelper.GetCache or the
                // deserializer throws for a missing or malformed file becomes code "500".
                string path = Application.StartupPath +  "/Cache/zhushouPlug.txt";
                string cacheText = SyreRen.Log.CacheHelper.GetCache(path);
                retEntity = JsonConvert.DeserializeObject<RetEntity<List<ZhushouPlugEntity>>>(cacheText);

            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                LogHelper.WriteLog( ex.Message, "GetZhuShouPlugCacheList");
            }
            return retEntity;
        }


        /// <summary>
        /// 珠算类型列表缓存
        /// </summary>
        /// <returns></returns>
        public static RetEntity<List<ZhushouTypeEntity>> ZhushouTypeCacheList()
        {
            RetEntity<List<ZhushouTypeEntity>> retEntity = new RetEntity<List<ZhushouTypeEntity>>();
            try
            {

                string path = Application.StartupPath +  "/Cache/zhushouType.txt";
                string cacheText = SyreRen.Log.CacheHelper.GetCache(path);
                retEntity = JsonConvert.DeserializeObject<RetEntity<List<ZhushouTypeEntity>>>(cacheText);

            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                LogHelper.WriteLog( ex.Message, "ZhushouTypeCacheList");
            }
            return retEntity;
        }

        /// <summary>
        /// 珠算地址列表缓存
        /// </summary>
        /// <returns></returns>
        public static RetEntity<List<ZhuShouUrlEntity>> ZhushouUrlCacheList()
        {
            // Created before the try, so the empty-text path and the catch both return this
            // instance.
            RetEntity<List<ZhuShouUrlEntity>> retEntity = new RetEntity<List<ZhuShouUrlEntity>>();
            try
            {

                string path = Application.StartupPath  + "/Cache/ZhuShouUrlList.txt";
                string cacheText = SyreRen.Log.CacheHelper.GetCache(path);
                // Null or empty cache text skips deserialization, leaving code unset and data
                // null.
                if (!string.IsNullOrEmpty(cacheText))
                {
                    retEntity = JsonConvert.DeserializeObject<RetEntity<List<ZhuShouUrlEntity>>>(cacheText);
                }

            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                LogHelper.WriteLog(ex.Message, "ZhushouTypeCacheList");
            }
            return retEntity;
        }

        /// <summary>
        /// 珠算事项列表缓存
        /// </summary>
        /// <returns></returns>
        public static RetEntity<List<ItemEntity>> ZhushouItemCacheList()
        {
            RetEntity<List<ItemEntity>> retEntity = new RetEntity<List<ItemEntity>>();
            try
            {
                string path = Application.StartupPath + "/Cache/zhushouItem.txt";
                string cacheText = SyreRen.Log.CacheHelper.GetCache(path);
                retEntity = JsonConvert.DeserializeObject<RetEntity<List<ItemEntity>>>(cacheText);
            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                LogHelper.WriteLog( ex.Message, "ZhushouItemCacheList");
            }
            return retEntity;
        }

        /// <summary>
        /// 珠算事项列表缓存
        /// </summary>
        /// <returns></returns>
        public static RetEntity<List<ItemEntity>> ZhushouGGZYItemCacheList()
        {
            RetEntity<List<ItemEntity>> retEntity = new RetEntity<List<ItemEntity>>();
            try
            {
                // Uses the same item type as ZhushouItemCacheList but reads its own file,
                // zhushouGGZYItem.txt.
                string path = Application.StartupPath + "/Cache/zhushouGGZYItem.txt";
                string cacheText = SyreRen.Log.CacheHelper.GetCache(path);
                retEntity = JsonConvert.DeserializeObject<RetEntity<List<ItemEntity>>>(cacheText);
            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                LogHelper.WriteLog( ex.Message, "ZhushouItemCacheList");
            }
            return retEntity;
        }

        
        /// <summary>
        /// 系统CA缓存
        /// </summary>
        /// <returns></returns>
        public static RetEntity<List<CAEntity>> GetCACacheList()
        {
            RetEntity<List<CAEntity>> retEntity = new RetEntity<List<CAEntity>>();
            try
            {
                // Items come back as CAEntity, the type CAApi.GetCAEntity accepts as its candidate
                // list.
                string path = Application.StartupPath +  "/Cache/CAList.txt";
                string cacheText = SyreRen.Log.CacheHelper.GetCache(path);
                retEntity = JsonConvert.DeserializeObject<RetEntity<List<CAEntity>>>(cacheText);
            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                LogHelper.WriteLog(ex.Message, "GetCACacheList");
            }
            return retEntity;
        }


        /// <summary>
        /// 注册列表缓存
        /// </summary>
        /// <returns></returns>
        public static RetEntity<List<ZhushouRegEntity>> GetRegCacheList()
        {
            RetEntity<List<ZhushouRegEntity>> retEntity = new RetEntity<List<ZhushouRegEntity>>();
            try
            {
                string path = Application.StartupPath + "/Cache/RegList.txt";
                string cacheText = SyreRen.Log.CacheHelper.GetCache(path);
                retEntity = JsonConvert.DeserializeObject<RetEntity<List<ZhushouRegEntity>>>(cacheText);
            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                LogHelper.WriteLog(ex.Message, "GetRegCacheList");
            }
            return retEntity;
        }


        /// <summary>
        /// 编号列表缓存
        /// </summary>
        /// <returns></returns>
        public static RetEntity<List<BHEntity>> GetBHCacheList()
        {
            RetEntity<List<BHEntity>> retEntity = new RetEntity<List<BHEntity>>();
            try
            {
                string path = Application.StartupPath  + "/Cache/BHList.txt";
                string cacheText = SyreRen.Log.CacheHelper.GetCache(path);
                retEntity = JsonConvert.DeserializeObject<RetEntity<List<BHEntity>>>(cacheText);
            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                LogHelper.WriteLog(ex.Message, "GetBHCacheList");
            }
            return retEntity;
        }

        /// <summary>
        /// 编号区域列表缓存
        /// </summary>
        /// <returns></returns>
        public static RetEntity<List<DicEntity>> GetBHQyCacheList()
        {
            RetEntity<List<DicEntity>> retEntity = new RetEntity<List<DicEntity>>();
            try
            {
                string path = Application.StartupPath + "/Cache/henrytech_bh_address.txt";
                string cacheText = SyreRen.Log.CacheHelper.GetCache(path);
                // Region entries are read as DicEntity items, the only reader here that uses that
                // type.
                retEntity = JsonConvert.DeserializeObject<RetEntity<List<DicEntity>>>(cacheText);
            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                LogHelper.WriteLog(ex.Message, "GetBHQyCacheList");
            }
            return retEntity;
        }


        /// <summary>
        /// 检测类型缓存
        /// </summary>
        /// <returns></returns>
        public static RetEntity<List<JCEntity>> GetJCCacheList()
        {
            RetEntity<List<JCEntity>> retEntity = new RetEntity<List<JCEntity>>();
            // data is preset to an empty list, so empty cache text gives callers an empty list
            // instead of null. A successful parse replaces the whole entity, including this list.
            retEntity.data = new List<JCEntity>();
            try
            {
                string path = Application.StartupPath + "/Cache/JCList.txt";
                string cacheText = SyreRen.Log.CacheHelper.GetCache(path);
                if (!string.IsNullOrEmpty(cacheText))
                {
                    retEntity = JsonConvert.DeserializeObject<RetEntity<List<JCEntity>>>(cacheText);
                }
               
            }
            catch (Exception ex)
            {
                // An exception leaves the preset empty list in data, alongside code "500".
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                LogHelper.WriteLog(ex.Message, "GetJCCacheList");
            }
            return retEntity;
        }

    }
}
