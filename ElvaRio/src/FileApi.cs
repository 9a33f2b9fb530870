/*
 * Uploads a local file to the server's file endpoints through WebClientHelper and parses the JSON
 * reply into a RetEntity. The raw reply is logged before parsing, so a reply that fails to parse
 * is still recorded, and any exception becomes code "500" with its message.
 */
using System;
using GarvedexEntity;
using Newtonsoft.Json;
using SyreRen;
using SyreRen.Log;

namespace ElvaRio
{
    public static class FileApi
    {
        public static RetEntity<FileEntity> UpLoad(String fileName, String token)
        {
            RetEntity<FileEntity> retEntity = new RetEntity<FileEntity>();
            try
            {
                String apiUrl = "/dev-api/file/upload1";
                String retData = SyreRen.Http.WebClientHelper.UploadFile(apiUrl, "post", fileName, token);
                MyLogHelper.WriteLog("", retData, "UpLoad"); 
                retEntity = JsonConvert.DeserializeObject<RetEntity<FileEntity>>(retData);
            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                MyLogHelper.WriteLog("", ex.Message, "UpLoad");
            }
            return retEntity;
        }


        public static RetEntity<CutFileEntity> UpLoadCut(String fileName, String token, String param)
        {
            RetEntity<CutFileEntity> retEntity = new RetEntity<CutFileEntity>();
            try
            {
                // param is appended unchanged after "?", so the caller must pass a query string
                // that is already formatted.
                String apiUrl = "/dev-api/file/image/cut?" + param;
                String retData = SyreRen.Http.WebClientHelper.UploadFile(apiUrl, "post", fileName, token);
                MyLogHelper.WriteLog("", retData, "UpLoadCut");
                retEntity = JsonConvert.DeserializeObject<RetEntity<CutFileEntity>>(retData);
            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                MyLogHelper.WriteLog("", ex.Message, "UpLoadCut");
            }
            return retEntity;
        }
    }
}
