/*
 * Runs a certificate and seal renewal for one order while showing a loading overlay. Shown starts
 * GetOrderDetail, which fetches the order, its business records and its products, and checks that
 * the key's signing certificate belongs to the order. DoWork then either runs ApplyCert, which
 * creates a key request, downloads and installs the certificate and then runs the seal step, or
 * runs only ApplySeal or DeferXsSeal. Each stage runs its remote calls in the first BackWorkHelper
 * delegate and stores the results in the ret* fields. The second delegate reads those fields,
 * shows the first failure or a success message, and closes the form.
 */
using System;
using System.Windows.Forms;
using GarvedexEntity;
using SyreRen.Form;
using System.Collections.Generic;
using ElvaRio;
using SyreRen.EncDec;
using SyreRen.Xml;
using System.Linq;
using SyreRen.Cert;
using SyreRen.USB;

namespace LanveRia.Ywbl
{
    public partial class DeferApplyBlForm : Form
    {
        /// <summary>
        /// Order key passed to the constructor; every remote lookup and update in this form is made
        /// for this order.
        /// </summary>
        private string orderid;

        /// <summary>
        /// Product of type "01" from the order's package. When it is present, DoWork runs
        /// ApplyCert; when it is null, only the seal step runs.
        /// </summary>
        private ProductEntity productCFCAEntity;
        /// <summary>
        /// Product of type "02". Its name and id feed the seal request and business records, and
        /// when it is null, ApplyCert finishes the order without a seal step.
        /// </summary>
        private ProductEntity productXSEntity;
        private OrderEntity orderEntity;
        /// <summary>
        /// Set by GetSealModel and then changed by ApplyXsSeal and DeferXsSeal, which copy
        /// businessid and keysn into it after the seal call.
        /// </summary>
        private XsSealEntity model;
        /// <summary>
        /// These results are written inside the background delegate and read in the completion
        /// delegate. They start as empty objects so that .code can be read even for steps that
        /// never ran.
        /// </summary>
        private RetEntity<OrderEntity> retOrderEntity = new RetEntity<OrderEntity>();
        private RetEntity<IList<ProductEntity>> retProductListEntity = new RetEntity<IList<ProductEntity>>();
        private RetEntity<YwEntity> retNewestYwEntity = new RetEntity<YwEntity>();
        private RetEntity<List<YwEntity>> retYwListEntity = new RetEntity<List<YwEntity>>();

        /// <summary>
        /// Chooses between a new application and a renewal in ApplyCert. GetOrderDetail switches it
        /// to renewal when the newest business record has status "8".
        /// </summary>
        private string CFCAApplyName = "ApplyAndDownload";
        /// <summary>
        /// Serial sent with a renewal: the order's old certificate serial by default, or the serial
        /// of the newest record. ApplyCert overwrites it with the serial of the certificate it
        /// downloads.
        /// </summary>
        private string serialNo = "";
        /// <summary>
        /// Only the value "Apply" makes GetSealModel copy the seal label texts into sealdata.
        /// ApplyXsSeal and DeferXsSeal set it before calling GetSealModel.
        /// </summary>
        private string XsApplyName = "Defer";

