/*
 * Fetches selectable project items from the backend and fills a ComboBox with them. The three
 * request methods build URLs from escaped query values and return GetRet's RetEntity. BindListCb
 * takes a list result and either binds its items or shows the server message as a warning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GarvedexEntity;
using Newtonsoft.Json;
using SyreRen.Form;

namespace ElvaRio
{
    /// <summary>
    /// 项目（地区）
    /// </summary>
    public static class ItemApi
    {
        /// <summary>
        /// 其他CA的锁按签章项目可选的项目
        /// </summary>
        public static RetEntity<IList<ItemEntity>> GetOtherCAItem(String type, String projectName, String token)
        {
            return ApiHelper.GetRet<IList<ItemEntity>>("/dev-api/jshr/item/otherCa?type=" + ApiHelper.Q(type) + "&projectName=" + ApiHelper.Q(projectName), "", "get", token, "GetOtherCAItem");
        }

        /// <summary>
        /// 证书序列号绑定的项目，505表示未绑定
        /// </summary>
        public static RetEntity<ItemEntity> GetZSItemBySerialNumber(String zhushouId, String certSerial, String token)
        {
            return ApiHelper.GetRet<ItemEntity>("/dev-api/jshr/item/zs/serial?zhushouId=" + ApiHelper.Q(zhushouId) + "&serialNumber=" + ApiHelper.Q(certSerial), "", "get", token, "GetZSItemBySerialNumber");
        }

        public static RetEntity<IList<ItemEntity>> GetZSItemListBySerialNumber(String zhushouId, String certSerial, String token)
        {
            // Same query as GetZSItemBySerialNumber, but the reply is deserialized as a list.
            return ApiHelper.GetRet<IList<ItemEntity>>("/dev-api/jshr/item/zs/serial/list?zhushouId=" + ApiHelper.Q(zhushouId) + "&serialNumber=" + ApiHelper.Q(certSerial), "", "get", token, "GetZSItemListBySerialNumber");
        }

        /// <summary>
        /// 绑定项目下拉框：一项时直接选中，多项时加"--请选择--"并显示
        /// </summary>
        public static void BindListCb(ComboBox cb, RetEntity<IList<ItemEntity>> ret)
        {
            try
            {
                // Any code other than "200", and also a "200" with null data, takes the warning
                // branch with ret.msg.
                if (ret.code == "200" && ret.data != null)
                {
                    List<ItemEntity> listData = ret.data.ToList();
                    // The placeholder with an empty id is added only when there are two or more
                    // items. With three items the box holds four and starts on the placeholder.
                    // Visible is set only here and is left unchanged for a single item.
                    if (listData.Count > 1)
                    {
                        listData.Insert(0, new ItemEntity() { id = "", name = "--请选择--" });
                        cb.Visible = true;
                    }
                    cb.DropDownStyle = ComboBoxStyle.DropDownList;
                    CbHelper.BindCb(cb, listData, "id", "name");
                    // Tag holds the same list as the data source, placeholder included, so index i
                    // in the box matches listData[i].
                    cb.Tag = listData;
                    // An empty list binds nothing and leaves no selection.
                    if (listData.Count > 0)
                    {
                        cb.SelectedIndex = 0;
                    }
                }
                else
                {
                    FormHelper.ShowWarning(ret.msg, "项目获取");
                }
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "项目获取");
            }
        }
    }
}
