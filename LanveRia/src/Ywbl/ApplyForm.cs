/*
 * Runs a key-replacement application as a wizard made of full-size panels stacked in one form.
 * Calling BringToFront on a panel makes it the current step: key info, handler, application and
 * invoice, confirmation, payment, and a closing tip, with a loading panel shown during slow work.
 * Data enters from the certificate list and the seal lookup in GetKeyInfo and is edited on each
 * panel. The next-step handlers validate it, GetOrderEntity collects it into orderEntity, and
 * AddOrder sends it with the uploaded files. Background work reports failure through
 * msg_errorName, which the completion callbacks read.
 */
using ElvaRio;
using ZaldaTo;
using GarvedexEntity;
using SyreRen.Common;
using SyreRen.File;
using SyreRen.Form;
using SyreRen.Log;
using SyreRen.ShareSun;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LanveRia.Ywbl
{
    public partial class ApplyForm : Form
    {
        /// <summary>
        /// Holds trafficType, cusType and orderSource, which decide which controls show, which
        /// packages are fetched and how the order is built; the constructor and SetCertInfo both
        /// write to it.
        /// </summary>
        private StepEntity stepEntity;
        /// <summary>
        /// Filled in GetKeyInfo with the first certificate whose UserAge is "签名". SetCertInfo,
        /// GetPackageList and GetOrderEntity read its data later, so they depend on that lookup
        /// having returned "200".
        /// </summary>
        private RetEntity<CertificateModel> retCertEntity = new RetEntity<CertificateModel>();
        /// <summary>
        /// Result of the seal lookup. Codes "200" and "404" both let the wizard continue, but only
        /// "200" adds seal images to the order files in GetOrderFile.
        /// </summary>
        private RetEntity<XS_API_SealInfo> retSealEntity = new RetEntity<XS_API_SealInfo>();
        /// <summary>
        /// Items for cbItem; entries whose onlinFlag is not "1" are removed before binding.
        /// </summary>
        private RetEntity<IList<ItemEntity>> retItemListEntity = new RetEntity<IList<ItemEntity>>();
        /// <summary>
        /// Packages for the selected item, reloaded by GetPackageList each time cbItem's value
        /// changes.
        /// </summary>
        private RetEntity<IList<PackageEntity>> retPackageListEntity = new RetEntity<IList<PackageEntity>>();
        /// <summary>
        /// Handler profile taken from Program.configEntity.userEntity; when AddUser succeeds it is
        /// written back there and cached.
        /// </summary>
        private UserEntity userEntity = new UserEntity();
        /// <summary>
        /// Invoice data built in btnFp_Click and sent by SubmitFp on a background worker.
        /// </summary>
        private FpEntity fpEntity = new FpEntity();
        /// <summary>
        /// Error text from background work, where empty means success. AddUser, GetSqb and AddOrder
        /// set it, and the completion callbacks show it through workCompleted and use it to choose
        /// which panel to return to.
        /// </summary>
        private string msg_errorName = "";
        /// <summary>
        /// Set only by ShowTip. When true, closing the form returns OK and asks MainForm to show
        /// its business view.
        /// </summary>
        private bool bSuccess = false;
        /// <summary>
        /// Order under construction. GetOrderEntity fills it, and a successful AddOrder replaces it
        /// with the server's returned copy.
        /// </summary>
        private OrderEntity orderEntity = new OrderEntity();
        /// <summary>
        /// Server result of AddOrder; CreateBar and timerPay_Tick both read its data.orderid.
        /// </summary>
        private RetEntity<OrderEntity> retOrderEntity = new RetEntity<OrderEntity>();

        /// <summary>
        /// Files attached to the order. GetOrderFile clears and rebuilds the list on every submit,
        /// so a retried submit does not duplicate entries.
        /// </summary>
        private List<OrderFileEntity> lisOrderFiles = new List<OrderFileEntity>();
        /// <summary>
        /// InitializeComponent must run first because Onit and BindTap use the designer's controls.
        /// trafficType is set to "01" before Onit, so the package lookup and the order type both
        /// use that value.
        /// </summary>
        public ApplyForm(StepEntity _stepEntity)
        {
            InitializeComponent();
            stepEntity = _stepEntity;
            stepEntity.trafficType = "01";
            Onit();
            BindTap();
        }

        /// <summary>
        /// Wires the three back buttons. Each one only brings the previous step's panel forward, so
        /// entered data is kept and is not revalidated.
        /// </summary>
        private void BindTap()
        {
            btnJbrPre.Click += ShowKey;
            btnFpPre.Click += ShowJbr;
            btnOrderPre.Click += ShowFp;
        }

        private void ShowKey(object sender, EventArgs e)
        {
            panKey.BringToFront();
        }

        private void ShowJbr(object sender, EventArgs e)
        {
            panJbr.BringToFront();
        }

        private void ShowFp(object sender, EventArgs e)
        {
            panFp.BringToFront();
        }

 

        private void ShowYw(object sender, EventArgs e)
        {

        }

        private void ShowQr(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Key information is loaded on Shown rather than in the constructor. That way the form is
        /// visible, with the loading panel on top, while the lookup runs, and the Close calls in
        /// its completion handler act on a shown form.
        /// </summary>
        private void ApplyForm_Shown(object sender, EventArgs e)
        {
           
            GetKeyInfo();

        }

        /// <summary>
        /// Puts the loading panel on top until SetCertInfo brings the key panel forward. For
        /// cusType "01" it shows the business licence controls, which btnFp_Click and GetSqb then
        /// require. The invoice choice lives in the hidden chkNeedFp list, which is bound from the
        /// dictionary and set by the two visible radio buttons.
        /// </summary>
        private void Onit()
        {
            panLoading.BringToFront();
            userEntity = Program.configEntity.userEntity;
            labKeyNo.Text = "";
            if (stepEntity.cusType == "01")
            {
                labYyzz.Visible = labYyzzRed.Visible = picYyzz.Visible = true;
            }
            // chkNeedFp stays hidden. Its checked value, read through DicApi.GetChkVal, is what
            // btnFp_Click, SetQr and GetOrderEntity treat as the invoice choice.
            DicApi.BindChk(chkNeedFp, 0, "henrytech_need_fp", Program.configEntity.Access_Token, "03");
            chkNeedFp.SelectedIndexChanged += ChkNeedFp_SelectedIndexChanged;
            radioButton1.CheckedChanged += radioButton_CheckedChanged;
            radioButton2.CheckedChanged += radioButton_CheckedChanged;
            BindJbr();
        }

        /// <summary>
        /// Both radio buttons share this handler, and CheckedChanged also fires for the button
        /// losing its check, so the Checked test lets only the newly chosen button act. Its Text
        /// decides the value: "需要" maps to "1", anything else to "2".
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rd = sender as RadioButton;
            if (rd.Checked)
            {
                string val = rd.Text.ToString();
                if (val == "需要")
                {
                    DicApi.SetCheck(chkNeedFp, "1");
                }
                else
                {
                    DicApi.SetCheck(chkNeedFp, "2");
                }
            }
        }
        /// <summary>
        /// DoWork runs off the UI thread and only fills the result fields. All control updates and
        /// Close calls wait for RunWorkerCompleted, which runs on the UI thread. The seal and item
        /// lookups happen only when a certificate was found.
        /// </summary>
        private void GetKeyInfo()
        {

            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += (object s, DoWorkEventArgs e) =>
            {
                retCertEntity.code = "200";
                // Only the first certificate whose UserAge equals "签名" is used. If none is found,
                // code "404" is set and the completion handler warns and closes the form.
                retCertEntity.data = Program.configEntity.lisCert.Where(u => u.UserAge == "签名").FirstOrDefault();
                if (retCertEntity.data == null)
                {
                    retCertEntity.code = "404";
                    retCertEntity.msg = "未获取到CA锁证书！";
                }
              
                if (retCertEntity.code == "200")
                {
                    retSealEntity = SealApplyHelper.GetSealInfos();
                    retItemListEntity = ItemApi.GetOtherCAItem("02", "宿迁市公共资源交易中心", Program.configEntity.Access_Token);
                }
            };
            bw.RunWorkerCompleted += (object s, RunWorkerCompletedEventArgs e) =>
            {
                if (retCertEntity.code != "200")
                {
                    FormHelper.ShowWarning(retCertEntity.msg, "证书获取");
                    this.Close();
                }
                else
                {
                    if (retItemListEntity.code != "200")
                    {
                        FormHelper.ShowWarning(retItemListEntity.msg, "项目获取");
                        this.Close();
                    }
                    else
                    {
                        // Items not flagged with onlinFlag "1" are dropped before binding, so only
                        // they can be chosen.
                        retItemListEntity.data = retItemListEntity.data.Where(u => u.onlinFlag == "1").ToList();

                        ItemApi.BindListCb(cbItem, retItemListEntity);
                        // The handler is subscribed only after binding, so selection changes made
                        // by the bind itself do not reach CbItem_SelectedValueChanged.
                        cbItem.SelectedValueChanged += CbItem_SelectedValueChanged;
                        // With more than one item the label reads "使用地区", which matches the
                        // warning text shown in btnDw_Click.
                        if (retItemListEntity.data.Count > 1)
                        {
                            label36.Text = "使用地区";
                        }
                        // The full seal result is logged as JSON before its code is acted on.
                        LogHelper.WriteLog("retSealEntity=" + JsonConvert.SerializeObject(retSealEntity));
                        // "404" still shows the certificate, with the project name forced and the
                        // seal date blank. Any other code warns and closes the form.
                        if (retSealEntity.code == "200")
                        {
                            SetCertInfo();

                        }
                        else if (retSealEntity.code == "404")
                        {
                            SetCertInfo();
                            // Set after SetCertInfo so it replaces any project name that SetSeal
                            // wrote from the seal data.
                            labKeySealProjectName.Text = "宿迁市公共资源交易中心";
                            labKeySealDate.Text = "";
                        }
                        else
                        {
                            FormHelper.ShowWarning(retSealEntity.msg, "签章获取");
                            this.Close();
                        }

                    }
                }

            };
            bw.RunWorkerAsync();

        }


        /// <summary>
        /// Strips a trailing bracketed suffix when ValidateHelper accepts it as 字母数字, checking
        /// ASCII parentheses first and then full-width ones. Example: in "Acme(AB12)" the "(" is at
        /// index 4, so index becomes 5 and "AB12)" is trimmed to "AB12"; if that passes, the name
        /// becomes "Acme". A bracket at position 0 is ignored because IndexOf must be above 0. A
        /// suffix that fails the check leaves the name unchanged.
        /// </summary>
        private string GetName(string cusname)
        {
            if (cusname.IndexOf("(") > 0)
            {
                int index = cusname.LastIndexOf("(") + 1;
                string orderNo = cusname.Substring(index).TrimEnd(')');
                if (ValidateHelper.Validate(orderNo, ValidateHelper.enumValidateType.字母数字))
                {
                    cusname = cusname.Substring(0, index - 1);
                }
            }
            if (cusname.IndexOf("（") > 0)
            {
                int index = cusname.LastIndexOf("（") + 1;
                string orderNo = cusname.Substring(index).TrimEnd('）');
                if (ValidateHelper.Validate(orderNo, ValidateHelper.enumValidateType.字母数字))
                {
                    cusname = cusname.Substring(0, index - 1);
                }
            }
            return cusname;
        }
        /// <summary>
        /// Copies the certificate into the key panel and replaces stepEntity.cusType with the
        /// certificate's CusType. That value later decides the seal slots, the package query, the
        /// invoice prefill and the order's custype. CFCA names are shown as they are; other names
        /// pass through GetName. The method ends by showing panYq and bringing the key panel
        /// forward over the loading panel.
        /// </summary>
        private void SetCertInfo()
        {
            stepEntity.cusType = retCertEntity.data.CusType;
            if (retCertEntity.data.CaName == "CFCA")
            {
                txtKeyCusName.Text = retCertEntity.data.CusName;
            }
            else
            {
                txtKeyCusName.Text =GetName( retCertEntity.data.CusName);
            }
            txtKeyCusZjhm.Text = retCertEntity.data.Zjhm;
            labKeyCertDate.Text = retCertEntity.data.NotAfterSystemTime;
            labKeySerialNo.Text = retCertEntity.data.SerialNumber;
            if (retSealEntity.code == "200" || retSealEntity.code == "404")
            {
                SetSeal(retSealEntity.data);
            }
            BindCb();
            panYq.Visible = true;
            panKey.BringToFront();

        }

        /// <summary>
        /// Runs on the UI thread from CbItem_SelectedValueChanged and queries by trafficType,
        /// cusType, the selected item and the certificate's CertType. An empty list or a non-"200"
        /// code warns and closes the whole form. Otherwise the combo is rebound with its price
        /// handler detached, so rebinding does not fire it, and the price of the package selected
        /// after binding is written to txtJine.
        /// </summary>
        private void GetPackageList()
        {
            retPackageListEntity = ElvaRio.PackageApi.GetPackageList(stepEntity.trafficType
                , stepEntity.cusType
                , cbItem.SelectedValue.ToString()
                , ""
                , Program.configEntity.Access_Token
                , ""
                , retCertEntity.data.CertType,
                 "",
                 "01");
            if (retPackageListEntity.code == "200")
            {
                if (retPackageListEntity.data.Count == 0)
                {
                    FormHelper.ShowWarning("未获取到对应的产品包，请联系客服QQ：4000000000！", "产品包获取");
                    Close();
                }
                else
                {
                    cbPackage.DataSource = null;
                    cbPackage.Items.Clear();
                    cbPackage.SelectedValueChanged -= cbPackage_SelectedValueChanged;
                    CbHelper.BindCb(cbPackage, retPackageListEntity.data, "id", "alias");
                    cbPackage.SelectedValueChanged += cbPackage_SelectedValueChanged;
                    // Takes the first package whose id matches the selection left by the bind; if
                    // two packages share an id, the first one's price is used.
                    txtJine.Text = retPackageListEntity.data.Where(u => u.id == cbPackage.SelectedValue.ToString())
                          .FirstOrDefault()
                          .price;
                }
            }
            else
            {
                FormHelper.ShowWarning(retPackageListEntity.msg, "产品包获取");
                Close();
            }
        }

        /// <summary>
        /// A null result leaves the labels as set elsewhere. The seal date comes from the first row
        /// only. For cusType other than "01", slots 102 and 103 are hidden first, and a "8-造价师章"
        /// row shows slot 102 again. Row names are matched exactly, and each match draws its base64
        /// sealdata into its picture box. Unknown names are skipped, and a later row for the same
        /// slot overwrites the earlier image.
        /// </summary>
        private void SetSeal(XS_API_SealInfo xs_API_SealInfo)
        {
            if (xs_API_SealInfo != null)
            {
                labKeySealProjectName.Text = xs_API_SealInfo.projectname;
                labKeyNo.Text = xs_API_SealInfo.serial;
            }
            if (xs_API_SealInfo != null && xs_API_SealInfo.sealinfo != null)
            {
                DataTable dt = xs_API_SealInfo.sealinfo;
                if (dt.Rows.Count > 0)
                {
                    labKeySealDate.Text = dt.Rows[0]["sealtime"].ToString();
                }
                if (stepEntity.cusType != "01")
                {
                    labKeySeal102.Visible = labKeySeal103.Visible = picKeySeal102.Visible = picKeySeal103.Visible = false;

                }
                foreach (DataRow dr in dt.Rows)
                {
                    string name = dr["sealname"].ToString();
                    switch (name)
                    {
                        case "1-法定代表人公章":
                        case "1-公章":
                            SealApplyHelper.Base64StringToImage(dr["sealdata"].ToString(), picKeySeal101);
                            break;
                        case "2-法定代表人印鉴":
                        case "2-法人印鉴":
                            SealApplyHelper.Base64StringToImage(dr["sealdata"].ToString(), picKeySeal102);
                            break;
                        case "3-法定代表人签名":
                        case "3-法人签名":
                            SealApplyHelper.Base64StringToImage(dr["sealdata"].ToString(), picKeySeal103);
                            break;
                        case "4-个人签名":
                            labKeySeal101.Text = "个人签名";
                            SealApplyHelper.Base64StringToImage(dr["sealdata"].ToString(), picKeySeal101);
                            break;
                        case "8-造价师章":
                            labKeySeal102.Text = "造价师章";
                            labKeySeal102.Visible = picKeySeal102.Visible = true;
                            SealApplyHelper.Base64StringToImage(dr["sealdata"].ToString(), picKeySeal102);
                            break;
                     
                    }
                }
            }
        }

        private void BindCb()
        {
        }

        /// <summary>
        /// Recomputes the total as the chosen package's price times year, which is fixed at 1, so
        /// the total equals the price: "300" yields "300". The package list is read from
        /// cbPackage.Tag; when the Tag holds no list, txtJine keeps the price GetPackageList wrote.
        /// </summary>
        private void cbPackage_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbPackage.SelectedValue != null && !string.IsNullOrEmpty(cbPackage.SelectedValue.ToString()))
            {
                var data = (List<PackageEntity>)cbPackage.Tag;
                if (data != null && data.Count > 0)
                {
                    var pack = data.Where(u => u.id == cbPackage.SelectedValue.ToString()).FirstOrDefault();
                    decimal year = 1;
                    if (!string.IsNullOrEmpty(pack.price))
                    {
                        txtJine.Text = (decimal.Parse(pack.price) * year).ToString() ?? "";
                    }
                }
            }
        }

 

        private void BindChk()
        {
          
        }

        /// <summary>
        /// Any non-empty selection reloads the packages, and that reload can close the form when
        /// none are found.
        /// </summary>
        private void CbItem_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbItem.SelectedValue != null && !string.IsNullOrEmpty(cbItem.SelectedValue.ToString()))
            {
                GetPackageList();
            }
        }

        /// <summary>
        /// Shows the invoice detail fields only while the list's selected value is "1".
        /// </summary>
        private void ChkNeedFp_SelectedIndexChanged(object sender, EventArgs e)
        {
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
        /// Makes a CheckedListBox single-choice by unchecking every item except the one being
        /// checked. ItemCheck fires before the clicked item changes, so that item is left for the
        /// framework to toggle.
        /// </summary>
        private void chkList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            var listBox = sender as CheckedListBox;
            for (int i = 0; i < listBox.Items.Count; i++)
            {
                if (i != e.Index)
                {    //将除点中的项之外的所有项设置成未选中状态  
                    listBox.SetItemCheckState(i, CheckState.Unchecked);
                }
            }
        }

   

        /// <summary>
        /// Hides the upload button while the dialog and recognition run, and shows it again on
        /// every exit: cancel, success, warning or exception. After loading the picked image, it
        /// sends the file to BaiduApi.GetCardInfo. On "200" with image_status "normal", the name
        /// and ID number boxes are filled; otherwise the user is warned and can type the values.
        /// </summary>
        private void btnJbrSfz1_Click(object sender, EventArgs e)
        {
            btnJbrSfz1.Visible = false;
            try
            {
                string path = FileHelper.SelectImg("身份证人像面", 884);
                if (string.IsNullOrEmpty(path))
                {
                    btnJbrSfz1.Visible = true;
                    return;
                }
                PicHelper.LoadImg(pictJbrSfz1, path);
                var result = BaiduApi.GetCardInfo(path, Program.configEntity.Access_Token);
                if (result.code == "200")
                {
                    JObject jObject = result.data;
                    string img_status = jObject["image_status"].Value<string>();

                    if (img_status == "normal")
                    {
                        string userName = jObject["words_result"]["姓名"]["words"].Value<string>();
                        string zjhm = jObject["words_result"]["公民身份号码"]["words"].ToString();
                        txtJbrName.Text = userName;
                        txtJbrZjhm.Text = zjhm;
                    }
                    else
                    {
                        // Any status other than "normal" is turned into a readable reason by
                        // GetImage_StatusName.
                        FormHelper.ShowWarning(BaiduApi.GetImage_StatusName(img_status), "身份证识别失败");
                    }
                }
                else
                {
                    FormHelper.ShowWarning("请手动录入相关信息，报错原因：" + result.msg, "身份证识别失败");
                }
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "上传身份证人像面");
            }

            btnJbrSfz1.Visible = true;
        }

        /// <summary>
        /// Only loads the back-side image; no recognition is run for it.
        /// </summary>
        private void btnJbrSfz2_Click(object sender, EventArgs e)
        {
            btnJbrSfz2.Visible = false;
            try
            {
                string path = FileHelper.SelectImg("身份证国徽面", 884);
                if (string.IsNullOrEmpty(path))
                {
                    btnJbrSfz2.Visible = true;
                    return;
                }
                PicHelper.LoadImg(pictJbrSfz2, path);
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "上传身份证国徽面");
            }

            btnJbrSfz2.Visible = true;
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, so the user sees one warning
        /// at a time. A picture Tag of "1", the designer default, counts as not uploaded. The phone
        /// box is disabled and read-only, so its stored value cannot be edited on this form.
        /// </summary>
        private bool CheckJbr()
        {
            if (pictJbrSfz1.Tag.ToString() == "1")
            {
                FormHelper.ShowWarning("请上传身份证人像面", "经办人证件");
                return false;
            }
            if (pictJbrSfz2.Tag.ToString() == "1")
            {
                FormHelper.ShowWarning("请上传身份证国徽面", "经办人证件");
                return false;
            }

            if (!FormHelper.ValidateValue(txtJbrTel, ValidateHelper.enumValidateType.手机号码, "手机号码"))
            {
                return false;
            }

            if (!FormHelper.ValidateEmpty(txtJbrName, "经办人姓名"))
            {
                return false;
            }

            if (!FormHelper.ValidateValue(txtJbrZjhm, ValidateHelper.enumValidateType.身份证号码, "证件号码"))
            {
                return false;
            }
            if (!FormHelper.ValidateValue(txtJbrEmail, ValidateHelper.enumValidateType.电子邮箱, "经办人邮箱"))
            {
                return false;
            }
            if (!FormHelper.ValidateEmpty(txtSendAddres, "收件地址"))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// After validation, fills invoice defaults. For cusType "01" the title and taxpayer number
        /// come from the certificate's name and ID number, and the invoice email comes from the
        /// handler email. The form moves to the invoice step at once.
        /// </summary>
        private void btnJbr_Click(object sender, EventArgs e)
        {
            if (!CheckJbr())
            {
                return;
            }

            if (stepEntity.cusType == "01")
            {
                txtGmf_mc.Text = txtKeyCusName.Text.Trim();
                txtGmf_nssbh.Text = txtKeyCusZjhm.Text.Trim();
            }

            txtGmf_dzyx.Text = txtJbrEmail.Text.Trim();
            panFp.BringToFront();
            panYq.Visible = true;
            labsqdmb.Visible = true;

            // AddUser runs only when there is no stored user id or ID photo path. The loading
            // panel covers the wizard until it finishes; a failure returns to the handler panel.
            if (string.IsNullOrEmpty(userEntity.UserId) || string.IsNullOrEmpty(userEntity.SfzzmUrl) || string.IsNullOrEmpty(userEntity.SfzfmUrl))
            {
                // The edited fields are copied into userEntity before AddUser sends it to the
                // server.
                userEntity.UserName = txtJbrName.Text.Trim();
                userEntity.Phonenumber = txtJbrTel.Text.Trim();
                userEntity.CardID = txtJbrZjhm.Text.Trim();
                userEntity.Email = txtJbrEmail.Text.Trim();
                panLoading.BringToFront();
                // The second argument runs when the work completes and the third receives an
                // exception; each decides which panel ends on top.
                BackWorkHelper.Run(AddUser, () =>
                {
                    workCompleted();
                    if (string.IsNullOrEmpty(msg_errorName))
                    {
                        panFp.BringToFront();
                    }
                    else
                    {
                        panJbr.BringToFront();
                    }
                }, (ex) =>
                {
                    errorAction(ex);
                    panJbr.BringToFront();
                });
            }
        }

        /// <summary>
        /// Shows msg_errorName when it is set; callers read the same field afterwards to pick the
        /// next panel.
        /// </summary>
        private void workCompleted()
        {
            if (!string.IsNullOrEmpty(msg_errorName))
            {
                FormHelper.ShowWarning(msg_errorName);
            }
        }

        private void errorAction(Exception ex)
        {
            FormHelper.ShowWarning(ex.Message, "接口调用");
        }

        /// <summary>
        /// Runs on a background worker. Both ID images are uploaded before either result is
        /// checked, and only when both return "200" are their paths stored and the user added. On
        /// success the profile becomes the global one and is cached, so BindJbr finds the paths
        /// next time. Any failure sets msg_errorName.
        /// </summary>
        private void AddUser()
        {
            msg_errorName = "";
            RetEntity<GarvedexEntity.FileEntity> fileEntityZm = FileApi.UpLoad(pictJbrSfz1.ImageLocation, Program.configEntity.Access_Token);
            RetEntity<GarvedexEntity.FileEntity> fileEnttiyFm = FileApi.UpLoad(pictJbrSfz2.ImageLocation, Program.configEntity.Access_Token);
            if (fileEntityZm.code == "200" && fileEnttiyFm.code == "200")
            {
                userEntity.SfzzmUrl = fileEntityZm.data.FilePath;
                userEntity.SfzfmUrl = fileEnttiyFm.data.FilePath;

                RetEntity<UserEntity> retUserEntity = UserApi.AddUser(userEntity, Program.configEntity.Access_Token);
                if (retUserEntity.code == "200")
                {

                    Program.configEntity.userEntity = userEntity;
                    CacheApi.SetUserCache(Program.configEntity);
                }
                else
                {
                    msg_errorName = "添加经办人失败-" + "添加经办人";
                }
            }
            else
            {
                msg_errorName = "上传身份证失败-" + "上传身份证";
            }
        }

        /// <summary>
        /// Next button of the key step. It requires an item selection. For any trafficType other
        /// than "51", it copies the certificate name into both new-name boxes, so SetQr and
        /// GetOrderEntity use the old name as the new one. For "51", the user must type the same
        /// non-empty name twice, compared after trimming.
        /// </summary>
        private void btnDw_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cbItem.SelectedValue.ToString()))
            {
                FormHelper.ShowWarning("请选择使用地区！", "使用地区");
                return;
            }
            if (stepEntity.trafficType != "51")
            {
                txtNewName.Text = txtNewName2.Text = txtKeyCusName.Text.Trim();
            }
            else
            {
                if (string.IsNullOrEmpty(txtNewName.Text.Trim()))
                {
                    FormHelper.ShowWarning("请填写新名称！", "新名称");
                    return;
                }
                if (string.IsNullOrEmpty(txtNewName2.Text.Trim()))
                {
                    FormHelper.ShowWarning("请填写确认新名称！", "确认新名称");
                    return;
                }
                if (txtNewName.Text.Trim() != txtNewName2.Text.Trim())
                {
                    FormHelper.ShowWarning("两次新名称不一致！", "新名称");
                    return;
                }
            }



            panJbr.BringToFront();
        }

        /// <summary>
        /// Fills the handler step from the global profile. When an ID photo path is already stored,
        /// the image is loaded from FileUrl plus that path and its upload button is hidden.
        /// btnJbr_Click then skips AddUser if the user id is also present.
        /// </summary>
        private void BindJbr()
        {
            userEntity = Program.configEntity.userEntity;
            txtJbrTel.Text = userEntity.Phonenumber;
            txtJbrName.Text = userEntity.UserName;
            txtJbrZjhm.Text = userEntity.CardID;
            txtJbrEmail.Text = userEntity.Email;
            txtSendAddres.Text = userEntity.userAddress.address;
            if (!string.IsNullOrEmpty(userEntity.SfzzmUrl))
            {
                btnJbrSfz1.Visible = false;
                PicHelper.LoadImg(pictJbrSfz1, Program.configEntity.FileUrl + userEntity.SfzzmUrl);
            }
            if (!string.IsNullOrEmpty(userEntity.SfzfmUrl))
            {
                btnJbrSfz2.Visible = false;
                PicHelper.LoadImg(pictJbrSfz2, Program.configEntity.FileUrl + userEntity.SfzfmUrl);
            }
        }

        /// <summary>
        /// Re-runs the handler checks because the user may have gone back and changed them. It
        /// requires the licence picture when that picture is shown, the application form picture,
        /// and a total. With invoice value "1" it also validates the title, taxpayer number and
        /// email before building fpEntity. Finally it fills the confirmation panel and shows it.
        /// </summary>
        private void btnFp_Click(object sender, EventArgs e)
        {
            if (!CheckJbr())
            {
                panJbr.BringToFront();
                return;
            }
            if (picYyzz.Visible && picYyzz.Tag.ToString() == "1")
            {
                FormHelper.ShowWarning("请上传营业执照", "业务信息");
                return;
            }
            if (picSqd.Tag.ToString() == "1")
            {
                FormHelper.ShowWarning("请上传业务申请单", "业务信息");
                return;
            }
            if (string.IsNullOrEmpty(txtJine.Text))
            {
                FormHelper.ShowWarning("换锁金额不能为空！", "金额");
                return;
            }
            string needFp = DicApi.GetChkVal(chkNeedFp);
            if (needFp == "1")
            {
                if (!FormHelper.ValidateEmpty(txtGmf_mc, "发票抬头"))
                {
                    return;
                }
                if (!FormHelper.ValidateEmpty(txtGmf_nssbh, "纳税人识别号"))
                {
                    return;
                }
                if (!FormHelper.ValidateValue(txtGmf_dzyx, ValidateHelper.enumValidateType.电子邮箱, "经办人邮箱"))
                {
                    return;
                }
                fpEntity.fpName = txtGmf_mc.Text;
                fpEntity.fpNssbh = txtGmf_nssbh.Text;
                fpEntity.dwdz = txtGmf_dwdz.Text;
                fpEntity.dwdh = txtGmf_dwdh.Text;
                fpEntity.dwyh = txtGmf_dwyh.Text;
                fpEntity.dwzh = txtGmf_dwzh.Text;
                fpEntity.fpEmail = txtGmf_dzyx.Text;
                fpEntity.substanceId = userEntity.UserId;
                // No callbacks are passed, so the invoice submission runs on its own and neither
                // delays nor stops the move to confirmation.
                BackWorkHelper.Run(SubmitFp, null, null);
            }
            SetQr();
            panQr.BringToFront();
        }

        /// <summary>
        /// Copies the entered data into the confirmation labels. Address and phone share one label,
        /// as do bank and account, joined by a space. The shown name comes from txtNewName, which
        /// btnDw_Click filled. Item and package are read from the combos' selected objects, so both
        /// combos need a selection.
        /// </summary>
        private void SetQr()
        {
            string needFp = DicApi.GetChkVal(chkNeedFp);
            labNeedFp.Text = needFp == "1" ? "需要" : "不需要";
            panQrFp.Visible = needFp == "1";
            if (needFp == "1")
            {
                labGmf_mc.Text = txtGmf_mc.Text;
                labGmf_nssbh.Text = txtGmf_nssbh.Text;
                labGmf_dwdz.Text = txtGmf_dwdz.Text + " " + txtGmf_dwdh.Text;
                labGmf_dwyh.Text = txtGmf_dwyh.Text + " " + txtGmf_dwzh.Text;
                labGmf_dzyx.Text = txtGmf_dzyx.Text;
            }
            labCusName.Text = txtNewName.Text.Trim();
            labCusZjhm.Text =txtKeyCusZjhm.Text.Trim();
            labJine.Text = txtJine.Text.Trim();
            labItemName.Text = ((ItemEntity)cbItem.SelectedItem).name;
            labYear.Text = ((PackageEntity)cbPackage.SelectedItem).year;
            labPackName.Text = ((PackageEntity)cbPackage.SelectedItem).alias;
        }

        private void SubmitFp()
        {
            FpApi.SubmitFp(fpEntity, Program.configEntity.Access_Token);
        }

        /// <summary>
        /// Builds orderEntity on the UI thread, because it reads controls, then uploads files and
        /// submits in the background. msg_errorName is cleared first so an earlier error does not
        /// block a new attempt. Any failure returns to the confirmation panel for a retry.
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            msg_errorName = "";
            panLoading.BringToFront();
            GetOrderEntity();
            BackWorkHelper.Run(AddOrder, () => {
                workCompleted();
                if (!string.IsNullOrEmpty(msg_errorName))
                {
                    panQr.BringToFront();
                }
                else
                {
                    // A positive total leads to payment through CreateBar; zero goes straight to
                    // the tip. GetOrderEntity used the same test to set status "2" or "4".
                    if (decimal.Parse(txtJine.Text.Trim()) > 0)
                    {
                        CreateBar();
                    }
                    else
                    {
                        ShowTip();
                    }
                }
            }, (ex) =>
            {
                errorAction(ex);
                panQr.BringToFront();
            });
        }

        /// <summary>
        /// Ends the wizard. It marks success for FormClosing and loads the selected item's xwUrl
        /// image into picKf before showing the tip panel.
        /// </summary>
        private void ShowTip()
        {
            bSuccess = true;
            PicHelper.LoadImg(picKf, Program.configEntity.FileUrl + ((ItemEntity)cbItem.SelectedItem).xwUrl);
            panTip.BringToFront();
        }

        /// <summary>
        /// Requests payment data for the saved order, renders it as a QR code on the pay panel, and
        /// starts polling. A failure only warns, leaving whichever panel is on top, which after
        /// submit is the loading panel.
        /// </summary>
        private void CreateBar()
        {
            RetEntity<object> retEntity = OrderApi.CreateBar(retOrderEntity.data.orderid, Program.configEntity.Access_Token);
            if (retEntity.code == "200")
            {
                picPay.Image = QrCodeHelper.GenByZXingNet(retEntity.data.ToString()); ;

                panPay.BringToFront();
                timerPay.Enabled = true;
            }
            else
            {
                FormHelper.ShowWarning(retEntity.msg, "生成支付");
            }
        }

        /// <summary>
        /// Polls the payment state on every tick; the designer sets Interval to 1000 ms. Status "4"
        /// stops the timer and shows the tip, and any other status keeps polling. A non-"200" reply
        /// warns once and stops polling until labRefresh calls CreateBar again.
        /// </summary>
        private void timerPay_Tick(object sender, EventArgs e)
        {
            RetEntity<object> retEntity = OrderApi.IsPay(retOrderEntity.data.orderid, Program.configEntity.Access_Token);
            if (retEntity.code == "200")
            {
                if (retEntity.data.ToString() == "4")
                {
                    timerPay.Enabled = false;
                    ShowTip();
                }
            }
            else
            {
                FormHelper.ShowWarning(retEntity.msg, "支付");
                timerPay.Enabled = false;
            }
        }

        /// <summary>
        /// Reads the controls into orderEntity. A positive total gives status "2", otherwise "4".
        /// Invoice buyer fields are copied whatever the invoice choice. itemid and packageid are
        /// first blanked and later set from the combos, so the final values are the selected ones.
        /// </summary>
        private void GetOrderEntity()
        {
            orderEntity.ordertype = stepEntity.trafficType;
            orderEntity.ishs = "1";
            orderEntity.userid = userEntity.UserId;
            orderEntity.createUserId = Program.configEntity.UserID;
            if (decimal.Parse(txtJine.Text.Trim()) > 0)
            {
                orderEntity.status = "2";
            }
            else
            {
                orderEntity.status = "4";
            }
            orderEntity.custype = stepEntity.cusType;
            orderEntity.cusname = labCusName.Text;
            orderEntity.oldcusname = txtKeyCusName.Text;
            orderEntity.oldkeyno = labKeyNo.Text;
            orderEntity.oldkeyno = "";
            orderEntity.oldcetno = labKeySerialNo.Text;
            orderEntity.oldprojectname = labKeySealProjectName.Text;
            orderEntity.oldsealdate = labKeySealDate.Text;
            orderEntity.olddate = labKeyCertDate.Text;
            orderEntity.cuszjlx = DicApi.GetZjlxCode(retCertEntity.data.Zjlx);
            orderEntity.cuszjhm = txtKeyCusZjhm.Text.Trim();
            orderEntity.payType = "01";
            orderEntity.needfp = DicApi.GetChkVal(chkNeedFp);
            orderEntity.itemid = "";
            orderEntity.packageid = "";
            orderEntity.num = "1";
            orderEntity.year = ((PackageEntity)cbPackage.SelectedItem).year;
            orderEntity.jine = txtJine.Text.Trim();
            // payTime is the local time when the order is built, formatted with the current
            // culture.
            orderEntity.payTime = DateTime.Now.ToString();
            orderEntity.jbrName = txtJbrName.Text.Trim();
            orderEntity.jbrTelphone = txtJbrTel.Text.Trim();
            orderEntity.jbrEmail = txtJbrEmail.Text.Trim();
            orderEntity.gmfNssbh = txtGmf_nssbh.Text.Trim();
            orderEntity.gmfMc = txtGmf_mc.Text.Trim();
            orderEntity.gmfDz = txtGmf_dwdz.Text.Trim();
            orderEntity.gmfDh = txtGmf_dwdh.Text.Trim();
            orderEntity.gmfYh = txtGmf_dwyh.Text.Trim();
            orderEntity.gmfZh = txtGmf_dwzh.Text.Trim();
            orderEntity.gmfDzyx = txtGmf_dzyx.Text.Trim();
            orderEntity.jbrCardType = "34_0";
            orderEntity.jbrCardNo = txtJbrZjhm.Text.Trim();
            orderEntity.bz = "";
            orderEntity.orderCom = stepEntity.orderSource;
            orderEntity.oldkeylength = "2048";
            orderEntity.itemid = cbItem.SelectedValue.ToString();
            orderEntity.packageid = ((PackageEntity)cbPackage.SelectedItem).id;
            orderEntity.sendLx = "1";
            orderEntity.sendAddres = txtSendAddres.Text.Trim();
            orderEntity.sendName = txtJbrName.Text.Trim();
            orderEntity.sendTel = txtJbrTel.Text.Trim();
            orderEntity.freemonth = "0";

        }

        /// <summary>
        /// Background part of submission. Files are gathered first, and any upload failure stops
        /// before the order call. On "200" orderEntity is replaced by the returned data, and
        /// retOrderEntity keeps the order id for payment.
        /// </summary>
        private void AddOrder()
        {
            GetOrderFile();
            if (!string.IsNullOrEmpty(msg_errorName))
            {
                return;
            }
            orderEntity.orderFiles = lisOrderFiles;
            retOrderEntity = OrderApi.AddOrder(orderEntity, Program.configEntity.Access_Token);
            if (retOrderEntity.code != "200")
            {
                msg_errorName = retOrderEntity.msg;
            }
            else
            {
                orderEntity = retOrderEntity.data;
            }
        }

        /// <summary>
        /// Uploads the application form image as file type "01". For cusType "01" with the licence
        /// picture shown, it also uploads the licence as type "02". A failed form upload skips the
        /// licence step. A failed licence upload keeps the form entry but sets the error, so
        /// AddOrder stops.
        /// </summary>
        private void GetSqb()
        {
            msg_errorName = "";
            RetEntity<GarvedexEntity.FileEntity> fileEntity = FileApi.UpLoad(picSqd.ImageLocation, Program.configEntity.Access_Token);
            if (fileEntity.code == "200")
            {
                OrderFileEntity orderFileEntity = new OrderFileEntity();
                orderFileEntity.fileType = "01";
                orderFileEntity.filePath = fileEntity.data.FilePath;
                lisOrderFiles.Add(orderFileEntity);
                if (stepEntity.cusType == "01" && picYyzz.Visible)
                {
                    RetEntity<GarvedexEntity.FileEntity> retYyzz = FileApi.UpLoad(picYyzz.ImageLocation, Program.configEntity.Access_Token);
                    if (retYyzz.code == "200")
                    {
                        orderFileEntity = new OrderFileEntity();
                        orderFileEntity.fileType = "02";
                        orderFileEntity.filePath = retYyzz.data.FilePath;
                        lisOrderFiles.Add(orderFileEntity);
                    }
                    else
                    {
                        msg_errorName = "上传营业执照失败" + "-上传营业执照";
                    }
                }
            }
            else
            {
                msg_errorName = "上传申请表失败" + "-上传申请表";
            }

        }

        /// <summary>
        /// Rebuilds the list in this order: the form and licence uploads, then the stored ID photo
        /// paths as types "05" and "06" without re-uploading. Last, and only when the seal lookup
        /// returned "200", it adds one base64 entry per seal row. Example: "1-公章" becomes type "21"
        /// with file name "公章", that is "2" plus the text before the first hyphen, and the text
        /// after it.
        /// </summary>
        private void GetOrderFile()
        {
            lisOrderFiles.Clear();
            GetSqb();
            if (!string.IsNullOrEmpty(msg_errorName))
            {
                return;
            }

            OrderFileEntity orderFileEntity = new OrderFileEntity();
            orderFileEntity.fileType = "05";
            orderFileEntity.filePath = userEntity.SfzzmUrl;
            lisOrderFiles.Add(orderFileEntity);

            orderFileEntity = new OrderFileEntity();
            orderFileEntity.fileType = "06";
            orderFileEntity.filePath = userEntity.SfzfmUrl;
            lisOrderFiles.Add(orderFileEntity);
            if (retSealEntity.code == "200")
            {
                XS_API_SealInfo xS_API_SealInfo = retSealEntity.data;
                if (xS_API_SealInfo != null && xS_API_SealInfo.sealinfo != null)
                {

                    DataTable dt = xS_API_SealInfo.sealinfo;

                    foreach (DataRow dr in dt.Rows)
                    {
                        orderFileEntity = new OrderFileEntity();
                        orderFileEntity.base64 = "1";
                        orderFileEntity.filePath = dr["sealdata"].ToString();
                        string filename = dr["sealname"].ToString();
                        orderFileEntity.fileType = "2" + filename.Split('-')[0];
                        orderFileEntity.fileName = filename.Split('-')[1];
                        lisOrderFiles.Add(orderFileEntity);
                    }
                }
            }

        }

        /// <summary>
        /// Hides the picture during the dialog and shows it again afterwards. A picked file sets
        /// Tag to "2", so btnFp_Click stops asking for the form. Load stores the path in
        /// ImageLocation, which GetSqb uploads.
        /// </summary>
        private void picSqd_Click(object sender, EventArgs e)
        {
            picSqd.Visible = false;
            try
            {
                string picSqdPath = FileHelper.SelectImg("业务申请单", 884);
                if (string.IsNullOrEmpty(picSqdPath))
                {
                    picSqd.Visible = true;
                    return;
                }
                picSqd.Tag = "2";
                picSqd.Load(picSqdPath);
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "上传业务申请单");
            }
            picSqd.Visible = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

      

        /// <summary>
        /// Copies a template chosen by cusType from the package folder under the application
        /// directory into the chosen folder, overwriting a file of the same name. If the template
        /// is missing, nothing is copied and no message is shown; exceptions appear in a message
        /// box.
        /// </summary>
        private void labsqdmb_Click(object sender, EventArgs e)
        {
            try
            {
                string name = stepEntity.cusType == "01" ? "业务申请单(单位).docx" : "业务申请单(个人).docx";
                FolderBrowserDialog dialog = new FolderBrowserDialog();
                dialog.Description = "请选择文件路径";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string p1 = Application.StartupPath + "\\package\\" + name;
                    string urlPath = dialog.SelectedPath + "\\" + name;
                    FileInfo fi = new FileInfo(p1);
                    if (fi.Exists)
                    {
                        fi.CopyTo(urlPath, true);
                        FormHelper.ShowSuccess("下载成功-"+"业务申请单");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Stops payment polling on every close, so no tick runs against a closing form. Only after
        /// a completed order does it return OK and ask the open MainForm to show its business view.
        /// </summary>
        private void ApplyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            timerPay.Enabled = false;
            if (bSuccess)
            {
                DialogResult = DialogResult.OK;
                ((MainForm)Application.OpenForms["MainForm"]).ShowYwbl();
            }
        }

        /// <summary>
        /// When ScreenHeight is below 800, the form becomes scrollable with a minimum scroll area
        /// of 988 by 800 and a 10-pixel margin.
        /// </summary>
        private void ApplyForm_Load(object sender, EventArgs e)
        {
            if (Program.configEntity.ScreenHeight < 800)
            {
                this.AutoScroll = true;
                this.AutoScrollMinSize = new Size(988, 800);
                AutoScrollMargin = new Size(10, 10);  // 滚动条后空的宽度  
            }
        }

        /// <summary>
        /// Fills template fields for the application form and opens SqdForm with them: unit fields
        /// for cusType "01", personal fields otherwise. Both branches take the year from the
        /// selected package and the date as yyyy-MM-dd. Errors, including a missing package
        /// selection, are shown in a message box.
        /// </summary>
        private void labSqd_Click(object sender, EventArgs e)
        {
            try
            {
                string tmpl = stepEntity.cusType == "01" ? "CFCA申请单-单位" : "CFCA申请单-个人";
                Dictionary<string, string> dic = new Dictionary<string, string>();
                if(stepEntity.cusType == "01")
                {
                    dic.Add("ywlx", "换锁");
                    dic.Add("num", "1");//数量
                    dic.Add("year", ((PackageEntity)cbPackage.SelectedItem).year); //年限
                    dic.Add("danwei_name", txtNewName.Text.Trim());
                    dic.Add("danwei_card_no", txtKeyCusZjhm.Text.Trim());
                    dic.Add("jbr_name", txtJbrName.Text.Trim());
                    dic.Add("jbr_card", txtJbrZjhm.Text.Trim());
                    dic.Add("jbr_tel", txtJbrTel.Text.Trim());
                    dic.Add("jbr_email", txtJbrEmail.Text.Trim());
                    dic.Add("jbr_address", "");
                    dic.Add("sqrq", DateTime.Now.ToString("yyyy-MM-dd"));
                }
                else
                {
                    dic.Add("ywlx", "换锁");
                    dic.Add("num", "1");//数量
                    dic.Add("year", ((PackageEntity)cbPackage.SelectedItem).year); //年限
                    dic.Add("sq_name", txtNewName.Text.Trim());
                    dic.Add("sq_card", txtKeyCusZjhm.Text.Trim());
                    dic.Add("sq_tel", txtJbrTel.Text.Trim());
                    dic.Add("sq_email", txtJbrEmail.Text.Trim());
                    dic.Add("sq_address", "");
                    dic.Add("sqrq", DateTime.Now.ToString("yyyy-MM-dd"));
                }
           
                ShowForm(new SqdForm(tmpl, dic));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Blocks until the dialog closes. On OK, the generated image at package\sqd\tmp.Png is
        /// loaded into picSqd and its Tag set to "2", so it counts as an uploaded application form.
        /// </summary>
        private void ShowForm(Form shForm)
        {
            shForm.ShowDialog();
            if (shForm.DialogResult == DialogResult.OK)
            {
                picSqd.Tag = "2";
                picSqd.Load(Application.StartupPath + "\\package\\sqd\\tmp.Png");
            }
        }

        /// <summary>
        /// Changing the phone works by signing out: the cached user file is deleted and the token
        /// cleared, then MainForm shows its business view and this form closes. Because bSuccess
        /// stays false, FormClosing does not repeat the ShowYwbl call.
        /// </summary>
        private void btnChangeTel_Click(object sender, EventArgs e)
        {
            //清空临时缓存
            FileHelper.DelFile(Application.StartupPath + "\\Cache\\" + "User.txt");
            Program.configEntity.Access_Token = "";
            ((MainForm)Application.OpenForms["MainForm"]).ShowYwbl();
            Close();
        }

        /// <summary>
        /// Loads the chosen licence image through PicHelper; a cancelled dialog leaves the current
        /// image in place.
        /// </summary>
        private void picYyzz_Click(object sender, EventArgs e)
        {
            try
            {
                string picYyzzPath = FileHelper.SelectImg("营业执照", 884);
                if (string.IsNullOrEmpty(picYyzzPath))
                {
                    picYyzz.Visible = true;
                    return;
                }
                PicHelper.LoadImg(picYyzz, picYyzzPath);
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "上传营业执照异常");
            }
        }

        /// <summary>
        /// Requests the payment code again for the same order; when that succeeds, polling
        /// restarts.
        /// </summary>
        private void labRefresh_Click(object sender, EventArgs e)
        {
            CreateBar();
        }
    }
}
