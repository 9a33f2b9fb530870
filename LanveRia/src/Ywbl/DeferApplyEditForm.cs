/*
 * Shows a dialog for resubmitting an order: the rejection reason, the buyer invoice fields, and
 * the application form image, which can be re-uploaded. The constructor shows the loading panel
 * and binds the hidden invoice-choice list. It then starts a background fetch of the order and of
 * its package's product list. If both succeed, Bind fills the controls and the detail panel is
 * brought forward; otherwise a warning is shown and the form closes. The two radio buttons write
 * the invoice choice into chkNeedFp, which toggles the invoice panel and is read back when saving.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ElvaRio;
using GarvedexEntity;
using SyreRen.Form;

namespace LanveRia.Ywbl
{
    public partial class DeferApplyEditForm : Form
    {
        /// <summary>
        /// Filled by the background fetch; Bind and picFj01_Click read its data, which is only
        /// populated after a successful fetch.
        /// </summary>
        private RetEntity<OrderEntity> retOrderEntity = new RetEntity<OrderEntity>();

        private string orderid;
        /// <summary>
        /// Fetched only when the order fetch returns code "200"; otherwise it keeps this empty
        /// initial value.
        /// </summary>
        private RetEntity<System.Collections.Generic.IList<ProductEntity>> retProductListEntity = new RetEntity<System.Collections.Generic.IList<ProductEntity>>();
        /// <summary>
        /// Set in Bind to the first product of type "01", or null if there is none; productXSEntity
        /// does the same for type "02".
        /// </summary>
        private ProductEntity productCFCAEntity;
        private ProductEntity productXSEntity;

        public DeferApplyEditForm(string _orderid)
        {
            InitializeComponent();

            // panLoading and panDetail both fill the form, so this hides the detail controls until
            // Bind has run.
            panLoading.BringToFront();

            orderid = _orderid;

            DicApi.BindChk(chkNeedFp, 0, "henrytech_need_fp", Program.configEntity.Access_Token, "03");
            // The handlers are attached after BindChk, so no change events raised while binding
            // reach them.
            chkNeedFp.SelectedIndexChanged += ChkNeedFp_SelectedIndexChanged;
            radioButton1.CheckedChanged += radioButton_CheckedChanged;
            radioButton2.CheckedChanged += radioButton_CheckedChanged;

            // Returns at once; the results are handled in the callbacks of BackWorkHelper.Run.
            GetOrderDetail();
        }

        private void ChkNeedFp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selected value of "1" shows the invoice detail fields; any other value hides them.
            if (chkNeedFp.SelectedValue.ToString() == "1")
            {
                panFpInfo.Visible = true;
            }
            else
            {
                panFpInfo.Visible = false;
            }
        }

        /// <summary>
        /// 需要发票单选按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is RadioButton)
            {
                var rb = sender as RadioButton;
                // Only the button that became checked acts, so one click that unchecks the other
                // button does not set the value a second time.
                if (rb.Checked == true)
                {
                    string name = rb.Text.ToString();
                    // Compares the button text: "需要" maps to "1", and anything else, such as
                    // "不需要", maps to "2".
                    if (name == "需要")
                    {
                        DicApi.SetCheck(chkNeedFp, "1");
                    }
                    else
                    {
                        DicApi.SetCheck(chkNeedFp, "2");
                    }
                }
            }
        }

        private void GetOrderDetail()
        {
            BackWorkHelper.Run(() =>
            {
                this.retOrderEntity = OrderApi.GetOrderDetail(orderid, Program.configEntity.Access_Token);
                if (retOrderEntity.code == "200")
                {
                    // The second request uses packageid from the order just returned, so it must
                    // run after the first.
                    this.retProductListEntity = ProductApi.GetProductListByPackageId(retOrderEntity.data.packageid, Program.configEntity.Access_Token);
                }
            }, () =>
            {
                if (retOrderEntity.code == "200")
                {
                    // The order loaded but the product list failed or came back empty of data, so
                    // the product list's message is shown instead.
                    if (retProductListEntity.code != "200" || retProductListEntity.data == null)
                    {
                        FormHelper.ShowWarning(retProductListEntity.msg, "订单详情获取");
                        Close();
                        return;
                    }
                    Bind();
                    this.panDetail.BringToFront();
                }
                else
                {
                    FormHelper.ShowWarning(retOrderEntity.msg, "订单详情获取");
                    Close();
                }
            }, (ex) =>
            {
                FormHelper.ShowWarning(ex.Message, "订单详情获取");
                Close();
            });
        }

        private void Bind()
        {
            OrderEntity entity = retOrderEntity.data;

            labReason.Text = entity.refResone;

            productCFCAEntity = retProductListEntity.data.Where(u => u.type == "01").FirstOrDefault();
            productXSEntity = retProductListEntity.data.Where(u => u.type == "02").FirstOrDefault();

            this.labReason.Text = entity.refResone;
            this.txtGmf_mc.Text = entity.gmfMc;
            this.txtGmf_nssbh.Text = entity.gmfNssbh;
            this.txtGmf_dwdz.Text = entity.gmfDz;
            this.txtGmf_dwdh.Text = entity.gmfDh;
            this.txtGmf_dwyh.Text = entity.gmfYh;
            this.txtGmf_dwzh.Text = entity.gmfZh;
            this.txtGmf_dzyx.Text = entity.gmfDzyx;
            // needcafp "1" selects radioButton1 and any other value selects radioButton2; a change
            // in check state goes through radioButton_CheckedChanged into chkNeedFp.
            if (entity.needcafp == "1")
            {
                radioButton1.Checked = true;
            }
            else
            {
                radioButton2.Checked = true;
            }

            // Loads the application form image, file type "01", from the order's files into
            // picSqd.
            PicHelper.LoadImg(this.picSqd, entity.orderFiles, "01", Program.configEntity.FileUrl, false);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            UpdateInfo();
        }

        private void UpdateInfo()
        {
            try
            {
                // Declared outside the lambdas so the worker and the completion callback share the
                // same result.
                var retEntity = new RetEntity<object>();
                OrderEntity orderEntity = new OrderEntity();
                orderEntity.orderid = this.orderid;

                orderEntity.status = "4";
                // The invoice choice is read from chkNeedFp, not from the radio buttons.
                orderEntity.needcafp = DicApi.GetChkVal(chkNeedFp);
                orderEntity.gmfNssbh = this.txtGmf_nssbh.Text;
                orderEntity.gmfMc = this.txtGmf_mc.Text;
                orderEntity.gmfDz = this.txtGmf_dwdz.Text;
                orderEntity.gmfDh = this.txtGmf_dwdh.Text;
                orderEntity.gmfYh = this.txtGmf_dwyh.Text;
                orderEntity.gmfZh = this.txtGmf_dwzh.Text;
                orderEntity.gmfDzyx = this.txtGmf_dzyx.Text;

                // Errors thrown during the request reach the third callback; the outer catch only
                // covers building the entity and starting the work.
                BackWorkHelper.Run(() =>
                {
                    retEntity = OrderApi.UpdateOrder(orderEntity, Program.configEntity.Access_Token);
                }, () =>
                {
                    if (retEntity.code == "200")
                    {
                        FormHelper.ShowSuccess("提交成功-信息修改");
                        // DialogResult OK lets the caller tell that the resubmission succeeded; on
                        // failure the form stays open for further edits.
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        FormHelper.ShowWarning(retEntity.msg, "信息修改");
                    }
                }, (ex) =>
                {
                    FormHelper.ShowWarning(ex.Message, "信息修改");
                });
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "信息修改");
            }
        }

        private void picFj01_Click(object sender, EventArgs e)
        {
            OrderApi.UpdateOrderFj(this.picFj01, this.picSqd, retOrderEntity.data.orderFiles,
                "01", Program.configEntity.Access_Token);
        }
    }
}
