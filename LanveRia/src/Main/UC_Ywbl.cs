/*
 * Lists the logged-in user's pending business orders in a grid and lets the user act on them.
 * GetDBList fetches the orders in the background and fills one row per order, keeping the order
 * object on the row's Tag. GetCz decides the text of the action column, and the click handler
 * reads that text back to open an edit or processing dialog. The list reloads when the dialog
 * returns OK, and each load needs a token that IsLogin accepts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElvaRio;
using GarvedexEntity;
using SyreRen.Common;
using SyreRen.Form;
using LanveRia.UC;
using LanveRia.Ywbl;

namespace LanveRia.Main
{
    /// <summary>
    /// 业务办理（待办）
    /// </summary>
    public partial class UC_Ywbl : UserControl
    {
        /// <summary>
        /// statusCode "1" asks the server for the user's unfinished orders. Statuses (henrytech_ddzt)
        /// used here: 3 审核未通过, 5 办理中 (an approved application waits for the key work), 7 部分办理.
        /// </summary>
        private OrderParamEntity orderParam = new OrderParamEntity
        {
            statusCode = "1",
            pageSize = 20,
            cusname = ""
        };
        /// <summary>
        /// Written by the background fetch and read by its completion callback; it holds only the
        /// latest result.
        /// </summary>
        private RetEntity<List<OrderEntity>> retEntity = new RetEntity<List<OrderEntity>>();
        /// <summary>
        /// Maps ordertype codes to display names; codes not listed are shown as the raw code, and
        /// several codes share one name.
        /// </summary>
        private static Dictionary<string, string> dicYwlx = new Dictionary<string, string>
        {
            { "01", "CA新办" }, { "03", "CA延期" }, { "05", "换锁申请" }, { "12", "副锁加章" },
            { "21", "证书补发" }, { "22", "签章补发" }, { "31", "延期申请" }, { "32", "CA延期" },
            { "33", "CA延期" }, { "35", "延期申请" }, { "41", "名称变更" }, { "42", "签章变更" },
            { "43", "CA变更" }, { "51", "换锁" }, { "52", "换锁" }, { "53", "换锁" }
        };

        public UC_Ywbl()
        {
            InitializeComponent();
        }

        private bool IsLogin()
        {
            // The token must be non-empty and the interval DateHelper computes from TokenTime to
            // now with unit "h" must be below 6; otherwise ShowPanel sends the user to the login
            // flow.
            return !string.IsNullOrEmpty(Program.configEntity.Access_Token) && DateHelper.GetIntervalOf2DateTime(Program.configEntity.TokenTime, DateTime.Now, "h") < 6;
        }

        public void ShowPanel()
        {
            if (IsLogin())
            {
                GetDBList();
            }
            else
            {
                // Rows are cleared so that no earlier orders stay visible while the login form is
                // shown.
                dgv.Rows.Clear();
                FormHelper.ShowWarning("请先登录，再进行业务办理！", "登录");
                ((MainForm)Application.OpenForms["MainForm"]).ShowLogin();
            }
        }

        public void GetDBList()
        {
            // The grid is emptied before the login check, so a call made after the token expires
            // leaves an empty grid and shows no message.
            dgv.Rows.Clear();
            if (!IsLogin())
            {
                return;
            }
            labLoading.Visible = true;
            BackWorkHelper.Run(() =>
            {
                retEntity = OrderApi.GetWebList(orderParam, Program.configEntity.Access_Token);
            }, () =>
            {
                labLoading.Visible = false;
                if (retEntity.code == "200" && retEntity.data != null)
                {
                    foreach (var v in retEntity.data)
                    {
                        DataGridViewRow row = new DataGridViewRow();
                        row.Tag = v;
                        row.Height = 50;
                        int index = dgv.Rows.Add(row);
                        dgv.Rows[index].Cells[0].Value = v.cusname;
                        // A null ordertype is replaced by an empty string for the lookup, because
                        // Dictionary.ContainsKey throws on a null key; the raw, possibly null,
                        // value is then shown.
                        dgv.Rows[index].Cells[1].Value = dicYwlx.ContainsKey(v.ordertype ?? "") ? dicYwlx[v.ordertype] : v.ordertype;
                        dgv.Rows[index].Cells[2].Value = v.jine;
                        dgv.Rows[index].Cells[3].Value = OrderApi.GetStatusName(v.status);
                        // Column 4 holds the action text that dgv_CellContentClick compares
                        // against.
                        dgv.Rows[index].Cells[4].Value = GetCz(v);
                    }
                    // The 暂无待办业务 label appears only on a successful load with zero orders.
                    labNone.Visible = retEntity.data.Count == 0;
                }
                else
                {
                    FormHelper.ShowWarning(retEntity.msg, "待办业务查询");
                }
            }, (ex) =>
            {
                labLoading.Visible = false;
                FormHelper.ShowWarning(ex.Message, "待办业务查询");
            });
        }

        /// <summary>
        /// A rejected change or deferral application can be corrected; an approved (or partly done)
        /// deferral application is finished on the key.
        /// </summary>
        private string GetCz(OrderEntity v)
        {
            // Example: ordertype 35 with status 7 yields 办理, ordertype 41 with status 3 yields
            // 查看原因, and ordertype 41 with status 5 yields 无.
            bool bg = v.ordertype == "41" || v.ordertype == "42" || v.ordertype == "43";
            bool yq = v.ordertype == "31" || v.ordertype == "35";
            if (v.status == "3" && (bg || yq))
            {
                return "查看原因";
            }
            if ((v.status == "5" || v.status == "7") && yq)
            {
                return "办理";
            }
            return "无";
        }

        /// <summary>
        /// Attached to CellClick, so any click within an action cell counts; header clicks
        /// (RowIndex -1) and other columns are ignored, and 无 cells open nothing.
        /// </summary>
        private void dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 4)
            {
                return;
            }
            OrderEntity v = (OrderEntity)dgv.Rows[e.RowIndex].Tag;
            string cz = dgv.Rows[e.RowIndex].Cells[4].Value.ToString();
            Form f = null;
            if (cz == "查看原因")
            {
                // Rejected deferral applications (31, 35) open the deferral editor; rejected
                // change applications open the change editor.
                f = (v.ordertype == "31" || v.ordertype == "35") ? (Form)new DeferApplyEditForm(v.orderid) : new BgEditForm(v.orderid);
            }
            else if (cz == "办理")
            {
                // Processing is refused unless Tools.IsNormal reports 200; its message is shown
                // instead and no dialog opens.
                RetEntity<string> ret = Tools.IsNormal();
                if (ret.code != "200")
                {
                    FormHelper.ShowWarning(ret.msg, "检测");
                    return;
                }
                f = new DeferApplyBlForm(v.orderid);
            }
            // Only an OK result reloads the list, so a cancelled dialog keeps the current rows.
            if (f != null && f.ShowDialog() == DialogResult.OK)
            {
                GetDBList();
            }
        }
    }
}
