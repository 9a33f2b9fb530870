/*
 * Handles extending a seal on the key. Defer posts the request to /seal/defer through
 * SealApplyHelper.SendSeal. Write has the XSSealLib component apply the extension for a business
 * id. InvoiceFp forwards to SealApplyHelper.InvoiceFp. GetSealRecord reads the key's seal record
 * for a named platform and maps the component's result in the same 200/404/500 way as the
 * seal-info readers, except that 404 here means the device label does not match.
 */
using System;
using GarvedexEntity;
using SyreRen.Common;
using SyreRen.Log;

namespace SyreRen.ShareSun
{
    public static class SealDeferHelper
    {
        /// <summary>
        /// 签章延期（变更）申请，data为business XML（GBK）的Base64
        /// </summary>
        public static RetEntity<object> Defer(XsSealEntity m)
        {
            return SealApplyHelper.SendSeal("/seal/defer", m, "Defer");
        }

        /// <summary>
        /// 写入延期
        /// </summary>
        public static RetEntity<object> Write(string businessid)
        {
            RetEntity<object> retEntity = new RetEntity<object>();
            try
            {
                XSSealLib.XSSeal xsSeal = new XSSealLib.XSSeal();
                // As in SealApplyHelper.Write, the server URL is set before XS_API_DeferSeal. A
                // return of 0 is success; any other value is reported with the component's last
                // error.
                xsSeal.ServerUrl = ConfigHelper.GetConfigValue("SealUrl");
                if (xsSeal.XS_API_DeferSeal(businessid) == 0)
                {
                    retEntity.code = "200";
                    retEntity.msg = "延期成功";
                }
                else
                {
                    retEntity.code = "500";
                    retEntity.msg = "签章延期失败：" + xsSeal.XS_API_GetLastError();
                }
            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                LogHelper.WriteLog("Write=" + ex.Message, ex);
            }
            return retEntity;
        }

        public static void InvoiceFp(ref YwFpEntity fp)
        {
            SealApplyHelper.InvoiceFp(ref fp);
        }

        /// <summary>
        /// 锁中JSGGZY平台的签章记录（"@@@"分隔），404为设备标签不一致
        /// </summary>
        public static RetEntity<string> GetSealInfos_JSGGZY()
        {
            return GetSealRecord("JSGGZY");
        }

        public static RetEntity<string> GetSealInfos_TALVARIA()
        {
            return GetSealRecord("TALVARIA");
        }

        /// <summary>
        /// Returns "200" with the raw record string on result 0, "404" with no data on result 1,
        /// and "500" with the last error otherwise. Unlike SealApplyHelper.GetSealInfo, the 404
        /// case carries no data. The platform name also goes into the log text, for example
        /// GetSealInfos_JSGGZY= followed by the message.
        /// </summary>
        private static RetEntity<string> GetSealRecord(string platform)
        {
            RetEntity<string> retEntity = new RetEntity<string>();
            try
            {
                XSSealLib.XSSeal xsSeal = new XSSealLib.XSSeal();
                string record;
                int ret = xsSeal.XS_API_GetSealRecord(platform, out record);
                if (ret == 0)
                {
                    retEntity.code = "200";
                    retEntity.data = record;
                }
                else if (ret == 1)
                {
                    retEntity.code = "404";
                    retEntity.msg = "设备标签不一致";
                }
                else
                {
                    retEntity.code = "500";
                    retEntity.msg = "签章读取失败：" + xsSeal.XS_API_GetLastError();
                }
            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                LogHelper.WriteLog("GetSealInfos_" + platform + "=" + ex.Message, ex);
            }
            return retEntity;
        }
    }
}
