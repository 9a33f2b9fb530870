/*
 * Runs a certificate extension wizard over six full-size panels, and shows each step by bringing
 * its panel to the front. Key data is loaded in the background once the form is shown: the signing
 * certificate, its status, its item, any seal images and the matching packages. The user then
 * moves through panKey, panJbr, panFp and panQr, and btnOrder_Click builds and submits an order. A
 * payment QR code is shown and timerPay polls the order's payment state. When that state becomes
 * "4", DeferCert creates a new key request and downloads and installs the certificate, then
 * applies for or extends the seal. The ret* fields carry results from each background work
 * delegate to its completion delegate, which decides whether to warn, close or move on.
 */
using ElvaRio;
using GarvedexEntity;
using SyreRen.Cert;
using SyreRen.CFCA;
using SyreRen.Common;
using SyreRen.EncDec;
using SyreRen.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LanveRia.Ywbl
{
    public partial class DeferForm : Form
    {
        /// <summary>
        /// Supplied by the caller. SetCertInfo sets cusType and GetPackageList may set trafficType.
        /// GetOrderEntity and DeferCert read both later to pick order fields and the seal path.
        /// </summary>
        private StepEntity stepEntity;//步骤信息

        /// <summary>
        /// Filled in GetKeyInfo with the first certificate in Program.configEntity.lisCert whose
        /// UserAge is "签名". Its fields fill panKey and parts of the order.
        /// </summary>
        private RetEntity<CertificateModel> retCertEntity = new RetEntity<CertificateModel>();//证书信息
        /// <summary>
        /// Seal info read from the key. Its code decides whether SetSeal runs and whether seal
        /// images become order attachments. Its sealinfo rows also supply sealdata when
        /// GetSealModel builds an "Apply" request.
        /// </summary>
        private RetEntity<SyreRen.ShareSun.XS_API_SealInfo> retSealEntity = new RetEntity<SyreRen.ShareSun.XS_API_SealInfo>();//签章信息
        /// <summary>
        /// Fetched only when seal info came back with "200". In GetKeyInfo's completion a "404" or
        /// "500" here closes the form.
        /// </summary>
        private RetEntity<string> retSealDeferEntity = new RetEntity<string>();//可延期签章信息
        /// <summary>
        /// Item linked to the certificate serial; both "200" and "505" let loading continue. Its id
        /// goes into the package query and the order, and its name is shown on panKey and panQr.
        /// </summary>
        private RetEntity<ItemEntity> retItemEntity = new RetEntity<ItemEntity>();//证书关联的项目
        /// <summary>
        /// Result of querying the certificate by serial. Only element 0 is read, for CertStatus in
        /// GetKeyInfo and for KeyLength in GetOrderEntity.
        /// </summary>
        private RetEntity<List<CFCAEntity>> retQueryCertEntity = new RetEntity<List<CFCAEntity>>();//证书查询
        /// <summary>
        /// Packages offered for this key. The entry whose year equals cbYear's value supplies the
        /// price, the package id and the alias shown on panQr.
        /// </summary>
        private RetEntity<IList<PackageEntity>> retPackageListEntity = new RetEntity<IList<PackageEntity>>();//产品包列表

        /// <summary>
        /// GetKeyInfo clears isCert when the certificate expires more than three months from now,
        /// or when its queried status is not "4".
        /// </summary>
        bool isCert = true;
        /// <summary>
        /// Cleared when the user agrees to continue after the seal lookup returns "404".
        /// </summary>
        bool isSeal = true;

        /// <summary>
        /// Replaced from Program.configEntity.userEntity by Onit and BindJbr. AddUser writes the
        /// entered fields into it, and its ID image URLs become the first two order attachments.
        /// </summary>
        UserEntity userEntity = new UserEntity();//经办人信息
        /// <summary>
        /// Filled by btnFp_Click only when an invoice is requested, then sent by SubmitFp.
        /// </summary>
        FpEntity fpEntity = new FpEntity();

        /// <summary>
        /// Error text set by the background AddUser and AddOrder. Empty means success. It is reset
        /// at the start of each run and shown by workCompleted.
        /// </summary>
        private string msg_errorName = "";

        /// <summary>
        /// Product of type "01" in the package's product list. DeferCert reads its name to choose
        /// SM2 and its id for the download.
        /// </summary>
        private ProductEntity productCFCAEntity;//CA
        /// <summary>
        /// Product of type "02". When it is null, DeferCert finishes after the certificate alone;
        /// otherwise it runs the seal step.
        /// </summary>
        private ProductEntity productXSEntity;//签章
        /// <summary>
        /// PKCS#10 request text produced in DeferCert and sent as Csr.
        /// </summary>
        private RetEntity<string> retCsrEntity = new RetEntity<string>();//p10
        private RetEntity<IList<ProductEntity>> retProductListEntity = new RetEntity<IList<ProductEntity>>();//产品列表
        /// <summary>
        /// Downloaded certificate. Its SerialNo is kept in serialNo before installation.
        /// </summary>
        private RetEntity<CFCAEntity> retApplyCertEntity = new RetEntity<CFCAEntity>();//证书下载
        private RetEntity<string> retInstallCertEntity = new RetEntity<string>();//证书安装
        /// <summary>
        /// Holds the result of the certificate business update. On the path without a seal product
        /// it is overwritten by UpdaetOrderYbsl, so the completion check covers that call too.
        /// </summary>
        private RetEntity<object> retObjCertEntity = new RetEntity<object>();//证书业务更新
        /// <summary>
        /// Holds the result of the latest seal step that ran. Each step overwrites it and the chain
        /// stops at the first non-"200", so DeferCert's completion sees the step that failed.
        /// </summary>
        private RetEntity<object> retObjEntity = new RetEntity<object>();//保存JSON、签章申请、签章写入
        /// <summary>
        /// "UpdateAndDownload" sends the order's years in months and the old serial. DeferCert's
        /// completion switches it to "RenewAndDownload" when installation fails; that mode sends
        /// serialNo instead.
        /// </summary>
        private string CFCAApplyName = "UpdateAndDownload";//申请方法
        /// <summary>
        /// Serial of the most recently downloaded certificate, used as SerialNo under
        /// "RenewAndDownload".
        /// </summary>
        private string serialNo = "";

        /// <summary>
        /// Set only after every DeferCert step reports "200". DeferForm_FormClosing turns it into
        /// DialogResult.OK.
        /// </summary>
        private bool bSuccess = false;

        /// <summary>
        /// Read by GetSealModel. ApplyXsSeal sets "Apply" before building the model, which switches
        /// validtime, ywlx, remark and sealdata. DeferXsSeal sets it back to "Defer" after a
        /// successful write.
        /// </summary>
        private string XsApplyName = "Defer";
        private RetEntity<SyreRen.ShareSun.XS_API_Business> retXs_API_Business = new RetEntity<SyreRen.ShareSun.XS_API_Business>();

        /// <summary>
        /// Built from the controls by GetOrderEntity, then replaced by the server's copy in
        /// AddOrder. DeferCert and the seal methods read that copy.
        /// </summary>
        private OrderEntity orderEntity = new OrderEntity();
        /// <summary>
        /// Its data.orderid is used by CreateBar, timerPay_Tick and DeferCert, and its packageid
        /// selects the product list.
        /// </summary>
        private RetEntity<OrderEntity> retOrderEntity = new RetEntity<OrderEntity>();

        /// <summary>
        /// Last model built by GetSealModel. The RetEntity it returns holds this same object, so
        /// ApplyXsSeal's later edits to model reach the Apply request.
        /// </summary>
        private XsSealEntity model;

        /// <summary>
        /// Controls must exist before Onit and BindTap touch them. The key data is loaded later,
        /// from DeferForm_Shown.
        /// </summary>
        public DeferForm(StepEntity _stepEntity)
        {
            InitializeComponent();
            stepEntity = _stepEntity;
            // Onit brings panLoading to the front, so the loading panel covers the form until
            // GetKeyInfo's completion shows panKey.
            Onit();
            BindTap();
        }

        /// <summary>
        /// Wires the three back buttons. Each returns to the step before its own panel: panJbr to
        /// panKey, panFp to panJbr, and panQr to panFp.
        /// </summary>
        private void BindTap()
        {
            btnJbrPre.Click += ShowKey;
            btnFpPre.Click += ShowJbr;
            btnOrderPre.Click += ShowFp;
        }
        private void ShowKey(object sender, System.EventArgs e)
        {
            // All step panels are docked Fill on the form, so bringing one to the front is what
            // shows that step.
            panKey.BringToFront();
        }
        private void ShowJbr(object sender, System.EventArgs e)
        {
            panJbr.BringToFront();
        }
        private void ShowFp(object sender, System.EventArgs e)
        {
            panFp.BringToFront();
        }
        private void ShowYw(object sender, System.EventArgs e)
        {
        }

        private void ShowQr(object sender, System.EventArgs e)
        {
        }

        private void DeferForm_Shown(object sender, EventArgs e)
        {
            // Loading starts only after the form is visible, so panLoading is on screen while the
            // background calls run.
            GetKeyInfo();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Onit()
        {
            panLoading.BringToFront();
            // The stored user also prefills the panJbr fields through BindJbr below.
            userEntity = Program.configEntity.userEntity;

            Text = "CA延期";
            // labKeyNo starts empty. When SetSeal does not fill it, GetKeyInfo falls back to the
            // two key-number lookups.
            labKeyNo.Text = labSeal101.Text = labSeal102.Text = labSeal103.Text = "";
            BindJbr();
        }

        /// <summary>
        /// 准备工作
        /// 获取证书信息
        /// </summary>
        private void GetKeyInfo()
        {
            // The first delegate makes every service call and only stores results. The second
            // judges those results in a fixed order and touches the controls. The third reports
            // exceptions and closes the form.
            SyreRen.Form.BackWorkHelper.Run(() =>
            {
                // Starts at "200" and drops to "404" when the key has no signing certificate,
                // which skips all the later lookups.
                retCertEntity.code = "200";
                // The branch below runs with the first certificate whose UserAge is "签名", when
                // there is one.
                retCertEntity.data = Program.configEntity.lisCert.Where(u => u.UserAge == "签名").FirstOrDefault();
                if (retCertEntity.data == null)
                {
                    retCertEntity.code = "404";
                    retCertEntity.msg = "未获取到CA锁证书！";
                }

                if (retCertEntity.code == "200")
                {
                    // Status and item are fetched by the certificate's serial number.
                    retQueryCertEntity = CFCAApi.QueryCert(new CFCAEntity() { SerialNo = retCertEntity.data.SerialNumber });
                    retItemEntity = ItemApi.GetZSItemBySerialNumber(Program.configEntity.APP_ID, retCertEntity.data.SerialNumber, Program.configEntity.Access_Token);
                   
                    // "505" still goes on to the seal lookup, but the completion closes the form
                    // on it before any seal result is used.
                    if (retItemEntity.code == "200" || retItemEntity.code == "505")
                    {
                        retSealEntity = SyreRen.ShareSun.SealApplyHelper.GetSealInfos();
                        if (retSealEntity.code == "200")
                        {
                            retSealDeferEntity = SyreRen.ShareSun.SealDeferHelper.GetSealInfos_JSGGZY();
                        }
                    }
                }
            }, () =>
            {
                // Each failed check below warns under its own title and closes the form, so later
                // checks run only when earlier ones passed.
                if (retCertEntity.code != "200")
                {
                    SyreRen.Form.FormHelper.ShowWarning(retCertEntity.msg, "证书获取");
                    Close();
                    return;
                }

                // Example: an expiry five months from now clears isCert, and an expiry two months
                // from now leaves it true. DateTime.Parse needs NotAfterSystemTime in a parseable
                // form.
                if (DateTime.Parse(retCertEntity.data.NotAfterSystemTime) > DateTime.Now.AddMonths(3))
                {
                    isCert = false;
                }

                if (retQueryCertEntity.code != "200")
                {
                    SyreRen.Form.FormHelper.ShowWarning(retQueryCertEntity.msg, "证书查询");
                    Close();
                    return;
                }

                // A "200" query result is expected to hold at least one element, because only
                // data[0] is read.
                if (retQueryCertEntity.data[0].CertStatus != "4")
                {
                    isCert = false;
                }

                if (retItemEntity.code == "200" || retItemEntity.code == "505")
                {
                    if (retItemEntity.code == "505")
                    {
                        SyreRen.Form.FormHelper.ShowWarning(retItemEntity.msg + "，请联系客服QQ：4000000000!", "项目获取");
                        Close();
                        return;
                    }

                    if (retSealEntity.code == "200")
                    {
                        // SetCertInfo needs retSealEntity already at "200", so SetSeal fills the
                        // seal labels that GetPackageList then reads.
                        SetCertInfo();

                        // The defer-seal result is checked only after panKey has been filled. Any
                        // code other than "404" or "500" lets the wizard continue.
                        if (retSealDeferEntity.code == "404")
                        {
                            SyreRen.Form.FormHelper.ShowWarning("设备标签不一致，请联系客服QQ：4000000000！", "签章获取");
                            Close();
                        }
                        else if (retSealDeferEntity.code == "500")
                        {
                            SyreRen.Form.FormHelper.ShowWarning(retSealDeferEntity.msg, "签章获取");
                            Close();
                        }
                    }
                    else if (retSealEntity.code == "404")
                    {
                        // The user may continue without seal data. The seal panel is hidden and
                        // the seal labels are cleared, so GetPackageList queries without a seal
                        // project.
                        if (SyreRen.Form.FormHelper.ShowConfirm(retSealEntity.msg, "签章获取"))
                        {
                            panKeySeal.Visible = false;
                            labKeySealProjectName.Text = labKeySealDate.Text = "";
                            SetCertInfo();
                            isSeal = false;

                            // SetSeal did not run on this path, so labKeyNo is still the empty
                            // text set in Onit. Two device lookups are tried in turn, and the form
                            // closes only if both come back empty.
                            if (string.IsNullOrEmpty(labKeyNo.Text.Trim()))
                            {
                                labKeyNo.Text = SyreRen.USB.KeyHelper.GetKeyNoByOcxToChen().data;
                                if (string.IsNullOrEmpty(labKeyNo.Text.Trim()))
                                {
                                    labKeyNo.Text = SyreRen.USB.KeyHelper.GetKeyNoByHD_GetDevID().data;
                                    if (string.IsNullOrEmpty(labKeyNo.Text.Trim()))
                                    {
                                        SyreRen.Form.FormHelper.ShowWarning("锁号获取失败！，请联系客服QQ：4000000000!", "锁号获取");
                                        Close();
                                    }
                                }
                            }
                        }
                        else
                        {
                            SyreRen.Form.FormHelper.ShowWarning("签章信息获取失败", "签章获取");
                            Close();
                        }
                    }
                    else
                    {
                        // Any other seal result warns and closes the form.
                        SyreRen.Form.FormHelper.ShowWarning(retSealEntity.msg, "签章获取");
                        Close();
                    }
                }
                else
                {
                    SyreRen.Form.FormHelper.ShowWarning(retItemEntity.msg, "证书项目获取");
                    Close();
                    return;
                }
            }, (ex) =>
            {
                SyreRen.Form.FormHelper.ShowWarning(ex.Message, "锁内信息获取");
                Close();
            });
        }

        /// <summary>
        /// 签章数据申请
        /// </summary>
        /// <returns></returns>
        private RetEntity<XsSealEntity> TestSealSq()
        {
            RetEntity<XsSealEntity> obj = new RetEntity<XsSealEntity>();
            try
            {
                string[] arrTemp = retSealDeferEntity.data.Replace("@@@", "Δ").Split('Δ');
                XsSealEntity model = new XsSealEntity();
                model.ywid = Guid.NewGuid().ToString().Replace("-", "");
                model.ywlx = "3402";
                model.needfp = "1";
                model.email = "user@example.com";
                model.remark = "在线年检";
                model.paytype = "43";
                model.projectname = arrTemp[1];
                model.customername = arrTemp[2];
                model.ownedEnterprises = "1";
                model.receivables = "100";
                model.paperNum1 = retCertEntity.data.Zjhm;
                model.customerType = retCertEntity.data.CusType.Substring(1, 1);
                model.contactor = "";
                model.contactorNum = "";
                model.paperType1 = DicApi.GetZjlxCode(retCertEntity.data.Zjlx).Split('_')[0];

                model.validtime = "12";
                string sealdata = "";

                model.sealdata = sealdata.Trim('|');

                model.intime = DateTime.Now;

                obj.code = "200";
                obj.data = model;
            }
            catch (Exception ex)
            {
                obj.msg = "获取签章数据：" + ex.Message;
            }

            return obj;
        }

        /// <summary>
        /// 设置证书的内容
        /// </summary>
        private void SetCertInfo()
        {
            // cusType later decides invoice prefill ("01"), the hiding of two seal slots (not
            // "01") and the order's rylx ("02").
            stepEntity.cusType = retCertEntity.data.CusType;
            txtKeyCusName.Text = retCertEntity.data.CusName;
            txtKeyCusZjhm.Text = retCertEntity.data.Zjhm;
            labKeyCertDate.Text = retCertEntity.data.NotAfterSystemTime;
            labKeySerialNo.Text = retCertEntity.data.SerialNumber;
            labKeyItemName.Text = retItemEntity.data.name;
            // SetSeal must come before GetPackageList, because the package query depends on
            // labKeySealProjectName.
            if (retSealEntity.code == "200")
            {
                SetSeal(retSealEntity.data);
            }
            BindChk();
            // Every failure inside GetPackageList has already warned and closed the form.
            // Returning here skips the year binding and leaves panLoading in front.
            GetPackageList();
            if (retPackageListEntity.code != "200" || retPackageListEntity.data.Count == 0)
            {
                return;
            }
            // BindCb selects a year, which fills txtJine with that package's price before panKey
            // is shown.
            BindCb();
            panKey.BringToFront();
        }

        private void GetPackageList()
        {
            // Without a seal project only filter "01" is sent. With one the filter widens to
            // "01,02", and the project name may be mapped through LisBg.
            string packageFilterType = "01";
            string projectname = labKeySealProjectName.Text;
            if (!string.IsNullOrEmpty(labKeySealProjectName.Text))
            {
                packageFilterType = "01,02";
                // Entries in LisBg rename an old seal project. A match queries under newname and
                // marks trafficType "32", which later sends DeferCert to ApplyXsSeal.
                BgSealEntity item = Program.configEntity.LisBg.Where(u => u.oldname == projectname).FirstOrDefault();
                if (item != null)
                {
                    projectname = item.newname;
                    stepEntity.trafficType = "32";
                }
            }

            retPackageListEntity = PackageApi.GetPackageList("03", stepEntity.cusType, retItemEntity.data.id, "", Program.configEntity.Access_Token, packageFilterType, retCertEntity.data.CertType, projectname, "02");
            if (retPackageListEntity.code == "200")
            {
                if (retPackageListEntity.data.Count == 0)
                {
                    // An empty list with a seal project is retried with
                    // Program.configEntity.BGProject. Example: project "X" has no package but
                    // BGProject has some; trafficType becomes "32" and the seal is applied for
                    // anew instead of extended.
                    if (!string.IsNullOrEmpty(labKeySealProjectName.Text))
                    {
                        retPackageListEntity = PackageApi.GetPackageList("03", stepEntity.cusType, retItemEntity.data.id, "", Program.configEntity.Access_Token, packageFilterType, retCertEntity.data.CertType, Program.configEntity.BGProject, "02");
                        if (retPackageListEntity.code == "200")
                        {
                            if (retPackageListEntity.data.Count == 0)
                            {
                                SyreRen.Form.FormHelper.ShowWarning("未获取到对应的产品包，请联系客服QQ：4000000000！", "产品包获取");
                                Close();
                            }
                            else
                            {
                                stepEntity.trafficType = "32";
                            }
                        }
                        else
                        {
                            SyreRen.Form.FormHelper.ShowWarning(retPackageListEntity.msg, "产品包获取");
                            Close();
                        }
                    }
                    else
                    {
                        SyreRen.Form.FormHelper.ShowWarning(retPackageListEntity.msg, "产品包获取");
                        Close();
                    }
                }
            }
            else
            {
                SyreRen.Form.FormHelper.ShowWarning(retPackageListEntity.msg, "产品包获取");
                Close();
            }
        }

        /// <summary>
        /// 设置签章内容
        /// </summary>
        private void SetSeal(SyreRen.ShareSun.XS_API_SealInfo xs_API_SealInfo)
        {
            // These labels read retSealEntity.data, which is the same object both callers pass in.
            labKeySealProjectName.Text = retSealEntity.data.projectname;
            // The seal serial becomes the key number. GetOrderEntity stores it as oldkeyno and
            // DeferCert stores it as the certificate record's keyno.
            labKeyNo.Text = retSealEntity.data.serial;
            if (xs_API_SealInfo != null && xs_API_SealInfo.sealinfo != null)
            {
                DataTable dt = xs_API_SealInfo.sealinfo;

                if (dt.Rows.Count > 0)
                {
                    // Only the first row's sealtime is kept. It becomes the order's oldsealdate,
                    // which drives freemonth and the validtime of an "Apply" request.
                    labKeySealDate.Text = dt.Rows[0]["sealtime"].ToString();
                }
                // Only customer type "01" shows the second and third seal slots. The "8-造价师章" case
                // below turns slot 102 back on.
                if (stepEntity.cusType != "01")
                {
                    labKeySeal102.Visible = labKeySeal103.Visible = picKeySeal102.Visible = picKeySeal103.Visible = false;
                }
                foreach (DataRow _row in dt.Rows)
                {
                    string _sealName = _row["sealname"].ToString();//1-法定代表人公章、1-公章、2-法定代表人印鉴、2-法人印鉴、3-法定代表人签名、3-法人签名、4-个人签名、8-造价师章
                    // The prefix of sealname chooses the picture box, and names not listed are
                    // ignored. Rows are handled in table order, so a later row for the same slot
                    // replaces the earlier image.
                    switch (_sealName)
                    {
                        case "1-法定代表人公章":
                        case "1-公章":
                            SyreRen.ShareSun.SealApplyHelper.Base64StringToImage(_row["sealdata"].ToString(), picKeySeal101);
                            break;
                        case "2-法定代表人印鉴":
                        case "2-法人印鉴":
                            SyreRen.ShareSun.SealApplyHelper.Base64StringToImage(_row["sealdata"].ToString(), picKeySeal102);
                            break;
                        case "3-法定代表人签名":
                        case "3-法人签名":
                            SyreRen.ShareSun.SealApplyHelper.Base64StringToImage(_row["sealdata"].ToString(), picKeySeal103);
                            break;
                        case "4-个人签名":
                            labKeySeal101.Text = "个人签名";
                            SyreRen.ShareSun.SealApplyHelper.Base64StringToImage(_row["sealdata"].ToString(), picKeySeal101);
                            break;
                        case "8-造价师章":
                            labKeySeal102.Text = "造价师章";
                            labKeySeal102.Visible = picKeySeal102.Visible = true;
                            SyreRen.ShareSun.SealApplyHelper.Base64StringToImage(_row["sealdata"].ToString(), picKeySeal102);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 绑定年限下拉框
        /// </summary>
        private void BindCb()
        {
            // The handler is attached before SelectedIndex is set, so setting index 3 runs it and
            // fills txtJine. The dictionary must return at least four entries.
            DicApi.BindCb(cbYear, "henrytech_package_year", Program.configEntity.Access_Token, false, false);
            cbYear.SelectedValueChanged += CbYear_SelectedValueChanged;
            cbYear.SelectedIndex = 3;
        }

        private void CbYear_SelectedValueChanged(object sender, EventArgs e)
        {
            // Amount is cleared whenever no single package matches, and btnFp_Click refuses an
            // empty amount.
            if (string.IsNullOrEmpty(cbYear.SelectedValue.ToString()))
            {
                SyreRen.Form.FormHelper.ShowWarning("请选择延期年限！", "延期年限");
                txtJine.Text = "";
            }
            else
            {
                // Exactly one package must have the chosen year. Example: packages for years "1",
                // "2" and "3" with "2" selected put that package's price in txtJine; none or two
                // matches clear it.
                List<PackageEntity> lis = retPackageListEntity.data.Where(u => u.year == cbYear.SelectedValue.ToString()).ToList();
                if (lis.Count() == 0)
                {
                    SyreRen.Form.FormHelper.ShowWarning("未获取到对应的产品包，请联系客服QQ：4000000000！", "产品包获取");
                    txtJine.Text = "";
                }
                else if (lis.Count() > 1)
                {
                    SyreRen.Form.FormHelper.ShowWarning("获取到多个产品包，请联系客服QQ：4000000000！", "产品包获取");
                    txtJine.Text = "";
                }
                else
                {
                    txtJine.Text = lis[0].price;
                }
            }
        }

        /// <summary>
        /// 绑定多选
        /// </summary>
        private void BindChk()
        {
            // chkNeedFp is hidden and acts as the stored invoice choice. The radio buttons set it
            // and GetChkVal reads it later.
            DicApi.BindChk(chkNeedFp, 0, "henrytech_need_fp", Program.configEntity.Access_Token, "03");
            chkNeedFp.SelectedIndexChanged += ChkNeedFp_SelectedIndexChanged;
            // The Designer checks radioButton1 before these handlers are attached, so only later
            // changes reach chkNeedFp.
            radioButton1.CheckedChanged += radioButton_CheckedChanged;
            radioButton2.CheckedChanged += radioButton_CheckedChanged;
        }

        // 在事件处理程序中，检查控件的Checked属性以确定哪个RadioButton被选中  
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // 获取触发事件的RadioButton  
            RadioButton rb = sender as RadioButton;

            // 如果RadioButton的Checked属性为true，则说明它被选中了  
            if (rb.Checked)
            {
                // 获取RadioButton的Text属性中的文本值  
                string selectedValue = rb.Text.ToString();
                // Both the unchecked and the newly checked button raise CheckedChanged, and the
                // Checked test keeps only the new one. "需要" stores value "1"; the other button
                // stores "2".
                if (selectedValue == "需要")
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
            // The invoice field panel is visible only while the selected value is "1".
            if (chkNeedFp.SelectedValue.ToString() == "1")
            {
                panFpInfo.Visible = true;
            }
            else
            {
                panFpInfo.Visible = false;
            }
        }

        private void chkList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            CheckedListBox chkList = (sender as CheckedListBox);
            // Switch off other checked items  
            for (int i = 0; i < chkList.Items.Count; i++)
            {
                if (i != e.Index)
                    chkList.SetItemCheckState(i, CheckState.Unchecked);
            }
        }

        private void btnJbrSfz1_Click(object sender, EventArgs e)
        {
            // The picker button stays hidden while the image is chosen and read. It is shown again
            // on cancel, on error and on success.
            btnJbrSfz1.Visible = false;
            try
            {
                string filePath = SyreRen.File.FileHelper.SelectImg("身份证人像面", 884);
                if (string.IsNullOrEmpty(filePath))
                {
                    btnJbrSfz1.Visible = true;
                    return;
                }

                // CheckJbr reads pictJbrSfz1.Tag, which the Designer sets to "1" and which
                // CheckJbr treats as no image uploaded.
                SyreRen.Form.PicHelper.LoadImg(pictJbrSfz1, filePath);

                RetEntity<JObject> retData = BaiduApi.GetCardInfo(filePath, Program.configEntity.Access_Token);

                if (retData.code == "200")
                {
                    JObject obj = retData.data;
                    string image_status = obj["image_status"].Value<string>();
                    // Name and ID number are filled only when the recognition reports "normal".
                    // Other statuses show their name, and a failed call asks for manual entry
                    // while keeping the loaded image.
                    if (image_status == "normal")
                    {
                        string name = obj["words_result"]["姓名"]["words"].Value<string>();
                        string idcard = obj["words_result"]["公民身份号码"]["words"].ToString();
                        txtJbrName.Text = name;
                        txtJbrZjhm.Text = idcard;
                    }
                    else
                    {
                        SyreRen.Form.FormHelper.ShowWarning(BaiduApi.GetImage_StatusName(image_status), "身份证识别失败");
                    }
                }
                else
                {
                    SyreRen.Form.FormHelper.ShowWarning("请手动录入相关信息，报错原因：" + retData.msg, "身份证识别失败");
                }
            }
            catch (Exception ex)
            {
                SyreRen.Form.FormHelper.ShowWarning(ex.Message, "上传身份证人像面");
            }
            btnJbrSfz1.Visible = true;
        }

        private void btnJbrSfz2_Click(object sender, EventArgs e)
        {
            btnJbrSfz2.Visible = false;
            try
            {
                string filePath = SyreRen.File.FileHelper.SelectImg("身份证国徽面", 884);
                if (string.IsNullOrEmpty(filePath))
                {
                    btnJbrSfz2.Visible = true;
                    return;
                }

                // The second image gets no recognition; it is only loaded for CheckJbr and
                // AddUser.
                SyreRen.Form.PicHelper.LoadImg(pictJbrSfz2, filePath);

            }
            catch (Exception ex)
            {
                SyreRen.Form.FormHelper.ShowWarning(ex.Message, "上传身份证国徽面");
            }
            btnJbrSfz2.Visible = true;
        }

        private bool CheckJbr()
        {
            // Checks run in this order and stop at the first failure, which shows its own warning:
            // both images, then phone, name, ID number and email.
            if (pictJbrSfz1.Tag.ToString() == "1")
            {
                SyreRen.Form.FormHelper.ShowWarning("请上传身份证人像面", "经办人证件");
                return false;
            }
            else if (pictJbrSfz2.Tag.ToString() == "1")
            {
                SyreRen.Form.FormHelper.ShowWarning("请上传身份证国徽面", "经办人证件");
                return false;
            }
            else if (!SyreRen.Form.FormHelper.ValidateValue(txtJbrTel, SyreRen.Common.ValidateHelper.enumValidateType.手机号码, "手机号码"))
            {
                return false;
            }
            else if (!SyreRen.Form.FormHelper.ValidateEmpty(txtJbrName, "经办人姓名"))
            {
                return false;
            }
            else if (!SyreRen.Form.FormHelper.ValidateValue(txtJbrZjhm, SyreRen.Common.ValidateHelper.enumValidateType.身份证号码, "证件号码"))
            {
                return false;
            }
            else if (!SyreRen.Form.FormHelper.ValidateValue(txtJbrEmail, SyreRen.Common.ValidateHelper.enumValidateType.电子邮箱, "经办人邮箱"))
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
            // The user is saved only when the stored user lacks an id or either image URL.
            // Otherwise the step moves straight to panFp, and edited fields reach the order only
            // through GetOrderEntity.
            if (string.IsNullOrEmpty(userEntity.UserId) || string.IsNullOrEmpty(userEntity.SfzzmUrl) || string.IsNullOrEmpty(userEntity.SfzfmUrl))
            {
                // The next step opens only when AddUser left msg_errorName empty; workCompleted
                // shows the error otherwise.
                SyreRen.Form.BackWorkHelper.Run(AddUser, () =>
                {
                    workCompleted();
                    if (string.IsNullOrEmpty(msg_errorName))
                    {
                        ShowFpAfterJbr();
                    }
                }, errorAction);
                return;
            }
            ShowFpAfterJbr();
        }

        private void ShowFpAfterJbr()
        {
            // For customer type "01" the invoice title and tax number are prefilled from the key's
            // name and ID number. This runs on every pass and overwrites edits made earlier on
            // panFp.
            if (stepEntity.cusType == "01")
            {
                txtGmf_mc.Text = txtKeyCusName.Text.Trim();
                txtGmf_nssbh.Text = txtKeyCusZjhm.Text.Trim();
            }
            txtGmf_dzyx.Text = txtJbrEmail.Text.Trim();
            panFp.BringToFront();
        }

        private void workCompleted()
        {
            if (!string.IsNullOrEmpty(msg_errorName))
            {
                SyreRen.Form.FormHelper.ShowWarning(msg_errorName);
            }
        }

        private void errorAction(Exception ex)
        {
            SyreRen.Form.FormHelper.ShowWarning(ex.Message, "接口调用");
        }

        /// <summary>
        /// 添加用户
        /// </summary>
        private void AddUser()
        {
            msg_errorName = "";

            // Both uploads run before either result is checked. ImageLocation is a local path
            // after a pick, or FileUrl plus the stored path after BindJbr.
            RetEntity<FileEntity> retFile1 = FileApi.UpLoad(pictJbrSfz1.ImageLocation, Program.configEntity.Access_Token);
            RetEntity<FileEntity> retFile2 = FileApi.UpLoad(pictJbrSfz2.ImageLocation, Program.configEntity.Access_Token);
            if (retFile1.code == "200" && retFile2.code == "200")
            {
                userEntity.UserName = txtJbrName.Text.Trim();
                userEntity.Phonenumber = txtJbrTel.Text.Trim();
                userEntity.CardID = txtJbrZjhm.Text.Trim();
                userEntity.Email = txtJbrEmail.Text.Trim();
                userEntity.SfzzmUrl = retFile1.data.FilePath;
                userEntity.SfzfmUrl = retFile2.data.FilePath;
                RetEntity<UserEntity> retUser = UserApi.AddUser(userEntity, Program.configEntity.Access_Token);
                // On success the user is written back to the configuration and the cache. BindJbr
                // then shows it next time, and btnJbr_Click can skip the upload.
                if (retUser.code == "200")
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

        /// <summary>
        /// 进入经办人信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDw_Click(object sender, EventArgs e)
        {
            // No check on panKey; the key step only displays data.
            panJbr.BringToFront();
        }

        /// <summary>
        /// 绑定经办人信息
        /// </summary>
        private void BindJbr()
        {
            userEntity = Program.configEntity.userEntity;
            txtJbrTel.Text = userEntity.Phonenumber;
            txtJbrName.Text = userEntity.UserName;
            txtJbrZjhm.Text = userEntity.CardID;
            txtJbrEmail.Text = userEntity.Email;
            // A stored URL hides the picker and loads the image from Program.configEntity.FileUrl
            // plus the relative path.
            if (!string.IsNullOrEmpty(userEntity.SfzzmUrl)) { btnJbrSfz1.Visible = false; SyreRen.Form.PicHelper.LoadImg(pictJbrSfz1, Program.configEntity.FileUrl + userEntity.SfzzmUrl); }
            if (!string.IsNullOrEmpty(userEntity.SfzfmUrl)) { btnJbrSfz2.Visible = false; SyreRen.Form.PicHelper.LoadImg(pictJbrSfz2, Program.configEntity.FileUrl + userEntity.SfzfmUrl); }
        }

        /// <summary>
        /// 延期信息下一步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFp_Click(object sender, EventArgs e)
        {
            // The panJbr data is checked again, because the back buttons allow edits after that
            // step.
            if (!CheckJbr())
            {
                panJbr.BringToFront();
                return;
            }

            // Empty here means the chosen year did not match exactly one package.
            if (string.IsNullOrEmpty(txtJine.Text))
            {
                SyreRen.Form.FormHelper.ShowWarning("延期金额不能为空！", "金额");
                return;
            }

            // Only "1" requires title, tax number and email; address, phone, bank and account may
            // stay empty.
            string needFp = DicApi.GetChkVal(chkNeedFp);
            if (needFp == "1")
            {
                if (!SyreRen.Form.FormHelper.ValidateEmpty(txtGmf_mc, "发票抬头"))
                {
                    return;
                }
                if (!SyreRen.Form.FormHelper.ValidateEmpty(txtGmf_nssbh, "纳税人识别号"))
                {
                    return;
                }
                if (!SyreRen.Form.FormHelper.ValidateValue(txtGmf_dzyx, SyreRen.Common.ValidateHelper.enumValidateType.电子邮箱, "经办人邮箱"))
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

                // SubmitFp is started with no completion or error delegate, and the wizard moves
                // to panQr without waiting for it.
                SyreRen.Form.BackWorkHelper.Run(SubmitFp, null, null);
            }
            SetQr();
            panQr.BringToFront();
        }

        private void SetQr()
        {
            string needFp = DicApi.GetChkVal(chkNeedFp);
            labNeedFp.Text = needFp == "1" ? "需要" : "不需要";
            panQrFp.Visible = needFp == "1";
            if (needFp == "1")
            {
                labGmf_mc.Text = txtGmf_mc.Text;
                labGmf_nssbh.Text = txtGmf_nssbh.Text;
                // Pairs are joined with one space. Example: address "A" and phone "B" show as "A
                // B".
                labGmf_dwdz.Text = txtGmf_dwdz.Text + " " + txtGmf_dwdh.Text;
                labGmf_dwyh.Text = txtGmf_dwyh.Text + " " + txtGmf_dwzh.Text;
                labGmf_dzyx.Text = txtGmf_dzyx.Text;
            }
            labCusName.Text = txtKeyCusName.Text.Trim();
            labCusZjhm.Text = txtKeyCusZjhm.Text.Trim();
            labYear.Text = cbYear.SelectedValue.ToString();
            labJine.Text = txtJine.Text.Trim();
            labItemName.Text = retItemEntity.data.name;
            labSealName.Text = labKeySealProjectName.Text;
            // Alias of the first package whose year equals the selected value. btnFp_Click's
            // amount check means one such package exists.
            labPackName.Text = retPackageListEntity.data.Where(u => u.year == cbYear.SelectedValue.ToString()).FirstOrDefault().alias;
        }

        /// <summary>
        /// 提交发票
        /// </summary>
        private void SubmitFp()
        {
            FpApi.SubmitFp(fpEntity, Program.configEntity.Access_Token);
        }

        private void picSqd_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 提交订单
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            msg_errorName = "";
            panLoading.BringToFront();
            // The order is built here, before the background work, because GetOrderEntity reads
            // controls.
            GetOrderEntity();
            SyreRen.Form.BackWorkHelper.Run(AddOrder, () =>
            {
                workCompleted();
                // A failed order returns to panQr for another try; a successful one goes straight
                // to the payment code.
                if (!string.IsNullOrEmpty(msg_errorName))
                {
                    panQr.BringToFront();
                    return;
                }
                CreateBar();
            }, (ex) =>
            {
                errorAction(ex);
                panQr.BringToFront();
            });
        }
        private void CreateBar()
        {
            // The returned data is turned into a QR image. On failure only a warning appears:
            // panLoading stays in front and polling does not start.
            RetEntity<object> retbar = OrderApi.CreateBar(retOrderEntity.data.orderid, Program.configEntity.Access_Token);
            if (retbar.code == "200")
            {
                picPay.Image = SyreRen.File.QrCodeHelper.GenByZXingNet(retbar.data.ToString());

                panPay.BringToFront();
                // timerPay ticks every 1000 ms, as set in the Designer.
                timerPay.Enabled = true;
            }
            else
            {
                SyreRen.Form.FormHelper.ShowWarning(retbar.msg, "生成支付");
            }
        }

        /// <summary>
        /// 检测支付
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerPay_Tick(object sender, EventArgs e)
        {
            RetEntity<object> objPayState = OrderApi.IsPay(retOrderEntity.data.orderid, Program.configEntity.Access_Token);
            if (objPayState.code == "200")
            {
                // Other payment states keep the timer running. State "4" stops it before
                // DeferCert, so the extension starts only once.
                if (objPayState.data.ToString() == "4")
                {
                    timerPay.Enabled = false;
                    panLoading.BringToFront();

                    DeferCert();
                }
            }
            else
            {
                // A failed poll stops the timer. labRefresh_Click calls CreateBar again, which
                // restarts it.
                SyreRen.Form.FormHelper.ShowWarning(objPayState.msg, "支付");
                timerPay.Enabled = false;
            }
        }

        /// <summary>
        /// 年检
        /// </summary>
        private void DeferCert()
        {
            SyreRen.Form.BackWorkHelper.Run(() =>
            {
                //修改订单信息
                OrderApi.UpdateOrderStatus(orderEntity.orderid, Program.configEntity.Access_Token);
                // On failure the work returns at once, and the completion's first check reports
                // this result.
                retProductListEntity = ProductApi.GetProductListByPackageId(retOrderEntity.data.packageid, Program.configEntity.Access_Token);//获取产品列表
                if (retProductListEntity.code != "200")
                {
                    return;
                }

                // The package may hold one certificate product ("01") and one seal product ("02");
                // the first of each is used.
                productCFCAEntity = retProductListEntity.data.Where(u => u.type == "01").FirstOrDefault();
                productXSEntity = retProductListEntity.data.Where(u => u.type == "02").FirstOrDefault();

                // The work delegate updates labLoading through Invoke each time it changes the
                // progress text.
                labLoading.Invoke(new Action(() => labLoading.Text = "正在生成P10。。。"));
                //生成p10
                SyreRen.CFCA.CryptoAgentHelper cryptoAgentHelper = new SyreRen.CFCA.CryptoAgentHelper();
                cryptoAgentHelper.cspName = Program.configEntity.lisCsp[0];//选择csp
                // A product name containing "sm2" in any case selects SM2 at 256 bits. Otherwise
                // the old key length is reused; example: oldkeylength "2048" gives 2048.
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
                    CFCAEntity cfcaEntity = new CFCAEntity();
                    cfcaEntity.ApplyName = CFCAApplyName;
                    cfcaEntity.KeyLength = cryptoAgentHelper.keyLength;
                    cfcaEntity.Csr = retCsrEntity.data;
                    if (CFCAApplyName == "UpdateAndDownload")
                    {
                        // Years become months. Example: year "2" gives Period 24, sent with the
                        // old certificate's serial.
                        cfcaEntity.Period = int.Parse(orderEntity.year) * 12;
                        cfcaEntity.SerialNo = orderEntity.oldcetno;
                    }
                    else if (CFCAApplyName == "RenewAndDownload")
                    {
                        cfcaEntity.SerialNo = serialNo;
                    }

                    // The same ywid ties the download to the certificate business record written
                    // below.
                    string ywid = System.Guid.NewGuid().ToString().Replace("-", "");
                    labLoading.Invoke(new Action(() => labLoading.Text = "正在下载证书。。。"));
                    retApplyCertEntity = CFCAApi.DownloadCert(cfcaEntity, orderEntity.orderid, productCFCAEntity.id, ywid, Program.configEntity.Access_Token);

                    if (retApplyCertEntity.code == "200")
                    {
                        // The serial is kept before installing, so "RenewAndDownload" can use it
                        // if installation fails.
                        serialNo = retApplyCertEntity.data.SerialNo;
                        labLoading.Invoke(new Action(() => labLoading.Text = "正在安装证书。。。"));
                        retInstallCertEntity = cryptoAgentHelper.InstallCert(retApplyCertEntity.data);

                        // The business record is written whether installation succeeded or not.
                        // Status "1" marks success; "8" marks failure, with the message in bz.
                        YwEntity ywEntityCert = new YwEntity();
                        ywEntityCert.ywid = ywid;
                        ywEntityCert.orderId = orderEntity.orderid;
                        ywEntityCert.ywType = "01";
                        ywEntityCert.keyno = labKeyNo.Text;
                        ywEntityCert.ywlx = CFCAApplyName == "UpdateAndDownload" ? "03" : "21";
                        if (retInstallCertEntity.code == "200")
                        {
                            ywEntityCert.status = "1";
                        }
                        else
                        {
                            ywEntityCert.status = "8";
                            ywEntityCert.bz = retInstallCertEntity.msg;
                        }
                        labLoading.Invoke(new Action(() => labLoading.Text = "正在更新业务数据。。。"));
                        retObjCertEntity = YwApi.UpdaetYw(ywEntityCert, Program.configEntity.Access_Token);
                        // The old container is removed only after both the install and the
                        // business update return "200".
                        if (retInstallCertEntity.code == "200" && retObjCertEntity.code == "200")
                        {
                            //删除旧证书
                            OneCertHelper.DeleteContainer(orderEntity.oldkeyno, cryptoAgentHelper.cspName, cryptoAgentHelper.containerName);
                            //删除旧证书容器
                            SyreRen.USB.KeyContainersHelper.DelOldContainer(Program.configEntity.lisCert, cryptoAgentHelper.cspName);

                            if (productXSEntity == null)
                            {
                                orderEntity.ybsl = "1";
                                // Status is "10" when num equals the done count, otherwise "7".
                                // Example: num "1" with ybsl "1" gives "10". num comes from the
                                // server copy saved in AddOrder.
                                orderEntity.status = orderEntity.num == orderEntity.ybsl ? "10" : "7";
                                retObjCertEntity = OrderApi.UpdaetOrderYbsl(orderEntity, Program.configEntity.Access_Token);
                            }
                            else
                            {
                                //调用签章平台接口
                                if (stepEntity.trafficType == "32")
                                {
                                    ApplyXsSeal();
                                }
                                else
                                {
                                    DeferXsSeal();
                                }
                            }
                        }
                    }
                }
            }, () =>
            {
                // The checks follow the order of the work steps. The first failed one warns and
                // closes the form, so a later field is read only when every earlier step returned
                // "200".
                if (retProductListEntity.code != "200")
                {
                    SyreRen.Form.FormHelper.ShowWarning(retProductListEntity.msg, "产品列表获取");
                    Close();
                    return;
                }

                if (retCsrEntity.code != "200")
                {
                    SyreRen.Form.FormHelper.ShowWarning(retCsrEntity.msg, "p10生成");
                    Close();
                    return;
                }

                if (retApplyCertEntity.code != "200")
                {
                    SyreRen.Form.FormHelper.ShowWarning(retApplyCertEntity.msg, "证书申请");
                    Close();
                    return;
                }

                if (retInstallCertEntity.code != "200")
                {
                    SyreRen.Form.FormHelper.ShowWarning(retInstallCertEntity.msg, "证书写入");
                    // The mode changes only when installation fails, and the success path sets it
                    // back.
                    CFCAApplyName = "RenewAndDownload";
                    Close();
                    return;
                }
                else
                {
                    CFCAApplyName = "UpdateAndDownload";
                }

                if (retObjCertEntity.code != "200")
                {
                    SyreRen.Form.FormHelper.ShowWarning("证书业务更新状态失败：" + retObjCertEntity.msg, "证书业务更新");
                    Close();
                    return;
                }

                // Without a seal product the certificate is the whole job, so success is reported
                // here.
                if (productXSEntity == null)
                {
                    SyreRen.Form.FormHelper.ShowSuccess("延期成功，请把CA锁拔下来重插-延期");
                    Close();
                    return;
                }

                if (retObjEntity.code != "200")
                {
                    SyreRen.Form.FormHelper.ShowWarning("签章延期失败：" + retObjEntity.msg, "签章延期");
                    Close();
                    return;
                }

                SyreRen.Form.FormHelper.ShowSuccess("延期成功，请把CA锁拔下来重插-延期");
                // bSuccess makes DeferForm_FormClosing set DialogResult.OK for the caller.
                bSuccess = true;
                Close();
            },
            (ex) =>
            {
                // Exceptions in the work are reported without closing the form.
                SyreRen.Form.FormHelper.ShowWarning(ex.Message, "证书");
            });
        }

        private RetEntity<GarvedexEntity.XsSealEntity> GetSealModel()
        {
            RetEntity<GarvedexEntity.XsSealEntity> obj = new RetEntity<GarvedexEntity.XsSealEntity>();
            try
            {
                // model is recreated on every call, and the returned data is this same object.
                model = new XsSealEntity();
                RetEntity<IList<PackageFpEntity>> retData = new RetEntity<IList<PackageFpEntity>>();
                // The first price row of the package's "02" list becomes receivables. An empty
                // list or a failed call returns "获取价格失败！" with no "200" code.
                retData = PackageApi.GetPackageFpList(orderEntity.packageid, "02", Program.configEntity.Access_Token);
                if (retData.code == "200" && retData.data != null && retData.data.Count > 0)
                {
                    model.ywid = Guid.NewGuid().ToString().Replace("-", "");
                    model.ywlx = "3402";
                    model.needfp = orderEntity.needfp;
                    model.email = orderEntity.jbrEmail;
                    model.remark = "在线年检";
                    model.paytype = "43";
                    // Example: product name "A-B-C" gives "B". A name without "-" throws, and the
                    // catch below turns that into msg.
                    model.projectname = productXSEntity.name.Split('-')[1];
                    model.customername = orderEntity.cusname.Trim();
                    model.ownedEnterprises = "1";
                    model.receivables = retData.data[0].money;
                    model.paperNum1 = orderEntity.cuszjhm;
                    // Second character of the customer type. Example: "01" gives "1".
                    model.customerType = orderEntity.custype.Substring(1, 1);
                    model.contactor = orderEntity.jbrName;
                    model.contactorNum = orderEntity.jbrTelphone;
                    model.paperType1 = orderEntity.cuszjlx.Split('_')[0];

                    // Example: year "2" gives "24", unless the "Apply" branch below replaces it.
                    model.validtime = (int.Parse(orderEntity.year) * 12).ToString();
                    string sealdata = "";
                    if (XsApplyName == "Apply")
                    {
                        // Adds the interval DateHelper reports in "M" units up to the old seal
                        // date to the ordered months. Example: an interval of 5 and year "1" give
                        // "17".
                        model.validtime = (DateHelper.GetIntervalOf2DateTime(System.DateTime.Now, DateTime.Parse(orderEntity.oldsealdate), "M") + int.Parse(orderEntity.year) * 12).ToString();
                        model.ywlx = "3401";
                        model.remark = "在线接口新办";

                        DataTable dtCert = retSealEntity.data.sealinfo;
                        foreach (DataRow row in dtCert.Rows)
                        {
                            string sealName = row["sealname"].ToString();
                            // Each row adds "name,data|", and the trailing '|' is trimmed.
                            // Example: two rows give "n1,d1|n2,d2"; the "Defer" path sends an
                            // empty string.
                            sealdata += sealName + "," + row["sealdata"].ToString() + "|";
                        }
                    }
                    model.sealdata = sealdata.Trim('|');
                    model.intime = System.DateTime.Now;

                    obj.code = "200";
                    obj.data = model;
                }
                else
                {
                   obj.msg = "获取价格失败！";
                }
            }
            catch (Exception ex)
            {
                obj.msg = "获取签章数据：" + ex.Message;
            }

            return obj;
        }

        /// <summary>
        /// 申请签章
        /// </summary>
        private void ApplyXsSeal()
        {
            // Set before GetSealModel so the model is built with the application values.
            XsApplyName = "Apply";
            labLoading.Invoke(new Action(() => labLoading.Text = "正在获取签章数据。。。"));
            RetEntity<XsSealEntity> xsData = GetSealModel();
            // Written after the build so these values reach Apply through the shared model.
            model.projectname = productXSEntity.name.Split('-')[1];
            // Part after "_". Example: "1_22" gives "22".
            model.typesOfPersonnel = orderEntity.rylx.Split('_')[1];
            if (xsData.code == "200")
            {
                labLoading.Invoke(new Action(() => labLoading.Text = "正在申请签章。。。"));
                retObjEntity = SyreRen.ShareSun.SealApplyHelper.Apply(xsData.data);//申请签章
                if (retObjEntity.code == "200")
                {
                    //签章申请成功
                    //解析businessid和序列号
                    string strTemp = Base64Helper.DecodeBase64("gbk", retObjEntity.data.ToString());
                    string businessid = XmlHelper.GetXmlNodeText(strTemp, "business/businessid");
                    model.businessid = businessid;
                    model.keysn = XmlHelper.GetXmlNodeText(strTemp, "business/keysn");
                    //保存业务数据至服务器
                    YwEntity ywEntityXs = new YwEntity();
                    ywEntityXs.ywid = xsData.data.ywid;
                    // The raw reply is saved with the record and passed to Write. It is then
                    // cleared, before the later UpdaetYw call.
                    ywEntityXs.xsXml = retObjEntity.data.ToString();
                    ywEntityXs.orderId = orderEntity.orderid;
                    ywEntityXs.ywType = "02";
                    ywEntityXs.keyno = model.keysn;
                    ywEntityXs.productId = productXSEntity.id;
                    ywEntityXs.ywlx = "01";
                    labLoading.Invoke(new Action(() => labLoading.Text = "正在更新业务数据。。。"));
                    retObjEntity = YwApi.AddXsYw(ywEntityXs, Program.configEntity.Access_Token);
                    if (retObjEntity.code == "200")
                    {
                        //写章
                        labLoading.Invoke(new Action(() => labLoading.Text = "正在写章。。。"));
                        retObjEntity = SyreRen.ShareSun.SealApplyHelper.Write(ywEntityXs.xsXml);//写章
                        ywEntityXs.xsXml = "";
                        if (retObjEntity.code == "200")
                        {
                            ywEntityXs.status = "1";
                            //需要发票且收取金额
                            if (decimal.Parse(xsData.data.receivables) > 0.00m)
                            {
                                YwFpEntity ywFpEntity = new YwFpEntity();
                                ywFpEntity.businessid = businessid;
                                ywFpEntity.orderid = orderEntity.orderid;
                                ywFpEntity.ywId = ywEntityXs.ywid;
                                ywFpEntity.itemId = orderEntity.itemid;
                                ywFpEntity.productPackageId = orderEntity.packageid;
                                ywFpEntity.productPackagePriceId = productXSEntity.id;
                                // needfp "1" uses the order's buyer fields. Otherwise the
                                // customer's ID number and name are used, with the entered email
                                // or a fixed fallback address.
                                if (orderEntity.needfp == "1")
                                {
                                    ywFpEntity.gmfNssbh = orderEntity.gmfNssbh;
                                    ywFpEntity.gmfMc = orderEntity.gmfMc;
                                    ywFpEntity.gmfDzdh = orderEntity.gmfDz + " " + orderEntity.gmfDh;
                                    ywFpEntity.gmfYhzh = orderEntity.gmfYh + " " + orderEntity.gmfZh;
                                    ywFpEntity.gmfDzyx = orderEntity.gmfDzyx;
                                }
                                else
                                {
                                    ywFpEntity.gmfNssbh = orderEntity.cuszjhm;
                                    ywFpEntity.gmfMc = orderEntity.cusname;
                                    ywFpEntity.gmfDzdh = "";
                                    ywFpEntity.gmfYhzh = "";
                                    ywFpEntity.gmfDzyx = string.IsNullOrEmpty(txtJbrEmail.Text.Trim()) ? "user@example.com" : txtJbrEmail.Text.Trim();
                                }
                                ywFpEntity.fpstate = "0";
                                ywFpEntity.ywstate = "4";
                                ywFpEntity.needfp = orderEntity.needfp;
                                ywFpEntity.fpType = "01";
                                ywFpEntity.jshj = xsData.data.receivables;
                                ywFpEntity.fpqqlsh = "XS" + ywEntityXs.ywid; ;
                                ywFpEntity.result = businessid;
                                // InvoiceFp fills ywFpEntity by reference, and the result is
                                // attached to the business record.
                                SyreRen.ShareSun.SealApplyHelper.InvoiceFp(ref ywFpEntity);
                                ywEntityXs.fpinfo = ywFpEntity;
                            }
                            labLoading.Invoke(new Action(() => labLoading.Text = "正在更新业务数据。。。"));
                            //更新业务的状态
                            retObjEntity = YwApi.UpdaetYw(ywEntityXs, Program.configEntity.Access_Token);
                            if (retObjEntity.code == "200")
                            {
                                orderEntity.ybsl = "1";
                                orderEntity.status = orderEntity.num == orderEntity.ybsl ? "10" : "7";
                                //更新办理项目进入完成状态
                                retObjEntity = OrderApi.UpdaetOrderYbsl(orderEntity, Program.configEntity.Access_Token);
                            }
                        }
                    }
                }
            }
            else
            {
                // A failed model build is copied into retObjEntity so the completion reports it
                // under the seal check.
                retObjEntity.code = xsData.code;
                retObjEntity.msg = xsData.msg;
            }

        }

        /// <summary>
        /// 延期签章数据
        /// </summary>
        private void DeferXsSeal()
        {
            labLoading.Invoke(new Action(() => labLoading.Text = "正在获取签章数据。。。"));
            RetEntity<XsSealEntity> xsData = GetSealModel();
            if (xsData.code == "200")
            {
                labLoading.Invoke(new Action(() => labLoading.Text = "正在申请签章。。。"));
                // Differs from ApplyXsSeal: it calls Defer, records ywlx "03" and writes by
                // businessid rather than by the XML.
                retObjEntity = SyreRen.ShareSun.SealDeferHelper.Defer(xsData.data);
                if (retObjEntity.code == "200")
                {
                    //签章延期申请成功
                    //解析businessid和序列号
                    string strTemp = Base64Helper.DecodeBase64("gbk", retObjEntity.data.ToString());
                    string businessid = XmlHelper.GetXmlNodeText(strTemp, "business/businessid");

                    model.businessid = businessid;
                    model.keysn = XmlHelper.GetXmlNodeText(strTemp, "business/keysn");
                    //保存业务数据至服务器
                    YwEntity ywEntityXs = new YwEntity();
                    ywEntityXs.ywid = xsData.data.ywid;
                    ywEntityXs.xsXml = retObjEntity.data.ToString();
                    ywEntityXs.orderId = orderEntity.orderid;
                    ywEntityXs.ywType = "02";
                    ywEntityXs.keyno = model.keysn;
                    ywEntityXs.productId = productXSEntity.id;
                    ywEntityXs.ywlx = "03";
                    labLoading.Invoke(new Action(() => labLoading.Text = "正在更新业务数据。。。"));
                    retObjEntity = YwApi.AddXsYw(ywEntityXs, Program.configEntity.Access_Token);
                    if (retObjEntity.code == "200")
                    {
                        //写章
                        labLoading.Invoke(new Action(() => labLoading.Text = "正在延期签章。。。"));
                        retObjEntity = SyreRen.ShareSun.SealDeferHelper.Write(businessid);//写章
                        ywEntityXs.xsXml = "";
                        if (retObjEntity.code == "200")
                        {
                            ywEntityXs.status = "1";

                            XsApplyName = "Defer";
                            // Unlike the apply path, an invoice is issued whatever the amount, and
                            // the buyer fields come from the panFp text boxes.
                            YwFpEntity ywFpEntity = new YwFpEntity();
                            ywFpEntity.businessid = businessid;
                            ywFpEntity.orderid = orderEntity.orderid;
                            ywFpEntity.ywId = ywEntityXs.ywid;
                            ywFpEntity.itemId = orderEntity.itemid;
                            ywFpEntity.productPackageId = orderEntity.packageid;
                            ywFpEntity.productPackagePriceId = productXSEntity.id;
                            if (orderEntity.needfp == "1")
                            {
                                ywFpEntity.gmfNssbh = txtGmf_nssbh.Text.Trim();
                                ywFpEntity.gmfMc = txtGmf_mc.Text.Trim();
                                ywFpEntity.gmfDzdh = txtGmf_dwdz.Text.Trim() + " " + txtGmf_dwdh.Text.Trim();
                                ywFpEntity.gmfYhzh = txtGmf_dwyh.Text.Trim() + " " + txtGmf_dwzh.Text.Trim();
                                ywFpEntity.gmfDzyx = txtGmf_dzyx.Text.Trim();
                            }
                            else
                            {
                                ywFpEntity.gmfNssbh = orderEntity.cuszjhm;
                                ywFpEntity.gmfMc = orderEntity.cusname;
                                ywFpEntity.gmfDzdh = "";
                                ywFpEntity.gmfYhzh = "";
                                ywFpEntity.gmfDzyx = string.IsNullOrEmpty(txtJbrEmail.Text.Trim()) ? "user@example.com" : txtJbrEmail.Text.Trim();
                            }
                            ywFpEntity.fpstate = "0";
                            ywFpEntity.ywstate = "4";
                            ywFpEntity.needfp = orderEntity.needfp;
                            ywFpEntity.fpType = "01";
                            ywFpEntity.jshj = xsData.data.receivables;
                            ywFpEntity.fpqqlsh = "XS" + ywEntityXs.ywid; ;
                            ywFpEntity.result = businessid;

                            SyreRen.ShareSun.SealDeferHelper.InvoiceFp(ref ywFpEntity);
                            ywEntityXs.fpinfo = ywFpEntity;
                            labLoading.Invoke(new Action(() => labLoading.Text = "正在更新业务数据。。。"));
                            //更新业务的状态
                            retObjEntity = YwApi.UpdaetYw(ywEntityXs, Program.configEntity.Access_Token);
                            if (retObjEntity.code == "200")
                            {
                                orderEntity.ybsl = "1";
                                orderEntity.status = orderEntity.num == orderEntity.ybsl ? "10" : "7";
                                //更新办理项目进入完成状态
                                retObjEntity = OrderApi.UpdaetOrderYbsl(orderEntity, Program.configEntity.Access_Token);
                            }
                        }
                    }
                }
            }
            else
            {
                retObjEntity.code = xsData.code;
                retObjEntity.msg = xsData.msg;
            }
        }

        private void GetOrderEntity()
        {
            // trafficType may be "32" from GetPackageList.
            orderEntity.ordertype = stepEntity.trafficType;
            orderEntity.ishs = "2";
            orderEntity.userid = userEntity.UserId;
            orderEntity.createUserId = Program.configEntity.UserID;
            orderEntity.status = "2";

            orderEntity.custype = stepEntity.cusType;
            orderEntity.cusname = txtKeyCusName.Text.Trim();
            // labCusName was filled by SetQr on the way to panQr.
            orderEntity.oldcusname = labCusName.Text;
            // The old key, certificate and seal fields come from the panKey labels.
            orderEntity.oldkeyno = labKeyNo.Text;
            orderEntity.oldcetno = labKeySerialNo.Text;
            orderEntity.oldprojectname = labKeySealProjectName.Text;
            orderEntity.oldsealdate = labKeySealDate.Text;
            orderEntity.olddate = labKeyCertDate.Text;
            orderEntity.cuszjlx = DicApi.GetZjlxCode(retCertEntity.data.Zjlx);
            orderEntity.cuszjhm = txtKeyCusZjhm.Text.Trim();
            orderEntity.payType = "01";

            orderEntity.needfp = DicApi.GetChkVal(chkNeedFp);

            orderEntity.num = "1";
            // btnFp_Click already made sure this year matched exactly one package, so the package
            // lookup below finds one.
            orderEntity.year = cbYear.SelectedValue.ToString();
            orderEntity.jine = txtJine.Text.Trim();
            orderEntity.payTime = System.DateTime.Now.ToString();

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
            // Parsed by DeferCert as the key length for requests that are not SM2.
            orderEntity.oldkeylength = retQueryCertEntity.data[0].KeyLength.ToString();
            orderEntity.itemid = retItemEntity.data.id;
            orderEntity.packageid = retPackageListEntity.data.Where(u => u.year == cbYear.SelectedValue.ToString()).FirstOrDefault().id;
            orderEntity.sendLx = "2";
            if (stepEntity.cusType == "02")
            {
                orderEntity.rylx = "99_53";
            }
            else
            {
                orderEntity.rylx = "1_22";
            }
            // freemonth is sent only when a seal date exists: the interval DateHelper reports in
            // "M" units from now to that date.
            if (!string.IsNullOrEmpty(orderEntity.oldsealdate))
            {
                orderEntity.freemonth = DateHelper.GetIntervalOf2DateTime(DateTime.Now, DateTime.Parse(orderEntity.oldsealdate), "M").ToString();
            }
            // Only a 1024-bit certificate marks oldcspname "1".
            orderEntity.oldcspname = retCertEntity.data.Keybits == 1024 ? "1" : "";
        }
        /// <summary>
        /// 添加订单
        /// </summary>
        private void AddOrder()
        {
            GetOrderFile();
            orderEntity.orderFiles = lisOrderFiles;
            retOrderEntity = OrderApi.AddOrder(orderEntity, Program.configEntity.Access_Token);
            if (retOrderEntity.code != "200")
            {
                msg_errorName = retOrderEntity.msg;
                return;
            }
            // The server's copy replaces the local order, so its orderid and other server-set
            // fields are used from here on.
            orderEntity = retOrderEntity.data;

        }

        /// <summary>
        /// Rebuilt by GetOrderFile for each order attempt.
        /// </summary>
        private List<OrderFileEntity> lisOrderFiles = new List<OrderFileEntity>();

        /// <summary>
        /// 获取订单附件
        /// </summary>
        private void GetOrderFile()
        {
            // Cleared first so a repeated order does not duplicate attachments.
            lisOrderFiles.Clear();
            OrderFileEntity file = new OrderFileEntity();
            file.fileType = "05";
            file.filePath = userEntity.SfzzmUrl;
            lisOrderFiles.Add(file);

            file = new OrderFileEntity();
            file.fileType = "06";
            file.filePath = userEntity.SfzfmUrl;
            lisOrderFiles.Add(file);

            // Each seal row becomes an attachment whose filePath carries the image data, marked by
            // base64 "1". Example: "1-公章" gives fileType "21" and fileName "公章".
            if (retSealEntity.code == "200")
            {
                SyreRen.ShareSun.XS_API_SealInfo xsSeal = retSealEntity.data;
                if (xsSeal != null && xsSeal.sealinfo != null)
                {
                    DataTable dtCert = xsSeal.sealinfo;
                    foreach (DataRow row in dtCert.Rows)
                    {
                        file = new OrderFileEntity();
                        file.base64 = "1";
                        file.filePath = row["sealdata"].ToString();
                        string sealName = row["sealname"].ToString();
                        file.fileType = "2" + sealName.Split('-')[0];
                        file.fileName = sealName.Split('-')[1];

                        lisOrderFiles.Add(file);
                    }
                }
            }
        }

        private void DeferForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping the timer prevents payment polls after the form has closed.
            timerPay.Enabled = false;
            if (bSuccess)
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void DeferForm_Load(object sender, EventArgs e)
        {
            // On screens under 800 pixels high the form scrolls over a 988 by 800 minimum area.
            if (Program.configEntity.ScreenHeight < 800)
            {
                this.AutoScroll = true;
                this.AutoScrollMinSize = new Size(988, 800);
                this.AutoScrollMargin = new Size(10, 10);
            }
        }

        private void DeferForm_Layout(object sender, LayoutEventArgs e)
        {
        }

        private void btnChangeTel_Click(object sender, EventArgs e)
        {
            // Deletes the cached user file under Cache in the start folder and clears the access
            // token. The main form is then told to run ShowYwbl before this form closes.
            SyreRen.File.FileHelper.DelFile(System.Windows.Forms.Application.StartupPath + "\\Cache\\User.txt");
            Program.configEntity.Access_Token = "";
            ((MainForm)Application.OpenForms["MainForm"]).ShowYwbl();
            Close();
        }

        private void labRefresh_Click(object sender, EventArgs e)
        {
            // Regenerates the QR code for the same order and restarts polling when that succeeds.
            CreateBar();
        }
    }
}
