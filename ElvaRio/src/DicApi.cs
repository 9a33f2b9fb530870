/*
 * Loads lookup lists from the server's dictionary endpoint by type string and binds them to
 * WinForms CheckedListBox and ComboBox controls. GetDicListByType is the one loading path for
 * GetNameByDictValue and every bind method. It reads a per-type JSON file from the Cache folder
 * beside the executable, or fetches the list and writes that file after the first successful load.
 * The bind methods filter some types, may prepend a placeholder, then hand the list to ChkHelper
 * or CbHelper; a failed load shows a warning titled from GetDicName. The getters and SetCheck cast
 * items back to DicEntity, so they only suit lists bound here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using GarvedexEntity;
using SyreRen;
using SyreRen.Form;
using SyreRen.Http;
using SyreRen.Log;
using System.IO;

namespace ElvaRio
{
    public static class DicApi
    {

        /// <summary>
        /// 根据获取字典类型获取
        /// </summary>
        /// <param name="dictType"></param>
        /// <returns></returns> 
        public static String GetDicName(String dictType)
        {
            // The table is rebuilt on every call and only the listed type keys are known; an
            // unknown key makes the indexer throw KeyNotFoundException, so any type passed to the
            // bind methods needs an entry here because their warning titles come from this lookup.
            Dictionary<String, String> dic = new Dictionary<string, string>();
            dic.Add("henrytech_grzj_type", "个人证件类型");
            dic.Add("henrytech_dwzj_type", "单位证件类型");
            dic.Add("henrytech_need_fp", "是否需要发票");
            dic.Add("henrytech_free_reason", "赠送原因");
            dic.Add("henrytech_package_year", "产品包年限");
            dic.Add("henrytech_order_paytype", "收款方式");
            dic.Add("henrytech-order-num", "办理数量");
            dic.Add("henrytech_free_month", "赠送月份");
            dic.Add("henrytech_sh", "审核结果");
            dic.Add("henrytech_product_type", "产品类别");
            dic.Add("henrytech_gryw_usertype", "个人用户类型");
            dic.Add("henrytech_dwyw_usertype", "单位用户类型");
            dic.Add("henrytech_tbyy", "退办原因");
            dic.Add("henrytech_tbflag", "是否退办");
            dic.Add("henrytech_tkflag", "是否退款");
            dic.Add("henrytech_ddzt", "订单状态");
            dic.Add("henrytech_bgqr", "变更确认");
            dic.Add("henrytech_timelx", "时间类型");
            dic.Add("henrytech_order_come", "订单来源");
            return dic[dictType].ToString();
        }

        /// <summary>
        /// 根据证件类型获取编码
        /// </summary>
        /// <param name="zjlx"></param>
        /// <returns></returns> 
        public static String GetZjlxCode(String zjlx)
        {
            String retVal = "";
            // The input is lower-cased first, so "N" and "n" both give "38_N"; any other value
            // returns the empty string, and a null argument throws on ToLower. GetZjlxName
            // switches on the same three keys, so the two methods must be kept in step.
            switch (zjlx.ToLower())
            {
                case "n":
                    retVal = "38_N";
                    break;
                case "0":
                    retVal = "34_0";
                    break;
                case "z":
                    retVal = "83_Z";
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Uses the same key mapping as GetZjlxCode but returns a display name, e.g. "0" gives 身份证;
        /// unknown keys give "".
        /// </summary>
        public static String GetZjlxName(String zjlx)
        {
            String retVal = "";
            switch (zjlx.ToLower())
            {
                case "n":
                    retVal = "统一社会信用代码";
                    break;
                case "0":
                     retVal = "身份证";
                    break;
                case "z":
                     retVal = "其他";
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// 根据字典值获取名称
        /// </summary>
        /// <param name="dictType"></param>
        /// <param name="v"></param>
        /// <param name="token"></param>
        public static String GetNameByDictValue(String dictType, String v, String token)
        {
            // The result is the label of the first entry whose value equals v exactly (ordinal,
            // case-sensitive). It is "" when nothing matches or when the list could not be loaded;
            // in the second case a warning is also shown.
            String retVal = ""; 
            //判断是否有缓存了
            RetEntity<IList<DicEntity>> retEntity = GetDicListByType(dictType, token);
            if (retEntity.code == "200")
            {
                DicEntity entity = retEntity.data.Where(u => u.DictValue == v).FirstOrDefault();
                if (entity != null)
                {
                    retVal = entity.DictLabel;
                }
            }
            else
            {
                FormHelper.ShowWarning(retEntity.msg, DicApi.GetDicName(dictType) + "获取");
            } 
            return retVal;
        }

        public static RetEntity<IList<DicEntity>> GetDicListByType(String dictType, String token)
        {
            RetEntity<IList<DicEntity>> retEntity = new RetEntity<IList<DicEntity>>(); 
            //判断是否有缓存了
            try
            {  
                // The cache file is Cache/<dictType>.txt under the start-up folder. Once it exists
                // it is read on every later call and never refreshed here, so changed server data
                // only appears after the file is removed.
                String strCacheFile = Application.StartupPath + "/Cache/" + dictType + ".txt";
                if (!File.Exists(strCacheFile))
                {
                    String apiUrl = "/dev-api/system/dict/data/type/" + dictType;
                    String retData = HttpWebHelper.GetReqData(apiUrl, "", "get", token);
                    retEntity = JsonConvert.DeserializeObject<RetEntity<IList<DicEntity>>>(retData);
                    // Only a reply with code "200" is saved, so a failed fetch leaves no file and
                    // the next call asks the server again. The raw reply text is stored, so the
                    // file has the same JSON shape that the cache branch deserializes.
                    if (retEntity.code == "200")
                    {
                        //添加缓存
                        CacheHelper.SetCache(strCacheFile, retData);
                    }
                }
                else
                {
                    String cacheData = CacheHelper.GetCache(strCacheFile);
                    // Empty cache text leaves retEntity as the newly constructed entity, so
                    // callers get whatever code that default holds rather than "200".
                    if (!String.IsNullOrEmpty(cacheData))
                    {
                        retEntity = JsonConvert.DeserializeObject<RetEntity<IList<DicEntity>>>(cacheData);
                    }
                }
            }
            catch (Exception ex)
            {
                // Deserializing can yield null, for example for a reply that is the JSON literal
                // null, so a fresh entity is made before the error code is written. Every
                // exception becomes code "500" with the exception text as msg, which the bind
                // methods show as a warning.
                if (retEntity == null)
                {
                    retEntity = new RetEntity<IList<DicEntity>>();
                }
                retEntity.code = "500";
                retEntity.msg = ex.Message;
                MyLogHelper.WriteLog("", ex.Message, "GetDicListByType");
            }

            return retEntity;
        }


        /// <summary>
        /// 绑定下拉框
        /// </summary>
        /// <param name="dictType"></param>
        /// <param name="checkedListBox"></param>
        /// <param name="checkIndex"></param>
        /// <param name="token"></param>
        public static void BindChk(CheckedListBox checkedListBox, int checkIndex, String dictType, String token, String useScope = "03")
        {
            try
            {
                //判断是否有缓存了
                RetEntity<IList<DicEntity>> retEntity = GetDicListByType(dictType, token);
                if (retEntity.code == "200")
                {
                    IList<DicEntity> listData = retEntity.data;
                    // Scope "02" drops the package-year entry with value "0"; the default "03" and
                    // any other scope keep it.
                    if (useScope == "02")
                    {
                        if (dictType == "henrytech_package_year")//包年
                        {
                            //过滤掉永久的
                            listData = retEntity.data.Where(u => u.DictValue != "0").ToList();
                        }
                    }
                    if (dictType == "henrytech_order_paytype")
                    {
                        // Keeps only pay-type entries whose value starts with "1", e.g. "1" and
                        // "11" stay while "21" is dropped. An empty value makes Substring throw,
                        // and the outer catch turns that into a warning.
                        listData = retEntity.data.Where(u => u.DictValue.Substring(0, 1) == "1").ToList(); //过滤掉子值
                    }
                    // chkList_ItemCheck is handed over with the list, as it is by every
                    // CheckedListBox bind method here.
                    ChkHelper.BindChkList(checkedListBox, listData, checkIndex, chkList_ItemCheck);
                }
                else
                {
                    FormHelper.ShowWarning(retEntity.msg, DicApi.GetDicName(dictType) + "获取");
                }
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, DicApi.GetDicName(dictType) + "获取");
            }
        }

        /// <summary>
        /// Loads and filters exactly as BindChk does, then prepends an "所有" entry with an empty
        /// value, so choosing it makes GetChkVal return "".
        /// </summary>
        public static void BindChkAll(CheckedListBox checkedListBox, int checkIndex, String dictType, String token, String useScope = "03")
        {
            try
            {
                //判断是否有缓存了
                RetEntity<IList<DicEntity>> retEntity = GetDicListByType(dictType, token);
                if (retEntity.code == "200")
                {
                    IList<DicEntity> listData = retEntity.data;
                    if (useScope == "02")
                    {
                        if (dictType == "henrytech_package_year")//包年
                        {
                            //过滤掉永久的
                            listData = retEntity.data.Where(u => u.DictValue != "0").ToList();
                        }
                    }
                    if (dictType == "henrytech_order_paytype")
                    {
                        listData = retEntity.data.Where(u => u.DictValue.Substring(0, 1) == "1").ToList(); //过滤掉子值
                    }
                    // Insert changes the list in place; when no filter ran, that list is
                    // retEntity.data itself, which is freshly deserialized on each call, so the
                    // extra entry does not build up.
                    listData.Insert(0, new DicEntity() { DictLabel = "所有", DictValue = "" });
                    ChkHelper.BindChkList(checkedListBox, listData, checkIndex, chkList_ItemCheck);
                }
                else
                {
                    FormHelper.ShowWarning(retEntity.msg, GetDicName(dictType) + "获取");
                }
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, GetDicName(dictType) + "获取");
            }
        }

        public static void BindChkCpType(CheckedListBox checkedListBox, int checkIndex, String dictType, String token)
        {
            try
            {
                //判断是否有缓存了
                RetEntity<IList<DicEntity>> retEntity = GetDicListByType(dictType, token);
                if (retEntity.code == "200")
                {
                    // Only the entry with value "04" is removed; unlike BindChk, no scope or
                    // pay-type filter applies.
                    List<DicEntity> listData = retEntity.data.Where(u => u.DictValue != "04").ToList();  //去掉其他产品
                    ChkHelper.BindChkList(checkedListBox, listData, checkIndex, chkList_ItemCheck);
                }
                else
                {
                    FormHelper.ShowWarning(retEntity.msg, GetDicName(dictType) + "获取");
                }
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, GetDicName(dictType) + "获取");
            }
        }


        /// <summary>
        /// 选中当前选择的项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private static void chkList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            CheckedListBox checkedListBox = sender as CheckedListBox;
            // The handler runs while an item's check state is changing and clears every other
            // item, so at most one item stays checked. The control named chkCpType skips this and
            // allows several checks, which GetMutiChkVal and GetMutiChkText then read. sender must
            // be a CheckedListBox; otherwise the as-cast yields null and reading Name throws.
            if (checkedListBox.Name != "chkCpType")
            {
                for (int ix = 0; ix < checkedListBox.Items.Count; ++ix)
                    if (ix != e.Index) checkedListBox.SetItemCheckState(ix, CheckState.Unchecked);
            }
        }

        /// <summary>
        /// 获取CheckedListBox Value
        /// </summary>
        /// <param name="chkList"></param>
        /// <returns></returns>
        public static String GetChkVal(CheckedListBox chkList)
        {
            String retVal = "";
            try
            {
                // Reads SelectedItem, the highlighted row, not CheckedItems. No selection gives
                // "", and an item that is not a DicEntity is also reported as "" through the
                // catch.
                DicEntity entity = (DicEntity)chkList.SelectedItem;
                if (entity != null)
                {
                    retVal = entity.DictValue;
                }
            }
            catch
            {
                retVal = "";
            }
            return retVal;
        }

        /// <summary>
        /// 获取CheckedListBox Text
        /// </summary>
        /// <param name="chkList"></param>
        /// <returns></returns>
        public static String GetChkText(CheckedListBox chkList)
        {
            String retVal = "";
            try
            {
                // Follows the same rules as GetChkVal but returns the label.
                DicEntity entity = (DicEntity)chkList.SelectedItem;
                if (entity != null)
                {
                    retVal = entity.DictLabel;
                }
            }
            catch
            {
                retVal = "";
            }
            return retVal;
        }

        /// <summary>
        /// 获取CheckedListBox Value
        /// </summary>
        /// <param name="chkList"></param>
        /// <returns></returns>
        public static String GetMutiChkVal(CheckedListBox chkList)
        {
            String retVal = "";
            try
            {
                // Joins the values of all checked items in list order, e.g. checked "01" and "03"
                // give "01,03", and no checked items give "". If any item fails the cast, the
                // whole result falls back to "" instead of a partial list.
                foreach (Object item in chkList.CheckedItems)
                {
                    DicEntity entity = (DicEntity)item;
                    if (entity != null)
                    {
                        retVal += entity.DictValue + ",";
                    } 
                } 
            }
            catch
            {
                retVal = "";
            }
            return retVal.TrimEnd(',');
        }


        /// <summary>
        /// 获取CheckedListBox Text
        /// </summary>
        /// <param name="chkList"></param>
        /// <returns></returns>
        public static String GetMutiChkText(CheckedListBox chkList)
        {
            String retVal = "";
            try
            {
                // Joins labels in the same way GetMutiChkVal joins values.
                foreach (Object item in chkList.CheckedItems)
                {
                    DicEntity entity = (DicEntity)item;
                    if (entity != null)
                    {
                        retVal += entity.DictLabel + ",";
                    }
                } 
            }
            catch
            {
                retVal = "";
            }
            return retVal.TrimEnd(',');
        }

        public static void SetCheck(CheckedListBox cblItems, String valueList)
        {
            // valueList uses the comma-separated form that GetMutiChkVal produces, so a saved
            // selection can be restored. Each piece is matched exactly against every item's
            // DictValue, and a null valueList throws on Split.
            String[] valueArray = valueList.Split(',');
            foreach (String value in valueArray)
            {
                for (int i = 0; i < cblItems.Items.Count; i++)
                {
                    DicEntity entity = (DicEntity)cblItems.Items[i];
                    String varPage = entity.DictValue.ToString();
                    if (varPage == value)
                    {
                        // Matching items are checked, but nothing is ever unchecked, so earlier
                        // checks stay. SelectedItem ends on the last match, and that is the item
                        // GetChkVal reads afterwards.
                        cblItems.SetItemChecked(i, true);
                        cblItems.SelectedItem = cblItems.Items[i];
                    }
                }
            }
        }


        /// <summary>
        /// 绑定下拉框
        /// </summary>
        /// <param name="cb"></param>
        /// <param name="dictType"></param>
        /// <param name="token"></param>
        public static void BindCbYear(ComboBox cb, String dictType, String token, bool pb = false, bool showZero = false)
        {
            try
            {
                //判断是否有缓存了
                RetEntity<IList<DicEntity>> retEntity = GetDicListByType(dictType, token);
                if (retEntity.code == "200")
                {
                    IList<DicEntity> listData = retEntity.data;
                    // Unless showZero is set, the entry with value "0" is left out. Unlike BindCb,
                    // no placeholder is added, and the list is bound as a fixed drop-down with
                    // DictValue as the value member and DictLabel as the display member.
                    if (!showZero)
                    {
                        listData = retEntity.data.Where(u => u.DictValue != "0").ToList();
                    }
                    cb.DropDownStyle = ComboBoxStyle.DropDownList;
                    CbHelper.BindCb(cb, listData, "DictValue", "DictLabel");

                }
                else
                {
                    FormHelper.ShowWarning(retEntity.msg, "项目获取");
                }
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "项目获取");
            }
        }

        public static void BindItemFreeMonth(ComboBox cbItem, ComboBox cb)
        {
            // cbItem.Tag must already hold the List<ItemEntity> the item combo was bound from, and
            // cbItem must have a selection, because the entity is found by comparing its id with
            // SelectedValue as text. If nothing matches, itemEntity is null and the Split below
            // throws; nothing here catches it.
            List<ItemEntity> itemList = (List<ItemEntity>)cbItem.Tag;
            ItemEntity itemEntity = itemList.Where(u => u.id == cbItem.SelectedValue.ToString()).FirstOrDefault();
            IList<DicEntity> _itemList = new List<DicEntity>();
            DicEntity entity = new DicEntity();
            entity.DictValue = "";
            entity.DictLabel = "--请选择--";
            _itemList.Add(entity);
            // freemonth is split on semicolons, e.g. "3;6;12" gives the options "3", "6" and "12"
            // after the empty-valued placeholder. Each piece is both value and label, and an empty
            // freemonth yields one extra empty option.
            String[] monthArray = itemEntity.freemonth.Split(';');
            foreach (String month in monthArray)
            {
                DicEntity _entity = new DicEntity();
                _entity.DictValue = month;
                _entity.DictLabel = month;
                _itemList.Add(_entity);
            }
            cb.DropDownStyle = ComboBoxStyle.DropDownList;
            CbHelper.BindCb(cb, _itemList, "DictValue", "DictLabel");
        }


        /// <summary>
        /// 绑定下拉框
        /// </summary>
        /// <param name="cb"></param>
        /// <param name="dictType"></param>
        /// <param name="token"></param>
        public static void BindCb(ComboBox cb, String dictType, String token, bool pb = false, bool showZero = false)
        {
            try
            {
                //判断是否有缓存了
                RetEntity<IList<DicEntity>> retEntity = GetDicListByType(dictType, token);
                if (retEntity.code == "200")
                {
                    IList<DicEntity> listData = retEntity.data;
                    if (dictType == "henrytech_ddzt")
                    {
                        // Order-status entries are kept only when their value parses as an integer
                        // above 4, e.g. values 1 to 8 leave 5 to 8. A non-numeric value throws
                        // FormatException, and the catch shows a warning instead of binding.
                        listData = retEntity.data.Where(u => int.Parse(u.DictValue) > 4).ToList();
                    }
                    else if (dictType == "henrytech_package_year")
                    {
                        if (!showZero)
                        {
                            listData = retEntity.data.Where(u => u.DictValue != "0").ToList();
                        }
                    }

                    // With pb set and more than 80 entries, the combo becomes typeable and its
                    // Items are ListItem objects, filtered by Cb_TextUpdate as the user types; Tag
                    // keeps the full list as the source for that filtering. The non-short-circuit
                    // & evaluates both operands but gives the same result as && here.
                    if (listData.Count > 80 & pb)
                    {
                        //可编辑
                        cb.DropDownStyle = ComboBoxStyle.DropDown;
                        foreach (DicEntity entity in listData)
                        {
                            ListItem item = new ListItem(entity.DictValue, entity.DictLabel);
                            cb.Items.Add(item);
                        }
                        cb.TextUpdate += Cb_TextUpdate;
                        cb.Tag = listData;
                        
                    }
                    else
                    {
                        //不可编辑
                        listData.Insert(0, new DicEntity() { DictValue = "", DictLabel = "--请选择--" });
                        cb.DropDownStyle = ComboBoxStyle.DropDownList;
                        CbHelper.BindCb(cb, listData, "DictValue", "DictLabel");

                    }

                }
                else
                {
                    FormHelper.ShowWarning(retEntity.msg, "项目获取");
                }
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "项目获取");
            }
        }

        /// <summary>
        /// 处理选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void Cb_TextUpdate(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            String strMatchScr = cb.Text;
            // Tag must be the List<DicEntity> stored by BindCb; the cast throws for any other
            // type.
            List<DicEntity> lstDicData = (List<DicEntity>)cb.Tag;
            cb.Items.Clear();
            // Matching is a case-sensitive substring test of DictLabel against the current text.
            // Items are cleared first, so with no match the drop-down stays empty until the text
            // changes again.
            var result = lstDicData.Where(u => u.DictLabel.Contains(strMatchScr));
            if (result.Count() > 0)
            {
                foreach (DicEntity entity in result)
                {
                    ListItem item = new ListItem(entity.DictValue, entity.DictLabel);
                    cb.Items.Add(item);
                }
                // Puts the caret after the typed text and opens the list, so the user keeps typing
                // while the matches are shown.
                cb.SelectionStart = cb.Text.Length;
                cb.Cursor = Cursors.Default;
                cb.DroppedDown = true;
            }
        }

    }
}
