/*
 * Reads the USB key's number in one of two ways: through the OcxToChen COM component, or through
 * HD_GetDevID exported by HDKeyApi.dll. On success both return code "200" with the number. An
 * empty number from the component, or a nonzero HD_GetDevID result, sets only msg and leaves code
 * as the new RetEntity had it. Exceptions give code "500" and are logged.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using GarvedexEntity;
using SyreRen.Log;

namespace SyreRen.USB
{
    public static class KeyHelper
    {
        [DllImport("HDKeyApi.dll")]
        private static extern int HD_GetDevID(byte[] devId, ref int len);

        /// <summary>
        /// 通过锁号控件获取锁号
        /// </summary>
        public static RetEntity<string> GetKeyNoByOcxToChen()
        {
            RetEntity<string> retEntity = new RetEntity<string>();
            try
            {
                OcxToChenLib.OcxToChen ocx = new OcxToChenLib.OcxToChen();
                retEntity.data = ocx.GetKeyNo();
                if (string.IsNullOrEmpty(retEntity.data))
                {
                    retEntity.msg = "锁号获取失败";
                }
                else
                {
                    retEntity.code = "200";
                }
            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                LogHelper.WriteLog("GetKeyNoByOcxToChen=" + ex.Message, ex);
            }
            return retEntity;
        }

        /// <summary>
        /// 通过HD_GetDevID获取锁号
        /// </summary>
        public static RetEntity<string> GetKeyNoByHD_GetDevID()
        {
            RetEntity<string> retEntity = new RetEntity<string>();
            try
            {
                // HD_GetDevID gets a 256-byte buffer with its size in len. The len it gives back
                // is used as the count of bytes to decode as ASCII, and trailing zero bytes are
                // trimmed.
                byte[] devId = new byte[256];
                int len = devId.Length;
                int ret = HD_GetDevID(devId, ref len);
                if (ret == 0)
                {
                    retEntity.code = "200";
                    retEntity.data = Encoding.ASCII.GetString(devId, 0, len).TrimEnd('\0');
                }
                else
                {
                    // The nonzero result code is appended to the message as a number.
                    retEntity.msg = "锁号获取失败：" + ret;
                }
            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                LogHelper.WriteLog("GetKeyNoByHD_GetDevID=" + ex.Message, ex);
            }
            return retEntity;
        }
    }
}
