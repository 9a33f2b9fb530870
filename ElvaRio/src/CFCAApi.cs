/*
 * Talks to the backend's CFCA certificate endpoints: DownloadCert fetches the issued certificates
 * for an application, and QueryCert lists existing ones. Both build form parameters from a
 * CFCAEntity through CFCAHelper and post them, then Base64-decode the UTF-8 reply into XML. A
 * Head/Code of "2000" counts as success and is reported as code "200". Any other code passes
 * Head/Message back as msg.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using GarvedexEntity;
using SyreRen.Http;
using SyreRen.CFCA;
using SyreRen.Xml;
using SyreRen.EncDec;

namespace ElvaRio
{
    /// <summary>
    /// cfca客户端的api
    /// </summary>
    public static class  CFCAApi
    {
        /// <summary>
        /// 下载证书
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static RetEntity<CFCAEntity> DownloadCert(CFCAEntity entity,string orderid,string productid,string ywid,string token)
        {
            RetEntity<CFCAEntity> retEntity = new RetEntity<CFCAEntity>();
            try
            {
                // The path ends with orderid, productid, ywid and the entity's ApplyName, in that
                // order and separated by slashes.
                string url = "/dev-api/3td/v/" + orderid + "/" + productid + "/" + ywid + "/" + entity.ApplyName;

                // Parameter building can fail on its own. In that case nothing is sent and its msg
                // is returned.
                RetEntity<Dictionary<string, string>> retParam= CFCAHelper.GetParam(entity);
                if (retParam.code=="200")
                {
                    string retStr= HttpWebHelper.GetReqData(url, retParam.data , "post", token);
                    string xmlStr= Base64Helper.DecodeBase64("utf-8",retStr);
                    // An empty decoded string is reported as "下载失败" and is not parsed.
                    if (!string.IsNullOrEmpty(xmlStr))
                    {
                        string xmlCode = XmlHelper.GetXmlNodeText(xmlStr,"Response/Head/Code");
                        if (xmlCode == "2000")
                        {
                            retEntity.code = "200";
                            // The four Body fields are written onto entity, which is returned as
                            // data. The other fields of entity keep the values the caller
                            // supplied.
                            entity.SerialNo = XmlHelper.GetXmlNodeText(xmlStr, "Response/Body/SerialNo");
                            entity.SignatureCert = XmlHelper.GetXmlNodeText(xmlStr, "Response/Body/SignatureCert");
                            entity.EncryptionCert = XmlHelper.GetXmlNodeText(xmlStr, "Response/Body/EncryptionCert");
                            entity.EncryptionPrivateKey = XmlHelper.GetXmlNodeText(xmlStr, "Response/Body/EncryptionPrivateKey");
                            retEntity.data = entity;
                        }
                        else
                        {
                            retEntity.msg = XmlHelper.GetXmlNodeText(xmlStr, "Response/Head/Message");
                        }

                    }
                    else
                    {
                        retEntity.msg = "下载失败";
                    }
                }
                else
                {
                    retEntity.msg = retParam.msg;
                }
                
            }
            catch (Exception ex)
            {
                // Exceptions set only msg and leave code at its default, so after a failure the
                // result never reads as "200".
                retEntity.msg = ex.Message;
            }
            return retEntity;
        }

        /// <summary>
        /// 查询证书
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static RetEntity<List<CFCAEntity>> QueryCert(CFCAEntity entity)
        {
            RetEntity<List<CFCAEntity>> retEntity = new RetEntity<List<CFCAEntity>>();
            try
            {
                // The endpoint is fixed, and the request below passes an empty token, so this call
                // carries no caller credentials.
                string url = "/dev-api/3td//v/query";

                RetEntity<Dictionary<string, string>> retParam = CFCAHelper.GetQueryParam(entity);
                if (retParam.code == "200")
                {
                    string retStr = HttpWebHelper.GetReqData(url, retParam.data , "post", "");
                    string xmlStr = Base64Helper.DecodeBase64("utf-8", retStr);
                    if (!string.IsNullOrEmpty(xmlStr))
                    {
                        // The whole reply XML is deserialized into CFCAResponseQueryEntity, and on
                        // success its Body.Certlist becomes data directly.
                        CFCAResponseQueryEntity cQuery = XmlHelper.DESerializer<CFCAResponseQueryEntity>(xmlStr);
                        if (cQuery.Head.Code == "2000")
                        {
                            retEntity.code = "200";
                            retEntity.data = cQuery.Body.Certlist ;
                        }
                        else
                        {
                            retEntity.msg = cQuery.Head.Message;
                        }

                    }
                    else
                    {
                        // An empty decoded reply gets the same "下载失败" text as DownloadCert.
                        retEntity.msg = "下载失败";
                    }
                }
                else
                {
                    retEntity.msg = retParam.msg;
                }

            }
            catch (Exception ex)
            {
                retEntity.msg = ex.Message;
            }
            return retEntity;
        }
    }
}
