/*
 * Runs a step-by-step request to replace a certificate key. Once the form is shown, it reads the
 * signing certificate and seal data in the background. It then walks the user through key details,
 * agent details with ID-card images, the amount and invoice data, a confirmation page, and order
 * submission with a payment QR code that is polled until paid. Every step is a panel docked to
 * fill the form, and moving between steps is only BringToFront on the target panel. The ret*Entity
 * fields, userEntity and the package list are filled by earlier steps and read by later ones, so
 * the year combo, amount and package id only make sense after btnDw_Click has run GetPackageList.
 * msg_errorName carries errors from background work to its completion callback: the work clears
 * and sets it, and the callback reads it.
 */
using ElvaRio;
using GarvedexEntity;
using SyreRen.Common;
using SyreRen.File;
using SyreRen.Form;
using SyreRen.Log;
using SyreRen.ShareSun;
using SyreRen.USB;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LanveRia.Ywbl
{
    public partial class HSForm : Form
    {
        /// <summary>
        /// Result of picking the first certificate whose UserAge is "签名". Its code is "200" with
        /// data, or "404" when none is found; every later step reads CaName, CusName, Zjhm, dates
        /// and SerialNumber from its data.
        /// </summary>
        private RetEntity<CertificateModel> retCertEntity = new RetEntity<CertificateModel>();
        /// <summary>
        /// Seal lookup result. Code "200" means seal data was read, "404" is treated as a gap the
        /// user can confirm, and any other code closes the form; SetCertInfo, btnJbr_Click and
        /// GetOrderFile all branch on this code.
        /// </summary>
        private RetEntity<XS_API_SealInfo> retSealEntity = new RetEntity<XS_API_SealInfo>();
        /// <summary>
        /// Items bound to cbItem; each ItemEntity also supplies the name shown on the confirmation
        /// page and the xwUrl image shown on the final tip panel.
        /// </summary>
        private RetEntity<IList<ItemEntity>> retItemListEntity = new RetEntity<IList<ItemEntity>>();

        /// <summary>
        /// Packages returned by GetPackageList; they are looked up by year to find the price, the
        /// alias shown on confirmation and the package id sent with the order.
        /// </summary>
        private RetEntity<IList<PackageEntity>> retPackageListEntity = new RetEntity<IList<PackageEntity>>();
        /// <summary>
        /// Passed in by the caller. trafficType selects which extra inputs appear, cusType is
        /// overwritten from the certificate in SetCertInfo, and orderSource is copied into the
        /// order.
        /// </summary>
        private StepEntity stepEntity;
        private UserEntity userEntity = new UserEntity();
        private FpEntity fpEntity = new FpEntity();
        /// <summary>
        /// Error text set by background work (AddUser, GetSqb, AddOrder) and read by completion
        /// callbacks; empty means success.
        /// </summary>
        private string msg_errorName = "";
        /// <summary>
        /// Set only by ShowTip; on closing it turns into DialogResult.OK plus a call to ShowYwbl on
        /// the main form.
        /// </summary>
        private bool bSuccess = false;
        public HSForm(StepEntity _stepEntity)
        {
            // Controls must exist before Onit fills them, and stepEntity must be set before
            // anything reads trafficType or cusType.
            InitializeComponent();
            stepEntity = _stepEntity;
            Onit();

            // Wires the back buttons; each returns to the previous step's panel without
            // re-validating or clearing what was entered.
            BindTap();
        }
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

        private void HSForm_Shown(object sender, EventArgs e)
        {
            // Started on Shown rather than in the constructor, so the loading panel brought
            // forward in Onit is already visible while the certificate and seal lookups run.
            GetKeyInfo();
        }

        private void Onit()
        {
            // The loading panel covers the form until GetKeyInfo finishes; SetCertInfo later
            // brings panKey forward.
            panLoading.BringToFront();
            userEntity = Program.configEntity.userEntity;
            // Cleared so that, when no seal data supplies a serial, the "404" branch in GetKeyInfo
            // can see the empty label and query the key number directly.
            labKeyNo.Text = "";
            BindJbr();
        }
        private void GetKeyInfo()
        {
            // The certificate, item and seal lookups run in DoWork and store their results in
            // fields. All control access waits for RunWorkerCompleted, which BackgroundWorker
            // raises back on the thread that started it.
            var worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork += (s, e) =>
            {
                retCertEntity.code = "200";
                // FirstOrDefault yields null when no certificate carries that usage, which becomes
                // the "404" result below.
                retCertEntity.data = Program.configEntity.lisCert.Where(u => u.UserAge == "签名").FirstOrDefault();
                if (retCertEntity.data == null)
                {
                    retCertEntity.code = "404";
                    retCertEntity.msg = "未获取到CA锁证书！";
                }
                if (retCertEntity.code == "200")
                {
                    // For a certificate from the checked issuer whose subject contains the marker,
                    // items come from the serial-number lookup and seals are read only if that
                    // succeeds. Otherwise seals are read first and decide where items come from.
                    if (retCertEntity.data.CaName == "CFCA" && retCertEntity.data.Subject.ToLower().IndexOf("renbevex") > -1)
                    {///当前为换发锁
                        retItemListEntity = ItemApi.GetZSItemListBySerialNumber(Program.configEntity.APP_ID, retCertEntity.data.SerialNumber, Program.configEntity.Access_Token);
                        if (retItemListEntity.code == "200")
                        {
                            retSealEntity = SealApplyHelper.GetSealInfos();
                        }
                    }
                    else
                    {
                        retSealEntity = SealApplyHelper.GetSealInfos();
                        if (retSealEntity.code == "200")
                        {
                            // With seals found, items are looked up by the seal's project name.
                            retItemListEntity = ItemApi.GetOtherCAItem("02", retSealEntity.data.projectname, Program.configEntity.Access_Token);
                        }
                        else if (retSealEntity.code == "404")
                        {
                            // Missing seal data is not fatal here: the item list falls back to the
                            // cached list and is reported as success.
                            retItemListEntity.code = "200";
                            retItemListEntity.data = (IList<ItemEntity>)CacheApi.ZhushouItemCacheList().data;
                        }
                        else
                        {
                            // Any other seal failure leaves the item code unset and copies the
                            // seal message, so the completion handler reports it as an item
                            // failure.
                            retItemListEntity.msg = retSealEntity.msg;
                        }
                    }

                }
            };
            worker.RunWorkerCompleted += (s, e) =>
            {
                // Checks run in this order and each failure closes the form: certificate, then key
                // type, then items, then seals.
                if (retCertEntity.code != "200")
                {
                    FormHelper.ShowWarning(retCertEntity.msg, "证书获取");
                    Close();
                    return;
                }
                if (retCertEntity.data.CaName == "CFCA" && retCertEntity.data.Subject.ToLower().IndexOf("renbevex") > -1)
                {///当前为换发锁
                    txtKeyCusName.Enabled = txtKeyCusZjhm.Enabled = false;
                    // A certificate of this kind on a key whose CSP list includes either named
                    // provider is reported as not needing replacement, and the form closes.
                    if (Program.configEntity.lisCsp.Contains("HSIC SKF CSP For HD Provider") || Program.configEntity.lisCsp.Contains("HaiTai Cryptographic Service Provider 30686"))
                    {///千锁或海泰锁
                        FormHelper.ShowWarning("当前锁不需要更换！", "CA锁检测");
                        Close();
                        return;
                    }

                }
                if (retItemListEntity.code != "200")
                {
                    FormHelper.ShowWarning(retItemListEntity.msg, "项目获取");
                    Close();
                    return;
                }
                ItemApi.BindListCb(cbItem, retItemListEntity);
                // With more than one item the caption changes to "使用地区", matching the warning in
                // btnDw_Click.
                if (retItemListEntity.data.Count > 1)
                {
                    label36.Text = "使用地区";
                }
                LogHelper.WriteLog("retSealEntity=" + JsonConvert.SerializeObject(retSealEntity));
                if (retSealEntity.code == "200")
                {
                    SetCertInfo();
                }
                else if (retSealEntity.code == "404")
                {
                    // On "404" the user is asked to confirm. Accepting hides the seal panel and
                    // clears the project name and seal date. Declining keeps the panel and fills
                    // in a sample project name, which later makes GetPackageList take its
                    // project-name path.
                    if (FormHelper.ShowConfirm(retSealEntity.msg, "签章获取"))
                    {
                        panKeySeal.Visible = false;
                        SetCertInfo();
                        labKeySealProjectName.Text = "";
                        labKeySealDate.Text = "";
                    }
                    else
                    {
                        SetCertInfo();
                        labKeySealProjectName.Text = "示例签章项目";
                        labKeySealDate.Text = "";
                    }
                    // When SetSeal had no serial to show, the key number is read through two
                    // helpers in turn; if both come back empty the form closes.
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
                    // Any seal code other than "200" or "404" is final.
                    FormHelper.ShowWarning(retSealEntity.msg, "签章获取");
                    Close();
                }


            };
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Drops a trailing bracketed integer suffix from a name, checking ASCII brackets first and
        /// then full-width ones. Example: "Name(12)" gives index 5 and lastname "12", which passes
        /// the integer check, so the result is "Name". "Name(ab)" is returned unchanged, and a
        /// bracket at position 0 is ignored because IndexOf must be greater than 0.
        /// </summary>
        private string GetName(string cusname)
        {
            if (cusname.IndexOf("(") > 0)
            {
                int index = cusname.LastIndexOf("(") + 1;
                string lastname = cusname.Substring(index).TrimEnd(')');
                if (ValidateHelper.Validate(lastname, ValidateHelper.enumValidateType.validateInt))
                {
                    cusname = cusname.Substring(0, index - 1);
                }
            }
            // Runs on the already trimmed name, so "Name（3）(12)" loses "(12)" first and then
            // "（3）".
            if (cusname.IndexOf("（") > 0)
            {
                int index2 = cusname.LastIndexOf("（") + 1;
                string lastname2 = cusname.Substring(index2).TrimEnd('）');
                if (ValidateHelper.Validate(lastname2, ValidateHelper.enumValidateType.validateInt))
                {
                    cusname = cusname.Substring(0, index2 - 1);
                }
            }
            return cusname;
        }
        /// <summary>
        /// Copies certificate fields into the key step, shows the seal data, computes the remaining
        /// months, reveals the inputs tied to trafficType and finally shows panKey. Only a CaName
        /// other than the checked issuer has its numeric suffix stripped through GetName.
        /// </summary>
        private void SetCertInfo()
        {
            // cusType is taken from the certificate here, replacing whatever the caller put in
            // stepEntity; SetSeal, GetPackageList and the order all read it afterwards.
            stepEntity.cusType = retCertEntity.data.CusType;
            if (retCertEntity.data.CaName == "CFCA")
            {
                txtKeyCusName.Text = retCertEntity.data.CusName;
            }
            else
            {
                txtKeyCusName.Text = GetName(retCertEntity.data.CusName);
            }
            txtKeyCusZjhm.Text = retCertEntity.data.Zjhm;
            labKeyCertDate.Text = retCertEntity.data.NotAfterSystemTime;
            labKeySerialNo.Text = retCertEntity.data.SerialNumber;
            if (retSealEntity.code == "200" || retSealEntity.code == "404")
            {
                // Also called for "404", where data may be null; SetSeal checks for that.
                SetSeal(retSealEntity.data);
            }
            BindCb();
            // Remaining months are the "M" interval from now to the certificate's end time, and
            // DateTime.Parse throws if NotAfterSystemTime is not a date. This text later sets the
            // extension limit in CbItem_SelectedValueChanged and the panYq choice in btnJbr_Click.
            txtFreeMonth.Text = DateHelper.GetIntervalOf2DateTime(DateTime.Now, DateTime.Parse(retCertEntity.data.NotAfterSystemTime), "M").ToString();
            // Type "51" shows the new-name inputs that btnDw_Click then requires, and type "53"
            // shows the extension-year choice; the other codes change nothing here.
            if (stepEntity.trafficType == "05")
            {
            }
            else if (stepEntity.trafficType == "51")
            {///变更名
                panBgName.Visible = true;

            }
            else if (stepEntity.trafficType == "52")
            {///换名

            }
            else if (stepEntity.trafficType == "53")
            {
                panYq.Visible = true;
            }
            panKey.BringToFront();
        }
        /// <summary>
        /// Loads the packages for the selected item and binds the invoice and year choices. Any
        /// failure, including an empty list, shows a warning and closes the form.
        /// </summary>
        private void GetPackageList()
        {
            // The customer-type filter widens to include "02" only when a seal project name is
            // present. That name is kept if it contains any of the comma-separated BGWords and is
            // otherwise replaced by BGProject. Example: BGWords "A,B" keeps "XA" but turns "XY"
            // into BGProject.
            string cusType = "01,04";

            string projectname = labKeySealProjectName.Text;
            if (!string.IsNullOrEmpty(projectname))
            {
                cusType = "01,04,02";
                bool isbg = true;
                foreach (string item in Program.configEntity.BGWords.Split(','))
                {
                    if (projectname.IndexOf(item) > -1)
                    {
                        isbg = false;
                        break;
                    }
                }
                if (isbg)
                {
                    projectname = Program.configEntity.BGProject;
                }
            }
            string trafficType = stepEntity.trafficType;
            // Type "53" is queried as "05"; the order itself still carries "53".
            if (stepEntity.trafficType == "53")
            {
                trafficType = "05";
            }

            // cbItem.SelectedValue must already be set; btnDw_Click checks it before calling here.
            retPackageListEntity = PackageApi.GetPackageList(trafficType, stepEntity.cusType, cbItem.SelectedValue.ToString(), "", Program.configEntity.Access_Token, cusType, retCertEntity.data.CertType, projectname, "02");
            if (retPackageListEntity.code == "200")
            {
                if (retPackageListEntity.data.Count == 0)
                {
                    FormHelper.ShowWarning("未获取到对应的产品包，请联系客服QQ：4000000000！", "产品包获取");
                    Close();
                    return;
                }
                // BindChk runs after every successful load, which is why it detaches handlers
                // before attaching them.
                BindChk();
            }
            else
            {
                FormHelper.ShowWarning(retPackageListEntity.msg, "产品包获取");
                Close();
            }
        }
        /// <summary>
        /// Fills the key step from seal data: the project name and serial, the first row's seal
        /// time, and up to three images chosen by each row's sealname. Rows with other names are
        /// skipped.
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
                DataTable dtSeal = xs_API_SealInfo.sealinfo;
                if (dtSeal.Rows.Count > 0)
                {
                    labKeySealDate.Text = dtSeal.Rows[0]["sealtime"].ToString();
                }
                // For a cusType other than "01" only the first image slot stays visible, unless a
                // later row needs slot 102.
                if (stepEntity.cusType != "01")
                {
                    labKeySeal102.Visible = labKeySeal103.Visible = picKeySeal102.Visible = picKeySeal103.Visible = false;
                }
                foreach (DataRow dr in dtSeal.Rows)
                {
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
                            // A personal signature reuses slot 101 and relabels it.
                            labKeySeal101.Text = "个人签名";
                            SealApplyHelper.Base64StringToImage(dr["sealdata"].ToString(), picKeySeal101);
                            break;
                        case "8-造价师章":
                            // This row shows slot 102 again even when the customer-type rule above
                            // hid it.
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
        /// Attached to cbYear despite its name. Prices the chosen year: exactly one package must
        /// match, and the year must not exceed (63 − remaining months) / 12 in integer division.
        /// Example: 15 remaining months gives 48 / 12 = 4, so choosing 5 warns and clears the
        /// amount, while 3 shows that package's price. An empty amount is what btnFp_Click rejects.
        /// </summary>
        private void CbItem_SelectedValueChanged(object sender, EventArgs e)
        {
            var query = retPackageListEntity.data.Where(u => u.year == cbYear.SelectedValue.ToString()).ToList();
            if (query.Count() == 0)
            {
                FormHelper.ShowWarning("未获取到对应的产品包，请联系客服QQ：4000000000！", "产品包获取");
                txtJine.Text = "";
            }
            else if (query.Count() > 1)
            {
                FormHelper.ShowWarning("获取到多个产品包，请联系客服QQ：4000000000！", "产品包获取");
                txtJine.Text = "";
            }
            else
            {
                int year = int.Parse(cbYear.SelectedValue.ToString());
                int lastyear = (63 - int.Parse(txtFreeMonth.Text)) / 12;
                if (year > lastyear)
                {
                    FormHelper.ShowWarning("当前最多只能选择延期" + lastyear.ToString() + "年", "延期年限");
                    txtJine.Text = "";
                }
                else
                {
                    txtJine.Text = query[0].price;
                }
            }
        }

        /// <summary>
        /// Binds the invoice choice list and the year combo, then attaches handlers. Each -= before
        /// += keeps a single subscription even though GetPackageList may call this more than once.
        /// </summary>
        private void BindChk()
        {
            DicApi.BindChk(chkNeedFp, 0, "henrytech_need_fp", Program.configEntity.Access_Token, "03");
            chkNeedFp.SelectedIndexChanged -= ChkNeedFp_SelectedIndexChanged;
            chkNeedFp.SelectedIndexChanged += ChkNeedFp_SelectedIndexChanged;

            // Setting SelectedIndex after attaching the handler prices the default year at once.
            // Type "53" starts at index 2 and other types at index 5, so the bound list must be at
            // least that long.
            if (stepEntity.trafficType == "53")
            {
                DicApi.BindCbYear(cbYear, "henrytech_package_year", Program.configEntity.Access_Token, false, false);
                cbYear.SelectedValueChanged -= CbItem_SelectedValueChanged;
                cbYear.SelectedValueChanged += CbItem_SelectedValueChanged;
                cbYear.SelectedIndex = 2;
            }
            else
            {

                DicApi.BindCbYear(cbYear, "henrytech_package_year", Program.configEntity.Access_Token, false, true);
                cbYear.SelectedValueChanged -= CbItem_SelectedValueChanged;
                cbYear.SelectedValueChanged += CbItem_SelectedValueChanged;
                cbYear.SelectedIndex = 5;
            }
            // The radio pair is the visible invoice choice; the hidden chkNeedFp holds the value
            // that the rest of the form reads.
            radioButton1.CheckedChanged -= new EventHandler(this.radioButton_CheckedChanged);
            radioButton2.CheckedChanged -= new EventHandler(this.radioButton_CheckedChanged);
            radioButton1.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            radioButton2.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);

        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {

            // CheckedChanged fires for the button being cleared as well as the one being set. Only
            // the newly checked one acts: "需要" writes "1" into chkNeedFp and the other writes "2".
            RadioButton checkbox = sender as RadioButton;
            if (checkbox.Checked)
            {
                string text = checkbox.Text.ToString();
                if (text == "需要")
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
        /// Shows the invoice detail fields only while the selected value is "1".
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
        /// Makes a checked list behave as a single choice. ItemCheck is raised before the clicked
        /// item changes, so every other item is cleared and only the clicked one takes the new
        /// state.
        /// </summary>
        private void chkList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            CheckedListBox clbTemp = sender as CheckedListBox;
            for (int i = 0; i < clbTemp.Items.Count; i++)
            {
                if (i != e.Index)
                {
                    clbTemp.SetItemCheckState(i, CheckState.Unchecked);
                }
            }
        }

        #region 经办人信息

        /// <summary>
        /// Picks the ID front image, shows it and sends it for recognition; on a normal result the
        /// recognised name and ID number overwrite the agent fields. The pick button is hidden
        /// during the work and shown again on every path, including a caught exception.
        /// </summary>
        private void btnJbrSfz1_Click(object sender, EventArgs e)
        {
            btnJbrSfz1.Visible = false;
            try
            {
                string jbrSfz1Path = FileHelper.SelectImg("身份证人像面", 884);
                if (string.IsNullOrEmpty(jbrSfz1Path))
                {
                    btnJbrSfz1.Visible = true;
                    return;
                }
                PicHelper.LoadImg(pictJbrSfz1, jbrSfz1Path);
                // A failed call is not fatal: the user is told to type the details by hand.
                RetEntity<Newtonsoft.Json.Linq.JObject> retJobject = BaiduApi.GetCardInfo(jbrSfz1Path, Program.configEntity.Access_Token);
                if (retJobject.code == "200")
                {
                    Newtonsoft.Json.Linq.JObject jobject = retJobject.data;

                    string image_status = jobject["image_status"].Value<string>();
                    if (image_status == "normal")
                    {
                        string zjlx = jobject["words_result"]["姓名"]["words"].Value<string>();
                        string zjhm = jobject["words_result"]["公民身份号码"]["words"].ToString();
                        txtJbrName.Text = zjlx;
                        txtJbrZjhm.Text = zjhm;
                    }
                    else
                    {
                        FormHelper.ShowWarning(BaiduApi.GetImage_StatusName(image_status), "身份证识别失败");
                    }
                }
                else
                {
                    FormHelper.ShowWarning("请手动录入相关信息，报错原因：" + retJobject.msg, "身份证识别失败");
                }

            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "上传身份证人像面");
            }
            btnJbrSfz1.Visible = true;
        }

        /// <summary>
        /// Same pattern for the back of the ID card, without recognition.
        /// </summary>
        private void btnJbrSfz2_Click(object sender, EventArgs e)
        {
            btnJbrSfz2.Visible = false;
            try
            {
                string jbrSfz2Path = FileHelper.SelectImg("身份证国徽面", 884);
                if (string.IsNullOrEmpty(jbrSfz2Path))
                {
                    btnJbrSfz2.Visible = true;
                    return;
                }
                PicHelper.LoadImg(pictJbrSfz2, jbrSfz2Path);
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "上传身份证国徽面");
            }
            btnJbrSfz2.Visible = true;
        }

        /// <summary>
        /// Checks the agent inputs in screen order and stops at the first failure, which shows its
        /// own warning. A picture whose Tag is still "1", the designer value, counts as not
        /// supplied.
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
        /// Validates the agent step, registers the agent if needed, then prepares the invoice step:
        /// it pre-fills invoice fields, picks a default year and chooses between the
        /// form-generation link and the template download.
        /// </summary>
        private void btnJbr_Click(object sender, EventArgs e)
        {
            if (!CheckJbr())
            {
                return;
            }
            // The agent is registered only when the id or either ID-card image URL is missing. The
            // loading panel stays in front until it finishes.
            bool adding = false;
            if (!string.IsNullOrEmpty(userEntity.UserId) && !string.IsNullOrEmpty(userEntity.SfzzmUrl) && !string.IsNullOrEmpty(userEntity.SfzfmUrl))
            {

            }
            else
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
            // For cusType "01" the invoice title and taxpayer number start as the key's customer
            // name and ID number; the invoice email always starts as the agent email.
            if (stepEntity.cusType == "01")
            {
                txtGmf_mc.Text = txtKeyCusName.Text.Trim();
                txtGmf_nssbh.Text = txtKeyCusZjhm.Text.Trim();
            }
            txtGmf_dzyx.Text = txtJbrEmail.Text.Trim();
            // Without registration the step changes at once; otherwise the completion callback
            // chooses between panFp and panJbr.
            if (!adding)
                panFp.BringToFront();
            // With 12 or fewer months left, the extension-year row is shown and index 2 is chosen;
            // otherwise index 5 is chosen. Either change reprices through the cbYear handler.
            if (int.Parse(txtFreeMonth.Text) <= 12)
            {
                panYq.Visible = true;
                cbYear.SelectedIndex = 2;
            }
            else
            {
                cbYear.SelectedIndex = 5;
            }

            // Only a seal read with code "200" whose date lies in the future offers labSqd, which
            // fills the application form from the entered data; otherwise the template download is
            // offered. On that path labKeySealDate must parse as a date.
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
        /// Runs as background work. It uploads both ID images from their ImageLocation, stores the
        /// returned paths on userEntity and registers the agent. On success the shared config and
        /// user cache are updated, and GetOrderFile later reads SfzzmUrl and SfzfmUrl from the same
        /// entity; any failure leaves a message in msg_errorName.
        /// </summary>
        private void AddUser()
        {
            // Cleared first so the completion callback sees only this run's outcome.
            msg_errorName = "";
            RetEntity<FileEntity> retUpJbrSfz1Entity = FileApi.UpLoad(pictJbrSfz1.ImageLocation, Program.configEntity.Access_Token);
            RetEntity<FileEntity> retUpJbrSfz2Entity = FileApi.UpLoad(pictJbrSfz2.ImageLocation, Program.configEntity.Access_Token);
            if (retUpJbrSfz1Entity.code == "200" && retUpJbrSfz2Entity.code == "200")
            {
                userEntity.UserName = txtJbrName.Text.Trim();
                userEntity.Phonenumber = txtJbrTel.Text.Trim();
                userEntity.CardID = txtJbrZjhm.Text.Trim();
                userEntity.Email = txtJbrEmail.Text.Trim();
                userEntity.SfzzmUrl = retUpJbrSfz1Entity.data.FilePath;
                userEntity.SfzfmUrl = retUpJbrSfz2Entity.data.FilePath;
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
        #endregion
        #region 锁内信息
        /// <summary>
        /// The key step's next button. It requires an item. For type "51" the new name must be
        /// entered twice and match; for other types both boxes get the current name, so later steps
        /// can always read txtNewName. It then loads packages and moves to the agent step.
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
            // The button is hidden while the package lookup runs synchronously; GetPackageList may
            // close the form on failure.
            btnKey.Visible = false;
            GetPackageList();
            panJbr.BringToFront();
            btnKey.Visible = true;
        }

        /// <summary>
        /// Pre-fills the agent step from the cached user. Stored ID images are loaded from FileUrl
        /// plus the relative path and their pick buttons are hidden, so a side can only be picked
        /// again when no path is stored.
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
        #endregion
        #region 发票信息
        /// <summary>
        /// Validates the invoice step: the agent data again (returning to panJbr if it fails), an
        /// application form, a non-empty amount and, when an invoice is wanted, the title, taxpayer
        /// number and email.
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
            if (string.IsNullOrEmpty(txtJine.Text))
            {
                FormHelper.ShowWarning("换锁金额不能为空！", "金额");
                return;
            }
            string isNeedFp = DicApi.GetChkVal(chkNeedFp);
            if (isNeedFp == "1")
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
                // The invoice record is sent by background work with no callbacks, and the flow
                // moves to confirmation without waiting for it.
                fpEntity.fpName = txtGmf_mc.Text;
                fpEntity.fpNssbh = txtGmf_nssbh.Text;
                fpEntity.dwdz = txtGmf_dwdz.Text;
                fpEntity.dwdh = txtGmf_dwdh.Text;
                fpEntity.dwyh = txtGmf_dwyh.Text;
                fpEntity.dwzh = txtGmf_dwzh.Text;
                fpEntity.fpEmail = txtGmf_dzyx.Text;
                fpEntity.substanceId = userEntity.UserId;
                BackWorkHelper.Run(SubmitFp, null, null);
            }
            SetQr();
            panQr.BringToFront();
        }
        /// <summary>
        /// Copies the chosen values onto the confirmation page. Address and phone share one label,
        /// as do bank and account, joined by a space; for example "Road 1" and "123" become "Road 1
        /// 123". The package alias is taken from the first package whose year matches the selected
        /// year.
        /// </summary>
        private void SetQr()
        {
            string isNeedFp = DicApi.GetChkVal(chkNeedFp);
            labNeedFp.Text = isNeedFp == "1" ? "需要" : "不需要";
            panQrFp.Visible = isNeedFp == "1";
            if (isNeedFp == "1")
            {
                labGmf_mc.Text = txtGmf_mc.Text;
                labGmf_nssbh.Text = txtGmf_nssbh.Text;
                labGmf_dwdz.Text = txtGmf_dwdz.Text + " " + txtGmf_dwdh.Text;
                labGmf_dwyh.Text = txtGmf_dwyh.Text + " " + txtGmf_dwzh.Text;
                labGmf_dzyx.Text = txtGmf_dzyx.Text;
            }
            // The name shown is the new name, which btnDw_Click filled with the current name for
            // types other than "51".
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
        #region 订单录入
        /// <summary>
        /// Builds the order from controls on the UI thread, then runs file upload and order
        /// creation in the background behind the loading panel. On success a positive amount leads
        /// to payment and a zero amount goes straight to the success panel; any error returns to
        /// confirmation.
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            msg_errorName = "";
            panLoading.BringToFront();
            // Must run before the background work, since it reads controls.
            GetOrderEntity();
            BackWorkHelper.Run(AddOrder, () =>
            {
                workCompleted();
                if (!string.IsNullOrEmpty(msg_errorName))
                {
                    panQr.BringToFront();
                }
                else
                {
                    if (decimal.Parse(txtJine.Text.Trim()) > 0)
                    {//生成支付信息
                        CreateBar();
                    }
                    else
                    {///显示提示界面，下单成功提示
                        ShowTip();
                    }
                }

            }, (Exception ex) =>
            {
                errorAction(ex);
                panQr.BringToFront();
            });
        }

        /// <summary>
        /// Marks success, which makes FormClosing report OK, and shows the item's xwUrl image from
        /// the file server on the final panel.
        /// </summary>
        private void ShowTip()
        {
            bSuccess = true;
            PicHelper.LoadImg(picKf, Program.configEntity.FileUrl + ((ItemEntity)cbItem.SelectedItem).xwUrl);
            panTip.BringToFront();


        }

        /// <summary>
        /// Requests payment data for the created order, renders it as a QR image and starts
        /// polling. A failure only shows a warning and leaves the current panel in place.
        /// labRefresh calls this again to request new payment data.
        /// </summary>
        private void CreateBar()
        {
            RetEntity<object> retBar = OrderApi.CreateBar(retOrderEntity.data.orderid, Program.configEntity.Access_Token);
            if (retBar.code == "200")
            {
                picPay.Image = QrCodeHelper.GenByZXingNet(retBar.data.ToString());
                panPay.BringToFront();
                // timerPay ticks every 1000 ms (set in the designer) until payment completes, a
                // query fails or the form closes.
                timerPay.Enabled = true;
            }
            else
            {
                FormHelper.ShowWarning(retBar.msg, "生成支付");
            }

        }

        /// <summary>
        /// Only data "4" ends polling with success. Any other data keeps polling, and a non-"200"
        /// response warns once and stops.
        /// </summary>
        private void timerPay_Tick(object sender, EventArgs e)
        {
            RetEntity<object> retPay = OrderApi.IsPay(retOrderEntity.data.orderid, Program.configEntity.Access_Token);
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
        /// Replaced by the server's copy after AddOrder succeeds.
        /// </summary>
        OrderEntity orderEntity = new OrderEntity();
        /// <summary>
        /// The orderid in its data is what CreateBar and timerPay_Tick query with.
        /// </summary>
        RetEntity<OrderEntity> retOrderEntity = new RetEntity<OrderEntity>();
        /// <summary>
        /// Rebuilt from empty on every GetOrderFile, so a retry does not duplicate files.
        /// </summary>
        List<OrderFileEntity> lisOrderFiles = new List<OrderFileEntity>();

        /// <summary>
        /// Maps every step's inputs onto orderEntity. status is "2" when the amount is positive and
        /// "4" when it is zero, the same test btnOrder_Click uses to choose payment or the tip
        /// panel. The package id comes from the package matching the selected year, as in SetQr.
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
            orderEntity.oldkeylength = "2048";
            orderEntity.itemid = cbItem.SelectedValue.ToString();
            orderEntity.packageid = retPackageListEntity.data.Where(u => u.year == cbYear.SelectedValue.ToString()).FirstOrDefault().id;
            orderEntity.sendLx = "1";
            orderEntity.sendAddres = txtSendAddres.Text.Trim();
            orderEntity.sendName = txtJbrName.Text.Trim();
            orderEntity.sendTel = txtJbrTel.Text.Trim();
            orderEntity.freemonth = txtFreeMonth.Text.Trim();
        }
        /// <summary>
        /// Background work: gathers the order files, stops if any upload failed, then creates the
        /// order. A non-"200" reply's message becomes the error shown by the callback.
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
        /// Uploads the application-form image from picSqd.ImageLocation, which picSqd.Load set, and
        /// adds it as file type "01"; a failed upload sets the error message.
        /// </summary>
        private void GetSqb()
        {
            msg_errorName = "";
            RetEntity<FileEntity> retUpSqbEntity = FileApi.UpLoad(picSqd.ImageLocation, Program.configEntity.Access_Token);
            if (retUpSqbEntity.code == "200")
            {
                OrderFileEntity orderFileEntity = new OrderFileEntity();
                orderFileEntity.fileType = "01";
                orderFileEntity.filePath = retUpSqbEntity.data.FilePath;
                lisOrderFiles.Add(orderFileEntity);
            }
            else
            {
                msg_errorName = "上传申请表失败-上传申请表";
            }
        }
        /// <summary>
        /// Builds the file list in order: the application form, the ID front ("05") and back ("06")
        /// from the stored user paths, then one entry per seal row when seals were read with code
        /// "200".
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
                XS_API_SealInfo xs_API_SealInfo = retSealEntity.data;
                if (xs_API_SealInfo != null && xs_API_SealInfo.sealinfo != null)
                {
                    DataTable dtSeal = xs_API_SealInfo.sealinfo;
                    foreach (DataRow dr in dtSeal.Rows)
                    {
                        orderFileEntity = new OrderFileEntity();
                        // Seal entries carry the row's sealdata string in filePath, flagged by
                        // base64 "1", instead of an uploaded path.
                        orderFileEntity.base64 = "1";
                        orderFileEntity.filePath = dr["sealdata"].ToString();
                        string sealname = dr["sealname"].ToString();
                        // The type and name come from splitting sealname at '-': "3-法人签名" gives
                        // fileType "23" and fileName "法人签名".
                        orderFileEntity.fileType = "2" + sealname.Split('-')[0];
                        orderFileEntity.fileName = sealname.Split('-')[1];
                        lisOrderFiles.Add(orderFileEntity);
                    }
                }
            }
        }
        /// <summary>
        /// Loads a chosen application-form image; Tag "2" is what btnFp_Click checks to accept the
        /// form.
        /// </summary>
        private void picSqd_Click(object sender, EventArgs e)
        {
            picSqd.Visible = false;
            try
            {
                string sqdPath = FileHelper.SelectImg("业务申请单", 884);
                if (string.IsNullOrEmpty(sqdPath))
                {
                    picSqd.Visible = true;
                    return;
                }
                picSqd.Tag = "2";
                picSqd.Load(sqdPath);
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "上传业务申请单");
            }
            picSqd.Visible = true;
        }
        #endregion
        #region 支付
        #endregion

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Copies the unit or personal template from the package folder under the startup path into
        /// a chosen folder, overwriting any file already there. If the template is absent, nothing
        /// is copied and no message is shown.
        /// </summary>
        private void labsqdmb_Click(object sender, EventArgs e)
        {
            try
            {
                string fileName = stepEntity.cusType == "01" ? "业务申请单(单位).docx" : "业务申请单(个人).docx";
                FolderBrowserDialog dialog = new FolderBrowserDialog();
                dialog.Description = "请选择文件路径";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string source = Application.StartupPath + "\\package\\" + fileName;
                    string target = dialog.SelectedPath + "\\" + fileName;

                    FileInfo fileInfo = new FileInfo(source);
                    if (fileInfo.Exists)
                    {
                        fileInfo.CopyTo(target, true);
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
        /// Stops polling whatever the outcome; only after ShowTip does closing return OK and call
        /// ShowYwbl on the open MainForm.
        /// </summary>
        private void HSForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            timerPay.Enabled = false;
            if (bSuccess)
            {
                DialogResult = DialogResult.OK;
                ((MainForm)Application.OpenForms["MainForm"]).ShowYwbl();
            }
        }

        private void HSForm_Load(object sender, EventArgs e)
        {
            // Below 800 px of screen height the fixed 1024x768 layout scrolls, with a minimum
            // scroll area of 988x800.
            if (Program.configEntity.ScreenHeight < 800)
            {
                AutoScroll = true;
                AutoScrollMinSize = new Size(988, 800);
                AutoScrollMargin = new Size(10, 10);
            }
        }

        /// <summary>
        /// Builds field values for the generated form. cusType "01" uses unit and agent keys and
        /// other types use applicant keys; both use the new name, the key ID number, the selected
        /// year and today's date as yyyy-MM-dd. The chosen form name follows the same split.
        /// </summary>
        private void labSqd_Click(object sender, EventArgs e)
        {
            try
            {
                string hssqdName = stepEntity.cusType == "01" ? "CFCA申请单-单位" : "CFCA申请单-个人";
                Dictionary<string, string> dicHs = new Dictionary<string, string>();
                if (stepEntity.cusType == "01")
                {
                    dicHs.Add("ywlx", "换锁");
                    dicHs.Add("num", "1");
                    dicHs.Add("year", cbYear.SelectedValue.ToString());
                    dicHs.Add("danwei_name", txtNewName.Text.Trim());
                    dicHs.Add("danwei_card_no", txtKeyCusZjhm.Text.Trim());
                    dicHs.Add("jbr_name", txtJbrName.Text.Trim());
                    dicHs.Add("jbr_card", txtJbrZjhm.Text.Trim());
                    dicHs.Add("jbr_tel", txtJbrTel.Text.Trim());
                    dicHs.Add("jbr_email", txtJbrEmail.Text.Trim());
                    dicHs.Add("jbr_address", "");
                    dicHs.Add("sqrq", DateTime.Now.ToString("yyyy-MM-dd"));
                }
                else
                {
                    dicHs.Add("ywlx", "换锁");
                    dicHs.Add("num", "1");
                    dicHs.Add("year", cbYear.SelectedValue.ToString());
                    dicHs.Add("sq_name", txtNewName.Text.Trim());
                    dicHs.Add("sq_card", txtKeyCusZjhm.Text.Trim());
                    dicHs.Add("sq_tel", txtJbrTel.Text.Trim());
                    dicHs.Add("sq_email", txtJbrEmail.Text.Trim());
                    dicHs.Add("sq_address", "");
                    dicHs.Add("sqrq", DateTime.Now.ToString("yyyy-MM-dd"));
                }
                // ShowForm loads the generated image into picSqd when the dialog returns OK.
                ShowForm(new SqdForm(hssqdName, dicHs));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// After an OK result, the rendered form is read from package\sqd\tmp.Png and marked as
        /// supplied.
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
        /// Deletes the cached user file and clears the access token before calling ShowYwbl on the
        /// main form, then closes this form.
        /// </summary>
        private void btnChangeTel_Click(object sender, EventArgs e)
        {
            FileHelper.DelFile(Application.StartupPath + "\\Cache\\User.txt");
            Program.configEntity.Access_Token = "";
            ((MainForm)Application.OpenForms["MainForm"]).ShowYwbl();
            Close();
        }

        private void labRefresh_Click(object sender, EventArgs e)
        {
            CreateBar();
        }
    }
}
