/*
 * Order record. OrderApi.AddOrder, UpdateOrder, UpdaetOrderYbsl and ExsitUnFinish send it whole as
 * JSON, and AddOrder, GetOrderDetail and GetWebList return it. Every scalar field is a string,
 * including numeric-looking ones such as num, year and jine, so these values travel as text and
 * must be parsed before any arithmetic. orderFiles nests the attachments, and
 * OrderApi.UpdateOrderFj works on a list of them and saves each record separately.
 */
using System.Collections.Generic;

namespace GarvedexEntity
{
    public class OrderEntity
    {
        public string orderid { get; set; }
        public string ordertype { get; set; }
        public string ishs { get; set; }
        public string userid { get; set; }
        public string createUserId { get; set; }
        public string status { get; set; }
        public string custype { get; set; }
        public string cusname { get; set; }
        public string oldcusname { get; set; }
        public string oldkeyno { get; set; }
        public string oldcetno { get; set; }
        public string oldprojectname { get; set; }
        public string oldsealdate { get; set; }
        public string olddate { get; set; }
        public string oldkeylength { get; set; }
        public string oldcspname { get; set; }
        public string cuszjlx { get; set; }
        public string cuszjhm { get; set; }
        public string payType { get; set; }
        public string needfp { get; set; }
        public string needcafp { get; set; }
        public string itemid { get; set; }
        public string itemExt { get; set; }
        public string packageid { get; set; }
        public string num { get; set; }
        public string ybsl { get; set; }
        public string year { get; set; }
        public string freemonth { get; set; }
        public string jine { get; set; }
        public string payTime { get; set; }
        public string jbrName { get; set; }
        public string jbrTelphone { get; set; }
        public string jbrEmail { get; set; }
        public string jbrCardType { get; set; }
        public string jbrCardNo { get; set; }
        public string gmfNssbh { get; set; }
        public string gmfMc { get; set; }
        public string gmfDz { get; set; }
        public string gmfDh { get; set; }
        public string gmfYh { get; set; }
        public string gmfZh { get; set; }
        public string gmfDzyx { get; set; }
        public string bz { get; set; }
        public string orderCom { get; set; }
        public string rylx { get; set; }
        public string refResone { get; set; }
        public string sendLx { get; set; }
        public string sendAddres { get; set; }
        public string sendName { get; set; }
        public string sendTel { get; set; }
        public string sendNo { get; set; }
        /// <summary>
        /// Starts null unless set or deserialized, and Newtonsoft writes a null list as null.
        /// </summary>
        public List<OrderFileEntity> orderFiles { get; set; }
    }
}
