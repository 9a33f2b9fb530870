/*
 * Runs a certificate-extension application as a wizard of full-size panels stacked on the form,
 * switching steps by bringing one panel to the front: lock information, applicant, extension and
 * invoice, confirmation, payment, and a final tip, with a loading panel shown during background
 * work. After the form is shown, a background worker reads the signing certificate, the item list
 * and the seal information into shared result fields, and its completion handler either fills the
 * lock step or warns and closes the form. The steps must run in order: Next on the lock step loads
 * the packages and the year list, the applicant step may register the applicant in the background,
 * and the invoice step builds the confirmation. Ordering uploads the files, creates the order,
 * then shows a payment QR code that a one-second timer polls. Background steps report failure
 * through msg_errorName, which the UI-thread completion callbacks read afterwards.
 */
using ElvaRio;
using ZaldaTo;
using GarvedexEntity;
using SyreRen.Common;
using SyreRen.File;
using SyreRen.Form;
using SyreRen.ShareSun;
using SyreRen.USB;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LanveRia.Ywbl
{
    public partial class DeferApplyForm : Form
    {
        /// <summary>
        /// Supplied by the caller but changed here: SetCertInfo overwrites cusType from the
        /// certificate, and GetPackageList may set trafficType to "35"; trafficType decides which
        /// panels appear and becomes the order type.
        /// </summary>
        private GarvedexEntity.StepEntity stepEntity = null;
        /// <summary>
        /// Defaults to "6" and is read only in GetOrderEntity, where "4" together with a 1024-bit
        /// key sets oldcspname to "1".
        /// </summary>
        private string certStatus = null;
        /// <summary>
        /// Replaced by the configured user in Onit and BindJbr; AddUser fills it and writes it back
        /// to the configuration, and GetOrderFile reads its ID-photo paths.
        /// </summary>
        private GarvedexEntity.UserEntity userEntity = new GarvedexEntity.UserEntity();
        /// <summary>
        /// Set only by ShowTip; FormClosing uses it to ask the main form to show its business view.
        /// </summary>
        private bool bSuccess = false;
        /// <summary>
        /// InitializeComponent must run first because Onit and BindTap touch controls; Onit brings
        /// the loading panel forward so no step can be used until GetKeyInfo has finished.
        /// </summary>
        public DeferApplyForm(GarvedexEntity.StepEntity _stepEntity, string _certStatus = "6")
        {
            InitializeComponent();
            stepEntity = _stepEntity;
            certStatus = _certStatus;
            Onit();
            BindTap();
        }
        #region 基础设置

        /// <summary>
        /// The three "previous" buttons have no handler in the designer, so each is wired here to
        /// go back exactly one step.
        /// </summary>
        private void BindTap()
        {
            btnJbrPre.Click += ShowKey;
            btnFpPre.Click += ShowJbr;
            btnOrderPre.Click += ShowFp;
        }

        /// <summary>
        /// Every step panel is docked Fill, so bringing one to the front hides the others without
        /// changing Visible.
        /// </summary>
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
        /// Reading the key after Shown keeps the loading panel on screen during the worker, and any
        /// warning and Close then act on a form that is already displayed.
        /// </summary>
        private void DeferApplyForm_Shown(object sender, EventArgs e)
        {
            GetKeyInfo();
        }

        /// <summary>
        /// labKeyNo is cleared so the completion handler in GetKeyInfo can tell whether SetSeal
        /// supplied a lock number.
        /// </summary>
        private void Onit()
        {
            panLoading.BringToFront();
            userEntity = Program.configEntity.userEntity;
            labKeyNo.Text = "";
            BindJbr();
            
        }
        #endregion

        #region 下锁信息及锁内证书读取
        /// <summary>
        /// These results are fields because the worker fills them off the UI thread and the
        /// completion handler and every later step (GetPackageList, SetQr, GetOrderEntity,
        /// GetOrderFile) read them.
        /// </summary>
        RetEntity<CertificateModel> retCertEntity = new RetEntity<CertificateModel>();
        RetEntity<XS_API_SealInfo> retSealEntity = new RetEntity<XS_API_SealInfo>();
        RetEntity<IList<ItemEntity>> retItemListEntity = new RetEntity<IList<ItemEntity>>();
        RetEntity<IList<PackageEntity>> retPackageListEntity = new RetEntity<IList<PackageEntity>>();
        /// <summary>
        /// Finds the signing certificate, picks how to fetch items and seals based on the
        /// certificate, and leaves the decision to continue or close to the completion handler.
        /// </summary>
        private void GetKeyInfo()
        {
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += (s, e) =>
            {
                // The code starts at "200" and drops to "404" only when no certificate has UserAge
                // "签名"; if there are several, FirstOrDefault takes the first.
                retCertEntity.code = "200";
                retCertEntity.data = Program.configEntity.lisCert.Where(u => u.UserAge == "签名").FirstOrDefault();
                if (retCertEntity.data == null)
                {
                    retCertEntity.code = "404";
                    retCertEntity.msg = "未获取到CA锁证书！";
                }

                if (retCertEntity.code == "200")
                {
                    // For this CA, when the subject contains the marker in any letter case, items
                    // are looked up by serial number and the seal is fetched only if that lookup
                    // returns "200".
                    if (retCertEntity.data.CaName == "CFCA" && (retCertEntity.data.Subject.ToLower().IndexOf("renbevex") > -1))
                    {
                        retItemListEntity = ItemApi.GetZSItemListBySerialNumber(
                        Program.configEntity.APP_ID,
                        retCertEntity.data.SerialNumber,
                        Program.configEntity.Access_Token);
                        if (retItemListEntity.code == "200")
                        {
                            retSealEntity = SealApplyHelper.GetSealInfos();
                        }
                    }
                    else
                    {
                        // For any other certificate the seal comes first, because the item lookup
                        // needs the seal's project name.
                        retSealEntity = SealApplyHelper.GetSealInfos();
                        if (retSealEntity.code == "200")
                        {
                            retItemListEntity = ItemApi.GetOtherCAItem(
                            "02",
                            retSealEntity.data.projectname,
                            Program.configEntity.Access_Token);
                        }
                        else if (retSealEntity.code == "404")
                        {
                            // A "404" from the first seal helper falls back to a second helper; a
                            // "404" from both loads items from the cache and forces the item code
                            // to "200", so the completion handler reaches the seal "404"
                            // confirmation.
                            retSealEntity = SealNjhwHelper.GetSealInfo();
                            if (retSealEntity.code == "200")
                            {
                                retItemListEntity = ItemApi.GetOtherCAItem(
                                "02",
                                retSealEntity.data.projectname,
                                Program.configEntity.Access_Token);
                            }
                            else if (retSealEntity.code == "404")
                            {
                                retItemListEntity.code = "200";
                                retItemListEntity.data = CacheApi.ZhushouItemCacheList().data;
                            }
                            else
                            {
                                // Copies the seal error into the item result so that the warning
                                // shown for a failed item lookup explains why it failed.
                                retItemListEntity.msg = retSealEntity.msg;
                            }
                        }
                        else
                        {
                            retItemListEntity.msg = retSealEntity.msg;
                        }
                    }
                }
            };
            bw.RunWorkerCompleted += (s, e) =>
            {
                // Runs on the UI thread and checks the certificate, then the items, then the seal;
                // the first failure warns and closes the form.
                if (retCertEntity.code != "200")
                {
                    FormHelper.ShowWarning(retCertEntity.msg, "证书获取");
                    Close();
                }
                else if (retItemListEntity.code != "200")
                {
                    FormHelper.ShowWarning(retItemListEntity.msg, "项目获取");
                    Close();
                }
                else
                {
                     ItemApi.BindListCb(cbItem, retItemListEntity);
                    // With more than one item, the combo caption is relabelled as a region choice.
                    if (retItemListEntity.data.Count > 1)
                    {
                        label36.Text = "使用地区";
                    }
                    // Seal "200" shows the seals; "404" asks whether to continue without them; any
                    // other code warns and closes.
                    if (retSealEntity.code == "200")
                    {
                        SetCertInfo();
                    }
                    else if (retSealEntity.code == "404")
                    {
                        if (FormHelper.ShowConfirm(retSealEntity.msg, "签章获取"))
                        {
                            // After confirmation the seal panel is hidden and the project name and
                            // date are cleared, so GetPackageList uses certificate type "01" only
                            // and the order carries empty seal fields.
                            panKeySeal.Visible = false;
                            labKeySealProjectName.Text = "";
                            labKeySealDate.Text = "";
                            SetCertInfo();
                            // If the seal data gave no lock number, two device-reading helpers are
                            // tried in turn, and the form closes when both return empty text.
                            if (string.IsNullOrEmpty(labKeyNo.Text.Trim()))
                            {
                                labKeyNo.Text = KeyHelper.GetKeyNoByOcxToChen().data;
                                if (string.IsNullOrEmpty(labKeyNo.Text.Trim()))
                                {
                                    labKeyNo.Text = KeyHelper.GetKeyNoByHD_GetDevID().data;
                                    if (string.IsNullOrEmpty(labKeyNo.Text.Trim()))
                                    {
                                        FormHelper.ShowWarning("锁号获取失败！，请联系客服QQ：4001234567!", "锁号获取");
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
            };
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Called only from the key-reading completion handler; it copies the certificate fields,
        /// shows the seals, binds the invoice choice, shows the panel for this trafficType and
        /// reveals the lock step.
        /// </summary>
        private void SetCertInfo()
        {
            // cusType "01" later decides seal visibility, buyer prefill, the template and the
            // application-form fields; "02" decides the rylx code in GetOrderEntity.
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
            // The months box is hidden and is always "0" here; GetOrderEntity sends it as
            // freemonth.
            txtFreeMonth.Text = "0";
            // "51" shows the new-name inputs that btnDw_Click validates; "53" shows the year row,
            // which btnJbr_Click later makes visible for every type.
            if (stepEntity.trafficType == "51")
            {
                panBgName.Visible = true;
            }
            else if (stepEntity.trafficType == "53")
            {
                panYq.Visible = true;
            }
            panKey.BringToFront();
        }

        /// <summary>
        /// Runs synchronously on the UI thread. Without a seal project the certificate type is
        /// "01"; with one it is "01,02", and a project listed in LisBg as an old name is replaced
        /// by its new name and switches trafficType to "35".
        /// </summary>
        private void GetPackageList()
        {
            string cer_type_0314 = "01";
            string projectName = labKeySealProjectName.Text;
            if (!string.IsNullOrEmpty(projectName))
            {
                cer_type_0314 = "01,02";
                //检查是否为变更名称
                var bgModel = Program.configEntity.LisBg.Where(u => u.oldname == projectName).FirstOrDefault();
                if (bgModel != null)
                {
                    projectName = bgModel.newname;
                    stepEntity.trafficType = "35";
                }
            }
            // cbItem.SelectedValue must be set here, and btnDw_Click checks it before calling.
            retPackageListEntity = PackageApi.GetPackageList(
               "03",
               stepEntity.cusType,
               cbItem.SelectedValue.ToString(),
               "",
               Program.configEntity.Access_Token,
               cer_type_0314, retCertEntity.data.CertType, projectName, "02");
            if (retPackageListEntity.code == "200")
            {
                // A successful result with zero packages closes the form; btnDw_Click checks Count
                // again so it stops instead of continuing.
                if (retPackageListEntity.data.Count == 0)
                {
                    FormHelper.ShowWarning("未获取到对应的产品包，请联系客服QQ：4001234567！", "产品包获取");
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
        /// Null seal data leaves every label unchanged. The seal date is taken from the first row
        /// only, unknown seal names are ignored, and when two rows map to the same picture the
        /// later row wins.
        /// </summary>
        private void SetSeal(XS_API_SealInfo xs_API_SealInfo)
        {
            if (xs_API_SealInfo != null)
            {
                labKeySealProjectName.Text = xs_API_SealInfo.projectname;
                labKeyNo.Text = xs_API_SealInfo.serial;
                if (xs_API_SealInfo.sealinfo != null)
                {
                    DataTable dt = xs_API_SealInfo.sealinfo;
                    if (dt.Rows.Count > 0)
                    {
                        labKeySealDate.Text = dt.Rows[0]["sealtime"].ToString();
                    }
                    // Slots 102 and 103 are hidden before the loop so that a later "8-" row can
                    // show slot 102 again.
                    if (stepEntity.cusType != "01")
                    {
                        labKeySeal102.Visible = picKeySeal102.Visible = labKeySeal103.Visible = picKeySeal103.Visible = false;
                    }
                    foreach (DataRow dr in dt.Rows)
                    {
                        // The number before the hyphen in each seal name is reused in GetOrderFile
                        // to build the file type.
                        string sealname = dr["sealname"].ToString();
                        switch (sealname)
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
        }
        #endregion

        #region 经办人信息填写

        /// <summary>
        /// The handler is detached while the combo is filled so the binding does not trigger price
        /// lookups. Setting SelectedIndex to 3 after reattaching selects the fourth entry, fires
        /// the handler and fills the amount, so the dictionary must supply at least four entries.
        /// </summary>
        private void BindCb()
        {
            cbYear.SelectedValueChanged -= new System.EventHandler(CbYear_SelectedValueChanged);
            DicApi.BindCb(cbYear, "henrytech_package_year", Program.configEntity.Access_Token, false, false);
            cbYear.SelectedValueChanged += new System.EventHandler(CbYear_SelectedValueChanged);
            cbYear.SelectedIndex = 3;
        }
        /// <summary>
        /// Filters the packages by the selected year and requires exactly one match; for example,
        /// packages for years "1", "2" and "3" with "2" selected give that one package's price.
        /// Zero or several matches clear the amount, which btnFp_Click then rejects.
        /// </summary>
        private void CbYear_SelectedValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cbYear.SelectedValue.ToString()))
            {
                FormHelper.ShowWarning("请选择延期年限！", "延期年限");
                txtJine.Text = "";
            }
            else
            {
                var list = retPackageListEntity.data.Where(u => u.year == cbYear.SelectedValue.ToString()).ToList();
                if (list.Count() == 0)
                {
                    FormHelper.ShowWarning("未获取到对应的产品包，请联系客服QQ：4001234567！", "产品包获取");
                    txtJine.Text = "";
                }
                else if (list.Count() > 1)
                {
                    FormHelper.ShowWarning("获取到多个产品包，请联系客服QQ：4001234567！", "产品包获取");
                    txtJine.Text = "";
                }
                else
                {
                    txtJine.Text = list[0].price;
                }
            }

        }

        /// <summary>
        /// chkNeedFp is hidden; the two radio buttons set it through DicApi.SetCheck with "1" or
        /// "2", and its selection change toggles the invoice fields.
        /// </summary>
        private void BindChk()
        {
            DicApi.BindChk(chkNeedFp, 0, "henrytech_need_fp", Program.configEntity.Access_Token, "03");
            chkNeedFp.SelectedIndexChanged += new System.EventHandler(ChkNeedFp_SelectedIndexChanged);
            radioButton1.CheckedChanged += radioButton_CheckedChanged;
            radioButton2.CheckedChanged += radioButton_CheckedChanged;
        }

        /// <summary>
        /// CheckedChanged fires for the button losing its check as well, so only the newly checked
        /// button acts.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton ra = sender as RadioButton;
            if (ra.Checked)
            {
                string genderName = ra.Text.ToString();
                if (genderName == "需要")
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
        /// Only the value "1" shows the invoice fields; any other value hides them.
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
        /// Unchecks every item except the one being changed, so at most one stays checked.
        /// </summary>
        private void chkList_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            CheckedListBox clb = (sender as CheckedListBox);
            for (int i = 0; i < clb.Items.Count; i++)
            {
                if (i != e.Index)
                {
                    clb.SetItemCheckState(i, System.Windows.Forms.CheckState.Unchecked);
                }
            }
        }

        /// <summary>
        /// The button is hidden while the file dialog and recognition run and is shown again on
        /// every path. The picture is loaded before recognition, so the photo is kept even if
        /// recognition fails.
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

                //进行照片识别
                var baseRetEntity = BaiduApi.GetCardInfo(path, Program.configEntity.Access_Token);
                // Only image status "normal" fills the name and ID number; any other status shows
                // its description, and a failed call asks for manual entry.
                if (baseRetEntity.code == "200")
                {
                    var json = baseRetEntity.data;
                    var image_status = json["image_status"].Value<string>();
                    if (image_status == "normal")
                    {
                        string name = json["words_result"]["姓名"]["words"].Value<string>();
                        string no = json["words_result"]["公民身份号码"]["words"].ToString();
                        txtJbrName.Text = name;
                        txtJbrZjhm.Text = no;
                    }
                    else
                    {
                        FormHelper.ShowWarning(BaiduApi.GetImage_StatusName(image_status), "身份证识别失败");
                    }
                }
                else
                {
                    FormHelper.ShowWarning("请手动录入相关信息，报错原因：" + baseRetEntity.msg, "身份证识别失败");
                }
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "上传身份证人像面");
            }
            btnJbrSfz1.Visible = true;
        }

        /// <summary>
        /// The back side is only loaded and shown; no recognition runs on it.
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
        /// CheckJbr treats Tag "1", the designer's initial value, as "no photo". Checks run in
        /// order and the first failure warns and returns false; the phone box is read-only but is
        /// still validated.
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
            if (!FormHelper.ValidateValue(txtJbrTel, ValidateHelper.enumValidateType.手机号码, "手机号码")) { return false; }
            if (!FormHelper.ValidateEmpty(txtJbrName, "经办人姓名")) { return false; }
            if (!FormHelper.ValidateValue(txtJbrZjhm, ValidateHelper.enumValidateType.身份证号码, "证件号码")) { return false; }
            if (!FormHelper.ValidateValue(txtJbrEmail, ValidateHelper.enumValidateType.电子邮箱, "经办人邮箱")) { return false; }
            return true;
        }

        /// <summary>
        /// Prefills the invoice buyer from the key for unit customers, copies the applicant email,
        /// and moves to the invoice step. It registers the applicant in the background only when
        /// user data or a photo path is missing.
        /// </summary>
        private void btnJbr_Click(object sender, EventArgs e)
        {
            if (!CheckJbr()) { return; }
            if (stepEntity.cusType == "01")
            {
                txtGmf_mc.Text = txtKeyCusName.Text.Trim();
                txtGmf_nssbh.Text = txtKeyCusZjhm.Text.Trim();
            }
            txtGmf_dzyx.Text = txtJbrEmail.Text.Trim();
            panFp.BringToFront();
            panYq.Visible = true;
            // Because && stops early, the seal date is parsed only when the seal result is "200".
            // A future seal date offers the generated application form; otherwise the template
            // download is shown instead.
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
            // The applicant is registered only when an id or either ID-photo URL is missing. The
            // loading panel stays in front until that work finishes.
            if (string.IsNullOrEmpty(userEntity.UserId)
                || string.IsNullOrEmpty(userEntity.SfzzmUrl)
                || string.IsNullOrEmpty(userEntity.SfzfmUrl))
            {
                panLoading.BringToFront();
                BackWorkHelper.Run(AddUser, () =>
                {
                    // Success returns to the invoice step; a failure message or an exception sends
                    // the user back to the applicant step.
                    workCompleted();
                    if (string.IsNullOrEmpty(msg_errorName))
                    {
                        panFp.BringToFront();
                    }
                    else
                    {
                        panJbr.BringToFront();
                    }
                }, (Exception ex) =>
                {
                    errorAction(ex);
                    panJbr.BringToFront();
                });
            }
        }

        /// <summary>
        /// Shared by both background flows; an empty msg_errorName means success and shows nothing.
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
        /// Written on the worker thread by AddUser, GetSqb and AddOrder, then read in the UI
        /// completion callbacks; each flow resets it before it starts.
        /// </summary>
        string msg_errorName = "";
        /// <summary>
        /// Uploads both ID photos from their ImageLocation paths, and registers the applicant only
        /// if both uploads return "200".
        /// </summary>
        private void AddUser()
        {
            msg_errorName = "";
            string sfzzmPath = "", sfzfmPath = "", jbrName = "", jbrTel = "", jbrZjhm = "", jbrEmail = "";
            // Invoke blocks until the UI thread has copied the control values, so the locals are
            // filled before the uploads use them.
            Invoke((MethodInvoker)delegate
            {
                sfzzmPath = pictJbrSfz1.ImageLocation;
                sfzfmPath = pictJbrSfz2.ImageLocation;
                jbrName = txtJbrName.Text.Trim();
                jbrTel = txtJbrTel.Text.Trim();
                jbrZjhm = txtJbrZjhm.Text.Trim();
                jbrEmail = txtJbrEmail.Text.Trim();
            });
            var fileEntity_sfzzm = FileApi.UpLoad(sfzzmPath, Program.configEntity.Access_Token);
            var fileEntity_sfzfm = FileApi.UpLoad(sfzfmPath, Program.configEntity.Access_Token);
            if (fileEntity_sfzzm.code == "200" && fileEntity_sfzfm.code == "200")
            {
                userEntity.UserName = jbrName;
                userEntity.Phonenumber = jbrTel;
                userEntity.CardID = jbrZjhm;
                userEntity.Email = jbrEmail;
                userEntity.SfzzmUrl = fileEntity_sfzzm.data.FilePath;
                userEntity.SfzfmUrl = fileEntity_sfzfm.data.FilePath;
                var retUser = UserApi.AddUser(userEntity, Program.configEntity.Access_Token);
                if (retUser.code == "200")
                {
                    // The configured user is replaced and cached, so BindJbr can prefill it next
                    // time and GetOrderFile uses the uploaded photo paths.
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
        /// <summary>
        /// Lock-step Next. Unless trafficType is "51", both new-name boxes are set to the current
        /// name so later steps read one name either way; for "51", both boxes must be filled and
        /// must match after trimming.
        /// </summary>
        private void btnDw_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cbItem.SelectedValue.ToString()))
            {
                FormHelper.ShowWarning("请选择使用地区！", "使用地区");
                return;
            }
            if (stepEntity.trafficType != "51")//变更名称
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

            // The button is hidden during the synchronous package lookup. When the lookup fails
            // the form is closing, so the early return leaves it hidden.
            btnKey.Visible = false;
            GetPackageList();
            if (retPackageListEntity.code != "200" || retPackageListEntity.data.Count == 0)
            {
                return;
            }
            // The year list is bound only now because its price handler filters
            // retPackageListEntity.
            BindCb();
            panJbr.BringToFront();
            btnKey.Visible = true;
        }

        /// <summary>
        /// Prefills the applicant from the configuration. Stored photo paths are joined to FileUrl
        /// and loaded, and their upload buttons are hidden so those photos are reused.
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
        #endregion

        #region 发票信息

        /// <summary>
        /// One invoice entity is reused and overwritten each time Next is clicked on the invoice
        /// step.
        /// </summary>
        FpEntity fpEntity = new FpEntity();
        /// <summary>
        /// Checks the applicant again and jumps back on failure, then requires an application form
        /// (Tag not "1") and a non-empty amount before going to confirmation.
        /// </summary>
        private void btnFp_Click(object sender, EventArgs e)
        {
            if (!CheckJbr())
            {
                panJbr.BringToFront();
                return;
            }
            if (picSqd.Tag.ToString() == "1")
            {
                FormHelper.ShowWarning("请上传业务申请单", "业务信息");
                return;
            }
            if(string.IsNullOrEmpty(txtJine.Text))
            {
                FormHelper.ShowWarning("换锁金额不能为空！", "金额");
                return;
            }
            string needFp = DicApi.GetChkVal(chkNeedFp);
            if (needFp == "1")
            {
                if (!FormHelper.ValidateEmpty(txtGmf_mc, "发票抬头")) { return; }
                if (!FormHelper.ValidateEmpty(txtGmf_nssbh, "纳税人识别号")) { return; }
                if (!FormHelper.ValidateValue(txtGmf_dzyx, ValidateHelper.enumValidateType.电子邮箱, "经办人邮箱")) { return; }
                fpEntity.fpName = txtGmf_mc.Text;
                fpEntity.fpNssbh = txtGmf_nssbh.Text;
                fpEntity.dwdz = txtGmf_dwdz.Text;
                fpEntity.dwdh = txtGmf_dwdh.Text;
                fpEntity.dwyh = txtGmf_dwyh.Text;
                fpEntity.dwzh = txtGmf_dwzh.Text;
                fpEntity.fpEmail = txtGmf_dzyx.Text;
                fpEntity.substanceId = userEntity.UserId;
                // Null callbacks mean the invoice submission runs without waiting, and its result
                // or exception is not reported; confirmation is shown at once.
                BackWorkHelper.Run(SubmitFp, null, null);
            }
            SetQr();
            panQr.BringToFront();
        }

        /// <summary>
        /// Copies the entries into the confirmation labels: address and phone are joined with a
        /// space, as are bank and account, and the package alias comes from the first package for
        /// the selected year.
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
            // Shows the new name, which equals the current name unless trafficType is "51";
            // GetOrderEntity sends it as oldcusname, while cusname is taken from the key.
            labCusName.Text = txtNewName.Text.Trim();
            labCusZjhm.Text = txtKeyCusZjhm.Text.Trim();
            labJine.Text = txtJine.Text.Trim();
            labItemName.Text = ((ItemEntity)cbItem.SelectedItem).name;
            labYear.Text = cbYear.SelectedValue.ToString();
            labPackName.Text = retPackageListEntity.data.Where(u => u.year == cbYear.SelectedValue.ToString()).FirstOrDefault().alias;
        }

        private void SubmitFp()
        {
            FpApi.SubmitFp(fpEntity, Program.configEntity.Access_Token);
        }
        #endregion

        #region 订单信息生成
        /// <summary>
        /// After AddOrder succeeds, orderEntity is replaced by the order the server returned, and
        /// retOrderEntity.data.orderid drives payment.
        /// </summary>
        GarvedexEntity.OrderEntity orderEntity = new GarvedexEntity.OrderEntity();
        RetEntity<OrderEntity> retOrderEntity = new RetEntity<OrderEntity>();
        List<GarvedexEntity.OrderFileEntity> lisOrderFiles = new List<GarvedexEntity.OrderFileEntity>();
        /// <summary>
        /// The order is assembled on the UI thread before the worker starts, so every control is
        /// read on its own thread; only file upload and order creation run in the background.
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            msg_errorName = "";
            panLoading.BringToFront();
            GetOrderEntity();
            BackWorkHelper.Run(AddOrder, () =>
             {
                 workCompleted();
                 if (!string.IsNullOrEmpty(msg_errorName))
                 {
                     panQr.BringToFront();
                     return;
                 }
                 CreateBar();
             }, (Exception ex) =>
             {
                 errorAction(ex);
                 panQr.BringToFront();
             });
        }

        /// <summary>
        /// Marks success, loads the help QR image from the selected item's xwUrl under FileUrl, and
        /// shows the tip panel.
        /// </summary>
        private void ShowTip()
        {
            bSuccess = true;
            PicHelper.LoadImg(picKf, Program.configEntity.FileUrl + ((GarvedexEntity.ItemEntity)cbItem.SelectedItem).xwUrl);
            panTip.BringToFront();
        }
        /// <summary>
        /// Requests a payment code for the order, renders it as a QR image and starts the timer;
        /// the refresh label calls it again for the same order.
        /// </summary>
        private void CreateBar()
        {
            var retBar = OrderApi.CreateBar(retOrderEntity.data.orderid, Program.configEntity.Access_Token);
            if (retBar.code == "200")
            {
                picPay.Image = QrCodeHelper.GenByZXingNet(retBar.data.ToString());
                panPay.BringToFront();
                timerPay.Enabled = true;
            }
            else
            {
                FormHelper.ShowWarning(retBar.msg, "生成支付");
            }
        }
        /// <summary>
        /// The timer fires every 1000 ms on the UI thread. A returned value of "4" stops polling
        /// and shows the tip, other successful values keep polling, and an error stops the timer
        /// with a warning.
        /// </summary>
        private void timerPay_Tick(object sender, EventArgs e)
        {
            var retPay = OrderApi.IsPay(retOrderEntity.data.orderid, Program.configEntity.Access_Token);
            if (retPay.code == "200")
            {
                if (retPay.data.ToString() == "4")
                {
                    timerPay.Enabled = false;
                    ShowTip();
                }
            }
            else
            {
                FormHelper.ShowWarning(retPay.msg, "支付");
                timerPay.Enabled = false;
            }
        }

        /// <summary>
        /// itemid and packageid are first cleared and then set near the end; packageid comes from
        /// the first package for the selected year. rylx is "99_53" for cusType "02" and "1_22"
        /// otherwise.
        /// </summary>
        private void GetOrderEntity()
        {
            orderEntity.ordertype = stepEntity.trafficType;
            orderEntity.ishs = "2";
            orderEntity.userid = userEntity.UserId;
            orderEntity.createUserId = Program.configEntity.UserID;
            orderEntity.status = "2";
            orderEntity.custype = stepEntity.cusType;
            orderEntity.cusname = txtKeyCusName.Text;
            orderEntity.oldcusname = labCusName.Text;
            orderEntity.oldkeyno = labKeyNo.Text;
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
            orderEntity.packageid = retPackageListEntity.data.Where(u => u.year == cbYear.SelectedValue.ToString()).FirstOrDefault().id;
            orderEntity.freemonth = txtFreeMonth.Text.Trim();
            orderEntity.rylx = stepEntity.cusType == "02" ? "99_53" : "1_22";
            // oldcspname is "1" only for a 1024-bit key combined with certStatus "4"; every other
            // case sends an empty string.
            orderEntity.oldcspname = retCertEntity.data.Keybits == 1024 && certStatus == "4" ? "1" : "";
        }

        /// <summary>
        /// Builds the file list first, and any upload failure stops before the order is sent. On
        /// success, the server's order replaces the local one.
        /// </summary>
        private void AddOrder()
        {
            //检验订单文件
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
                return;
            }
            else
            {
                orderEntity = retOrderEntity.data;
            }
        }

        /// <summary>
        /// Uploads the application form from picSqd.ImageLocation, which PictureBox.Load sets, and
        /// adds it with file type "01".
        /// </summary>
        private void GetSqb()
        {
            msg_errorName = "";
            var fileEntity_sqb = FileApi.UpLoad(picSqd.ImageLocation, Program.configEntity.Access_Token);
            if (fileEntity_sqb.code == "200")
            {
                var orderFileEntity = new GarvedexEntity.OrderFileEntity()
                {
                    fileType = "01",
                    filePath = fileEntity_sqb.data.FilePath
                };
                lisOrderFiles.Add(orderFileEntity);
            }
            else
            {
                msg_errorName = "上传申请表失败-上传申请表";
            }
        }

        /// <summary>
        /// 组装订单文件
        /// </summary>
        private void GetOrderFile()
        {
            // Clearing the list first keeps a retry after a failed attempt from adding duplicate
            // files.
            lisOrderFiles.Clear();

            //业务申请单
            GetSqb();
            if (!string.IsNullOrEmpty(msg_errorName))
            {
                return;
            }

            //经办人身份证
            var orderFileEntity = new GarvedexEntity.OrderFileEntity()
            {
                fileType = "05",
                filePath = userEntity.SfzzmUrl,
            };
            // The ID photos are sent as the server paths stored in userEntity, with types "05" for
            // the front and "06" for the back.
            lisOrderFiles.Add(orderFileEntity);
            orderFileEntity = new GarvedexEntity.OrderFileEntity()
            {
                fileType = "06",
                filePath = userEntity.SfzfmUrl,
            };
            lisOrderFiles.Add(orderFileEntity);

            //法定代表人
            if (retSealEntity.code == "200")
            {
                var xs_API_SealInfo = retSealEntity.data;
                if (xs_API_SealInfo != null)
                {
                    if (xs_API_SealInfo.sealinfo != null)
                    {
                        DataTable dt = xs_API_SealInfo.sealinfo;
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Each seal row becomes a base64 file named from its seal name; for
                            // example, "2-法人印鉴" gives fileType "22" and fileName "法人印鉴". Seals are
                            // added only when the seal result is "200", so the confirmed no-seal
                            // path sends none.
                            orderFileEntity = new GarvedexEntity.OrderFileEntity()
                            {
                                base64 = "1",
                                filePath = dr["sealdata"].ToString(),
                                fileType = "2" + dr["sealname"].ToString().Split('-')[0],
                                fileName = dr["sealname"].ToString().Split('-')[1],
                            };
                            lisOrderFiles.Add(orderFileEntity);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tag "2" marks that a form was chosen, which btnFp_Click checks; Load records the path
        /// that GetSqb later uploads.
        /// </summary>
        private void picSqd_Click(object sender, EventArgs e)
        {
            picSqd.Visible = false;
            try
            {
                string path = FileHelper.SelectImg("业务申请单", 884);
                if (string.IsNullOrEmpty(path))
                {
                    picSqd.Visible = true;
                    return;
                }
                picSqd.Tag = "2";
                picSqd.Load(path);
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "上传业务申请单");
            }
            picSqd.Visible = true;
        }
        #endregion

        #region 支付
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region 申请单生成及模板下载
        /// <summary>
        /// Copies the unit or individual template from the package folder into the chosen folder
        /// and overwrites any existing copy; if the source file is missing, nothing happens.
        /// </summary>
        private void labsqdmb_Click(object sender, EventArgs e)
        {
            try
            {
                string fileName = stepEntity.cusType == "01" ? "业务申请单(单位).docx" : "业务申请单(个人).docx";
                FolderBrowserDialog fb = new FolderBrowserDialog();
                fb.Description = "请选择文件路径";
                if (fb.ShowDialog() == DialogResult.OK)
                {
                    string path = Application.StartupPath + "\\package\\" + fileName;
                    string savePath = fb.SelectedPath + "\\" + fileName;
                    System.IO.FileInfo file = new System.IO.FileInfo(path);
                    if (file.Exists == true)
                    {
                        file.CopyTo(savePath, true);
                        FormHelper.ShowSuccess("下载成功-业务申请单");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        
        /// <summary>
        /// Stopping the timer keeps payment polling from running after the form closes; a completed
        /// payment asks the main form to show its business view.
        /// </summary>
        private void DeferApplyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            timerPay.Enabled = false;
            if (bSuccess)
            {
                ((MainForm)(Application.OpenForms["MainForm"])).ShowYwbl();
            }
        }
        #endregion

        /// <summary>
        /// Screens shorter than 800 pixels get scrolling with a minimum area of 988 by 800.
        /// </summary>
        private void DeferApplyForm_Load(object sender, EventArgs e)
        {
            if (Program.configEntity.ScreenHeight < 800)
            {
                this.AutoScroll = true;
                this.AutoScrollMinSize = new Size(988, 800);
                this.AutoScrollMargin = new Size(10, 10);
            }
        }

        /// <summary>
        /// Builds the field dictionary for the application-form generator: unit customers get unit
        /// and applicant fields, individuals get applicant fields only, and both include the
        /// selected year and today's date as yyyy-MM-dd.
        /// </summary>
        private void labSqd_Click(object sender, EventArgs e)
        {
            try
            {
                string fileName = stepEntity.cusType == "01" ? "CFCA申请单-单位" : "CFCA申请单-个人";
                Dictionary<string, string> dicSqd = new Dictionary<string, string>();
                if (stepEntity.cusType == "01")
                {
                    dicSqd.Add("ywlx", "延期");
                    dicSqd.Add("num", "1");
                    dicSqd.Add("year", cbYear.SelectedValue.ToString());
                    dicSqd.Add("danwei_name", txtNewName.Text.Trim());
                    dicSqd.Add("danwei_card_no", txtKeyCusZjhm.Text.Trim());
                    dicSqd.Add("jbr_name", txtJbrName.Text.Trim());
                    dicSqd.Add("jbr_card", txtJbrZjhm.Text.Trim());
                    dicSqd.Add("jbr_tel", txtJbrTel.Text.Trim());
                    dicSqd.Add("jbr_email", txtJbrEmail.Text.Trim());
                    dicSqd.Add("jbr_address", "");
                    dicSqd.Add("sqrq", DateTime.Now.ToString("yyyy-MM-dd"));
                }
                else
                {
                    dicSqd.Add("ywlx", "延期");
                    dicSqd.Add("num", "1");
                    dicSqd.Add("year", cbYear.SelectedValue.ToString());
                    dicSqd.Add("sq_name", txtJbrName.Text.Trim());
                    dicSqd.Add("sq_card", txtJbrZjhm.Text.Trim());
                    dicSqd.Add("sq_tel", txtJbrTel.Text.Trim());
                    dicSqd.Add("sq_email", txtJbrEmail.Text.Trim());
                    dicSqd.Add("sq_address", "");
                    dicSqd.Add("sqrq", DateTime.Now.ToString("yyyy-MM-dd"));
                }
                ShowForm(new SqdForm(fileName, dicSqd));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// On OK, loads the generated image from package\sqd\tmp.Png and sets Tag "2", which
        /// satisfies btnFp_Click and gives GetSqb a file to upload.
        /// </summary>
        private void ShowForm(Form shForm)
        {
            shForm.ShowDialog();
            if (shForm.DialogResult == DialogResult.OK)
            {
                picSqd.Tag = "2";
                picSqd.Load(System.IO.Path.Combine(Application.StartupPath, "package", "sqd", "tmp.Png"));
            }
        }

        /// <summary>
        /// Deletes the cached user file, clears the access token, asks the main form to show its
        /// business view, and closes this form.
        /// </summary>
        private void btnChangeTel_Click(object sender, EventArgs e)
        {
            FileHelper.DelFile(Application.StartupPath + "\\Cache\\User.txt");
            Program.configEntity.Access_Token = "";
            ((MainForm)(Application.OpenForms["MainForm"])).ShowYwbl();
            Close();
        }

        /// <summary>
        /// Requests a fresh payment code for the same order id.
        /// </summary>
        private void labRefresh_Click(object sender, EventArgs e)
        {
            CreateBar();
        }
    }
}
