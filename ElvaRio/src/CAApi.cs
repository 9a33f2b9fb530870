/*
 * Finds which certificate-authority USB key is plugged in by comparing connected USB devices
 * against a CA list fetched from the backend. GetCAList downloads that list for a zhushouId and
 * trafficType, and GetCAEntity takes such a list and counts matching devices by vid and pid.
 * GetCAEntity accepts the result only when the weighted count amounts to a single key. It then
 * checks the registry for the key's driver, and where several entries share the same vid/pid, it
 * probes them in sort order with SKFHelper.EnumDev to pick one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using GarvedexEntity;
using SyreRen.Http;
using SyreRen.Log;
using SyreRen.USB;
using SyreRen.Reg;
using SyreRen.Cert;
using System.Windows.Forms;

namespace ElvaRio
{
    /// <summary>
    /// 珠算端的api
    /// </summary>
    public class CAApi
    {      

        /// <summary>
        /// 获取相应平台的所有CA列表
        /// </summary>
        /// <param name="zhushouId"></param>
        /// <param name="trafficType"></param>
        /// <returns></returns>
        public static RetEntity<IList<CAEntity>> GetCAList(string zhushouId, string trafficType,string token)
        {

            // Created before the try so that, when the request or the deserialization throws, the
            // catch can still return an entity carrying code "500" and the message.
            RetEntity<IList<CAEntity>> lis = new RetEntity<IList<CAEntity>>();
            try
            {
                string url = "/dev-api/jshr/zhushouCa/query?zhushouId=" + zhushouId + "&trafficType=" + trafficType;                
               string retJson= HttpWebHelper.GetReqData(url, "", "get",token);
               lis = JsonConvert.DeserializeObject<RetEntity<IList<CAEntity>>>(retJson);

            }
            catch (Exception ex)
            {
                lis.code = "500";
                lis.msg = ex.Message;
                LogHelper.WriteLog(ex.Message,ex);
            }
            return lis;
        }

        
        /// <summary>
        /// 根据CA列表获取到相应的KEY实体
        /// </summary>
        /// <param name="lis"></param>
        /// <returns></returns>
        public static RetEntity<CAEntity> GetCAEntity(IList<CAEntity> lis)
        {
            RetEntity<CAEntity> retEntity = new RetEntity<CAEntity>();
            // This is the default failure text. code stays unset on every path except success
            // ("200") and the catch ("500"), so callers must test code, not msg.
            retEntity.msg = "CA获取失败";
            try
            {
                decimal keyCount = 0;
                RetEntity<IList<CAEntity>> retUsbList = USBHelper.GetAllUsbDevices();
                LogHelper.WriteLog(JsonConvert.SerializeObject(retUsbList));
                if (retUsbList.code=="200")
                {
                    CAEntity retCaEntity = new CAEntity();

                    LogHelper.WriteLog(JsonConvert.SerializeObject(lis));

                    foreach (CAEntity item in lis)
                    {
                        LogHelper.WriteLog(JsonConvert.SerializeObject(item));
                        int count = retUsbList.data.Where(t => t.vid == item.vid && t.pid == item.pid).Count();
                        if (count > 0)
                        {
                            // Each match adds count/jsnum keys, computed in decimal. Example:
                            // jsnum 2 with 2 matching devices adds 1, while jsnum 1 with 2
                            // matching devices adds 2, which later gives "只能插入一把KEY". A jsnum of 0
                            // throws DivideByZeroException and ends in the catch with code "500".
                            // retCaEntity is left as the last entry with any match.
                            keyCount = keyCount + Convert.ToDecimal(count) / Convert.ToDecimal(item.jsnum);
                            retCaEntity = item;
                        }
                    }

                    // Only a total above 0 and at most 1 reaches the driver lookup. A fractional
                    // total such as 0.5, from one device of a jsnum 2 entry, is accepted as one
                    // key.
                    if (keyCount == 0)
                    {
                        retEntity.msg = "未检测到KEY";
                    }
                    else if (keyCount>1)
                    {
                        retEntity.msg = "只能插入一把KEY";
                    }
                    else
                    {
                        // Collects every entry sharing the matched vid/pid, lowest sort first. A
                        // single entry is taken directly, and several entries are told apart by
                        // probing below.
                        List<CAEntity> currentList = lis.Where(u => u.vid == retCaEntity.vid && u.pid == retCaEntity.pid).OrderBy(u=>u.sort).ToList();
                        if (currentList.Count()==1)
                        {
                            LogHelper.WriteLog("4");
                            CAEntity target = currentList[0];
                            if (!RegistryHelper.LocalMachineIsExsit(target.registerPath))
                            {
                                retEntity.msg = target.name + "未安装驱动";
                            }
                            else
                            {
                                retCaEntity = target;
                                // For names containing either of these two substrings, the key
                                // number is read through OneCertHelper and containerNames becomes
                                // an empty JSON object. ToLower does not change these characters.
                                if (retCaEntity.name.ToLower().IndexOf("海泰")>-1 || retCaEntity.name.ToLower().IndexOf("华申") > -1)
                                {
                                    retCaEntity.keyNo = OneCertHelper.GetSMKeyNo();
                                    retCaEntity.containerNames = "{}";
                                }
                                retEntity.code = "200";
                                retEntity.data = retCaEntity;
                            }
                            LogHelper.WriteLog("5");

                        }
                        else
                        {
                            
                            // Tries candidates in sort order and stops at the first one whose
                            // driver is registered and whose startPathxp enumerates a device. If
                            // none succeeds, msg holds the reason from the last candidate tried
                            // and code stays unset.
                            foreach (CAEntity item in currentList)
                            {
                                if (!RegistryHelper.LocalMachineIsExsit(item.registerPath))
                                {
                                    retEntity.msg = "未安装驱动";
                                }
                                else
                                {  
                                    
                                    if ( SKFHelper.EnumDev(item.startPathxp))
                                    {
                                        retCaEntity = item;
                                        // keyNo is blanked here, so only the two matched names
                                        // return a value, taken from GetSMKeyNo.
                                        retCaEntity.keyNo = "";
                                        if (retCaEntity.name.ToLower().IndexOf("海泰") > -1 || retCaEntity.name.ToLower().IndexOf("华申") > -1)
                                        {
                                            retCaEntity.keyNo = OneCertHelper.GetSMKeyNo();
                                            retCaEntity.containerNames = "{}";
                                        }
                                       
                                        retEntity.code = "200";
                                        retEntity.data = retCaEntity;
                                        break;
                                    }
                                   
                                    else
                                    {
                                        retEntity.msg = "设备枚举失败！";
                                    }
                                   
                                }
                            }
                        }
                    }
                   
                }
                else
                {
                    retEntity.msg = retUsbList.msg;
                }
                
                
            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                MyLogHelper.WriteLog("", ex.Message, "GetCAEntity");
            }
            return retEntity;

        }

    }
}
