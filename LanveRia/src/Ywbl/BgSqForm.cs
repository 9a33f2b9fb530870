/*
 * Runs a step-by-step wizard for changing the holder name or seal on a key, where each step is a
 * full-size docked panel that is brought to the front in turn: key info, operator, change and
 * invoice, confirmation, payment and a final tip. When the form is shown, GetKeyInfo reads the
 * signing certificate and, in the background, queries certificate, project and seal data, then
 * fills the key panel and the price of the single matching package. The operator step validates
 * input and registers the operator when stored data is missing. The change step checks materials
 * and invoice fields, and the confirmation step builds an OrderEntity and submits it with its
 * attachments. A positive amount leads to a payment QR code that is polled once a second, a zero
 * amount goes straight to the tip panel, and fields such as the RetEntity results, orderEntity and
 * msg_errorName carry data between background work and its completion delegates.
 */
using ElvaRio;
using GarvedexEntity;
using SyreRen.CFCA;
using SyreRen.Common;
using SyreRen.EncDec;
using SyreRen.File;
using SyreRen.Form;
using SyreRen.ShareSun;
using SyreRen.USB;
using SyreRen.Xml;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static SyreRen.Common.ValidateHelper;

namespace LanveRia.Ywbl
{
    public partial class BgSqForm : Form
    {
        /// <summary>
        /// Passed in by the caller. Its trafficType picks the title and the package query, and
        /// GetPackageList can rewrite it to "43". SetCertInfo overwrites cusType from the
        /// certificate, and orderSource goes into the order.
        /// </summary>
        StepEntity stepEntity;

        /// <summary>
        /// Filled in DeferCert from the package's product list. The entry with type "01" drives key
        /// generation and certificate download, and the presence of the type "02" entry decides
        /// whether DeferXsSeal runs.
        /// </summary>
        ProductEntity productCFCAEntity;
        ProductEntity productXSEntity;

        /// <summary>
        /// Results of the lookups in GetKeyInfo. They start as empty objects, so completion code
        /// can read their code fields even when a step was skipped.
        /// </summary>
        RetEntity<CertificateModel> retCertEntity = new RetEntity<CertificateModel>();
        RetEntity<XS_API_SealInfo> retSealEntity = new RetEntity<XS_API_SealInfo>();
        RetEntity<ItemEntity> retItemEntity = new RetEntity<ItemEntity>();

        RetEntity<List<CFCAEntity>> retQueryCertEntity = new RetEntity<List<CFCAEntity>>();
        /// <summary>
        /// Filled by GetPackageList. SetQr and GetOrderEntity look up its entry whose year is "1"
        /// to get the package alias and id.
        /// </summary>
        RetEntity<IList<PackageEntity>> retPackageListEntity = new RetEntity<IList<PackageEntity>>();
        bool isCert = true;
        bool isSeal = true;
        /// <summary>
        /// Built by GetSealModel. DeferXsSeal later adds the businessid and keysn parsed from the
        /// seal service reply.
        /// </summary>
        XsSealEntity model;

        UserEntity userEntity = new UserEntity();
        #region 发票信息
        /// <summary>
        /// Invoice header sent by SubmitFp. btnFp_Click refills it from the invoice text boxes each
        /// time the change step passes validation.
        /// </summary>
        FpEntity fpEntity = new FpEntity();
        #endregion

        /// <summary>
        /// Error text shared between background work (AddUser, AddOrder, GetSqb) and its completion
        /// delegates. An empty string means the step succeeded, so each entry point clears it
        /// before starting.
        /// </summary>
        string msg_errorName = "";
        /// <summary>
        /// Set only by ShowTip. BgSqForm_FormClosing reads it to return DialogResult.OK and refresh
        /// the main form.
        /// </summary>
        bool bSuccess = false;

        RetEntity<string> retCsrEntity = new RetEntity<string>();//生成 pkcs10
        RetEntity<IList<ProductEntity>> retProductListEntity = new RetEntity<IList<ProductEntity>>();
        RetEntity<CFCAEntity> retApplyCertEntity = new RetEntity<CFCAEntity>();
        RetEntity<string> retInstallCertEntity = new RetEntity<string>();

        /// <summary>
        /// Last results of the certificate business update and of the seal steps. DeferCert's
        /// completion delegate reads both to report which stage failed.
        /// </summary>
        RetEntity<object> retObjCertEntity = new RetEntity<object>();
        RetEntity<object> retObjEntity = new RetEntity<object>();

        //证书
        string CFCAApplyName = "UpdateAndDownload";
        /// <summary>
        /// Serial number of the most recently downloaded certificate. It becomes the SerialNo of
        /// the next request once CFCAApplyName has been switched to "RenewAndDownload" after a
        /// failed install.
        /// </summary>
        string serialNo = "";

        //签章
        string XsApplyName = "Defer";
        RetEntity<XS_API_Business> retXs_API_Business = new RetEntity<XS_API_Business>();


        /// <summary>
        /// Built by GetOrderEntity and replaced by the server's copy in AddOrder, so later steps
        /// read server-assigned values such as orderid and packageid from it.
        /// </summary>
        OrderEntity orderEntity = new OrderEntity();
        RetEntity<OrderEntity> retOrderEntity = new RetEntity<OrderEntity>();
        /// <summary>
        /// Attachments sent with the order. GetOrderFile clears the list before refilling it, so a
        /// repeated submission does not send files twice.
        /// </summary>
        List<OrderFileEntity> lisOrderFiles = new List<OrderFileEntity>();
        /// <summary>
        /// InitializeComponent must run first because Onit and BindJbr write into the designer's
        /// controls. The key lookup itself waits for the Shown event, so the loading panel is on
        /// screen while it runs.
        /// </summary>
        public BgSqForm(StepEntity _stepEntity)
        {
            InitializeComponent();
            this.stepEntity = _stepEntity;
            Onit();
            BindTap();
        }

