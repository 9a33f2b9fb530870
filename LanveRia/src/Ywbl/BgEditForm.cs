/*
 * Loads an order and the products of its package, shows the rejection reason and editable change
 * and invoice fields, and resubmits the order. The constructor puts the loading panel on top and
 * calls GetOrderDetail, which fills retOrderEntity and retProductListEntity through
 * BackWorkHelper.Run. On success Bind fills the controls and brings panDetail forward; any failure
 * shows a warning and closes the form. The two radio buttons set the hidden chkNeedFp, and its
 * selection shows or hides the invoice panel. Saving checks the name fields, then UpdateInfo sends
 * a new OrderEntity built from the controls.
 */
using ElvaRio;
using GarvedexEntity;
using SyreRen.Form;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LanveRia.Ywbl
{
    public partial class BgEditForm : Form
    {
        /// <summary>
        /// Set by GetOrderDetail's work delegate and read by Bind and by both attachment click
        /// handlers.
        /// </summary>
        RetEntity<OrderEntity> retOrderEntity = new RetEntity<OrderEntity>();
        /// <summary>
        /// Only fetched when the order call returns code "200"; otherwise it stays this empty
        /// instance.
        /// </summary>
        RetEntity<IList<ProductEntity>> retProductListEntity = new RetEntity<IList<ProductEntity>>();
        private string orderid;
        /// <summary>
        /// First product of type "01", or null when the package has none; Bind's layout depends on
        /// whether it is null.
        /// </summary>
        private ProductEntity productCFCAEntity;
        private ProductEntity productXSEntity;
        public BgEditForm(string _orderid)
        {
            InitializeComponent();
            // The loading panel covers panDetail until GetOrderDetail succeeds and brings
            // panDetail to the front.
            panLoading.BringToFront();
            orderid = _orderid;

            DicApi.BindChk(chkNeedFp, 0, "henrytech_need_fp",Program.configEntity.Access_Token, "03");
            chkNeedFp.SelectedIndexChanged += ChkNeedFp_SelectedIndexChanged;
            radioButton1.CheckedChanged += radioButton_CheckedChanged;
            radioButton2.CheckedChanged += radioButton_CheckedChanged;
            // Called after the radio handlers are wired, so the radio states that Bind sets also
            // update chkNeedFp.
            GetOrderDetail();
        }
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Both radios share this handler, and it fires for the one being unchecked too, so
            // only the checked one acts. Text "需要" maps to "1"; any other text maps to "2".
            RadioButton rd = sender as RadioButton;
            if (rd.Checked)
            {
                string val = rd.Text.ToString();
                switch (val)
                {
                    case "需要":
                        DicApi.SetCheck(chkNeedFp, "1");
                        break;
                    default:
                        DicApi.SetCheck(chkNeedFp, "2");
                        break;
                }
            }
        }
        

        private void ChkNeedFp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A value of "1" shows the invoice fields; any other value hides them.
            if (chkNeedFp.SelectedValue.ToString() == "1") //需要发票
            {
                panFpInfo.Visible = true;
            }
            else
            {
                panFpInfo.Visible = false;
            }
        }
       
        //获取订单详情
        private void GetOrderDetail()
        {
            // The first delegate runs both API calls, the second reads their results, and the
            // third handles an exception. Each failure path warns and closes the form.
            BackWorkHelper.Run(() =>
            {
                retOrderEntity = OrderApi.GetOrderDetail(orderid, Program.configEntity.Access_Token);
                if (retOrderEntity.code == "200")
                {
                    retProductListEntity = ProductApi.GetProductListByPackageId(retOrderEntity.data.packageid, Program.configEntity.Access_Token);
                }
            }, () =>
            {
                if (retOrderEntity.code == "200")
                {
                    // A failed or empty product list closes the form, even if the order itself
                    // loaded.
                    if (retProductListEntity.code != "200" || retProductListEntity.data == null)
                    {
                        FormHelper.ShowWarning(retProductListEntity.msg, "订单详情获取");
                        this.Close();
                        return;
                    }
                    Bind();
                    panDetail.BringToFront();
                }
                else
                {
                    FormHelper.ShowWarning(retOrderEntity.msg, "订单详情获取");
                    this.Close();
                }
            }, (Exception ex) =>
            {
                FormHelper.ShowWarning(ex.Message, "订单详情获取");
                this.Close();
            });
        }

        private void Bind()
        {
            OrderEntity orderEntity = retOrderEntity.data;
            labReason.Text = orderEntity.refResone;

            productCFCAEntity = retProductListEntity.data.Where(u => u.type == "01").FirstOrDefault();
            productXSEntity = retProductListEntity.data.Where(u => u.type == "02").FirstOrDefault();
            // With a type "01" product the name fields stay editable, and customer type "01" also
            // shows the licence image and its upload button. Without one, the fields are
            // relabelled, disabled and filled with name and ID number.
            if (productCFCAEntity !=null)
            {
                if (orderEntity.custype == "01")
                {
                    PicHelper.LoadImg(picYyzz, orderEntity.orderFiles, "02", Program.configEntity.FileUrl, false);
                    picFj02.Visible=labYyzz.Visible = picYyzz.Visible = true;

                }
                txtNew1.Text = orderEntity.cusname;
                txtNew2.Text = orderEntity.cusname;
            }
            else
            {
                labNew1.Text = "用户名称";
                labNew2.Text = "  证件号码";
                txtNew1.Enabled = false;
                txtNew2.Enabled = false;
                txtNew1.Text = orderEntity.cusname;
                txtNew2.Text = orderEntity.cuszjhm;
                picFj02.Visible = labYyzz.Visible = picYyzz.Visible = false;
            }
            labReason.Text = orderEntity.refResone;
            txtJine.Text = orderEntity.jine;
            txtGmf_mc.Text = orderEntity.gmfMc;
            txtGmf_nssbh.Text = orderEntity.gmfNssbh;
            txtGmf_dwdz.Text = orderEntity.gmfDz;
            txtGmf_dwdh.Text = orderEntity.gmfDh;
            txtGmf_dwyh.Text = orderEntity.gmfYh;
            txtGmf_dwzh.Text = orderEntity.gmfZh;
            txtGmf_dzyx.Text = orderEntity.gmfDzyx;
            // Setting either radio triggers radioButton_CheckedChanged, which copies the choice
            // into chkNeedFp.
            if (orderEntity.needcafp == "1")
            {
                radioButton1.Checked = true;
            }
            else
            {
                radioButton2.Checked = true;
            }
            // The request form image (file code "01") is loaded in both layouts.
            PicHelper.LoadImg(picSqd, orderEntity.orderFiles, "01", Program.configEntity.FileUrl, false);
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The designer text is "  新名称", and Trim makes it match. Bind's else branch relabels
            // it to "用户名称", so the read-only layout skips these checks.
            if (labNew1.Text.Trim() == "新名称")
            {
                if (string.IsNullOrEmpty(txtNew1.Text.Trim()))
                {
                    FormHelper.ShowWarning("新名称不能为空！", "新名称");
                    return;
                }
                if (string.IsNullOrEmpty(txtNew2.Text.Trim()))
                {
                    FormHelper.ShowWarning("新名称确认不能为空！", "新名称确认");
                    return;
                }
                if (txtNew1.Text.Trim() != txtNew2.Text.Trim())
                {
                    FormHelper.ShowWarning("两次新名称不一致！", "新名称");
                    return;
                }
            }

            UpdateInfo();
        }

        private void UpdateInfo()
        {
            try
            {
                RetEntity<object> retEntity = new RetEntity<object>();
                OrderEntity orderEntity = new OrderEntity();
                // Only these fields are sent. The name comes from txtNew1 alone, and status is
                // always "4".
                orderEntity.orderid = orderid;
                orderEntity.cusname = txtNew1.Text.Trim();
                orderEntity.status = "4";
                // Reads back the value the radio buttons last set in chkNeedFp.
                orderEntity.needcafp = DicApi.GetChkVal(chkNeedFp);
                orderEntity.gmfNssbh = txtGmf_nssbh.Text;
                orderEntity.gmfMc = txtGmf_mc.Text;
                orderEntity.gmfDz = txtGmf_dwdz.Text;
                orderEntity.gmfDh = txtGmf_dwdh.Text;
                orderEntity.gmfYh = txtGmf_dwyh.Text;
                orderEntity.gmfZh = txtGmf_dwzh.Text;
                orderEntity.gmfDzyx = txtGmf_dzyx.Text;

                // On code "200" the dialog result is OK and the form closes; otherwise the form
                // stays open so the user can retry.
                BackWorkHelper.Run(() =>
                {
                    retEntity = OrderApi.UpdateOrder(orderEntity, Program.configEntity.Access_Token);
                }, () =>
                {
                    if (retEntity.code == "200")
                    {
                        FormHelper.ShowSuccess("提交成功-信息修改");
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        FormHelper.ShowWarning(retEntity.msg, "信息修改");
                    }
                }, (Exception ex) =>
                {
                    FormHelper.ShowWarning(ex.Message, "信息修改");
                });
            }
            catch (Exception ex)
            {
                // Covers exceptions thrown while building the entity; exceptions from the update
                // call go to Run's third delegate.
                FormHelper.ShowWarning(ex.Message, "信息修改");
            }
        }

        private void picFj01_Click(object sender, EventArgs e)
        {
            // File code "01" pairs this button with picSqd, matching the code Bind used to load
            // that image.
            OrderApi.UpdateOrderFj(picFj01, picSqd, retOrderEntity.data.orderFiles, "01",Program.configEntity.Access_Token);
        }

        private void picFj02_Click(object sender, EventArgs e)
        {
            // File code "02" pairs this button with picYyzz, the licence image Bind loads for
            // customer type "01".
            OrderApi.UpdateOrderFj(picFj02, picYyzz, retOrderEntity.data.orderFiles, "02", Program.configEntity.Access_Token);
        }
    }
}
