/*
 * Loads and saves Dw records through the server's substance endpoints and shows a loaded list in a
 * grid. Both server calls return RetEntity wrappers; transport or parse errors become code "500"
 * with the exception text and a log entry instead of being thrown. GetDgvUserDwList takes a result
 * such as the one from GetDwListByUserId and fills three cells per row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GarvedexEntity;
using SyreRen;
using SyreRen.Form;
using SyreRen.Http;
using SyreRen.Log;
using Newtonsoft.Json;


namespace ElvaRio
{
    public static class DwApi
    {
        public static RetEntity<IList<DwEntity>> GetDwListByUserId(String userId, String token)
        {
            RetEntity<IList<DwEntity>> retEntity = new RetEntity<IList<DwEntity>>();
            try
            {
                String apiUrl = "/dev-api/jshr/substance/c/list?userId=" + userId;
                String retData = HttpWebHelper.GetReqData(apiUrl, "", "get", token);
                retEntity = JsonConvert.DeserializeObject<RetEntity<IList<DwEntity>>>(retData);
            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                MyLogHelper.WriteLog("", ex.Message, "GetDwListByUserId");
            }
            return retEntity;
        }


        public static RetEntity<DwEntity> AddDw(DwEntity dwEntity, String token)
        {
            RetEntity<DwEntity> retEntity = new RetEntity<DwEntity>();
            try
            {
                String s = JsonConvert.SerializeObject(dwEntity);
                String apiUrl = "/dev-api/jshr/substance/c/substance";
                // An empty or null id means a new record and is sent with POST; any other id calls
                // the same URL with PUT to update.
                String m = String.IsNullOrEmpty(dwEntity.id) ? "post" : "put";
                String retData = HttpWebHelper.GetReqData(apiUrl, s, m, token);
                retEntity = JsonConvert.DeserializeObject<RetEntity<DwEntity>>(retData);
            }
            catch (Exception ex)
            {
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                MyLogHelper.WriteLog("", ex.Message, "AddDw");
            }
            return retEntity;
        }

 
        public static void GetDgvUserDwList(DataGridView dgv, RetEntity<IList<DwEntity>> retEntity)
        {
            try
            {
                dgv.Rows.Clear();
                // The whole result goes into the grid's Tag even when its code is not "200", and
                // each row's Tag holds its entity so a row can be traced back to its record. A
                // non-"200" result leaves the grid empty with no warning. The grid needs at least
                // three columns; otherwise the cell indexing throws and a warning is shown.
                dgv.Tag = retEntity;
                if (retEntity.code == "200")
                {
                    foreach (DwEntity entity in retEntity.data)
                    {
                        DataGridViewRow dgr = new DataGridViewRow();
                        dgr.Tag = entity;
                        dgr.Height = 50;
                        int index = dgv.Rows.Add(dgr);
                        dgv.Rows[index].Cells[0].Value = entity.name;
                        dgv.Rows[index].Cells[1].Value = entity.cardNo;
                        dgv.Rows[index].Cells[2].Value = "修改";
                    } 
                }
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "用户单位");
            }
        }

    }
}