        #region 工具栏显示事件
        /// <summary>
        /// 绑定切换事件
        /// </summary>
        private void BindTap()
        {
            // Each "上一步" button brings the previous panel to the front. All step panels fill the
            // whole form, so whichever panel was brought to the front last is the one the user
            // sees.
            btnJbrPre.Click += new EventHandler(ShowKey); //锁内信息tap
            btnFpPre.Click += new EventHandler(ShowJbr); //经办人信息tap
            btnOrderPre.Click += new EventHandler(ShowFp); //变更信息tap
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
        #endregion

        /// <summary>
        /// Shown fires after the form is first displayed, so the loading panel raised in Onit is
        /// visible while GetKeyInfo's background work runs.
        /// </summary>
        private void BgSqForm_Shown(object sender, EventArgs e)
        {
            GetKeyInfo();
        }
        private void Onit()
        {
            // panLoading covers the form until SetCertInfo, called from GetKeyInfo's completion
            // delegate, raises panKey.
            panLoading.BringToFront();

            // Only trafficType "41" keeps the caution label lblTitle. Every other type gets the
            // seal-change caption and hides the label.
            if (stepEntity.trafficType == "41")
                this.Text = "名称变更";
            else
            {
                this.Text = "签章变更";
                lblTitle.Visible = false;
            }
            userEntity = Program.configEntity.userEntity;
            // Blanked here so that a missing key number can be detected later and read from the
            // device when no seal data is available.
            labKeyNo.Text = "";
            BindJbr();
        }

        #region 锁内信息
        /// <summary>
        /// The first delegate does the lookups, the second reads the results and drives the UI, and
        /// the third reports an exception and closes the form. Each lookup runs only when the
        /// previous one succeeded: the certificate query and the project lookup need a certificate,
        /// and seal info is fetched only when the project code is "200" or "505".
        /// </summary>
        private void GetKeyInfo()
        {
            BackWorkHelper.Run(() =>
            {
                //1、获取项目证书
                retCertEntity.code = "200";
                // This takes the first certificate whose UserAge is "签名". If there is none, the
                // completion callback warns and closes the form.
                retCertEntity.data = Program.configEntity.lisCert.Where(u => u.UserAge == "签名").FirstOrDefault();
                // A missing certificate becomes a "404" result rather than an exception, so the
                // completion delegate shows the message and closes the form.
                if (retCertEntity.data == null)
                {
                    retCertEntity.code = "404";
                    retCertEntity.msg = "未获取到CA锁证书！";
                }
                if (retCertEntity.code == "200")
                {
                    //查询最近的证书信息（已过期的也能查到）
                    retQueryCertEntity = CFCAApi.QueryCert(new CFCAEntity() { SerialNo = retCertEntity.data.SerialNumber });

                    //获取项目
                    retItemEntity = ItemApi.GetZSItemBySerialNumber(Program.configEntity.APP_ID, retCertEntity.data.SerialNumber, Program.configEntity.Access_Token);
                    if (retItemEntity.code == "200" || retItemEntity.code == "505")
                        //2、获取印章
                        retSealEntity = SealApplyHelper.GetSealInfos();
                }
            }, () =>
            {
                if (retCertEntity.code != "200")
                {
                    FormHelper.ShowWarning(retCertEntity.msg, "证书获取");
                    Close();
                }
                else
                {
                    #region  未过期
                    // isCert is cleared when the certificate still has more than three months
                    // left. For example, a certificate ending a year from now is later than
                    // DateTime.Now.AddMonths(3), so isCert becomes false.
                    if (DateTime.Parse(retCertEntity.data.NotAfterSystemTime) > DateTime.Now.AddMonths(3))
                    {
                        isCert = false;
                    }
                    #endregion
                    #region 在有效期并未过期
                    // A failed certificate query closes the form. Otherwise only the first entry
                    // of the returned list is examined, and any CertStatus other than "4" also
                    // clears isCert.
                    if (retQueryCertEntity.code != "200")
                    {
                        FormHelper.ShowWarning(retQueryCertEntity.msg, "证书查询");
                        Close();
                    }
                    else
                    {
                        if (retQueryCertEntity.data[0].CertStatus != "4")
                        {
                            isCert = false;
                        }
                        #region 项目
                        if (retItemEntity.code == "200" || retItemEntity.code == "505")
                        {
                            #region 没有获取到 项目，弹框
                            // "505" passed the earlier filter so that seal data could still be
                            // fetched, but here it ends the wizard with a warning.
                            if (retItemEntity.code == "505")
                            {
                                FormHelper.ShowWarning(retItemEntity.msg + "，请联系客服QQ：4000000000!", "项目获取");
                                Close();
                                return;
                            }
                            #endregion
                            #region 获取印章
                            // "200" lets SetCertInfo show the seal images. "404" lets the user go
                            // on without a seal after confirming. Any other code closes the form.
                            if (retSealEntity.code == "200")
                            {
                                SetCertInfo();
                            }
                            else if (retSealEntity.code == "404")
                            {
                                if (FormHelper.ShowConfirm(retSealEntity.msg, "签章获取"))
                                {
                                    // Going on without a seal hides the seal panel and blanks the
                                    // project name and date before SetCertInfo runs.
                                    // GetPackageList reads that name: when it is empty, year stays
                                    // "01" and the BGWords check is skipped.
                                    panKeySeal.Visible = false;
                                    labKeySealProjectName.Text = "";
                                    labKeySealDate.Text = "";
                                    SetCertInfo();
                                    isSeal = false;
                                    // With no seal data, SetSeal never filled labKeyNo, so the
                                    // number is read from the device. GetKeyNoByOcxToChen is tried
                                    // first and GetKeyNoByHD_GetDevID second, and if both return
                                    // blank the form closes.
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
                            #endregion

                        }
                        else
                        {
                            FormHelper.ShowWarning(retItemEntity.msg, "证书项目获取");
                            Close();
                        }
                        #endregion

                    }
                    #endregion
                }
            }, (ex) =>
            {
                // An exception thrown by any of the background lookups ends the wizard.
                FormHelper.ShowWarning(ex.Message, "锁内信息获取");
                Close();
            });
        }
        #region 设置锁内信息
        /// <summary>
        /// Copies the certificate fields into the key panel, draws the seals when they are
        /// available, wires the invoice controls, then looks up the package price and shows panKey.
        /// stepEntity.cusType is set first because SetSeal and GetPackageList both branch on it.
        /// </summary>
        private void SetCertInfo()
        {
            stepEntity.cusType = retCertEntity.data.CusType;
            txtKeyCusName.Text = retCertEntity.data.CusName;
            txtKeyCusZjhm.Text = retCertEntity.data.Zjhm;
            labKeyCertDate.Text = retCertEntity.data.NotAfterSystemTime;
            labKeySerialNo.Text = retCertEntity.data.SerialNumber;
            labKeyItemName.Text = retItemEntity.data.name;
            if (retSealEntity.code == "200")
            {
                SetSeal(retSealEntity.data);
            }
            #region 绑定事件
            BindChk();
            BindCb();
            #endregion
            GetPackageList();
            panKey.BringToFront();
        }

        /// <summary>
        /// Builds the package query from the change type, certificate type and seal project, and
        /// adjusts which inputs the change step shows. Exactly one matching package must be found,
        /// and its price goes into txtJine.
        /// </summary>
        private void GetPackageList()
        {
            // Worked cases for year: trafficType "42" gives "02" and sends no certType. Any other
            // type sends the certificate's CertType and gives "01", or "01,02" when the key also
            // holds a seal project name.
            string year = "01"; //默认需要年检
            string certType = "";
            if (stepEntity.trafficType == "42") //只有签章变更
                year = "02";
            else
            {
                certType = retCertEntity.data.CertType;
                if (!string.IsNullOrEmpty(labKeySealProjectName.Text)) //签章变更
                    year = "01,02";
            }


            #region 个人
            // cusType "02" hides the business licence upload. btnFp_Click's licence check and
            // GetSqb's licence upload both test picYyzz.Visible, so both are skipped.
            if (stepEntity.cusType == "02")
            {
                labYyzz.Visible = picYyzz.Visible = labYyzzRed.Visible = false;
            }
            #endregion
            #region 名称变更且不需要年检
            // In this branch the name fields are filled with the current name and ID number and
            // then disabled. labNew1 also stops reading "新名称", which makes btnFp_Click skip its
            // new-name checks.
            if (stepEntity.trafficType == "42" || (stepEntity.trafficType == "43" && year == "02"))
            {
                labNew1.Text = "用户名称";
                labNew2.Text = "    证件号码";
                txtJine.Enabled = txtNew2.Enabled = txtNew1.Enabled = false;
                txtNew1.Text = retCertEntity.data.CusName;
                txtNew2.Text = retCertEntity.data.Zjhm;
                labYyzz.Visible = picYyzz.Visible = labYyzzRed.Visible = false;
            }
            #endregion
            #region 用户锁内信息为签章变更产品
            // The seal project name is matched against the comma-separated BGWords. If it contains
            // none of them, the query uses BGProject instead and the change type becomes "43". For
            // example, with BGWords "甲,乙", a name containing "乙" is sent unchanged, while a name
            // containing neither word is replaced.
            string labKeySealName = labKeySealProjectName.Text;
            if (!string.IsNullOrEmpty(labKeySealName))
            {
                bool isTle = true;
                foreach (string item in Program.configEntity.BGWords.Split(','))
                {
                    if (labKeySealName.IndexOf(item) > -1)
                    {
                        isTle = false;
                        break;
                    }
                }

                if (isTle)
                {
                    labKeySealName = Program.configEntity.BGProject;
                    stepEntity.trafficType = "43";

                }
            }
            #endregion
            //获取产品包
            retPackageListEntity = PackageApi.GetPackageList(stepEntity.trafficType, stepEntity.cusType, retItemEntity.data.id, "1", Program.configEntity.Access_Token, year, certType, labKeySealName, "02");
            // Zero packages or more than one package closes the form. Later code looks the package
            // up again to take its alias and id.
            if (retPackageListEntity.code == "200")
            {
                if (retPackageListEntity.data.Count == 0)
                {
                    FormHelper.ShowWarning("未获取到对应的产品包，请联系客服QQ：4000000000！", "产品包获取");
                    Close();
                }
                else if (retPackageListEntity.data.Count > 1)
                {
                    FormHelper.ShowWarning("获取到多个产品包，请联系客服QQ：4000000000！", "产品包获取");
                    Close();
                }
                else
                {
                    txtJine.Text = retPackageListEntity.data[0].price;
                }
            }
            else
            {
                FormHelper.ShowWarning(retPackageListEntity.msg, "产品包获取");
                Close();
            }
        }

        /// <summary>
        /// Shows the key's seal project, key serial and seal images. The first row's sealtime
        /// becomes the seal date, and each row's sealname picks the picture box that receives its
        /// Base64 image data. Names not listed in the switch are ignored.
        /// </summary>
        private void SetSeal(XS_API_SealInfo xs_API_SealInfo)
        {
            labKeySealProjectName.Text = retSealEntity.data.projectname;
            labKeyNo.Text = retSealEntity.data.serial;

            if ((xs_API_SealInfo != null) && (xs_API_SealInfo.sealinfo != null))
            {
                var dt = xs_API_SealInfo.sealinfo;
                if (dt.Rows.Count > 0)
                {
                    labKeySealDate.Text = dt.Rows[0]["sealtime"].ToString();
                }
                #region 非单位
                // Any cusType other than "01" hides the second and third seal slots. A "8-造价师章"
                // row makes the second slot visible again under a new caption.
                if (stepEntity.cusType != "01")
                {
                    labKeySeal102.Visible = picKeySeal102.Visible = labKeySeal103.Visible = picKeySeal103.Visible = false;
                }
                #endregion
                foreach (DataRow dr in dt.Rows)
                {
                    var name = dr["sealname"].ToString();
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
        #endregion
        #endregion

        #region 事件绑定
        private void BindCb()
        {
        }


        private void CbPackage_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Takes the price from the packages whose year is "1". As in GetPackageList, exactly one
        /// match is required; otherwise a warning is shown and the amount is blanked.
        /// </summary>
        private void CbItem_SelectedValueChanged(object sender, EventArgs e)
        {

            var list = retPackageListEntity.data.Where(u => u.year == "1").ToList();
            if (list.Count() == 0)
            {
                FormHelper.ShowWarning("未获取到对应的产品包，请联系客服QQ：4000000000！", "产品包获取");
                txtJine.Text = "";
            }
            else if (list.Count() > 1)
            {
                FormHelper.ShowWarning("获取到多个产品包，请联系客服QQ：4000000000！", "产品包获取");
                txtJine.Text = "";
            }
            else
            {
                txtJine.Text = list[0].price;
            }
        }

        /// <summary>
        /// 绑定下拉框
        /// </summary>
        private void BindChk()
        {
            //初始化
            DicApi.BindChk(chkNeedFp, 0, "henrytech_need_fp", Program.configEntity.Access_Token, "03"); //需要发票
            //注册事件
            chkNeedFp.SelectedIndexChanged += new EventHandler(ChkNeedFp_SelectedIndexChanged); //需要发票

            // Both radio buttons share one handler, which mirrors the visible choice into the
            // hidden chkNeedFp list. The rest of the form reads that list through
            // DicApi.GetChkVal.
            radioButton1.CheckedChanged += radioButton_CheckedChanged;
            radioButton2.CheckedChanged += radioButton_CheckedChanged;
        }

        /// <summary>
        /// Only the button that has just become checked acts, because CheckedChanged also fires on
        /// the button losing its check. "需要" selects value "1", and any other text selects "2".
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            if (radioButton.Checked)
            {
                string radioText = radioButton.Text.ToString();
                if (radioText == "需要")
                {
                    DicApi.SetCheck(chkNeedFp, "1");
                }
                else
                {
                    DicApi.SetCheck(chkNeedFp, "2");
                }
            }
        }
        #region 是否需要发票
        /// <summary>
        /// 是否需要发票
        /// </summary>
        private void ChkNeedFp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Value "1" shows the invoice detail panel; any other value hides it.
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
        /// 只允许选中一项
        /// </summary>
        private void chkList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Unchecks every item except the one at e.Index, so at most one item stays checked.
            CheckedListBox chkList = sender as CheckedListBox;
            for (int i = 0; i < chkList.Items.Count; i++)
            {
                if (i != e.Index)
                {
                    chkList.SetItemCheckState(i, CheckState.Unchecked);
                }
            }
        }
        #endregion
        #endregion

        #region 经办人
        /// <summary>
        /// 上传身份证人像面
        /// </summary>
        private void btnJbrSfz1_Click(object sender, EventArgs e)
        {
            // The upload button is hidden while the file dialog and recognition run. It is shown
            // again on every exit path, including cancel and exceptions.
            btnJbrSfz1.Visible = false;
            try
            {
                string fileName = FileHelper.SelectImg("身份证人像面", 884);
                if (string.IsNullOrEmpty(fileName))
                {
                    btnJbrSfz1.Visible = true;
                    return;
                }

                // The picture is loaded before recognition, so it stays even when recognition
                // fails and the user types the details by hand.
                PicHelper.LoadImg(pictJbrSfz1, fileName);

                RetEntity<Newtonsoft.Json.Linq.JObject> retEntity = BaiduApi.GetCardInfo(fileName, Program.configEntity.Access_Token);
                if (retEntity.code == "200")
                {
                    var json = retEntity.data;
                    //识别出图片的验证状态
                    var status = json["image_status"].Value<string>();
                    // Only an image_status of "normal" fills the name and ID number. Other
                    // statuses are turned into a readable warning by GetImage_StatusName.
                    if (status == "normal")/* 验证通过的结果 */
                    {
                        string name = json["words_result"]["姓名"]["words"].Value<string>();
                        string cardNo = json["words_result"]["公民身份号码"]["words"].ToString();

                        txtJbrName.Text = name;
                        txtJbrZjhm.Text = cardNo;
                    }
                    else
                    {
                        FormHelper.ShowWarning(BaiduApi.GetImage_StatusName(status), "身份证识别失败");
                    }
                }
                else
                {
                    FormHelper.ShowWarning("请手动录入相关信息，报错原因：" + retEntity.msg, "身份证识别失败");
                }
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "上传身份证人像面");
            }
            btnJbrSfz1.Visible = true;
        }
        /// <summary>
        /// 上传身份证国徽面
        /// </summary>
        private void btnJbrSfz2_Click(object sender, EventArgs e)
        {
            // The back side gets no recognition; the picture is only loaded.
            btnJbrSfz2.Visible = false;
            try
            {
                string fileName = FileHelper.SelectImg("身份证国徽面", 884);
                if (string.IsNullOrEmpty(fileName))
                {
                    btnJbrSfz2.Visible = true;
                    return;
                }

                PicHelper.LoadImg(pictJbrSfz2, fileName);
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "上传身份证国徽面");
            }
            btnJbrSfz2.Visible = true;
        }
        /// <summary>
        /// 验证经办人信息
        /// </summary>
        private bool CheckJbr()
        {
            // Checks stop at the first failure, which has already shown its warning. Tag "1" is
            // the designer's starting value for both ID pictures and is read as "no image chosen
            // yet".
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
            if (!FormHelper.ValidateValue(txtJbrTel, enumValidateType.手机号码, "手机号码"))
            {
                return false;
            }
            if (!FormHelper.ValidateEmpty(txtJbrName, "经办人姓名"))
            {
                return false;
            }
            if (!FormHelper.ValidateValue(txtJbrZjhm, enumValidateType.身份证号码, "证件号码"))
            {
                return false;
            }
            if (!FormHelper.ValidateValue(txtJbrEmail, enumValidateType.电子邮箱, "经办人邮箱"))
            {
                return false;
            }
            return true;
        }
        private void btnJbr_Click(object sender, EventArgs e)
        {
            if (!CheckJbr())
            {
                return;
            }

            // AddUser runs in the background only when the user id or either ID image path is
            // missing. The loading panel stays in front until it finishes.
            bool adding = false;
            // Registration runs when the user has no id or lacks either ID image path. The
            // completion delegate then moves to panFp on success, or back to panJbr after showing
            // the warning.
            if (string.IsNullOrEmpty(userEntity.UserId) || (string.IsNullOrEmpty(userEntity.SfzzmUrl) || string.IsNullOrEmpty(userEntity.SfzfmUrl)))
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

            // These lines run at once, not after the background work, and prefill the invoice. For
            // unit customers (cusType "01") the title and tax number come from the key's holder
            // name and ID number, and the invoice email always comes from the operator email.
            if (stepEntity.cusType == "01")
            {
                txtGmf_mc.Text = txtKeyCusName.Text.Trim();
                txtGmf_nssbh.Text = txtKeyCusZjhm.Text.Trim();
            }
            txtGmf_dzyx.Text = txtJbrEmail.Text.Trim();
            // A zero amount selects "不需要", which radioButton_CheckedChanged turns into value "2"
            // in the hidden list, so no invoice is requested.
            if (decimal.Parse(txtJine.Text) <= 0)
            {
                radioButton2.Checked = true;
            }
            // Without background work the next panel is shown at once; with it, the completion
            // delegate shows the next panel.
            if (!adding)
                panFp.BringToFront();
        }
        /// <summary>
        /// Shows msg_errorName when a background step recorded one. Callers still decide which
        /// panel to show next.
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
        /// 添加经办人
        /// </summary>
        private void AddUser()
        {
            // Clears the previous error first, because callers treat an empty msg_errorName as
            // success.
            msg_errorName = "";
            //先上传附件
            RetEntity<FileEntity> retFileEntity = FileApi.UpLoad(pictJbrSfz1.ImageLocation, Program.configEntity.Access_Token);
            // Both ID images are uploaded from their ImageLocation paths before the user record is
            // touched. userEntity changes only when both uploads return "200".
            RetEntity<FileEntity> retFileEntity2 = FileApi.UpLoad(pictJbrSfz2.ImageLocation, Program.configEntity.Access_Token);
            if (retFileEntity.code == "200" && retFileEntity2.code == "200")
            {
                userEntity.UserName = txtJbrName.Text.Trim();
                userEntity.Phonenumber = txtJbrTel.Text.Trim();
                userEntity.CardID = txtJbrZjhm.Text.Trim();
                userEntity.Email = txtJbrEmail.Text.Trim();

                userEntity.SfzzmUrl = retFileEntity.data.FilePath;
                userEntity.SfzfmUrl = retFileEntity2.data.FilePath;


                //再添加用户信息
                RetEntity<UserEntity> retUserEntity = UserApi.AddUser(userEntity, Program.configEntity.Access_Token);
                // On success, the global config takes this userEntity and the user cache is
                // written. Later reads of Program.configEntity.userEntity, such as BindJbr's, then
                // get the stored image paths.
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

        #region 变更信息
        /// <summary>
        /// The key panel's next button only moves to the operator panel; nothing on the key panel
        /// is validated.
        /// </summary>
        private void btnDw_Click(object sender, EventArgs e)
        {
            panJbr.BringToFront();
        }
        #endregion
        /// <summary>
        /// Fills the operator fields from the configured user. For each ID side that already has a
        /// stored path, the upload button is hidden and the picture is loaded from FileUrl plus
        /// that path.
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

        #region 发票信息

        private void btnFp_Click(object sender, EventArgs e)
        {
            // The operator step is validated again here, and a failure returns to panJbr.
            if (!CheckJbr())
            {
                panJbr.BringToFront();
                return;
            }

            //验证材料
            if (picYyzz.Visible && picYyzz.Tag.ToString() == "1")
            {
                // The licence is required only while picYyzz is visible. GetPackageList hides it
                // for cusType "02" and for changes where the name is locked.
                FormHelper.ShowWarning("请上传新的营业执照", "业务信息");
                return;
            }
            if (picSqd.Tag.ToString() == "1")
            {
                FormHelper.ShowWarning("请上传业务申请单", "业务信息");
                return;
            }
            if (string.IsNullOrEmpty(txtJine.Text))
            {
                FormHelper.ShowWarning("变更金额不能为空！", "金额");
                return;
            }
            // The name checks apply only while labNew1, once trimmed of the designer's leading
            // spaces, still reads "新名称". Both inputs are trimmed before comparing, so "a" and "a "
            // count as equal.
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

            // Invoice fields are checked only when the hidden list's value is "1". The title and
            // tax number must be filled, and the email must be valid.
            string needFp = DicApi.GetChkVal(chkNeedFp); //1-需要开取发票 2-不需要
            if (needFp == "1")
            {
                if (!FormHelper.ValidateEmpty(txtGmf_mc, "发票抬头")) return;
                if (!FormHelper.ValidateEmpty(txtGmf_nssbh, "纳税人识别号")) return;
                if (!FormHelper.ValidateValue(txtGmf_dzyx, enumValidateType.电子邮箱, "经办人邮箱")) return;
                fpEntity.fpName = txtGmf_mc.Text;
                fpEntity.fpNssbh = txtGmf_nssbh.Text;
                fpEntity.dwdz = txtGmf_dwdz.Text;
                fpEntity.dwdh = txtGmf_dwdh.Text;
                fpEntity.dwyh = txtGmf_dwyh.Text;
                fpEntity.dwzh = txtGmf_dwzh.Text;
                fpEntity.fpEmail = txtGmf_dzyx.Text;
                fpEntity.substanceId = userEntity.UserId;
                #region 添加发票信息

                // SubmitFp runs with null completion and error delegates, so this method moves to
                // the confirmation panel without waiting for it.
                BackWorkHelper.Run(SubmitFp, (Action)null, (Action<Exception>)null);
                #endregion
            }

            SetQr();
            panQr.BringToFront();
        }
        /// <summary>
        /// Copies the entered data onto the confirmation panel. The invoice section is shown only
        /// when the invoice choice is "1".
        /// </summary>
        private void SetQr()
        {
            string needFp = DicApi.GetChkVal(chkNeedFp); //1-需要开取发票 2-不需要
            labNeedFp.Text = needFp == "1" ? "需要" : "不需要";
            panQrFp.Visible = needFp == "1";
            if (needFp == "1")
            {
                labGmf_mc.Text = txtGmf_mc.Text;
                labGmf_nssbh.Text = txtGmf_nssbh.Text;
                // Address and phone share one label joined by a space, so "路1号" and "123" give
                // "路1号 123". Bank and account are joined the same way.
                labGmf_dwdz.Text = txtGmf_dwdz.Text + " " + txtGmf_dwdh.Text;
                labGmf_dwyh.Text = txtGmf_dwyh.Text + " " + txtGmf_dwzh.Text;
                labGmf_dzyx.Text = txtGmf_dzyx.Text;
            }
            // The confirmation shows the new name from txtNew1, while the ID number stays the
            // key's.
            labCusName.Text = txtNew1.Text.Trim();
            labCusZjhm.Text = txtKeyCusZjhm.Text.Trim();
            labJine.Text = txtJine.Text.Trim();
            labItemName.Text = retItemEntity.data.name;
            labSealName.Text = labKeySealProjectName.Text;
            labPackName.Text = retPackageListEntity.data.Where(u => u.year == "1").FirstOrDefault().alias;
        }

        /// <summary>
        /// 添加发票信息
        /// </summary>
        private void SubmitFp()
        {
            FpApi.SubmitFp(fpEntity, Program.configEntity.Access_Token);
        }
        #endregion

        #region 二维码
        /// <summary>
        /// 变更提交订单
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            // Clears the shared error, shows the loading panel and builds orderEntity on the UI
            // thread, because GetOrderEntity reads controls. Only the uploads and the order
            // submission run in the background.
            msg_errorName = "";
            panLoading.BringToFront();
            GetOrderEntity();
            BackWorkHelper.Run(AddOrder, () =>
            {
                // After submission, a positive amount leads to the payment QR code and a zero
                // amount leads straight to the success tip. On error the confirmation panel comes
                // back.
                workCompleted();
                if (!string.IsNullOrEmpty(msg_errorName))
                {
                    panQr.BringToFront();
                }
                else
                {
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
            }
);
        }

        /// <summary>
        /// Marks success so that closing the form returns OK, then loads the item's image from
        /// FileUrl plus xwUrl and shows the tip panel.
        /// </summary>
        private void ShowTip()
        {
            bSuccess = true;
            PicHelper.LoadImg(picKf, Program.configEntity.FileUrl + retItemEntity.data.xwUrl);
            panTip.BringToFront();
        }
        /// <summary>
        /// Requests payment data for the submitted order, renders it as a QR image with ZXing.Net
        /// and starts the polling timer. On failure only a warning is shown and the current panel
        /// stays.
        /// </summary>
        private void CreateBar()
        {
            RetEntity<object> retCreateBarEntity = OrderApi.CreateBar(retOrderEntity.data.orderid, Program.configEntity.Access_Token);
            if (retCreateBarEntity.code == "200")
            {
                picPay.Image = (Image)QrCodeHelper.GenByZXingNet(retCreateBarEntity.data.ToString());
                panPay.BringToFront();
                timerPay.Enabled = true;
            }
            else
            {
                FormHelper.ShowWarning(retCreateBarEntity.msg, "生成支付");
            }
        }
        /// <summary>
        /// Runs every 1000 ms while enabled, and polling continues while the order reports any
        /// value other than "4". "4" stops the timer and shows the tip; a failed call stops the
        /// timer after a warning.
        /// </summary>
        private void timerPay_Tick(object sender, EventArgs e)
        {
            var retEntity = OrderApi.IsPay(retOrderEntity.data.orderid, Program.configEntity.Access_Token);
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
        #endregion

        #region 证书处理
        /// <summary>
        /// CA变更
        /// </summary>
        private void DeferCert()
        {
            // The work delegate chains steps, each run only when the previous one succeeded:
            // product lookup, key pair and PKCS#10 request, certificate download, installation,
            // business update, and then either the order update or the seal change. The completion
            // delegate checks the results in that same order and reports the first failure.
            BackWorkHelper.Run(() =>
            {
                #region 先获取产品包当中的产品
                retProductListEntity = ProductApi.GetProductListByPackageId(retOrderEntity.data.packageid, Program.configEntity.Access_Token);
                if (retProductListEntity.code != "200")
                {
                    return;
                }
                productCFCAEntity = retProductListEntity.data.Where(u => u.type == "01").FirstOrDefault();
                productXSEntity = retProductListEntity.data.Where(u => u.type == "02").FirstOrDefault();

                #endregion


                // labLoading is updated through Invoke because this code runs inside the
                // background delegate, and a control must be changed on the thread that created
                // it.
                labLoading.Invoke(new Action(() => labLoading.Text = "正在生成P10。。。"));
                CryptoAgentHelper cryptoAgentHelper = new CryptoAgentHelper();
                cryptoAgentHelper.cspName = Program.configEntity.lisCsp[0];
                // A product name containing "sm2", in any letter case, selects a 256-bit SM2 key.
                // Otherwise the new key keeps the old length that GetOrderEntity copied from the
                // queried certificate.
                if (productCFCAEntity.name.ToLower().IndexOf("sm2") > -1)
                {
                    cryptoAgentHelper.keyAlg = "SM2";
                    cryptoAgentHelper.keyLength = 256;
                }
                else
                {
                    cryptoAgentHelper.keyLength = int.Parse(orderEntity.oldkeylength);
                }
                retCsrEntity = cryptoAgentHelper.PKCS10Requisition();
                if (retCsrEntity.code == "200")
                {
                    CFCAEntity cFCAEntity = new CFCAEntity();
                    cFCAEntity.ApplyName = CFCAApplyName;
                    cFCAEntity.KeyLength = cryptoAgentHelper.keyLength;
                    cFCAEntity.Csr = retCsrEntity.data;
                    // In the default "UpdateAndDownload" mode, the period is orderEntity.year
                    // times 12 (year "1" gives 12) and the serial is the old certificate's. The
                    // "RenewAndDownload" mode instead sends the serial of the certificate
                    // downloaded last.
                    if (CFCAApplyName == "UpdateAndDownload")
                    {
                        cFCAEntity.Period = int.Parse(orderEntity.year) * 12;
                        cFCAEntity.SerialNo = orderEntity.oldcetno;
                    }
                    else if (CFCAApplyName == "RenewAndDownload")
                    {
                        cFCAEntity.SerialNo = serialNo;
                    }
                    // A new 32-character business id, a GUID without dashes, links the download to
                    // the later status update.
                    string ywid = Guid.NewGuid().ToString().Replace("-", "");


                    labLoading.Invoke(new Action(() => labLoading.Text = "正在下载证书。。。"));
                    retApplyCertEntity = CFCAApi.DownloadCert(cFCAEntity, orderEntity.orderid, productCFCAEntity.id, ywid, Program.configEntity.Access_Token);
                    if (retApplyCertEntity.code == "200")
                    {
                        // The new serial is stored before installation, so a later renewal request
                        // can refer to it.
                        serialNo = retApplyCertEntity.data.SerialNo;
                        labLoading.Invoke(new Action(() => labLoading.Text = "正在安装证书。。。"));
                        retInstallCertEntity = cryptoAgentHelper.InstallCert(retApplyCertEntity.data); //安装CFCA
                        //更新证书业务状态
                        YwEntity ywEntity = new YwEntity();
                        ywEntity.ywid = ywid;
                        ywEntity.orderId = orderEntity.orderid;
                        ywEntity.ywType = "01";
                        ywEntity.keyno = labKeyNo.Text;
                        ywEntity.ywlx = CFCAApplyName == "UpdateAndDownload" ? "03" : "21";
                        // The business record is updated whether or not installation succeeded:
                        // status "1" on success, or "8" with the install message otherwise.
                        if (retInstallCertEntity.code == "200")
                        {
                            ywEntity.status = "1";
                        }
                        else
                        {
                            ywEntity.status = "8";
                            ywEntity.bz = retInstallCertEntity.msg;
                        }


                        labLoading.Invoke(new Action(() => labLoading.Text = "正在更新业务数据。。。"));
                        retObjCertEntity = YwApi.UpdaetYw(ywEntity, Program.configEntity.Access_Token); //更改证书业务状态
                        if (retInstallCertEntity.code == "200" && retObjCertEntity.code == "200")
                        {
                            // Without a seal product, the order is finished here. ybsl becomes
                            // "1", and status becomes "10" when ybsl equals num (for example num
                            // "1") and "7" otherwise. With a seal product, DeferXsSeal does the
                            // order update instead.
                            if (productXSEntity == null)
                            {
                                orderEntity.ybsl = "1";
                                orderEntity.status = orderEntity.num == orderEntity.ybsl ? "10" : "7";
                                retObjCertEntity = OrderApi.UpdaetOrderYbsl(orderEntity, Program.configEntity.Access_Token);
                            }
                            else
                                DeferXsSeal();
                        }
                    }
                }
            }, () =>
            {

                if (retProductListEntity.code != "200")
                {
                    FormHelper.ShowWarning(retProductListEntity.msg, "产品列表获取");
                    Close();
                }
                else if (retCsrEntity.code != "200")
                {
                    FormHelper.ShowWarning(retCsrEntity.msg, "p10生成");
                    Close();
                }
                else if (retApplyCertEntity.code != "200")
                {
                    FormHelper.ShowWarning(retApplyCertEntity.msg, "证书申请");
                    Close();
                }
                else if (retInstallCertEntity.code != "200")
                {
                    FormHelper.ShowWarning(retInstallCertEntity.msg, "证书写入");
                    // Switching to "RenewAndDownload" makes the next DeferCert request use the
                    // serial of the certificate just downloaded, not the old one.
                    CFCAApplyName = "RenewAndDownload"; //注意：证书补办
                    Close();
                }
                else
                {
                    CFCAApplyName = "UpdateAndDownload"; //更改成功，重新变更初始值

                    if (retObjCertEntity.code != "200")
                    {
                        FormHelper.ShowWarning("证书业务更新状态失败：" + retObjCertEntity.msg, "证书业务更新");
                        Close();
                    }
                    else if (retObjEntity.code != "200")
                    {
                        FormHelper.ShowWarning("签章变更失败：" + retObjEntity.msg, "签章变更");
                        Close();
                    }
                }
            }, (ex) =>
            {
                FormHelper.ShowWarning(ex.Message, "证书");
            });
        }
        #endregion

        #region 签章处理
        /// <summary>
        /// 提取签章变更数据
        /// </summary>
        /// <returns></returns>
        private RetEntity<XsSealEntity> GetSealModel()
        {
            // Builds the seal request from orderEntity and the seal product. It returns code "200"
            // only when the package has at least one price entry, and exceptions become a message
            // instead of propagating.
            RetEntity<XsSealEntity> retModelEntity = new RetEntity<XsSealEntity>();
            try
            {
                model = new XsSealEntity();
                //获取价格
                RetEntity<IList<PackageFpEntity>> retPirceEntity = new RetEntity<IList<PackageFpEntity>>();
                retPirceEntity = PackageApi.GetPackageFpList(orderEntity.packageid, "02", Program.configEntity.Access_Token);
                if (retPirceEntity.code == "200" && retPirceEntity.data != null && retPirceEntity.data.Count > 0)
                {
                    model.ywid = Guid.NewGuid().ToString().Replace("-", "");
                    model.ywlx = "3402";
                    model.needfp = orderEntity.needfp;
                    model.email = orderEntity.jbrEmail;
                    model.remark = "在线年检";
                    model.paytype = "43";
                    // The project name is the part after the first '-', so "X-Y" gives "Y". A name
                    // without '-' throws and ends in the catch.
                    model.projectname = productXSEntity.name.Split('-')[1];
                    model.customername = orderEntity.cusname.Trim();
                    model.ownedEnterprises = "1";
                    model.receivables = retPirceEntity.data[0].money;
                    model.paperNum1 = orderEntity.cuszjhm;
                    // customerType is the second character of custype, so "01" gives "1".
                    // paperType1 is the part of cuszjlx before '_'.
                    model.customerType = orderEntity.custype.Substring(1, 1);
                    model.contactor = orderEntity.jbrName;
                    model.contactorNum = orderEntity.jbrTelphone;
                    model.paperType1 = orderEntity.cuszjlx.Split('_')[0];
                    // validtime is in months: year "1" gives "12".
                    model.validtime = (int.Parse(orderEntity.year) * 12).ToString();
                    model.sealdata = "";
                    model.intime = DateTime.Now;
                    retModelEntity.code = "200";
                    retModelEntity.data = model;
                }
                else
                {
                    retModelEntity.msg = "获取价格失败！";
                }
            }
            catch (Exception ex)
            {
                retModelEntity.msg = "获取签章数据：" + ex.Message;
            }
            return retModelEntity;
        }
        /// <summary>
        /// 签章变更
        /// </summary>
        private void DeferXsSeal()
        {
            // Each step runs only when the previous one returned "200". retObjEntity holds the
            // last result, so DeferCert's completion delegate can report it.
            labLoading.Invoke(new Action(() => labLoading.Text = "正在获取签章数据。。。"));
            var retEntity = GetSealModel();
            if (retEntity.code == "200")
            {
                labLoading.Invoke(new Action(() => labLoading.Text = "正在申请签章。。。"));
                retObjEntity = SealDeferHelper.Defer(retEntity.data);
                if (retObjEntity.code == "200")
                {
                    // The reply data is Base64 of GBK-encoded XML. The business id and key serial
                    // are read from business/businessid and business/keysn.
                    string xsXml = Base64Helper.DecodeBase64("gbk", retObjEntity.data.ToString());
                    string businessid = XmlHelper.GetXmlNodeText(xsXml, "business/businessid");
                    model.businessid = businessid;
                    model.keysn = XmlHelper.GetXmlNodeText(xsXml, "business/keysn");
                    //签章变更业务插入数据库
                    YwEntity ywEntity = new YwEntity();
                    ywEntity.ywid = retEntity.data.ywid;
                    ywEntity.xsXml = retObjEntity.data.ToString();
                    ywEntity.orderId = orderEntity.orderid;
                    ywEntity.ywType = "02";
                    ywEntity.keyno = model.keysn;
                    ywEntity.productId = productXSEntity.id;
                    ywEntity.ywlx = "03";
                    labLoading.Invoke(new Action(() => labLoading.Text = "正在更新业务数据。。。"));
                    // The business record is added with the raw reply before the seal is written.
                    // xsXml is blanked afterwards, so the status update does not send it again.
                    retObjEntity = YwApi.AddXsYw(ywEntity, Program.configEntity.Access_Token);
                    if (retObjEntity.code == "200")
                    {
                        labLoading.Invoke(new Action(() => labLoading.Text = "正在变更签章。。。"));
                        retObjEntity = SealDeferHelper.Write(businessid);
                        ywEntity.xsXml = "";
                        if (retObjEntity.code == "200")
                        {
                            ywEntity.status = "1";
                            XsApplyName = "Defer"; //更改成功，重新变更初始值

                            #region 提交发票信息
                            // Invoice data is attached only when the order asked for an invoice.
                            // The amount is the price found by GetSealModel, and the request
                            // number is "XS" plus the business id.
                            if (orderEntity.needfp == "1")
                            {
                                YwFpEntity ywFpEntity = new YwFpEntity();
                                ywFpEntity.businessid = businessid;
                                ywFpEntity.orderid = orderEntity.orderid;
                                ywFpEntity.ywId = ywEntity.ywid;
                                ywFpEntity.itemId = orderEntity.itemid;
                                ywFpEntity.productPackageId = orderEntity.packageid;
                                ywFpEntity.productPackagePriceId = productXSEntity.id;
                                ywFpEntity.gmfNssbh = txtGmf_nssbh.Text.Trim();
                                ywFpEntity.gmfMc = txtGmf_mc.Text.Trim();
                                ywFpEntity.gmfDzdh = txtGmf_dwdz.Text.Trim() + " " + txtGmf_dwdh.Text.Trim();
                                ywFpEntity.gmfYhzh = txtGmf_dwyh.Text.Trim() + " " + txtGmf_dwzh.Text.Trim();
                                ywFpEntity.gmfDzyx = txtGmf_dzyx.Text.Trim();
                                ywFpEntity.fpstate = "0";
                                ywFpEntity.ywstate = "4";
                                ywFpEntity.needfp = orderEntity.needfp;
                                ywFpEntity.fpType = "01";
                                ywFpEntity.jshj = retEntity.data.receivables;
                                ywFpEntity.fpqqlsh = "XS" + ywEntity.ywid;
                                ywFpEntity.result = businessid;
                                SealApplyHelper.InvoiceFp(ref ywFpEntity);
                                ywEntity.fpinfo = ywFpEntity;
                            }
                            #endregion

                            labLoading.Invoke(new Action(() => labLoading.Text = "正在更新业务数据。。。"));
                            retObjEntity = YwApi.UpdaetYw(ywEntity, Program.configEntity.Access_Token); //更改签章业务状态
                            if (retObjEntity.code == "200")
                            {
                                // Same completion rule for the order as in DeferCert: ybsl "1",
                                // and status "10" when it equals num, otherwise "7".
                                orderEntity.ybsl = "1";
                                orderEntity.status = orderEntity.num == orderEntity.ybsl ? "10" : "7";
                                retObjEntity = OrderApi.UpdaetOrderYbsl(orderEntity, Program.configEntity.Access_Token);
                            }
                        }
                        else
                        {
                            // A failed write sets XsApplyName to "BuBan" and the business status
                            // to "8".
                            XsApplyName = "BuBan";
                            ywEntity.status = "8";
                        }
                    }
                }
            }
            else
            {
                // A failure while building the model is copied into retObjEntity, so the caller
                // sees it as a failed seal change.
                retObjEntity.code = retEntity.code;
                retObjEntity.msg = retEntity.msg;
            }
        }
        #endregion

        #region 提交订单
        /// <summary>
        /// Collects the order data from the form: the new name, the key's old data, the operator
        /// and invoice fields, and ids from the earlier lookups. A positive amount gives status
        /// "2"; zero or less gives "4".
        /// </summary>
        private void GetOrderEntity()
        {
            orderEntity.ordertype = stepEntity.trafficType;
            orderEntity.ishs = "2";
            orderEntity.userid = userEntity.UserId;
            orderEntity.createUserId = Program.configEntity.UserID;

            if (decimal.Parse(txtJine.Text.Trim()) > decimal.Zero)
                orderEntity.status = "2";
            else
                orderEntity.status = "4";

            orderEntity.custype = stepEntity.cusType;
            orderEntity.cusname = txtNew1.Text.Trim(); //这个是新的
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
            // itemid and packageid are blanked here and set again in the relation block below,
            // from the project and from the package whose year is "1".
            orderEntity.itemid = "";
            orderEntity.packageid = "";
            orderEntity.num = "1";
            // DeferCert and GetSealModel multiply this year by 12 to get months.
            orderEntity.year = "1"; //服务时长
            orderEntity.jine = txtJine.Text.Trim();
            orderEntity.payTime = DateTime.Now.ToString();

            orderEntity.jbrName = txtJbrName.Text.Trim(); //经办人姓名
            orderEntity.jbrTelphone = txtJbrTel.Text.Trim(); //经办人电话
            orderEntity.jbrEmail = txtJbrEmail.Text.Trim(); //经办人邮箱
            orderEntity.gmfNssbh = txtGmf_nssbh.Text.Trim(); //购买方税务登记证
            orderEntity.gmfMc = txtGmf_mc.Text.Trim(); //购方名称
            orderEntity.gmfDz = txtGmf_dwdz.Text.Trim(); //地址
            orderEntity.gmfDh = txtGmf_dwdh.Text.Trim(); //电话
            orderEntity.gmfYh = txtGmf_dwyh.Text.Trim(); //银行
            orderEntity.gmfZh = txtGmf_dwzh.Text.Trim(); //账号
            orderEntity.gmfDzyx = txtGmf_dzyx.Text.Trim(); //电子邮箱

            orderEntity.jbrCardType = "34_0";
            orderEntity.jbrCardNo = txtJbrZjhm.Text.Trim();
            orderEntity.bz = "";
            orderEntity.orderCom = stepEntity.orderSource;

            #region 关系信息
            // The old key length comes from the first queried certificate, and DeferCert uses it
            // for non-SM2 keys. oldcspname is "1" only for 1024-bit keys.
            orderEntity.oldkeylength = retQueryCertEntity.data[0].KeyLength.ToString();
            orderEntity.itemid = retItemEntity.data.id;
            orderEntity.packageid = retPackageListEntity.data.Where(u => u.year == "1").FirstOrDefault().id;
            orderEntity.sendLx = "2";
            orderEntity.oldcspname = retCertEntity.data.Keybits == 1024 ? "1" : "";
            #endregion


        }

        /// <summary>
        /// Uploads the attachments, then submits the order. Any error is left in msg_errorName for
        /// the completion delegate; on success orderEntity is replaced by the server's copy.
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
                return;
            }
            else
                orderEntity = retOrderEntity.data;
        }

        /// <summary>
        /// Uploads the application form from picSqd.ImageLocation as file type "01". For unit
        /// customers, while the licence picture is visible, it also uploads the licence as "02".
        /// The licence is skipped when the form upload fails.
        /// </summary>
        private void GetSqb()
        {
            msg_errorName = "";
            //上传办理申请表
            RetEntity<FileEntity> retFileEntity = FileApi.UpLoad(picSqd.ImageLocation, Program.configEntity.Access_Token);
            if (retFileEntity.code == "200")
            {
                OrderFileEntity orderFileEntity = new OrderFileEntity();
                orderFileEntity.fileType = "01";
                orderFileEntity.filePath = retFileEntity.data.FilePath;
                lisOrderFiles.Add(orderFileEntity);

                //添加营业执照
                if (stepEntity.cusType == "01" && picYyzz.Visible)
                {
                    RetEntity<FileEntity> retFileEntity2 = FileApi.UpLoad(picYyzz.ImageLocation, Program.configEntity.Access_Token);
                    if (retFileEntity2.code == "200")
                    {
                        orderFileEntity = new OrderFileEntity();
                        orderFileEntity.fileType = "02";
                        orderFileEntity.filePath = retFileEntity2.data.FilePath;
                        lisOrderFiles.Add(orderFileEntity);
                    }
                    else
                    {
                        msg_errorName = "上传营业执照失败-上传营业执照";
                    }
                }
            }
            else
            {
                msg_errorName = "上传申请表失败-上传申请表";
            }
        }
        /// <summary>
        /// Starts from an empty list so repeated submissions do not duplicate files. The ID images
        /// are not uploaded again: their stored paths from userEntity are listed as types "05" and
        /// "06".
        /// </summary>
        private void GetOrderFile()
        {
            lisOrderFiles.Clear();
            GetSqb();
            if (!string.IsNullOrEmpty(msg_errorName))
            {
                return;
            }
            //添加经办人
            OrderFileEntity orderFileEntity = new OrderFileEntity();
            orderFileEntity.fileType = "05";
            orderFileEntity.filePath = userEntity.SfzzmUrl;
            lisOrderFiles.Add(orderFileEntity);
            orderFileEntity = new OrderFileEntity();
            orderFileEntity.fileType = "06";
            orderFileEntity.filePath = userEntity.SfzfmUrl;
            lisOrderFiles.Add(orderFileEntity);
            #region 印章
            // Each seal row becomes an attachment whose filePath holds Base64 data (base64 "1").
            // The sealname prefix before '-' builds the type and the rest becomes the file name,
            // so "1-公章" gives fileType "21" and fileName "公章".
            if (retSealEntity.code == "200")
            {
                XS_API_SealInfo xs_API_SealInfo = retSealEntity.data;
                if ((xs_API_SealInfo != null) && (xs_API_SealInfo.sealinfo != null))
                {
                    var dt = xs_API_SealInfo.sealinfo;
                    foreach (DataRow dr in dt.Rows)
                    {
                        orderFileEntity = new OrderFileEntity();
                        orderFileEntity.base64 = "1";
                        orderFileEntity.filePath = dr["sealdata"].ToString();
                        var name = dr["sealname"].ToString();
                        orderFileEntity.fileType = "2" + name.Split('-')[0];
                        orderFileEntity.fileName = name.Split('-')[1];
                        lisOrderFiles.Add(orderFileEntity);
                    }
                }
            }
            #endregion
        }


        #endregion

        #region 业务申请表
        /// <summary>
        /// 选择办理业务申请表
        /// </summary>
        private void picSqd_Click(object sender, EventArgs e)
        {
            // The picture is hidden during the dialog and shown again on every exit path.
            picSqd.Visible = false;
            try
            {
                string fileName = FileHelper.SelectImg("业务申请单", 884);
                if (string.IsNullOrEmpty(fileName))
                {
                    picSqd.Visible = true;
                    return;
                }

                // Tag "2" marks the form as chosen for btnFp_Click. PictureBox.Load also sets
                // ImageLocation, which GetSqb uploads.
                picSqd.Tag = "2";
                picSqd.Load(fileName);
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "上传业务申请单");
            }
            picSqd.Visible = true;
        }
        #endregion

        #region 完成
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Copies the template bundled for the customer type from the package folder under the
        /// program directory into a folder the user picks, overwriting a file of the same name. A
        /// missing template produces no message.
        /// </summary>
        private void labsqdmb_Click(object sender, EventArgs e)
        {
            try
            {
                var file = stepEntity.cusType == "01" ? "业务申请单(单位).docx" : "业务申请单(个人).docx";
                var fb = new FolderBrowserDialog();
                fb.Description = "请选择文件路径";
                if (fb.ShowDialog() == DialogResult.OK)
                {
                    var path = Application.StartupPath + "\\package\\" + file;
                    var ph = fb.SelectedPath + @"\" + file;

                    var fileInfo = new FileInfo(path);
                    if (fileInfo.Exists)
                    {
                        fileInfo.CopyTo(ph, true);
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
        /// The payment timer is stopped on every close. After a successful submission, the dialog
        /// result becomes OK and the main form's ShowYwbl is called.
        /// </summary>
        private void BgSqForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            timerPay.Enabled = false;
            if (bSuccess)
            {
                DialogResult = DialogResult.OK;
                ((MainForm)Application.OpenForms["MainForm"]).ShowYwbl();
            }
        }
        #endregion

        /// <summary>
        /// Screens less than 800 pixels tall get scrolling with a minimum area of 988 by 800, so
        /// the whole layout stays reachable.
        /// </summary>
        private void BgSqForm_Load(object sender, EventArgs e)
        {
            if (Program.configEntity.ScreenHeight < 800)
            {
                this.AutoScroll = true;
                this.AutoScrollMinSize = new Size(988, 800);
                this.AutoScrollMargin = new Size(10, 10);
            }
        }

        /// <summary>
        /// Lets the user choose the new business licence image and loads it into picYyzz with
        /// PicHelper.LoadImg. Errors are shown as a warning.
        /// </summary>
        private void picYyzz_Click(object sender, EventArgs e)
        {
            try
            {
                string fileName = FileHelper.SelectImg("营业执照", 884);
                if (string.IsNullOrEmpty(fileName))
                {
                    picYyzz.Visible = true;
                    return;
                }
                PicHelper.LoadImg(picYyzz, fileName);
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "上传营业执照异常");
            }
        }

        /// <summary>
        /// Deletes the cached user file and clears the access token, calls the main form's
        /// ShowYwbl, then closes the form with OK.
        /// </summary>
        private void btnChangeTel_Click(object sender, EventArgs e)
        {
            FileHelper.DelFile(Application.StartupPath + "\\Cache\\User.txt");
            Program.configEntity.Access_Token = "";
            ((MainForm)Application.OpenForms["MainForm"]).ShowYwbl();
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Regenerates the payment code for the order already submitted; no new order is created.
        /// </summary>
        private void labRefresh_Click(object sender, EventArgs e)
        {
            CreateBar();
        }
    }
}
