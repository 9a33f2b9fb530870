/*
 * Lets the user pick a business item from the cached item list, opens that item's online address
 * in the browser, and then closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElvaRio;
using GarvedexEntity;
using SyreRen.Common;
using SyreRen.Form;

namespace LanveRia.Ywbl
{
    /// <summary>
    /// CA新办：选择项目后打开其在线办理地址
    /// </summary>
    public partial class NewForm : Form
    {
        public NewForm()
        {
            InitializeComponent();
            // On failure the combo box stays unbound, so a click on the button ends in the
            // selection warning.
            RetEntity<List<ItemEntity>> retEntity = CacheApi.ZhushouItemCacheList();
            if (retEntity.code == "200" && retEntity.data != null)
            {
                // DropDownList blocks free text, so a selection is always one of the bound items.
                cbItem.DropDownStyle = ComboBoxStyle.DropDownList;
                CbHelper.BindCb(cbItem, retEntity.data, "id", "name");
            }
            else
            {
                FormHelper.ShowWarning(retEntity.msg, "项目获取");
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The cast relies on the bound list holding ItemEntity objects; anything else also
            // gives null.
            ItemEntity itemEntity = cbItem.SelectedItem as ItemEntity;
            if (itemEntity == null)
            {
                FormHelper.ShowWarning("请选择办理项目！", "办理项目");
                return;
            }
            // itemUrl is the first label of the host name, as in UC_Btn.GetOnlineUrl.
            BrowserHelper.OpenBrowserUrl("http://" + itemEntity.itemUrl + ".portal.example");
            this.Close();
        }
    }
}
