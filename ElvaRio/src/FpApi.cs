/*
 * Wraps the server's Fp endpoints: it fetches the Fp data of a substance, saves Fp entities, runs
 * the Kp operations and attaches Fp data to an order. Each method serializes its argument with
 * Json.NET when it sends a body, calls HttpWebHelper.GetReqData with the caller's token and
 * deserializes the reply into a RetEntity. Any exception is caught, logged under the method's name
 * and returned as code "500" with the exception text, so callers check code instead of catching.
 */
using GarvedexEntity;
using SyreRen;
using SyreRen.Http;
using SyreRen.Log;
using Newtonsoft.Json;
using System;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace ElvaRio
{
    public static class FpApi
    {
        public static RetEntity<FpEntity> GetFpInfoBySubstanceId(String substanceId, String token)
        {
            RetEntity<FpEntity> retEntity = new RetEntity<FpEntity>();
            try
            {
                String apiUrl = "/dev-api/jshr/substancefp/substance/" + substanceId;
                String retData = HttpWebHelper.GetReqData(apiUrl, "", "get", token);
                retEntity = JsonConvert.DeserializeObject<RetEntity<FpEntity>>(retData);
            }
            catch (Exception ex)
            {
                // The entity constructed above is still in place when the request or the parsing
                // throws, so the error code can be set without a null check.
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                MyLogHelper.WriteLog("", ex.Message, "GetFpInfoBySubstanceId");
            }
            return retEntity;
        }

        public static RetEntity<object> SubmitFp(FpEntity fpEntity, String token)
        {
            RetEntity<object> retEntity = new RetEntity<object>();
            try
            {
                // The id decides insert or update: an empty or null id posts a new record, and any
                // other id is sent with PUT to the same URL.
                String method = String.IsNullOrEmpty(fpEntity.id) ? "post" : "put";
                String s = JsonConvert.SerializeObject(fpEntity);
                String apiUrl = "/dev-api/jshr/substancefp";
                String retData = HttpWebHelper.GetReqData(apiUrl, s, method, token);
                retEntity = JsonConvert.DeserializeObject<RetEntity<object>>(retData);
            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                MyLogHelper.WriteLog("", ex.Message, "SubmitFp");
            }
            return retEntity;
        }

        public static RetEntity<object> EditFp(YwFpEntity fpEntity, String token)
        {
            RetEntity<object> retEntity = new RetEntity<object>();
            try
            {
                // Applies the same id rule as SubmitFp, but for a YwFpEntity against a separate
                // endpoint.
                String method = String.IsNullOrEmpty(fpEntity.id) ? "post" : "put";
                String s = JsonConvert.SerializeObject(fpEntity);
                String apiUrl = "/dev-api/jshr/fpinfo";
                String retData = HttpWebHelper.GetReqData(apiUrl, s, method, token);
                retEntity = JsonConvert.DeserializeObject<RetEntity<object>>(retData);
            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                MyLogHelper.WriteLog("", ex.Message, "EditFp");
            }
            return retEntity;
        }


        public static RetEntity<object> Kp(YwFpEntity fpEntity, Int32 czlx, String token)
        {
            RetEntity<object> retEntity = new RetEntity<object>();
            try
            {
                String apiUrl = "";
                String method = "post";
                String s = JsonConvert.SerializeObject(fpEntity);
                // czlx selects the endpoint: 0 uses hc with the entity id in the path, 1 and 2
                // share lphc, 3 uses lphcck, and 4 uses kp with the id in the path. Every case is
                // a POST that carries the full serialized entity, even when the id is also in the
                // path.
                if (czlx == 0)
                {
                    apiUrl = "/dev-api/jshr/fpinfo/hc/" + fpEntity.id;
                }
                else if (czlx == 1 || czlx == 2)
                {
                    apiUrl = "/dev-api/jshr/fpinfo/lphc";
                }
                else if (czlx == 3)
                {
                    apiUrl = "/dev-api/jshr/fpinfo/lphcck";
                }
                else if (czlx == 4)
                {
                    apiUrl = "/dev-api/jshr/fpinfo/kp/" + fpEntity.id;
                }
                String retData = HttpWebHelper.GetReqData(apiUrl, s, method, token);
                retEntity = JsonConvert.DeserializeObject<RetEntity<object>>(retData);
            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                MyLogHelper.WriteLog("", ex.Message, "Kp");
            }
            return retEntity;
        }

        public static RetEntity<object> AddReturnFp(ReturnFpEntity returnFpEntity, String token)
        {
            RetEntity<object> retEntity = new RetEntity<object>();
            try
            {
                // Always sent as a POST, so this call only creates records.
                String apiUrl = "/dev-api/jshr/fp";
                String method = "post";
                String s = JsonConvert.SerializeObject(returnFpEntity);
                String retData = HttpWebHelper.GetReqData(apiUrl, s, method, token);
                retEntity = JsonConvert.DeserializeObject<RetEntity<object>>(retData);
            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                MyLogHelper.WriteLog("", ex.Message, "AddReturnFp");
            }
            return retEntity;
        }

        public static RetEntity<object> AddFp(String orderid, String token)
        {
            RetEntity<object> retEntity = new RetEntity<object>();
            try
            {
                // No body is sent, and the order id in the path is the only input; AddFpInfo
                // instead posts the serialized order to the "new" variant of this path.
                String apiUrl = "/dev-api/jshr/order/add/fp/" + orderid;
                String method = "post";
                String s = "";
                String retData = HttpWebHelper.GetReqData(apiUrl, s, method, token);
                retEntity = JsonConvert.DeserializeObject<RetEntity<object>>(retData);
            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                MyLogHelper.WriteLog("", ex.Message, "AddFp");
            }
            return retEntity;
        }


        public static RetEntity<object> AddFpInfo(String orderid, String token, OrderEntity orderFpEntity)
        {
            RetEntity<object> retEntity = new RetEntity<object>();
            try
            {
                String apiUrl = "/dev-api/jshr/order/add/fp/new/" + orderid;
                String method = "post";
                String s = JsonConvert.SerializeObject(orderFpEntity);
                String retData = HttpWebHelper.GetReqData(apiUrl, s, method, token);
                retEntity = JsonConvert.DeserializeObject<RetEntity<object>>(retData);
            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                MyLogHelper.WriteLog("", ex.Message, "AddFpInfo");
            }
            return retEntity;
        }




    }
}
