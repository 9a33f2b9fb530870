/*
 * Runs a five-step request wizard: key information, operator, extension and invoice details,
 * confirmation, then payment. Every step is a full-size panel, and BringToFront switches between
 * them, with a loading panel shown while work runs. When the form is shown, a background worker
 * reads the certificate, the seal data and the item list. Each Next handler checks its inputs,
 * loads what the following step needs, and brings that step's panel forward. The result fields,
 * userEntity and msg_errorName carry data between steps. After the order is added, a timer polls
 * the payment status until it reports "4", and then the closing tip panel appears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ElvaRio;
using GarvedexEntity;
using SyreRen;
using Newtonsoft.Json.Linq;
using System.Data;
using SyreRen.USB;
using SyreRen.Common;
using System.Drawing.Printing;
using SyreRen.Form;
using SyreRen.File;
using SyreRen.ShareSun;

namespace LanveRia.Ywbl
{
    public partial class DeferSLForm : Form
    {
        /// <summary>
        /// Supplied by the caller. SetCertInfo overwrites cusType from the certificate, and that
        /// value decides branches in SetSeal, btnJbr_Click, labsqdmb_Click and labSqd_Click.
        /// trafficType "51" turns on renaming in btnDw_Click, and orderSource is copied into the
        /// order.
        /// </summary>
        StepEntity stepEntity;
        /// <summary>
        /// The background worker in GetKeyInfo fills these result holders, and later steps read
        /// them on the UI thread. A code of "200" means success throughout.
        /// </summary>
        RetEntity<CertificateModel> retCertEntity = new RetEntity<CertificateModel>();
        RetEntity<XS_API_SealInfo> retSealEntity = new RetEntity<XS_API_SealInfo>();
        RetEntity<IList<ItemEntity>> retItemListEntity = new RetEntity<IList<ItemEntity>>();
        RetEntity<IList<PackageEntity>> retPackageListEntity = new RetEntity<IList<PackageEntity>>();
        UserEntity userEntity = new UserEntity();
        FpEntity fpEntity = new FpEntity();
        /// <summary>
        /// Empty means the last background step succeeded. AddUser, GetSqb and AddOrder set it, and
        /// the completion callbacks read it to choose the next panel.
        /// </summary>
        string msg_errorName = "";
        /// <summary>
        /// Set only by ShowTip. FormClosing uses it to return OK and switch the main form's view.
        /// </summary>
        private bool bSuccess = false;
        /// <summary>
        /// Filled from the controls by GetOrderEntity. A successful AddOrder replaces it with the
        /// server's copy.
        /// </summary>
        OrderEntity orderEntity = new OrderEntity();
        /// <summary>
        /// After AddOrder succeeds, its data.orderid is the key that CreateBar and timerPay_Tick
        /// use.
        /// </summary>
        RetEntity<OrderEntity> retOrderEntity = new RetEntity<OrderEntity>();
        /// <summary>
        /// GetOrderFile clears and rebuilds this list on every order attempt.
        /// </summary>
        List<OrderFileEntity> lisOrderFiles = new List<OrderFileEntity>();
        public DeferSLForm(StepEntity _stepEntity)
        {
            // This must run first, because Onit and BindTap touch controls it creates.
            InitializeComponent();
            stepEntity = _stepEntity;
            // Puts the loading panel in front before the form first appears. It stays there until
            // GetKeyInfo's completion moves on or closes the form.
            Onit();
            BindTap();
        }
        /// <summary>
        /// The designer does not wire the Back buttons, so they are wired here. Each one brings the
        /// previous step's panel forward without re-checking anything.
        /// </summary>
        private void BindTap()
        {
            btnJbrPre.Click += new EventHandler(ShowKey);
            btnFpPre.Click += new EventHandler(ShowJbr);
            btnOrderPre.Click += new EventHandler(ShowFp);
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
        /// Runs after the form is visible, so the loading panel shows while the key data loads in
        /// the background.
        /// </summary>
        private void DeferSLForm_Shown(object sender, EventArgs e)
        {
            GetKeyInfo();
        }
        private void Onit()
        {
            panLoading.BringToFront();
            userEntity = Program.configEntity.userEntity;
            // Starts empty so the 404 seal branch in GetKeyInfo can tell whether SetSeal filled a
            // key number.
            labKeyNo.Text = "";
            BindJbr();
        }
        private void GetKeyInfo()
        {
            // DoWork only fills the result fields. RunWorkerCompleted, which BackgroundWorker
            // raises on the UI thread that started it, makes every control change and decides
            // whether the form closes.
            System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
            bw.DoWork += (s, e) =>
            {
                // The code is set to 200 only when a certificate is found.
                // FirstOrDefault leaves data null when no loaded certificate has UserAge "签名".
                retCertEntity.data = Program.configEntity.lisCert.Where(u => u.UserAge == "签名").FirstOrDefault();
                retCertEntity.code = retCertEntity.data != null ? "200" : "404";
                retCertEntity.msg = retCertEntity.data != null ? "" : "未获取到CA锁证书！";
                if (retCertEntity.code == "200")
                {
                    retSealEntity = SealApplyHelper.GetSealInfos();
                    // A seal code of "404" still goes on to the item lookup, so the wizard can
                    // continue without seal data. Any other failure code skips the lookup.
                    if (retSealEntity.code == "200" || retSealEntity.code == "404")
                    {
                        retItemListEntity = ItemApi.GetOtherCAItem("02", Program.configEntity.BGProject, Program.configEntity.Access_Token);
                        if (retItemListEntity.code == "200")
                        {
                            // Keeps only the items whose itemType is "3"; the rest are dropped
                            // before binding.
                            retItemListEntity.data = retItemListEntity.data.Where(u => u.itemType == "3").ToList();
                        }
                    }
                    else
                    {
                        retItemListEntity.msg = retSealEntity.msg;
                    }
                }
            };
            bw.RunWorkerCompleted += (s, e) =>
            {
                // Checks run in order: certificate, then item list, then seal code. The first
                // failure warns and closes the form.
                if (retCertEntity.code != "200")
                {
                    FormHelper.ShowWarning(retCertEntity.msg, "证书获取");
                    Close();
                }
                else
                {
                    if (retItemListEntity.code != "200")
                    {
                        FormHelper.ShowWarning(retItemListEntity.msg, "项目获取");
                        Close();
                    }
                    else
                    {
                        ItemApi.BindListCb(cbItem, retItemListEntity);
                        // When several items remain, the field label changes to say the choice is
                        // a region.
                        if (retItemListEntity.data.Count > 1)
                        {
                            label36.Text = "使用地区";
                        }
                        if (retSealEntity.code == "200")
                        {
                            SetCertInfo();
                        }
                        else if (retSealEntity.code == "404")
                        {
                            // If the user agrees to go on without seals, the seal panel is hidden
                            // and the seal project name and date are cleared. GetPackageList then
                            // takes its no-seal branch.
                            if (FormHelper.ShowConfirm(retSealEntity.msg, "签章获取"))
                            {
                                panKeySeal.Visible = false;
                                labKeySealProjectName.Text = "";
                                labKeySealDate.Text = "";
                                SetCertInfo();
                                // The key number comes from the seal serial when SetSeal found
                                // one. Otherwise two device reads are tried in turn, and the form
                                // closes if both come back empty.
                                if (string.IsNullOrEmpty(labKeyNo.Text.Trim()))
                                {
                                    labKeyNo.Text = KeyHelper.GetKeyNoByOcxToChen().data;
                                    if (string.IsNullOrEmpty(labKeyNo.Text.Trim()))
                                    {
                                        labKeyNo.Text = KeyHelper.GetKeyNoByHD_GetDevID().data;
                                        if (string.IsNullOrEmpty(labKeyNo.Text.Trim()))
                                        {
                                            FormHelper.ShowWarning("锁号获取失败！，请联系客服QQ：4000000000!", "锁号获取");
                                            Close();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                FormHelper.ShowWarning("签章信息获取失败", "签章获取");
                                Close();
                            }
                        }
                        else
                        {
                            FormHelper.ShowWarning(retSealEntity.msg, "签章获取");
                            Close();
                        }
                    }
                }

            };
            bw.RunWorkerAsync();
        }
        /// <summary>
        /// Copies the certificate fields into the key panel and the seals into their slots, then
        /// binds the invoice choice. The remaining months come from now until the certificate's
        /// expiry at "M" granularity. Finally the key panel is brought forward over the loading
        /// panel.
        /// </summary>
        private void SetCertInfo()
        {
            // This must be set before SetSeal, which hides seal slots based on cusType.
            stepEntity.cusType = retCertEntity.data.CusType;
            txtKeyCusName.Text = retCertEntity.data.CusName;
            txtKeyCusZjhm.Text = retCertEntity.data.Zjhm;
            labKeyCertDate.Text = retCertEntity.data.NotAfterSystemTime;
            labKeySerialNo.Text = retCertEntity.data.SerialNumber;
            if (retSealEntity.code == "200" || retSealEntity.code == "404")
            {
                SetSeal(retSealEntity.data);
            }
            BindChk();
            txtFreeMonth.Text = DateHelper.GetIntervalOf2DateTime(DateTime.Now, DateTime.Parse(retCertEntity.data.NotAfterSystemTime), "M").ToString();
            panKey.BringToFront();
        }
        /// <summary>
        /// Chooses the query by seal state. If a seal project name is showing, lev becomes the
        /// configured BGProject and needverify becomes "01,02". Otherwise lev stays empty and
        /// needverify is "01". An error or an empty list warns and closes the form.
        /// </summary>
        private void GetPackageList()
        {
            string needverify = "01";
            string lev = labKeySealProjectName.Text;
            if (!string.IsNullOrEmpty(lev))
            {
                lev = Program.configEntity.BGProject;
                needverify = "01,02";
            }
            retPackageListEntity = PackageApi.GetPackageList("03", stepEntity.cusType, cbItem.SelectedValue.ToString(), "", Program.configEntity.Access_Token, needverify, retCertEntity.data.CertType, lev, "02");
            if (retPackageListEntity.code == "200")
            {
                if (retPackageListEntity.data.Count == 0)
                {
                    FormHelper.ShowWarning("未获取到对应的产品包，请联系客服QQ：4000000000！", "产品包获取");
                    Close();
                }
            }
            else
            {
                FormHelper.ShowWarning(retPackageListEntity.msg, "产品包获取");
                Close();
            }
        }
        /// <summary>
        /// Fills the seal labels and pictures. Callers pass retSealEntity.data, so the parameter
        /// and the field are the same object. The project name is shown only for code "200", while
        /// the serial is copied whenever data exists.
        /// </summary>
        private void SetSeal(XS_API_SealInfo xs_API_SealInfo)
        {
            if (retSealEntity.data != null)
            {
                if (retSealEntity.code == "200")
                    labKeySealProjectName.Text = retSealEntity.data.projectname;
                labKeyNo.Text = retSealEntity.data.serial;
            }
            if (xs_API_SealInfo != null && xs_API_SealInfo.sealinfo != null)
            {

                DataTable dt = xs_API_SealInfo.sealinfo;
                if (dt.Rows.Count > 0)
                {
                    // The seal date shown is taken from the first row only.
                    labKeySealDate.Text = dt.Rows[0]["sealtime"].ToString();
                }
                // Customers whose type is not "01" get only the first slot. The "8-" seal case
                // below makes slot 102 visible again.
                if (stepEntity.cusType != "01")
                {
                    labKeySeal102.Visible = labKeySeal103.Visible = picKeySeal102.Visible = picKeySeal103.Visible = false;
                }
                foreach (DataRow dr in dt.Rows)
                {
                    string sealnamestr = dr["sealname"].ToString();
                    // Each seal name maps to a slot. For example, "2-法人印鉴" fills picKeySeal102 and
                    // "4-个人签名" relabels slot 101 and fills it. Names not listed are ignored.
                    switch (sealnamestr)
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
                        default:
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// The handler is detached while the list binds, so filling the list does not trigger price
        /// lookups. Detaching and reattaching also keeps a single subscription when the user goes
        /// back and clicks Next again. Setting SelectedIndex to 3 afterwards fires the handler once
        /// for the fourth entry, so the bound list needs at least four entries.
        /// </summary>
        private void BindCb()
        {
            cbYear.SelectedValueChanged -= CbYear_SelectedValueChanged;
            DicApi.BindCb(cbYear, "henrytech_package_year", Program.configEntity.Access_Token, false, false);
            cbYear.SelectedValueChanged += CbYear_SelectedValueChanged;
            cbYear.SelectedIndex = 3;
        }

        /// <summary>
        /// Finds the packages whose year equals the selected value. Exactly one match puts its
        /// price in txtJine. For example, picking "2" when the packages cover years 1, 2 and 3
        /// shows the year-2 price. No match or several matches clear the price, and the empty-price
        /// check in btnFp_Click then stops the wizard.
        /// </summary>
        private void CbYear_SelectedValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cbYear.SelectedValue.ToString()))
            {
                FormHelper.ShowWarning("请选择延期年限！", "延期年限");
                txtJine.Text = "";
                return;
            }
            List<PackageEntity> lisPackages = retPackageListEntity.data.Where(u => u.year == cbYear.SelectedValue.ToString()).ToList();
            if (lisPackages.Count() == 0)
            {
                FormHelper.ShowWarning("未获取到对应的产品包，请联系客服QQ：4000000000！", "产品包获取");
                txtJine.Text = "";
            }
            else if (lisPackages.Count() > 1)
            {
                FormHelper.ShowWarning("获取到多个产品包，请联系客服QQ：4000000000！", "产品包获取");
                txtJine.Text = "";
            }
            else
            {
                txtJine.Text = lisPackages.First().price;
            }
        }
        /// <summary>
        /// The checklist stays hidden. The two radio buttons drive it, and its selection toggles
        /// the invoice fields.
        /// </summary>
        private void BindChk()
        {
            DicApi.BindChk(chkNeedFp, 0, "henrytech_need_fp", Program.configEntity.Access_Token, "03");
            chkNeedFp.SelectedIndexChanged += ChkNeedFp_SelectedIndexChanged;
            radioButton1.CheckedChanged += radioButton_CheckedChanged;
            radioButton2.CheckedChanged += radioButton_CheckedChanged;
        }
        /// <summary>
        /// Both buttons raise CheckedChanged when the choice switches, so only the newly checked
        /// one acts. "需要" selects value "1", and anything else selects "2".
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton _temp = sender as RadioButton;
            if (_temp.Checked == true)
            {
                string sValue = _temp.Text.ToString();
                if (sValue == "需要")
                {
                    DicApi.SetCheck(chkNeedFp, "1");
                }
                else
                {
                    DicApi.SetCheck(chkNeedFp, "2");
                }
            }
        }
        private void ChkNeedFp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The invoice detail fields are shown only when the selected value is "1".
            if (chkNeedFp.SelectedValue.ToString() == "1")
                panFpInfo.Visible = true;
            else
                panFpInfo.Visible = false;
        }

        /// <summary>
        /// Unchecks every item except the one being changed, so at most one item stays checked.
        /// </summary>
        private void chkList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            CheckedListBox clb = sender as CheckedListBox;
            for (int i = 0; i < clb.Items.Count; i++)
            {
                if (i != e.Index)
                {
                    clb.SetItemCheckState(i, CheckState.Unchecked);
                }
            }
        }

        private void btnJbrSfz1_Click(object sender, EventArgs e)
        {
            // The button is hidden while the dialog and recognition run, so it cannot be clicked
            // twice. Every exit path shows it again: cancel, finish, or exception.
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
                // Sends the chosen front-side image for recognition. The name and ID number are
                // filled only when image_status is "normal". Any other status, or a failed call,
                // leaves the fields for manual entry.
                RetEntity<JObject> retJson = BaiduApi.GetCardInfo(path, Program.configEntity.Access_Token);
                if (retJson.code == "200")
                {
                    JObject jObject = retJson.data;
                    string status = jObject["image_status"].Value<string>();
                    if (status == "normal")
                    {
                        string name = jObject["words_result"]["姓名"]["words"].Value<string>();
                        string zjh = jObject["words_result"]["公民身份号码"]["words"].ToString();
                        txtJbrName.Text = name;
                        txtJbrZjhm.Text = zjh;
                    }
                    else
                    {
                        FormHelper.ShowWarning(BaiduApi.GetImage_StatusName(status), "身份证识别失败");
                    }
                }
                else
                {
                    FormHelper.ShowWarning("请手动录入相关信息，报错原因：" + retJson.msg, "身份证识别失败");
                }
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "上传身份证人像面");
            }
            btnJbrSfz1.Visible = true;
        }

        /// <summary>
        /// The back side is only loaded into its picture; no recognition is run.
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
        /// Checks run in a fixed order, and the first failure returns false. A Tag still at "1",
        /// the designer's value, means that ID side has no image yet.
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
            return true;
        }
        private void btnJbr_Click(object sender, EventArgs e)
        {
            if (!CheckJbr())
                return;
            // The upload and user creation run in the background, and the loading panel stays in
            // front until they finish. GetOrderFile later reads SfzzmUrl and SfzfmUrl, which
            // AddUser sets only when it succeeds.
            bool adding = false;
            if (string.IsNullOrEmpty(userEntity.UserId) || string.IsNullOrEmpty(userEntity.SfzzmUrl) || string.IsNullOrEmpty(userEntity.SfzfmUrl))
            {
                adding = true;
                panLoading.BringToFront();
                BackWorkHelper.Run(AddUser, () =>
                {
                    workCompleted();
                    if (string.IsNullOrEmpty(msg_errorName))
                        panFp.BringToFront();
                    else
                        panJbr.BringToFront();
                }, (ex) =>
                {
                    errorAction(ex);
                    panJbr.BringToFront();
                });
            }

            // For unit customers, the invoice title and taxpayer number default to the key
            // holder's name and ID number.
            if (stepEntity.cusType == "01")
            {
                txtGmf_mc.Text = txtKeyCusName.Text.Trim();
                txtGmf_nssbh.Text = txtKeyCusZjhm.Text.Trim();
            }
            // The invoice email always defaults to the operator's email, replacing any earlier
            // entry.
            txtGmf_dzyx.Text = txtJbrEmail.Text.Trim();
            // While AddUser is running, the loading panel must stay in front; its callback moves
            // the wizard on instead.
            if (!adding)
                panFp.BringToFront();
            panYq.Visible = true;
            // The && keeps the seal date from being parsed unless the seal code is "200". If the
            // seal is valid past now, for example dated tomorrow, the generate-form link replaces
            // the template download.
            if (retSealEntity.code == "200" && DateTime.Parse(labKeySealDate.Text) > DateTime.Now)
            {
                labsqdmb.Visible = false;
                labSqd.Visible = true;
            }
            else
            {
                labsqdmb.Visible = true;
                labSqd.Visible = false;
            }
        }
        /// <summary>
        /// Shared completion step. It warns only when a background step left a message.
        /// </summary>
        private void workCompleted()
        {
            if (!string.IsNullOrEmpty(msg_errorName))
            {
                FormHelper.ShowWarning(msg_errorName);
            }
        }

        /// <summary>
        /// Shared error callback. It shows the exception message, and callers then choose the panel
        /// to return to.
        /// </summary>
        private void errorAction(Exception ex)
        {
            FormHelper.ShowWarning(ex.Message, "接口调用");
        }
        /// <summary>
        /// Runs through BackWorkHelper. It clears msg_errorName first so an earlier error cannot
        /// block this attempt. Both ID uploads must return "200" before the user record is built. A
        /// successful save goes into the shared config and the user cache, so BindJbr can pre-fill
        /// it next time.
        /// </summary>
        private void AddUser()
        {
            msg_errorName = "";
            RetEntity<FileEntity> retFileEntity1 = FileApi.UpLoad(pictJbrSfz1.ImageLocation, Program.configEntity.Access_Token);
            RetEntity<FileEntity> retFileEntity2 = FileApi.UpLoad(pictJbrSfz2.ImageLocation, Program.configEntity.Access_Token);
            if (retFileEntity1.code == "200" && retFileEntity2.code == "200")
            {
                userEntity.UserName = txtJbrName.Text.Trim();
                userEntity.Phonenumber = txtJbrTel.Text.Trim();
                userEntity.CardID = txtJbrZjhm.Text.Trim();
                userEntity.Email = txtJbrEmail.Text.Trim();
                userEntity.SfzzmUrl = retFileEntity1.data.FilePath;
                userEntity.SfzfmUrl = retFileEntity2.data.FilePath;
                RetEntity<UserEntity> retUserEntity = UserApi.AddUser(userEntity, Program.configEntity.Access_Token);
                if (retUserEntity.code == "200")
                {
                    Program.configEntity.userEntity = userEntity;
                    CacheApi.SetUserCache(Program.configEntity);
                }
                else
                {
                    msg_errorName = "添加经办人失败-添加经办人";
                }
            }
            else
            {
                msg_errorName = "上传身份证失败-上传身份证";
            }

        }
        private void btnDw_Click(object sender, EventArgs e)
        {
            // The first step cannot go on without a chosen region or item.
            if (string.IsNullOrEmpty(cbItem.SelectedValue.ToString()))
            {
                FormHelper.ShowWarning("请选择使用地区！", "使用地区");
                return;
            }

            // Only trafficType "51" asks for a new name, which must be entered twice and match
            // after trimming. Every other type copies the key holder's name into both boxes, and
            // that name later shows on the confirmation panel.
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
            // The button is hidden while packages load on the UI thread. Both exits show it again.
            btnKey.Visible = false;
            GetPackageList();
            // GetPackageList may already have closed the form. This check stops the year binding
            // in that case too.
            if (retPackageListEntity.code != "200" || retPackageListEntity.data.Count == 0)
            {
                btnKey.Visible = true;
                return;
            }
            BindCb();
            panJbr.BringToFront();
            btnKey.Visible = true;
        }

        /// <summary>
        /// Pre-fills the operator step from the cached user. Any stored ID image is loaded from
        /// FileUrl plus its path, and its upload button is hidden.
        /// </summary>
        private void BindJbr()
        {
            userEntity = Program.configEntity.userEntity;
            txtJbrTel.Text = userEntity.Phonenumber;
            txtJbrName.Text = userEntity.UserName;
            txtJbrZjhm.Text = userEntity.CardID;
            txtJbrEmail.Text = userEntity.Email;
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

        private void btnFp_Click(object sender, EventArgs e)
        {
            // The operator checks run again because Back navigation can reach this step after the
            // operator fields were edited.
            if (!CheckJbr())
            {
                panJbr.BringToFront();
                return;
            }
            // picSqd_Click and ShowForm change the Tag from "1" to "2"; "2" means an application
            // form image is present.
            if (picSqd.Tag.ToString() == "1")
            {
                FormHelper.ShowWarning("请上传业务申请单", "业务信息");
                return;
            }
            // A non-empty price means CbYear_SelectedValueChanged found exactly one package for
            // the selected year. SetQr and GetOrderEntity depend on that match.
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
                // The invoice is submitted in the background with no completion or error
                // callbacks. The wizard goes on to the confirmation panel without waiting for it.
                BackWorkHelper.Run(SubmitFp, null, null);
            }
            SetQr();
            panQr.BringToFront();
        }
        /// <summary>
        /// Copies the collected values into the confirmation labels. The invoice block shows only
        /// when value "1" is chosen. The address and phone are joined by a space, as are the bank
        /// and account, so "A路1号" and "123" become "A路1号 123".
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
            labCusZjhm.Text = txtKeyCusZjhm.Text.Trim();
            labJine.Text = txtJine.Text.Trim();
            labItemName.Text = ((ItemEntity)cbItem.SelectedItem).name;
            labYear.Text = cbYear.SelectedValue.ToString();
            // Uses the first package for the selected year. btnFp_Click's price check ensures that
            // package exists.
            labPackName.Text = retPackageListEntity.data.Where(u => u.year == cbYear.SelectedValue.ToString()).FirstOrDefault().alias;
        }
        /// <summary>
        /// The return value of the submission is not read.
        /// </summary>
        private void SubmitFp()
        {
            FpApi.SubmitFp(fpEntity, Program.configEntity.Access_Token);
        }

        private void btnOrder_Click(object sender, EventArgs e)
        {
            // Clears any earlier error before this attempt. GetOrderEntity reads the controls on
            // the UI thread before AddOrder runs in the background.
            msg_errorName = "";
            panLoading.BringToFront();
            GetOrderEntity();
            BackWorkHelper.Run(AddOrder, () =>
            {
                workCompleted();
                // An error returns to the confirmation panel. Success goes straight to creating
                // the payment code, leaving the loading panel in front until CreateBar replaces
                // it.
                if (!string.IsNullOrEmpty(msg_errorName))
                {
                    panQr.BringToFront();
                }
                else
                {
                    CreateBar();
                }
            }, (ex) =>
            {
                errorAction(ex); panQr.BringToFront();
            });
        }
        /// <summary>
        /// Marks success for FormClosing and shows the selected item's image from FileUrl.
        /// </summary>
        private void ShowTip()
        {
            bSuccess = true;
            PicHelper.LoadImg(picKf, Program.configEntity.FileUrl + ((ItemEntity)cbItem.SelectedItem).xwUrl);
            panTip.BringToFront();
        }
        /// <summary>
        /// Asks for a payment code for the order and draws the returned string as a QR image. It
        /// then starts the poll timer, which ticks every 1000 ms as set in the designer. On failure
        /// only a warning is shown, and the front panel does not change.
        /// </summary>
        private void CreateBar()
        {
            RetEntity<object> retObjBar = OrderApi.CreateBar(retOrderEntity.data.orderid, Program.configEntity.Access_Token);
            if (retObjBar.code == "200")
            {
                picPay.Image = QrCodeHelper.GenByZXingNet(retObjBar.data.ToString());
                panPay.BringToFront();
                timerPay.Enabled = true;
            }
            else
            {
                FormHelper.ShowWarning(retObjBar.msg, "生成支付");
            }
        }

        /// <summary>
        /// Each tick checks the order's payment state. A "4" stops the timer before ShowTip runs.
        /// Other values keep polling. A failed call warns and stops polling.
        /// </summary>
        private void timerPay_Tick(object sender, EventArgs e)
        {
            RetEntity<object> retObj = OrderApi.IsPay(retOrderEntity.data.orderid, Program.configEntity.Access_Token);
            if (retObj.code == "200")
            {
                if (retObj.data.ToString() == "4")
                {
                    timerPay.Enabled = false;
                    ShowTip();
                }
            }
            else
            {
                FormHelper.ShowWarning(retObj.msg, "支付");
                timerPay.Enabled = false;
            }
        }
        /// <summary>
        /// Builds the order from the controls and earlier results. The fixed codes are sent as they
        /// stand. The invoice fields are copied even when no invoice is chosen.
        /// </summary>
        private void GetOrderEntity()
        {
            orderEntity.ordertype = stepEntity.trafficType;
            orderEntity.ishs = "2";
            orderEntity.userid = userEntity.UserId;
            orderEntity.createUserId = Program.configEntity.UserID;
            orderEntity.status = "2";
            orderEntity.custype = stepEntity.cusType;
            orderEntity.cusname = labCusName.Text;
            orderEntity.oldcusname = txtKeyCusName.Text;
            orderEntity.oldkeyno = labKeyNo.Text;
            orderEntity.oldcetno = labKeySerialNo.Text;
            orderEntity.oldprojectname = labKeySealProjectName.Text;
            orderEntity.oldsealdate = labKeySealDate.Text;
            orderEntity.olddate = labKeyCertDate.Text;
            // The certificate's document type is converted to a code before sending.
            orderEntity.cuszjlx = DicApi.GetZjlxCode(retCertEntity.data.Zjlx);
            orderEntity.cuszjhm = txtKeyCusZjhm.Text.Trim();
            orderEntity.payType = "01";
            orderEntity.needfp = DicApi.GetChkVal(chkNeedFp);
            orderEntity.num = "1";
            orderEntity.year = cbYear.SelectedValue.ToString();
            orderEntity.jine = txtJine.Text.Trim();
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
            orderEntity.oldkeylength = retCertEntity.data.Keybits.ToString();
            orderEntity.itemid = cbItem.SelectedValue.ToString();
            // Chooses the same package, the first one for the selected year, that SetQr shows.
            orderEntity.packageid = retPackageListEntity.data.Where(u => u.year == cbYear.SelectedValue.ToString()).FirstOrDefault().id;
            orderEntity.freemonth = this.txtFreeMonth.Text.Trim();
        }
        /// <summary>
        /// The order is posted only after every file entry is built. On success the server's copy
        /// replaces the local order, while retOrderEntity keeps the orderid that payment uses.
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
        /// Uploads the application form image and adds it as file type "01". A failed upload sets
        /// msg_errorName, which stops AddOrder.
        /// </summary>
        private void GetSqb()
        {
            msg_errorName = "";
            RetEntity<FileEntity> retFileEntity = FileApi.UpLoad(picSqd.ImageLocation, Program.configEntity.Access_Token);
            if (retFileEntity.code != "200")
            {
                msg_errorName = "上传申请表失败-上传申请表";
            }
            else
            {
                OrderFileEntity lisOrderFile = new OrderFileEntity();
                lisOrderFile.fileType = "01";
                lisOrderFile.filePath = retFileEntity.data.FilePath;
                lisOrderFiles.Add(lisOrderFile);
            }
        }
        /// <summary>
        /// Clearing first keeps a retry from adding duplicate entries. The order of entries is:
        /// application form, ID front as "05", ID back as "06", then one entry per seal row when
        /// the seal code is "200".
        /// </summary>
        private void GetOrderFile()
        {
            lisOrderFiles.Clear();
            GetSqb();
            if (!string.IsNullOrEmpty(msg_errorName))
            {
            }
            else
            {
                OrderFileEntity orderFile = new OrderFileEntity();
                orderFile.fileType = "05";
                orderFile.filePath = userEntity.SfzzmUrl;
                lisOrderFiles.Add(orderFile);
                orderFile = new OrderFileEntity();
                orderFile.fileType = "06";
                orderFile.filePath = userEntity.SfzfmUrl;
                lisOrderFiles.Add(orderFile);
                if (retSealEntity.code == "200")
                {
                    XS_API_SealInfo xsSealInfo = retSealEntity.data;
                    if (xsSealInfo != null && xsSealInfo.sealinfo != null)
                    {
                        DataTable dt = xsSealInfo.sealinfo;
                        foreach (DataRow dr in dt.Rows)
                        {
                            orderFile = new OrderFileEntity();
                            // For seal entries, filePath holds the image data itself, and base64
                            // "1" marks it as such.
                            orderFile.base64 = "1";
                            orderFile.filePath = dr["sealdata"].ToString();
                            string sealnamestr = dr["sealname"].ToString();
                            // The part before the dash is prefixed with "2" and the part after
                            // becomes the name, so "3-法人签名" gives fileType "23" and fileName
                            // "法人签名". Every sealname is expected to contain a '-'.
                            orderFile.fileType = "2" + sealnamestr.Split(new char[] { '-' })[0];
                            orderFile.fileName = sealnamestr.Split(new char[] { '-' })[1];
                            lisOrderFiles.Add(orderFile);
                        }
                    }
                }
            }
        }

        private void picSqd_Click(object sender, EventArgs e)
        {
            // The picture is hidden during selection and shown again on every exit.
            picSqd.Visible = false;
            try
            {
                string path = FileHelper.SelectImg("业务申请单", 884);
                if (string.IsNullOrEmpty(path))
                {
                    picSqd.Visible = true;
                    return;
                }
                // Tag "2" is the flag btnFp_Click checks for an uploaded application form.
                picSqd.Tag = "2";
                picSqd.Load(path);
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
        /// Copies the unit or personal template, chosen by cusType, from the package folder under
        /// the startup path into the chosen folder, overwriting any file there. A missing template
        /// gives no message.
        /// </summary>
        private void labsqdmb_Click(object sender, EventArgs e)
        {
            try
            {
                string filename = stepEntity.cusType == "01" ? "业务申请单(单位).docx" : "业务申请单(个人).docx";
                FolderBrowserDialog openFileDialog1 = new FolderBrowserDialog();
                openFileDialog1.Description = "请选择文件路径";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string sourceFile = System.Windows.Forms.Application.StartupPath + "\\package\\" + filename;
                    string folder = openFileDialog1.SelectedPath + "\\" + filename;
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(sourceFile);
                    if (fileInfo.Exists)
                    {
                        fileInfo.CopyTo(folder, true);
                        FormHelper.ShowSuccess("下载成功-业务申请单");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void DeferSLForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops polling so no payment checks run after the form closes.
            timerPay.Enabled = false;
            // After a successful payment, the form returns OK and switches the open form named
            // "MainForm" to its business view.
            if (bSuccess)
            {
                DialogResult = DialogResult.OK;
                ((MainForm)System.Windows.Forms.Application.OpenForms["MainForm"]).ShowYwbl();
            }
        }

        private void DeferSLForm_Load(object sender, EventArgs e)
        {
            // On screens less than 800 pixels high, the form scrolls over a 988×800 minimum area.
            if (Program.configEntity.ScreenHeight < 800)
            {
                this.AutoScroll = true;
                this.AutoScrollMinSize = new System.Drawing.Size(988, 800);
                this.AutoScrollMargin = new System.Drawing.Size(10, 10);
            }
        }

        private void labSqd_Click(object sender, EventArgs e)
        {
            try
            {
                // The template name and its field names depend on cusType. Unit forms carry the
                // new name and the key holder's ID number, while personal forms use the operator's
                // details. Address fields are sent empty, and the date uses yyyy-MM-dd.
                string templateName = stepEntity.cusType == "01" ? "CFCA申请单-单位" : "CFCA申请单-个人";
                Dictionary<string, string> lisParam = new Dictionary<string, string>();
                if (stepEntity.cusType == "01")
                {
                    lisParam.Add("ywlx", "延期");
                    lisParam.Add("num", "1");
                    lisParam.Add("year", cbYear.SelectedValue.ToString());
                    lisParam.Add("danwei_name", txtNewName.Text.Trim());
                    lisParam.Add("danwei_card_no", txtKeyCusZjhm.Text.Trim());
                    lisParam.Add("jbr_name", txtJbrName.Text.Trim());
                    lisParam.Add("jbr_card", txtJbrZjhm.Text.Trim());
                    lisParam.Add("jbr_tel", txtJbrTel.Text.Trim());
                    lisParam.Add("jbr_email", txtJbrEmail.Text.Trim());
                    lisParam.Add("jbr_address", "");
                    lisParam.Add("sqrq", DateTime.Now.ToString("yyyy-MM-dd"));
                }
                else
                {
                    lisParam.Add("ywlx", "延期");
                    lisParam.Add("num", "1");
                    lisParam.Add("year", cbYear.SelectedValue.ToString());
                    lisParam.Add("sq_name", txtJbrName.Text.Trim());
                    lisParam.Add("sq_card", txtJbrZjhm.Text.Trim());
                    lisParam.Add("sq_tel", txtJbrTel.Text.Trim());
                    lisParam.Add("sq_email", txtJbrEmail.Text.Trim());
                    lisParam.Add("sq_address", "");
                    lisParam.Add("sqrq", DateTime.Now.ToString("yyyy-MM-dd"));
                }
                ShowForm(new SqdForm(templateName, lisParam));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Shows the form modally. Only an OK result loads package\sqd\tmp.Png under the startup
        /// folder as the application form and marks it with Tag "2".
        /// </summary>
        private void ShowForm(Form shForm)
        {
            shForm.ShowDialog();
            if (shForm.DialogResult == DialogResult.OK)
            {
                picSqd.Tag = "2";
                picSqd.Load(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "package", "sqd", "tmp.Png"));
            }
        }

        /// <summary>
        /// Deletes the cached user file and clears the access token. It then switches the main
        /// form's view and closes this wizard.
        /// </summary>
        private void btnChangeTel_Click(object sender, EventArgs e)
        {
            FileHelper.DelFile(System.Windows.Forms.Application.StartupPath + "\\Cache\\User.txt");
            Program.configEntity.Access_Token = "";
            ((MainForm)System.Windows.Forms.Application.OpenForms["MainForm"]).ShowYwbl();
            Close();
        }

        /// <summary>
        /// Requests a new payment code for the same order. The timer, if it is already running,
        /// keeps polling.
        /// </summary>
        private void labRefresh_Click(object sender, EventArgs e)
        {
            CreateBar();
        }
    }
}
