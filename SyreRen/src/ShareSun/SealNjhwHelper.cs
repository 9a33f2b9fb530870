/*
 * Reads the key's seal through the NjhwSealLib component instead of XSSealLib and hands its result
 * code, JSON and last error to SealApplyHelper.GetSealInfo. Callers therefore get the same
 * 200/404/500 codes and data shape. Any exception becomes code 500 and is logged.
 */
using System;
using GarvedexEntity;
using SyreRen.Log;

namespace SyreRen.ShareSun
{
    public static class SealNjhwHelper
    {
        /// <summary>
        /// 通过Njhw签章客户端读取锁中签章，返回同SealApplyHelper.GetSealInfos
        /// </summary>
        public static RetEntity<XS_API_SealInfo> GetSealInfo()
        {
            RetEntity<XS_API_SealInfo> retEntity = new RetEntity<XS_API_SealInfo>();
            try
            {
                NjhwSealLib.NjhwSeal njhwSeal = new NjhwSealLib.NjhwSeal();
                string sealInfo;
                int ret = njhwSeal.GetSealInfo(out sealInfo);
                retEntity = SealApplyHelper.GetSealInfo(ret, sealInfo, njhwSeal.GetLastError());
            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                LogHelper.WriteLog("GetSealInfo=" + ex.Message, ex);
            }
            return retEntity;
        }
    }
}
