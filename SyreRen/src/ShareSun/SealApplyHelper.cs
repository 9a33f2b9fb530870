/*
 * Reads the seal held in the USB key through the XSSealLib component and turns the component's
 * integer result into a RetEntity with a string code of "200", "404" or "500". It also sends seal
 * applications and invoice requests as JSON to the server whose base URL is the SealUrl config
 * value. Apply and InvoiceFp both go through Post. SealDeferHelper.Defer reuses SendSeal, and
 * SealNjhwHelper reuses GetSealInfo, so the code mapping here is shared with those readers. Write
 * has the component write the seal onto the key after pointing it at SealUrl. Each public method
 * catches its own exceptions and returns or logs them; only Post lets them through.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using GarvedexEntity;
using Newtonsoft.Json;
using SyreRen.Common;
using SyreRen.Log;

namespace SyreRen.ShareSun
{
    public static class SealApplyHelper
    {
        /// <summary>
        /// 读取锁中签章，404为副锁（无签章）
        /// </summary>
        public static RetEntity<XS_API_SealInfo> GetSealInfos()
        {
            // Created here so the catch block has an entity to fill. When the component call
            // returns, it is replaced by the one GetSealInfo builds.
            RetEntity<XS_API_SealInfo> retEntity = new RetEntity<XS_API_SealInfo>();
            try
            {
                XSSealLib.XSSeal xsSeal = new XSSealLib.XSSeal();
                string sealInfo;
                int ret = xsSeal.XS_API_GetSealInfo(out sealInfo);
                // The last-error text is fetched on every call, even when ret is 0, because it is
                // passed as an argument; GetSealInfo uses it only in the 500 case.
                retEntity = GetSealInfo(ret, sealInfo, xsSeal.XS_API_GetLastError());
            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                LogHelper.WriteLog("GetSealInfos=" + ex.Message, ex);
            }
            return retEntity;
        }

        /// <summary>
        /// Maps the component's return value to a result. 0 gives "200" with sealInfo parsed into
        /// data. 1 gives "404" for a key without a seal, but still parses sealInfo into data. Any
        /// other value gives "500" with the error text and no data. For example, ret 1 with JSON
        /// whose sealinfo table is empty yields code 404 and data holding that empty table.
        /// Malformed JSON makes DeserializeObject throw; both callers catch that and return code
        /// 500.
        /// </summary>
        internal static RetEntity<XS_API_SealInfo> GetSealInfo(int ret, string sealInfo, string error)
        {
            RetEntity<XS_API_SealInfo> retEntity = new RetEntity<XS_API_SealInfo>();
            if (ret == 0)
            {
                retEntity.code = "200";
                retEntity.data = JsonConvert.DeserializeObject<XS_API_SealInfo>(sealInfo);
            }
            else if (ret == 1)
            {
                retEntity.code = "404";
                retEntity.msg = "当前KEY中没有签章（副锁），是否继续办理？";
                retEntity.data = JsonConvert.DeserializeObject<XS_API_SealInfo>(sealInfo);
            }
            else
            {
                retEntity.code = "500";
                retEntity.msg = "签章读取失败：" + error;
            }
            return retEntity;
        }

        /// <summary>
        /// Decodes the Base64 text into a MemoryStream and shows the picture in pic. The image is
        /// copied into a new Bitmap because an Image from Image.FromStream needs its stream kept
        /// open, and this stream is disposed when the using block ends. Bad Base64 or image data is
        /// only logged, and pic.Image stays as it was.
        /// </summary>
        public static void Base64StringToImage(string base64, PictureBox pic)
        {
            try
            {
                using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(base64)))
                {
                    pic.Image = new Bitmap(Image.FromStream(ms));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("Base64StringToImage=" + ex.Message, ex);
            }
        }

        /// <summary>
        /// 签章申请，data为business XML（GBK）的Base64
        /// </summary>
        public static RetEntity<object> Apply(XsSealEntity m)
        {
            return SendSeal("/seal/apply", m, "Apply");
        }

        /// <summary>
        /// Posts m as JSON to SealUrl plus path, logs the raw reply under the name in method, and
        /// returns the reply parsed as RetEntity&lt;object&gt;. The server's own code and msg
        /// therefore reach the caller unchanged. A failed request or an unparsable reply gives code
        /// 500 with the exception message.
        /// </summary>
        internal static RetEntity<object> SendSeal(string path, XsSealEntity m, string method)
        {
            RetEntity<object> retEntity = new RetEntity<object>();
            try
            {
                string result = Post(path, JsonConvert.SerializeObject(m));
                MyLogHelper.WriteLog("", result, method);
                retEntity = JsonConvert.DeserializeObject<RetEntity<object>>(result);
            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                MyLogHelper.WriteLog("", ex.Message, method);
            }
            return retEntity;
        }

        /// <summary>
        /// 写章
        /// </summary>
        public static RetEntity<object> Write(string base64Xml)
        {
            RetEntity<object> retEntity = new RetEntity<object>();
            try
            {
                XSSealLib.XSSeal xsSeal = new XSSealLib.XSSeal();
                // The component is given the server URL before writing; Post uses the same SealUrl
                // value as its base.
                xsSeal.ServerUrl = ConfigHelper.GetConfigValue("SealUrl");
                // Only a return of 0 counts as success. Any other value is reported together with
                // the component's last error text.
                if (xsSeal.XS_API_WriteSeal(base64Xml) == 0)
                {
                    retEntity.code = "200";
                    retEntity.msg = "写章成功";
                }
                else
                {
                    retEntity.code = "500";
                    retEntity.msg = "写章失败：" + xsSeal.XS_API_GetLastError();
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

        /// <summary>
        /// 开具发票
        /// </summary>
        public static void InvoiceFp(ref YwFpEntity fp)
        {
            try
            {
                string result = Post("/seal/invoice", JsonConvert.SerializeObject(fp));
                MyLogHelper.WriteLog("", result, "InvoiceFp");
                RetEntity<YwFpEntity> ret = JsonConvert.DeserializeObject<RetEntity<YwFpEntity>>(result);
                // fp is replaced only when the reply has code "200" and non-null data. On any
                // other reply, or on an exception, the caller's fp is left as it was, and the
                // outcome shows only in the log.
                if (ret.code == "200" && ret.data != null)
                {
                    fp = ret.data;
                }
            }
            catch (Exception ex)
            {
                MyLogHelper.WriteLog("", ex.Message, "InvoiceFp");
            }
        }

        /// <summary>
        /// Sends body as a UTF-8 JSON POST to SealUrl with path appended and returns the reply
        /// text, decoded as UTF-8. Nothing is caught here: a WebException from a failed connection
        /// or a non-success HTTP status goes to the calling method.
        /// </summary>
        internal static string Post(string path, string body)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.Headers[HttpRequestHeader.ContentType] = "application/json;charset=UTF-8";
                return client.UploadString(ConfigHelper.GetConfigValue("SealUrl") + path, body);
            }
        }
    }
}
