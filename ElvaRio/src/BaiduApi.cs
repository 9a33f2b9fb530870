/*
 * Sends identity-card and business-licence images to the backend's Baidu recognition endpoints and
 * turns the JSON replies into RetEntity<JObject> results. It also maps a recognition image_status
 * code to a Chinese description. Each recognition call reads the image file as Base64, wraps it in
 * a JSON body and posts it with the caller's token through HttpWebHelper, then deserializes the
 * reply. Any exception becomes code "500" with the exception message instead of propagating.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GarvedexEntity;
using System.Windows.Forms;
using SyreRen.Http;
using SyreRen.Log;
using SyreRen.File;

namespace ElvaRio
{
    /// <summary>
    /// 百度API接口
    /// </summary>
    public static class BaiduApi
    {
        /// <summary>
        /// 获取图像识别状态名称
        /// </summary>
        /// <param name="image_status"></param>
        /// <returns></returns>
        public static string GetImage_StatusName(string image_status)
        {
            // The table is rebuilt on every call. The indexer below throws KeyNotFoundException
            // for any status that is not one of these eight keys, and ArgumentNullException for
            // null. "unknown" is itself one of the listed keys.
            Dictionary<string, String > JsCkInfo = new  Dictionary<string, string>();
            JsCkInfo.Add("normal", "识别正常");
            JsCkInfo.Add("reversed_side", "身份证正反面颠倒");
            JsCkInfo.Add("non_idcard", "上传的图片中不包含身份证");
            JsCkInfo.Add("blurred", "身份证模糊");
            JsCkInfo.Add("other_type_card", "其他类型证照");
            JsCkInfo.Add("over_exposure", "身份证关键字段反光或过曝");
            JsCkInfo.Add("over_dark", "身份证欠曝（亮度过低）");
            JsCkInfo.Add("unknown", "未知状态");
            return JsCkInfo[image_status].ToString();
        }
        /// <summary>
        /// 身份证识别
        /// </summary>
        /// <param name="imgPath"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static RetEntity<JObject> GetCardInfo(string imgPath,string token)
        {
            // Created before the try so the catch always has an instance to write code "500" and
            // the message onto. This holds even when the deserialization itself throws.
            RetEntity<JObject> entity = new RetEntity<JObject>();
            try
            {
                string base64str = ImageHelper.ImgToBase64String(imgPath);
                Hashtable hs = new Hashtable();
                // Only the front side of the card is requested, and the Base64 image travels under
                // the "image" key of the same body.
                hs.Add("id_card_side", "front");
                hs.Add("image", base64str);
                string json = JsonConvert.SerializeObject(hs);
                string url = "/dev-api/3td/baiduapi/card";
                string retJson = HttpWebHelper.GetReqData(url, json, "post", token);
                MyLogHelper.WriteLog("", retJson, "GetCardInfo");
                entity = JsonConvert.DeserializeObject<RetEntity<JObject>>(retJson);
            }
            catch (Exception ex)
            {
                entity.code ="500";
                entity.msg = ex.Message;
                MyLogHelper.WriteLog("", ex.Message, "GetCardInfo");
            }
            return entity;
        }

        /// <summary>
        /// 营业执照识别
        /// </summary>
        /// <param name="imgPath"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static RetEntity<JObject> GetYyzzInfo(string imgPath, string token)
        {
            RetEntity<JObject> entity = new RetEntity<JObject>();
            try
            {
                string base64str = ImageHelper.ImgToBase64String(imgPath);
                Hashtable hs = new Hashtable();
                hs.Add("image", base64str);
                string json = JsonConvert.SerializeObject(hs);
                string url = "/dev-api/3td/baiduapi/Yyzz";
                string retJson = HttpWebHelper.GetReqData(url, json, "post", token);
                // Unlike GetCardInfo, the raw reply is not logged on success; only an exception
                // message is logged.
                entity = JsonConvert.DeserializeObject<RetEntity<JObject>>(retJson);
            }
            catch (Exception ex)
            {
                entity.code = "500";
                entity.msg = ex.Message;
                MyLogHelper.WriteLog("", ex.Message, "GetYyzzInfo");
            }
            return entity;
        }

    }
}