        private RetEntity<IList<CAEntity>> retCAListEntity = new RetEntity<IList<CAEntity>>();
        private RetEntity<CAEntity> retCAEntity = new RetEntity<CAEntity>();
        private RetEntity<string> retCsrEntity = new RetEntity<string>();
        private RetEntity<CFCAEntity> retApplyCertEntity = new RetEntity<CFCAEntity>();
        private RetEntity<string> retInstallCertEntity = new RetEntity<string>();
        private RetEntity<object> retObjCertEntity = new RetEntity<object>();
        private RetEntity<object> retObjEntity = new RetEntity<object>();
        /// <summary>
        /// The form only stores the order id here. All loading waits for Shown, so the window is
        /// visible before any remote call starts.
        /// </summary>
        public DeferApplyBlForm(string _orderid)
        {
            InitializeComponent();
            orderid = _orderid;
        }
        private void DeferApplyBlForm_Shown(object sender, EventArgs e)
        {
            // Runs only from Shown, so the whole flow starts once per time the form is displayed.
            GetOrderDetail();
        }
        private void GetOrderDetail()
        {
            BackWorkHelper.Run(() =>
            {
                // Order status is updated before the detail is read, and its return value is
                // ignored. The fetched detail therefore already reflects that update.
                ElvaRio.OrderApi.UpdateOrderStatus(orderid, Program.configEntity.Access_Token);
                retOrderEntity = ElvaRio.OrderApi.GetOrderDetail(orderid, Program.configEntity.Access_Token);
                // The other three lookups run only if the order detail arrived. If it did not,
                // their fields keep their initial values and the completion delegate reports only
                // the order failure.
                if (retOrderEntity.code == "200")
                {
                    orderEntity = retOrderEntity.data;
                    YwEntity newYwEntity = new YwEntity();
                    newYwEntity.orderId = orderEntity.orderid;
                    retYwListEntity = ElvaRio.OrderApi.GetYwList(newYwEntity, Program.configEntity.Access_Token);
                    retProductListEntity = ElvaRio.ProductApi.GetProductListByPackageId(retOrderEntity.data.packageid, Program.configEntity.Access_Token);
                    retNewestYwEntity = YwApi.GetNewestYw(orderEntity.orderid, Program.configEntity.Access_Token);
                }
            }, () =>
            {
                if (retOrderEntity.code == "200")
                {
                    orderEntity = retOrderEntity.data;
                    // Failures are checked in a fixed order: newest business record, then business
                    // list, then certificate, then products. Only the first failure found is shown
                    // before the form closes.
                    if (retNewestYwEntity.code == "500")
                    {
                        FormHelper.ShowWarning(retNewestYwEntity.msg, "订单最新业务详情获取");
                        Close();
                    }
                    else if (retYwListEntity.code == "500")
                    {
                        FormHelper.ShowWarning(retYwListEntity.msg, "订单业务获取");
                        Close();
                    }
                    else
                    {
                        // Uses the first certificate in the configured list whose UserAge equals
                        // "签名". If there is no such certificate, nothing can be checked.
                        var certificateModel = Program.configEntity.lisCert.Where(u => u.UserAge == "签名").FirstOrDefault();
                        if (certificateModel == null)
                        {
                            FormHelper.ShowWarning("未获取到CA锁证书！", "证书获取");
                            Close();
                        }
                        else if (orderEntity.oldcetno != certificateModel.SerialNumber && retYwListEntity.data.Where(u => u.serialno == certificateModel.SerialNumber).Count() == 0)
                        {
                            FormHelper.ShowWarning("CA锁内证书和业务证书不匹配！", "证书获取");
                            Close();
                        }
                        else
                        {
                            serialNo = orderEntity.oldcetno;
                            // A certificate already issued for this order whose install failed
                            // (status "8") is renewed by its serial instead of applied for again.
                            if (retNewestYwEntity.data != null && retNewestYwEntity.data.status == "8")
                            {
                                CFCAApplyName = "RenewAndDownload";
                                serialNo = retNewestYwEntity.data.serialno;
                            }
                            if (retProductListEntity.code == "200")
                            {
                                // FirstOrDefault keeps only the first product of each type. A
                                // missing type gives null, and that null later decides which steps
                                // run.
                                productCFCAEntity = retProductListEntity.data.Where(u => u.type == "01").FirstOrDefault();
                                productXSEntity = retProductListEntity.data.Where(u => u.type == "02").FirstOrDefault();
                                if (productXSEntity != null)
                                {
                                    // For customer type "01", three images are loaded with file
                                    // types "21", "22" and "23". For other types, two images are
                                    // loaded with file types "24" and "28", the labels are renamed
                                    // and the third image is hidden. The texts of the hidden
                                    // labSeal10x labels are later read into the seal request.
                                    if (orderEntity.custype == "01")
                                    {
                                        PicHelper.LoadLabImg(picSeal101, labSeal101, orderEntity.orderFiles, "21", Program.configEntity.FileUrl);
                                        PicHelper.LoadLabImg(picSeal102, labSeal102, orderEntity.orderFiles, "22", Program.configEntity.FileUrl);
                                        PicHelper.LoadLabImg(picSeal103, labSeal103, orderEntity.orderFiles, "23", Program.configEntity.FileUrl);
                                    }
                                    else
                                    {
                                        labSealName1.Text = "个人签名";
                                        labSealName2.Text = "造价师章";
                                        PicHelper.LoadLabImg(picSeal101, labSeal101, orderEntity.orderFiles, "24", Program.configEntity.FileUrl);
                                        PicHelper.LoadLabImg(picSeal102, labSeal102, orderEntity.orderFiles, "28", Program.configEntity.FileUrl);
                                        picSeal103.Visible = labSealName3.Visible = false;
                                    }
                                }
                                // The seal images are loaded before DoWork. GetSealModel reads the
                                // label texts, so that read depends on this order.
                                DoWork();
                            }
                            else
                            {
                                FormHelper.ShowWarning(retProductListEntity.msg, "订单产品列表获取失败");
                                Close();
                            }
                        }
                    }
                }
                else
                {
                    FormHelper.ShowWarning(retOrderEntity.msg, "订单详情获取");
                    Close();
                }
            }, ex =>
            {
                FormHelper.ShowWarning(ex.Message, "订单详情获取");
                Close();
            });
        }
        /// <summary>
        /// Starts the renewal after GetOrderDetail succeeds. The loading panel is brought forward
        /// and repainted before the background work, so it is visible during the remote calls.
        /// </summary>
        private void DoWork()
        {
            panLoading.BringToFront();
            panLoading.Refresh();
            // ApplyCert runs the seal step itself after a successful install. This branch covers
            // only orders without a type "01" product.
            if (productCFCAEntity != null)
                ApplyCert();
            else
                BackWorkHelper.Run(() =>
                {
                    // Order type "35" runs a fresh seal application; any other type extends the
                    // existing seal.
                    if (orderEntity.ordertype == "35")
                        ApplyXsSeal();
                    else
                        DeferXsSeal();
                }, () =>
                {
                    // retObjEntity holds the result of the last seal call that was reached, so its
                    // message names the step that stopped the chain.
                    if (retObjEntity.code != "200")
                    {
                        FormHelper.ShowWarning("签章延期失败：" + retObjEntity.msg, "签章延期");
                        Close();
                    }
                    else
                    {
                        FormHelper.ShowSuccess("延期成功，请把CA锁拔下来重插-延期");
                        Close();
                    }
                }, ex =>
                {
                    FormHelper.ShowWarning(ex.Message, "延期");
                    Close();
                });
        }
        /// <summary>
        /// Runs the certificate half of the renewal in the background: creates the key request,
        /// downloads and installs the certificate, records the result, then removes old containers
        /// and either finishes the order or runs the seal step. The completion delegate checks the
        /// results in the order the steps ran.
        /// </summary>
        private void ApplyCert()
        {
            BackWorkHelper.Run(() =>
            {
                // Label text is changed through Invoke from inside the work delegate, like every
                // loading-text update in the background steps of this form.
                labLoading.Invoke(new Action(() => labLoading.Text = "正在生成P10。。。"));
                SyreRen.CFCA.CryptoAgentHelper agentPayloadRequest = new SyreRen.CFCA.CryptoAgentHelper();
                // The key request always uses the first configured cryptographic service provider.
                agentPayloadRequest.cspName = Program.configEntity.lisCsp[0];
                // If the product name contains "sm2" in any letter case, an SM2 key of 256 bits is
                // used. Otherwise the key length is 2048 and keyAlg keeps the helper's default.
                if (productCFCAEntity.name.ToLower().IndexOf("sm2") > -1)
                {
                    agentPayloadRequest.keyAlg = "SM2";
                    agentPayloadRequest.keyLength = 256;
                }
                else agentPayloadRequest.keyLength = 2048;
                // If the key request fails, nothing else in this delegate runs, and the completion
                // delegate reports this step.
                retCsrEntity = agentPayloadRequest.PKCS10Requisition();
                if (retCsrEntity.code == "200")
                {
                    CFCAEntity cfcaEntity = new CFCAEntity();
                    cfcaEntity.ApplyName = CFCAApplyName;
                    cfcaEntity.KeyLength = agentPayloadRequest.keyLength;
                    cfcaEntity.Csr = retCsrEntity.data;
                    if (CFCAApplyName == "ApplyAndDownload")
                    {
                        // Validity in months is years times 12 plus the free months. For example,
                        // year "1" and freemonth "2" give 14 months.
                        int month1 = int.Parse(orderEntity.year) * 12 + int.Parse(orderEntity.freemonth);
                        // When oldcspname is "1", an explicit end date is sent. It counts from now
                        // if the old date has passed, and from the old date otherwise, so any
                        // remaining validity is kept. In every other case only the period in
                        // months is sent.
                        if (orderEntity.oldcspname == "1")
                        {
                            if (DateTime.Now > DateTime.Parse(orderEntity.olddate))
                                cfcaEntity.NotAfter = DateTime.Now.AddMonths(month1).ToString("yyyy-MM-dd");
                            else
                                cfcaEntity.NotAfter = DateTime.Parse(orderEntity.olddate).AddMonths(month1).ToString("yyyy-MM-dd");
                        }
                        else
                            cfcaEntity.Period = month1;

                        cfcaEntity.TemplateId = productCFCAEntity.remark;
                        cfcaEntity.SubscriberName = orderEntity.cusname;
                        // cuszjlx holds two parts joined by '_'. The certificate uses the part
                        // after the underscore, while GetSealModel uses the part before it.
                        cfcaEntity.IdentificationType = orderEntity.cuszjlx.Split('_')[1];
                        cfcaEntity.IdentificationNo = orderEntity.cuszjhm;
                        cfcaEntity.Email = orderEntity.jbrEmail;
                        // The "@yhlx" placeholder in itemExt is replaced by the first '_' part of
                        // rylx. ApplyXsSeal uses the second part of rylx.
                        cfcaEntity.ExtensionInfo = orderEntity.itemExt.Replace("@yhlx", orderEntity.rylx.Split('_')[0]);
                    }
                    else if (CFCAApplyName == "RenewAndDownload")
                        cfcaEntity.SerialNo = serialNo;

                    // A 32-character hex id without hyphens. It is passed to the download and
                    // reused as the business record id, so the download and the saved record share
                    // one id.
                    string orderyw = Guid.NewGuid().ToString().Replace("-", "");
                    labLoading.Invoke(new Action(() => labLoading.Text = "正在下载证书。。。"));
                    retApplyCertEntity = CFCAApi.DownloadCert(cfcaEntity, orderEntity.orderid, productCFCAEntity.id, orderyw, Program.configEntity.Access_Token);
                    if (retApplyCertEntity.code == "200")
                    {
                        serialNo = retApplyCertEntity.data.SerialNo;
                        labLoading.Invoke(new Action(() => labLoading.Text = "正在安装证书。。。"));
                        // The install result decides the record status below. The record is saved
                        // whether the install succeeded or failed.
                        retInstallCertEntity = agentPayloadRequest.InstallCert(retApplyCertEntity.data);

                        //保存证书业务
                        YwEntity ywEntity = new YwEntity();
                        ywEntity.ywid = orderyw;
                        ywEntity.orderId = orderEntity.orderid;
                        ywEntity.ywType = "01";
                        ywEntity.keyno = orderEntity.oldkeyno;
                        ywEntity.ywlx = orderEntity.ordertype;
                        if (retInstallCertEntity.code == "200")
                        {
                            ywEntity.status = "1";
                        }
                        else
                        {
                            // A failed install is still saved, with status "8" and the install
                            // message in bz.
                            ywEntity.status = "8";
                            ywEntity.bz = retInstallCertEntity.msg;
                        }
                        labLoading.Invoke(new Action(() => labLoading.Text = "正在更新业务数据。。。"));
                        retObjCertEntity = ElvaRio.YwApi.UpdaetYw(ywEntity, Program.configEntity.Access_Token);
                        // Old key containers are removed only when both the install and the record
                        // update returned "200". Any other outcome leaves the key's containers
                        // untouched.
                        if (retInstallCertEntity.code == "200" && retObjCertEntity.code == "200")
                        {
                            OneCertHelper.DeleteContainer(orderEntity.oldkeyno, agentPayloadRequest.cspName, agentPayloadRequest.containerName);
                            SyreRen.USB.KeyContainersHelper.DelOldContainer(Program.configEntity.lisCert, agentPayloadRequest.cspName);
                            if (productXSEntity == null)
                            {
                                // The order's processed count becomes "1". The status becomes "10"
                                // only when num is the string "1" and "7" otherwise; for example,
                                // num "2" gives "7".
                                orderEntity.ybsl = "1";
                                orderEntity.status = (orderEntity.num == orderEntity.ybsl) ? "10" : "7";
                                retObjCertEntity = ElvaRio.OrderApi.UpdaetOrderYbsl(orderEntity, Program.configEntity.Access_Token);
                            }
                            else
                            {
                                // The seal step runs inside this same worker. Its outcome comes
                                // back through retObjEntity, which the completion delegate checks
                                // last.
                                if (orderEntity.ordertype == "35")
                                    ApplyXsSeal();
                                else
                                    DeferXsSeal();
                            }
                        }
                    }
                }
            }, () =>
            {
                if (retCsrEntity.code != "200")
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
                    // A failed install switches to renewal mode. The form closes, so the next one
                    // opened for this order takes the mode from the business record saved with
                    // status "8" and sends the serial just issued instead of a new application.
                    CFCAApplyName = "RenewAndDownload";
                    Close();
                }
                else
                {
                    // A successful install sets the apply mode back to a new application, whatever
                    // the record update or seal step returned.
                    CFCAApplyName = "ApplyAndDownload";
                    if (retObjCertEntity.code != "200")
                    {
                        FormHelper.ShowWarning("证书业务更新状态失败：" + retObjCertEntity.msg, "证书业务更新");
                        Close();
                    }
                    else if (productXSEntity == null)
                    {
                        FormHelper.ShowSuccess("延期成功，请把CA锁拔下来重插-延期");
                        Close();
                    }
                    else if (retObjEntity.code != "200")
                    {
                        FormHelper.ShowWarning("签章延期失败：" + retObjEntity.msg, "签章延期");
                        Close();
                    }
                    else
                    {
                        FormHelper.ShowSuccess("延期成功，请把CA锁拔下来重插-延期");
                        Close();
                    }
                }
            }, ex =>
            {
                FormHelper.ShowWarning(ex.Message, "延期");
                Close();
            });
        }
        /// <summary>
        /// Builds the seal request from the order and returns it with code "200" only when the
        /// package has at least one price entry of type "02". Price lookup failures and exceptions
        /// return a message without that code.
        /// </summary>
        private RetEntity<XsSealEntity> GetSealModel()
        {
            RetEntity<XsSealEntity> retEntity = new RetEntity<XsSealEntity>();
            try
            {
                // The shared field is replaced before any check, so callers see a new model even
                // when this method fails.
                model = new XsSealEntity();

                RetEntity<IList<PackageFpEntity>> retpackageFpEntity = new RetEntity<IList<PackageFpEntity>>();
                retpackageFpEntity = ElvaRio.PackageApi.GetPackageFpList(orderEntity.packageid, "02", Program.configEntity.Access_Token);
                if (retpackageFpEntity.code == "200" && retpackageFpEntity.data != null && retpackageFpEntity.data.Count > 0)
                {
                    model.ywid = Guid.NewGuid().ToString().Replace("-", "");
                    model.ywlx = "3402";
                    model.needfp = orderEntity.needfp;
                    model.email = orderEntity.jbrEmail;
                    model.remark = "在线年检";
                    model.paytype = "43";
                    // Takes the second '-' segment of the product name; for example, "A-B" gives
                    // "B".
                    model.projectname = productXSEntity.name.Split('-')[1];
                    model.customername = orderEntity.cusname.Trim();
                    model.ownedEnterprises = "1";
                    // The amount comes from the first price entry only. Its value later decides
                    // whether ApplyXsSeal requests an invoice.
                    model.receivables = retpackageFpEntity.data[0].money;
                    model.paperNum1 = orderEntity.cuszjhm;
                    // Uses the second character of custype; for example, "01" gives "1".
                    model.customerType = orderEntity.custype.Substring(1, 1);
                    model.contactor = orderEntity.jbrName;
                    model.contactorNum = orderEntity.jbrTelphone;
                    model.paperType1 = orderEntity.cuszjlx.Split('_')[0];

                    // Validity is years times 12, with no free months. For example, year "2" gives
                    // "24".
                    model.validtime = (int.Parse(orderEntity.year) * 12).ToString();
                    string sealdata = "";
                    // Seal image ids are sent only for a new application. Label texts that are not
                    // empty are joined with '|', and the trailing bar is trimmed: "1", "2", ""
                    // becomes "1|2".
                    if (XsApplyName == "Apply")
                    {
                        if (!string.IsNullOrEmpty(labSeal101.Text))
                            sealdata += labSeal101.Text + "|";
                        if (!string.IsNullOrEmpty(labSeal102.Text))
                            sealdata += labSeal102.Text + "|";
                        if (!string.IsNullOrEmpty(labSeal103.Text))
                            sealdata += labSeal103.Text + "|";
                    }
                    model.sealdata = sealdata.Trim('|');

                    model.intime = DateTime.Now;

                    retEntity.code = "200";
                    retEntity.data = model;
                }
                else
                {
                    retEntity.msg = "获取价格失败！";
                }
            }
            catch (Exception ex)
            {
                retEntity.msg = "获取签章数据：" + ex.Message;
            }
            return retEntity;
        }
        /// <summary>
        /// Applies for a new seal, saves the business record, writes the seal, invoices a positive
        /// amount, then updates the record and the order. Each step runs only if the previous one
        /// returned "200".
        /// </summary>
        private void ApplyXsSeal()
        {
            // Must be set before GetSealModel so that the seal image ids go into sealdata.
            XsApplyName = "Apply";
            labLoading.Invoke(new Action(() => labLoading.Text = "正在获取签章数据。。。"));
            RetEntity<XsSealEntity> modelEntity = GetSealModel();
            // These changes are made on the shared model field, which is the same object that
            // modelEntity.data returns when the lookup succeeds.
            model.projectname = productXSEntity.name.Split('-')[1];
            model.typesOfPersonnel = orderEntity.rylx.Split('_')[1];
            if (modelEntity.code == "200")
            {
                labLoading.Invoke(new Action(() => labLoading.Text = "正在申请签章。。。"));
                retObjEntity = SyreRen.ShareSun.SealApplyHelper.Apply(modelEntity.data);
                if (retObjEntity.code == "200")
                {
                    // The response is Base64 text decoded as GBK. businessid and keysn are read
                    // from the XML paths business/businessid and business/keysn.
                    string keyCompose = Base64Helper.DecodeBase64("gbk", retObjEntity.data.ToString());
                    string businessid = XmlHelper.GetXmlNodeText(keyCompose, "business/businessid");
                    model.businessid = businessid;
                    model.keysn = XmlHelper.GetXmlNodeText(keyCompose, "business/keysn");
                    YwEntity ywEntity = new YwEntity();
                    ywEntity.ywid = modelEntity.data.ywid;
                    ywEntity.xsXml = retObjEntity.data.ToString();
                    ywEntity.orderId = orderEntity.orderid;
                    ywEntity.ywType = "02";
                    ywEntity.keyno = model.keysn;
                    ywEntity.productId = productXSEntity.id;
                    ywEntity.ywlx = "01";


                    labLoading.Invoke(new Action(() => labLoading.Text = "正在更新业务数据。。。"));
                    // The record is first added with the raw response XML. Writing to the key
                    // happens only after the record has been stored.
                    retObjEntity = YwApi.AddXsYw(ywEntity, Program.configEntity.Access_Token);
                    if (retObjEntity.code == "200")
                    {
                        labLoading.Invoke(new Action(() => labLoading.Text = "正在写章。。。"));
                        retObjEntity = SyreRen.ShareSun.SealApplyHelper.Write(ywEntity.xsXml);
                        // The XML is cleared after the write, so the later UpdaetYw call sends the
                        // record without it.
                        ywEntity.xsXml = "";
                        if (retObjEntity.code == "200")
                        {
                            ywEntity.status = "1";
                            // An invoice is requested only when the amount from GetSealModel is
                            // above zero.
                            if (decimal.Parse(modelEntity.data.receivables) > 0)
                            {
                                YwFpEntity ywFpEntity = new YwFpEntity();
                                ywFpEntity.businessid = businessid;
                                ywFpEntity.orderid = orderEntity.orderid;
                                ywFpEntity.ywId = ywEntity.ywid;
                                ywFpEntity.itemId = orderEntity.itemid;
                                ywFpEntity.productPackageId = orderEntity.packageid;
                                ywFpEntity.productPackagePriceId = productXSEntity.id;
                                // When needfp is "1", the buyer details come from the order's
                                // invoice fields. Otherwise the customer's name and id number are
                                // used, with empty address and bank fields.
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
                                    ywFpEntity.gmfDzyx = String.IsNullOrEmpty(orderEntity.jbrEmail) ? "1@qq.com" : orderEntity.jbrEmail;
                                }
                                ywFpEntity.fpstate = "0";
                                ywFpEntity.ywstate = "4";
                                ywFpEntity.needfp = orderEntity.needfp;
                                ywFpEntity.fpType = "01";
                                ywFpEntity.jshj = modelEntity.data.receivables;
                                ywFpEntity.fpqqlsh = "XS" + ywEntity.ywid;
                                ywFpEntity.result = businessid;
                                // InvoiceFp takes the entity by ref. Whatever it sets on the
                                // entity is attached to the record in the update that follows.
                                SyreRen.ShareSun.SealApplyHelper.InvoiceFp(ref ywFpEntity);
                                ywEntity.fpinfo = ywFpEntity;
                            }
                            labLoading.Invoke(new Action(() => labLoading.Text = "正在更新业务数据。。。"));
                            retObjEntity = YwApi.UpdaetYw(ywEntity, Program.configEntity.Access_Token);

                            if (retObjEntity.code == "200")
                            {
                                orderEntity.ybsl = "1";
                                orderEntity.status = (orderEntity.num == orderEntity.ybsl) ? "10" : "7";
                                retObjEntity = OrderApi.UpdaetOrderYbsl(orderEntity, Program.configEntity.Access_Token);
                            }
                        }
                    }
                }
            }
            else
            {
                // The lookup's code and message are copied into retObjEntity, because the
                // completion delegates read only that field.
                retObjEntity.code = modelEntity.code;
                retObjEntity.msg = modelEntity.msg;
            }
        }
        /// <summary>
        /// Extends an existing seal by the same steps as ApplyXsSeal, with three differences: no
        /// seal image ids are sent, the write uses businessid instead of the XML, and the record
        /// type is "03".
        /// </summary>
        private void DeferXsSeal()
        {
            XsApplyName = "Defer";
            labLoading.Invoke(new Action(() => labLoading.Text = "正在获取签章数据。。。"));
            RetEntity<XsSealEntity> modelEntity = GetSealModel();
            if (modelEntity.code == "200")
            {
                labLoading.Invoke(new Action(() => labLoading.Text = "正在申请签章。。。"));
                retObjEntity = SyreRen.ShareSun.SealDeferHelper.Defer(modelEntity.data);

                if (retObjEntity.code == "200")
                {
                    string keyCompose = Base64Helper.DecodeBase64("gbk", retObjEntity.data.ToString());
                    string businessid = XmlHelper.GetXmlNodeText(keyCompose, "business/businessid");
                    model.businessid = businessid;
                    model.keysn = XmlHelper.GetXmlNodeText(keyCompose, "business/keysn");
                    YwEntity ywEntity = new YwEntity();
                    ywEntity.ywid = modelEntity.data.ywid;
                    ywEntity.xsXml = retObjEntity.data.ToString();
                    ywEntity.orderId = orderEntity.orderid;
                    ywEntity.ywType = "02";
                    ywEntity.keyno = model.keysn;
                    ywEntity.productId = productXSEntity.id;
                    ywEntity.ywlx = "03";

                    labLoading.Invoke(new Action(() => labLoading.Text = "正在更新业务数据。。。"));
                    retObjEntity = YwApi.AddXsYw(ywEntity, Program.configEntity.Access_Token);
                    if (retObjEntity.code == "200")
                    {
                        labLoading.Invoke(new Action(() => labLoading.Text = "正在延期签章。。。"));
                        // Unlike ApplyXsSeal, the write step is given the business id parsed from
                        // the response, not the response XML.
                        retObjEntity = SyreRen.ShareSun.SealDeferHelper.Write(businessid);
                        ywEntity.xsXml = "";
                        if (retObjEntity.code == "200")
                        {

                            ywEntity.status = "1";
                            XsApplyName = "Defer";
                            // Unlike ApplyXsSeal, the invoice request here is built without
                            // checking that the amount is above zero.
                            YwFpEntity ywFpEntity = new YwFpEntity();
                            ywFpEntity.businessid = businessid;
                            ywFpEntity.orderid = orderEntity.orderid;
                            ywFpEntity.ywId = ywEntity.ywid;
                            ywFpEntity.itemId = orderEntity.itemid;
                            ywFpEntity.productPackageId = orderEntity.packageid;
                            ywFpEntity.productPackagePriceId = productXSEntity.id;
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
                                ywFpEntity.gmfDzyx = String.IsNullOrEmpty(orderEntity.jbrEmail) ? "1@qq.com" : orderEntity.jbrEmail;
                            }
                            ywFpEntity.fpstate = "0";
                            ywFpEntity.ywstate = "4";
                            ywFpEntity.needfp = orderEntity.needfp;
                            ywFpEntity.fpType = "01";
                            ywFpEntity.jshj = modelEntity.data.receivables;
                            ywFpEntity.fpqqlsh = "XS" + ywEntity.ywid;
                            ywFpEntity.result = businessid;
                            SyreRen.ShareSun.SealDeferHelper.InvoiceFp(ref ywFpEntity);
                            ywEntity.fpinfo = ywFpEntity;

                            labLoading.Invoke(new Action(() => labLoading.Text = "正在更新业务数据。。。"));
                            retObjEntity = YwApi.UpdaetYw(ywEntity, Program.configEntity.Access_Token);
                            if (retObjEntity.code == "200")
                            {
                                orderEntity.ybsl = "1";
                                orderEntity.status = (orderEntity.num == orderEntity.ybsl) ? "10" : "7";
                                retObjEntity = OrderApi.UpdaetOrderYbsl(orderEntity, Program.configEntity.Access_Token);
                            }
                        }
                    }
                }
            }
            else
            {
                retObjEntity.code = modelEntity.code;
                retObjEntity.msg = modelEntity.msg;
            }
        }
        private void DeferApplyBlForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every path out of this form ends in Close, so the caller receives OK whether the
            // renewal succeeded or failed.
            DialogResult = DialogResult.OK;
        }
    }
}
