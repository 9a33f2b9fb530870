/*
 * Builds and checks the form fields for a certificate request. GetParam starts with KeyLength and
 * Csr, adds the fields of the chosen ApplyName, then rejects the result if a required field is
 * empty. GetQueryParam needs only SerialNo. Both return code 200 with the dictionary on success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarvedexEntity;
using SyreRen.Log;

namespace SyreRen.CFCA
{
    public static class CFCAHelper
    {
        /// <summary>
        /// Form fields for /dev-api/3td/v/.../{ApplyName}: ApplyAndDownload (new), UpdateAndDownload (renew), RenewAndDownload (re-issue).
        /// </summary>
        public static RetEntity<Dictionary<string, string>> GetParam(CFCAEntity entity)
        {
            RetEntity<Dictionary<string, string>> retEntity = new RetEntity<Dictionary<string, string>>();
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("KeyLength", entity.KeyLength.ToString());
                // Null strings become "", so the required-field check below catches null and empty
                // alike.
                dic.Add("Csr", entity.Csr ?? "");
                string[] need;
                if (entity.ApplyName == "ApplyAndDownload")
                {
                    dic.Add("SubscriberName", entity.SubscriberName ?? "");
                    dic.Add("IdentificationType", entity.IdentificationType ?? "");
                    dic.Add("IdentificationNo", entity.IdentificationNo ?? "");
                    dic.Add("Email", entity.Email ?? "");
                    dic.Add("TemplateId", entity.TemplateId ?? "");
                    dic.Add("ExtensionInfo", entity.ExtensionInfo ?? "");
                    // Only one of the two is sent: an empty NotAfter means Period is used instead.
                    if (string.IsNullOrEmpty(entity.NotAfter))
                    {
                        dic.Add("Period", entity.Period.ToString());
                    }
                    else
                    {
                        dic.Add("NotAfter", entity.NotAfter);
                    }
                    // Email, TemplateId and ExtensionInfo are sent even when empty, because they
                    // are not listed here.
                    need = new string[] { "Csr", "SubscriberName", "IdentificationType", "IdentificationNo" };
                }
                else if (entity.ApplyName == "UpdateAndDownload")
                {
                    dic.Add("SerialNo", entity.SerialNo ?? "");
                    dic.Add("Period", entity.Period.ToString());
                    need = new string[] { "Csr", "SerialNo" };
                }
                else if (entity.ApplyName == "RenewAndDownload")
                {
                    dic.Add("SerialNo", entity.SerialNo ?? "");
                    need = new string[] { "Csr", "SerialNo" };
                }
                else
                {
                    // An unknown ApplyName returns before validation, with code left unset.
                    retEntity.msg = "不支持的证书申请类型：" + entity.ApplyName;
                    return retEntity;
                }
                // Every name in need was added in its branch, so the indexer cannot throw. For
                // example, RenewAndDownload with a null SerialNo gives the message
                // 证书申请参数SerialNo为空.
                string empty = need.FirstOrDefault(u => dic[u] == "");
                if (empty != null)
                {
                    retEntity.msg = "证书申请参数" + empty + "为空";
                    return retEntity;
                }
                retEntity.code = "200";
                retEntity.data = dic;
            }
            catch (Exception ex)
            {
                // Only exceptions, such as a null entity, set code 500; validation failures leave
                // code unset and set only msg.
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                LogHelper.WriteLog("GetParam=" + ex.Message, ex);
            }
            return retEntity;
        }

        public static RetEntity<Dictionary<string, string>> GetQueryParam(CFCAEntity entity)
        {
            RetEntity<Dictionary<string, string>> retEntity = new RetEntity<Dictionary<string, string>>();
            // There is no try here, so a null entity throws to the caller instead of returning
            // code 500.
            if (string.IsNullOrEmpty(entity.SerialNo))
            {
                retEntity.msg = "证书序列号为空";
                return retEntity;
            }
            retEntity.code = "200";
            retEntity.data = new Dictionary<string, string> { { "SerialNo", entity.SerialNo } };
            return retEntity;
        }
    }
}
