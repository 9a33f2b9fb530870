/*
 * Wraps the order, payment and order-attachment endpoints, and every request goes through
 * ApiHelper.GetRet. Entity-based calls send the whole object as JSON, while id-based calls append
 * the id to the path. UpdateOrderFj lets the user pick an image, uploads it through FileApi,
 * stores its path on the matching OrderFileEntity, saves that record and then shows the image.
 * GetStatusName maps a status value to its dictionary label via DicApi.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GarvedexEntity;
using Newtonsoft.Json;
using SyreRen.File;
using SyreRen.Form;

namespace ElvaRio
{
    /// <summary>
    /// 订单、支付与订单附件
    /// </summary>
    public static class OrderApi
    {
        public static RetEntity<OrderEntity> AddOrder(OrderEntity orderEntity, String token)
        {
            return ApiHelper.GetRet<OrderEntity>("/dev-api/jshr/order", JsonConvert.SerializeObject(orderEntity), "post", token, "AddOrder");
        }

        /// <summary>
        /// 支付二维码内容
        /// </summary>
        public static RetEntity<object> CreateBar(String orderid, String token)
        {
            return ApiHelper.GetRet<object>("/dev-api/3td/pay/bar/" + orderid, "", "post", token, "CreateBar");
        }

        /// <summary>
        /// data为订单当前状态，"4"为已支付
        /// </summary>
        public static RetEntity<object> IsPay(String orderid, String token)
        {
            return ApiHelper.GetRet<object>("/dev-api/3td/pay/status/" + orderid, "", "get", token, "IsPay");
        }

        public static RetEntity<OrderEntity> GetOrderDetail(String orderid, String token)
        {
            return ApiHelper.GetRet<OrderEntity>("/dev-api/jshr/order/" + orderid, "", "get", token, "GetOrderDetail");
        }

        public static RetEntity<object> UpdateOrder(OrderEntity orderEntity, String token)
        {
            // Same path as AddOrder, but PUT.
            return ApiHelper.GetRet<object>("/dev-api/jshr/order", JsonConvert.SerializeObject(orderEntity), "put", token, "UpdateOrder");
        }

        public static RetEntity<object> UpdateOrderStatus(String orderid, String token)
        {
            return ApiHelper.GetRet<object>("/dev-api/jshr/order/status/" + orderid, "", "put", token, "UpdateOrderStatus");
        }

        public static RetEntity<object> UpdaetOrderYbsl(OrderEntity orderEntity, String token)
        {
            return ApiHelper.GetRet<object>("/dev-api/jshr/order/ybsl", JsonConvert.SerializeObject(orderEntity), "put", token, "UpdaetOrderYbsl");
        }

        /// <summary>
        /// 重新上传订单附件并显示
        /// </summary>
        public static void UpdateOrderFj(PictureBox btnPic, PictureBox imgPic, List<OrderFileEntity> orderFiles, String fileType, String token)
        {
            // fileType "02" selects the first title, and any other value, null included, selects
            // the second. The title also labels every warning below.
            String title = fileType == "02" ? "营业执照" : "业务申请单";
            try
            {
                // The button stays hidden for the whole operation, and the finally block shows it
                // again on every exit, including the early returns.
                btnPic.Visible = false;
                String path = FileHelper.SelectImg(title, 884);
                // A null or empty path ends here without any upload.
                if (String.IsNullOrEmpty(path))
                {
                    return;
                }
                RetEntity<FileEntity> retFile = FileApi.UpLoad(path, token);
                if (retFile.code != "200")
                {
                    FormHelper.ShowWarning(retFile.msg, title + "上传");
                    return;
                }
                // Reuses the first attachment of this type. Otherwise it creates one whose orderid
                // comes from the first existing attachment (null if the list is empty) and appends
                // it, so the caller's list changes in place.
                OrderFileEntity fileEntity = orderFiles.FirstOrDefault(u => u.fileType == fileType);
                if (fileEntity == null)
                {
                    fileEntity = new OrderFileEntity() { orderid = orderFiles.Select(u => u.orderid).FirstOrDefault(), fileType = fileType };
                    orderFiles.Add(fileEntity);
                }
                // The uploaded file's server path replaces any earlier path before the record is
                // saved.
                fileEntity.filePath = retFile.data.FilePath;
                // Saves only this one attachment record. The local list already holds the new path
                // even if this call fails.
                RetEntity<object> retEntity = ApiHelper.GetRet<object>("/dev-api/jshr/orderfile", JsonConvert.SerializeObject(fileEntity), "put", token, "UpdateOrderFj");
                if (retEntity.code == "200")
                {
                    // The local image is shown only after a successful save, and Tag is then set
                    // to "2".
                    PicHelper.LoadImg(imgPic, path);
                    imgPic.Tag = "2";
                }
                else
                {
                    FormHelper.ShowWarning(retEntity.msg, title + "上传");
                }
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, title + "上传");
            }
            finally
            {
                btnPic.Visible = true;
            }
        }

        /// <summary>
        /// data为true表示该锁已换过锁
        /// </summary>
        public static RetEntity<bool> ExsitHs(String oldkeyno, String token)
        {
            return ApiHelper.GetRet<bool>("/dev-api/jshr/order/exsitHs/" + oldkeyno, "", "get", token, "ExsitHs");
        }

        /// <summary>
        /// 该锁或证书未完成的订单数
        /// </summary>
        public static RetEntity<int> ExsitUnFinish(OrderEntity orderEntity, String token)
        {
            return ApiHelper.GetRet<int>("/dev-api/jshr/order/exsitUnFinish", JsonConvert.SerializeObject(orderEntity), "post", token, "ExsitUnFinish");
        }

        /// <summary>
        /// 以该旧序列号已完成的业务数
        /// </summary>
        public static RetEntity<int> CheckSerialNo(String serialNumber, String token)
        {
            return ApiHelper.GetRet<int>("/dev-api/jshr/order/checkSerialNo/" + serialNumber, "", "get", token, "CheckSerialNo");
        }

        public static RetEntity<List<OrderEntity>> GetWebList(OrderParamEntity orderParam, String token)
        {
            // Always asks for page 1, so pageSize alone limits the rows. For example, pageSize 20
            // with a null statusCode gives "statusCode=&pageSize=20&pageNum=1&cusname=...".
            String apiUrl = "/dev-api/jshr/order/web/list?statusCode=" + ApiHelper.Q(orderParam.statusCode) + "&pageSize=" + orderParam.pageSize + "&pageNum=1&cusname=" + ApiHelper.Q(orderParam.cusname);
            return ApiHelper.GetRet<List<OrderEntity>>(apiUrl, "", "get", token, "GetWebList");
        }

        public static RetEntity<List<YwEntity>> GetYwList(YwEntity ywEntity, String token)
        {
            return ApiHelper.GetRet<List<YwEntity>>("/dev-api/jshr/yw/list?orderId=" + ApiHelper.Q(ywEntity.orderId), "", "get", token, "GetYwList");
        }

        /// <summary>
        /// 订单状态名称（字典henrytech_ddzt），取不到时返回状态值本身
        /// </summary>
        public static String GetStatusName(String status, String token = "")
        {
            // Fetches the whole dictionary on every call, so labelling n orders makes n requests.
            RetEntity<IList<DicEntity>> retEntity = DicApi.GetDicListByType("henrytech_ddzt", token);
            // A non-200 code, null data or no matching DictValue all fall back to the raw status,
            // so "9" with no entry returns "9".
            DicEntity entity = retEntity.code == "200" && retEntity.data != null ? retEntity.data.FirstOrDefault(u => u.DictValue == status) : null;
            return entity == null ? status : entity.DictLabel;
        }
    }
}
