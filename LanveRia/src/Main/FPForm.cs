/*
 * Shows the invoices of one order in a grid and lets the user apply for one when none exist. On
 * Shown, GetFpList fetches the order's businesses with the access token and adds one row per
 * business that carries fpinfo. btnKp_Click posts an invoice request for the same orderid and
 * closes the form on success.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElvaRio;
using GarvedexEntity;
using SyreRen.Form;

namespace LanveRia.Main
{
    /// <summary>
    /// 订单发票
    /// </summary>
    public partial class FPForm : Form
    {
        private string orderid;
        /// <summary>
        /// Initialised so it is never null; the work step replaces it and the completion step reads
        /// it.
        /// </summary>
        private RetEntity<List<YwEntity>> retEntity = new RetEntity<List<YwEntity>>();

        public FPForm(string _orderid)
        {
            InitializeComponent();
            orderid = _orderid;
        }

        private void FPForm_Shown(object sender, EventArgs e)
        {
            GetFpList();
        }

        /// <summary>
        /// The invoices of an order are the fpinfo records of its businesses.
        /// </summary>
        private void GetFpList()
        {
            // Clearing first keeps a reload from appending to rows already shown.
            dgv.Rows.Clear();
            BackWorkHelper.Run(() =>
            {
                retEntity = OrderApi.GetYwList(new YwEntity() { orderId = orderid }, Program.configEntity.Access_Token);
            }, () =>
            {
                if (retEntity.code == "200" && retEntity.data != null)
                {
                    foreach (YwEntity yw in retEntity.data)
                    {
                        YwFpEntity fp = yw.fpinfo;
                        if (fp == null)
                        {
                            continue;
                        }
                        int index = dgv.Rows.Add();
                        // ywType "01" shows as 证书; every other value, including null, shows as 签章.
                        dgv.Rows[index].Cells[0].Value = yw.ywType == "01" ? "证书" : "签章";
                        dgv.Rows[index].Cells[1].Value = fp.gmfMc;
                        dgv.Rows[index].Cells[2].Value = fp.gmfNssbh;
                        dgv.Rows[index].Cells[3].Value = fp.jshj;
                        // result holds the invoice number once the invoice is issued (fpstate "1").
                        dgv.Rows[index].Cells[4].Value = fp.fpstate == "1" ? fp.result : "";
                        dgv.Rows[index].Cells[5].Value = fp.fpstate == "1" ? "已开具" : "开具中";
                    }
                    // Both the empty notice and the apply button appear only when no business had
                    // fpinfo; for example, two businesses with null fpinfo give zero rows.
                    labNone.Visible = btnKp.Visible = dgv.Rows.Count == 0;
                }
                else
                {
                    // A non-200 code or null data shows the server msg and leaves the grid empty.
                    FormHelper.ShowWarning(retEntity.msg, "发票获取");
                }
            }, (ex) =>
            {
                FormHelper.ShowWarning(ex.Message, "发票获取");
            });
        }

        private void btnKp_Click(object sender, EventArgs e)
        {
            // Hidden while the request runs so it cannot be clicked twice; each failure path shows
            // it again.
            btnKp.Visible = false;
            RetEntity<object> ret = new RetEntity<object>();
            BackWorkHelper.Run(() =>
            {
                ret = FpApi.AddFp(orderid, Program.configEntity.Access_Token);
            }, () =>
            {
                if (ret.code == "200")
                {
                    FormHelper.ShowSuccess("申请成功，发票开具后可在此查看-申请开票");
                    this.Close();
                }
                else
                {
                    btnKp.Visible = true;
                    FormHelper.ShowWarning(ret.msg, "申请开票");
                }
            }, (ex) =>
            {
                btnKp.Visible = true;
                FormHelper.ShowWarning(ex.Message, "申请开票");
            });
        }
    }
}
