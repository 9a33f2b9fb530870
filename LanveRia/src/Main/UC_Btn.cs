/*
 * Handles the main window's action buttons for certificate deferral, change, reissue and key
 * replacement, and opens the new-application and BHXTForm dialogs. Defer, BianGeng and HuanSuo
 * each hide their button and build a StepEntity. Defer and BianGeng pass it to CheckHS2, and
 * HuanSuo passes it to CheckHS. Each check looks for a key provider, a login token whose age
 * DateHelper reports as under 6 hours, a healthy signing certificate and the expiry rules. It then
 * runs the CA and order lookups through BackWorkHelper and picks a dialog in the completion
 * delegate. The field retUnFinishEntity carries the unfinished-order result from the work delegate
 * to the completion delegate. Reissue (BuFa) does its own token check and then either sends the
 * user online through GetOnlineUrl or opens ChooseBFForm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SyreRen.Common;
using ElvaRio;
using GarvedexEntity;
using SyreRen.Log;
using SyreRen.Form;
using SyreRen.Cert;
using SyreRen.USB;
using SyreRen.Reg;
using LanveRia.UC;
using LanveRia.Ywbl;

namespace LanveRia.Main
{
    public partial class UC_Btn : UserControl
    {
        /// <summary>
        /// 未办理完成的订单实体
        /// </summary>
        private RetEntity<int> retUnFinishEntity = new RetEntity<int>();
        public UC_Btn()
        {
            // InitializeComponent creates btnDefer, btnBG, btnHS and btnBF, so it must run before
            // any method here changes their visibility.
            InitializeComponent();
        }
        /// <summary>
        /// 延期办理
        /// </summary>
        public void Defer()
        {
            // The button stays hidden until CheckHS2 or a dialog path calls ShowBtn. This keeps a
            // second click from starting the same checks again.
            this.btnDefer.Visible = false;
            // Deferral is trafficType "03" with cusType and stepType "01". orderSource is read
            // from Program.configEntity, so the configuration must be loaded before the first
            // click.
            StepEntity stepEntity = new StepEntity() { trafficType = "03", cusType = "01", orderSource = Program.configEntity.OrderSource, stepType = "01" };
            // Every early exit in CheckHS2 calls ShowBtn, and so do its completion and error
            // delegates, which is how the hidden button comes back.
            CheckHS2(stepEntity);
        }
        /// <summary>
        /// 延期办理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDefer_Click(object sender, EventArgs e)
        {
            // The handler only forwards, so other code can start a deferral by calling Defer
            // without a button event.
            Defer();
        }
        /// <summary>
        /// 获取在线办理地址
        /// </summary>
        public void GetOnlineUrl(string itemId,string trafficType)
        {
            // tip stays empty for any type other than "03", "04" and "21". The message is then
            // shown without an action word.
            string tip = "";
            if (trafficType == "03")
            {
                tip = "延期";
            }
            else if (trafficType == "04")
            {
                tip = "变更";
            }
            else if (trafficType == "21")
            {
                tip = "补发";
            }
            string msg = "该锁已不支持" + tip + "，请重新办理";
            // The warning appears before the item lookup, so the user sees it even when no address
            // can be opened afterwards.
            FormHelper.ShowWarning(msg, "检测");
            string url = "";
            // Only the code is checked before reading data. When the code is "200", the list is
            // searched. Otherwise the call's own message is shown.
            RetEntity<List<ItemEntity>> retEntity = CacheApi.ZhushouItemCacheList();
            if (retEntity.code == "200")
            {
                // Items are matched by exact id. If several share an id, the first is used. If
                // none match, the else branch warns.
                ItemEntity itemEntity = retEntity.data.Where(u => u.id == itemId).FirstOrDefault();
                if (itemEntity != null)
                {
                    // itemUrl is used as the first label of the host name, not as a full address.
                    url = "http://" + itemEntity.itemUrl + ".portal.example";
                    BrowserHelper.OpenBrowserUrl(url);
                }
                else
                {
                    FormHelper.ShowWarning("未获取到对应的项目", "在线办理地址");
                }
            }
            else
            {
                FormHelper.ShowWarning(retEntity.msg, "在线办理地址");
            }
            // ShowBtn runs after every branch, including both failure warnings, so any button
            // hidden before this call comes back.
            ShowBtn();
        }
        /// <summary>
        /// 显示装态按钮
        /// </summary>
        public void ShowBtn()
        {
            // All four action buttons become visible together, including ones the current action
            // never hid.
            this.btnDefer.Visible = true;
            this.btnBG.Visible = true;
            this.btnHS.Visible = true;
            this.btnBF.Visible = true;
        }
        /// <summary>
        /// 1024提醒
        /// </summary>
        public bool Show1024(string trafficType)
        {
            // The result starts as true, so callers go on unless the user declines the
            // confirmation below.
            bool confirmed = true;
            string tip = "";
            // Uses the same type-to-word mapping as GetOnlineUrl. An unknown type gives an empty
            // word in the question.
            if (trafficType == "03")
            {
                tip = "延期";
            }
            else if (trafficType == "04")
            {
                tip = "变更";
            }
            else if (trafficType == "21")
            {
                tip = "补发";
            }
            string msg = "当前证书已不支持" + tip + "，需新发证书，请确认锁内没有已经上传等待开标的项目，否则将导致无法解密，是否继续操作？";
            // Declining restores the buttons here, so callers only need to return when this yields
            // false.
            if (!FormHelper.ShowConfirm(msg, "确认锁内没有已经上传等待开标的项目"))
            {
                confirmed = false;
                ShowBtn();
            }
            return confirmed;
        }
        /// <summary>
        /// 检验换锁2
        /// </summary>
        /// <param name="stepEntity"></param>
        public void CheckHS2(StepEntity stepEntity)
        {
            //如果未设置CSP，则重新获取一次
            if (Program.configEntity.lisCsp.Count == 0)
            {
                // With no CSP recorded, only key replacement ("05") tries to find a key by
                // scanning USB devices. All other actions stop here.
                if (stepEntity.trafficType != "05")
                {
                    FormHelper.ShowWarning("未检测到锁，如已插锁，请联系客服QQ：4000000000!", "检测");
                    ShowBtn();
                    return;
                }
                // If the device listing itself fails, neither branch below runs. The checks then
                // continue with the CSP list still empty.
                RetEntity<IList<CAEntity>> retUsbDevicesEntity = USBHelper.GetAllUsbDevices();
                if (retUsbDevicesEntity.code == "200")
                {
                    // Devices are counted by the exact vid/pid strings. The count is stored in
                    // KeyNum whatever its value, so a later reader sees 0, 1 or more.
                    int keyNum = retUsbDevicesEntity.data.Where(t => t.vid == "D44F" && t.pid == "0803").Count();
                    Program.configEntity.KeyNum = keyNum;
                    // Exactly one matching device is needed. Zero devices, or two or more, both
                    // count as "no key detected".
                    if (keyNum == 1)
                    {
                        // Adding this CSP name makes the background step resolve the CA entry from
                        // the cached list by CSP name instead of through CAApi.
                        Program.configEntity.lisCsp.Add("HaiTai Cryptographic Service Provider 20575");
                    }
                    else
                    {
                        FormHelper.ShowWarning("未检测到锁，如已插锁，请联系客服QQ：4000000000!", "检测");
                        ShowBtn();
                        return;
                    }
                }

            }
            //检查token是否过期
            if (!string.IsNullOrEmpty(Program.configEntity.Access_Token) && (DateHelper.GetIntervalOf2DateTime(Program.configEntity.TokenTime, DateTime.Now, "h") < 6))
            {
                //未过期
                Program.ClickBtnName = "";
            }
            else
            {
                //已过期
                if (stepEntity.trafficType == "03")
                {
                    // ClickBtnName records which action asked for a login: "yq" for "03", "bg" for
                    // "04" and "hs" for "05". Any other type leaves the previous value in place.
                    Program.ClickBtnName = "yq";
                }
                else if (stepEntity.trafficType == "04")
                {
                    Program.ClickBtnName = "bg";
                }
                else if (stepEntity.trafficType == "05")
                {
                    Program.ClickBtnName = "hs";
                }
                FormHelper.ShowWarning("请先登录，再进行业务办理！", "登录");
                // MainForm is looked up by form name among the open forms and cast directly, and
                // ShowLogin is called on it before the buttons return.
                MainForm mainFrom = (MainForm)Application.OpenForms["MainForm"];
                mainFrom.ShowLogin();
                ShowBtn();
                return;
            }
            //验证是否证书异常;
            RetEntity<string> retIsNormalEntity = Tools.IsNormal(); 
            // Any code other than "200" from Tools.IsNormal stops the check with that call's
            // message. Here the buttons come back before the warning is shown.
            if (retIsNormalEntity.code != "200")
            {
                ShowBtn();
                FormHelper.ShowWarning(retIsNormalEntity.msg, "检测");
                return;
            }
            // The signing certificate is the one whose UserAge matches. The expiry and subject
            // checks below all read from it.
            CertificateModel certificateModel = Program.configEntity.lisCert.Where(u => u.UserAge == "签名").FirstOrDefault();
            // Deferral is allowed only within three months of expiry. A certificate expiring in
            // four months is refused, and one expiring in two months goes on. DateTime.Parse reads
            // NotAfterSystemTime with the current culture's formats.
            if (stepEntity.trafficType == "03")
            {
                //比较证书到期时间
                if (DateTime.Parse(certificateModel.NotAfterSystemTime) > DateTime.Now.AddMonths(3))
                {
                    FormHelper.ShowWarning("当前证书无需延期！", "检测");
                    ShowBtn();
                    return;
                }
            }
            // Change is refused only for a certificate that has already expired. One that expires
            // later today still passes.
            if (stepEntity.trafficType == "04")
            {
                //比较证书到期时间
                if (DateTime.Parse(certificateModel.NotAfterSystemTime) < DateTime.Now)
                {
                    FormHelper.ShowWarning("当前证书已过期，无法变更，请延期后再变更！", "检测");
                    ShowBtn();
                    return;
                }
            }
            RetEntity<List<CFCAEntity>> retQueryCertEntity = new RetEntity<List<CFCAEntity>>();
            RetEntity<List<CAEntity>> retCAListEntity = new RetEntity<List<CAEntity>>();
            RetEntity<CAEntity> retCAEntity = new RetEntity<CAEntity>();
            RetEntity<int> retCheckSerialNo = new RetEntity<int>();
            // The first delegate fills the four locals declared above, and the second one reads
            // them. They must exist before Run so that both delegates capture the same variables.
            BackWorkHelper.Run(
            () =>
            {
                // The CA list comes from the cache. When its code is not "200", nothing else in
                // this delegate runs, and the completion delegate reports this list's message.
                retCAListEntity = CacheApi.GetCACacheList();
                if (retCAListEntity.code == "200")
                {
                    // For this CSP the CA entry is taken from the cached list by CSP name and
                    // stamped with the vid/pid used in the device scan, instead of being resolved
                    // through CAApi.
                    if (Program.configEntity.lisCsp.Contains("HaiTai Cryptographic Service Provider 20575"))
                    {
                        // The first cached entry with that CSP name is taken. The code is set to
                        // "200" by hand because no API call produces this result.
                        CAEntity caEntity = retCAListEntity.data.Where(u => u.cspname == "HaiTai Cryptographic Service Provider 20575").FirstOrDefault();
                        caEntity.vid = "D44F";
                        caEntity.pid = "0803";
                        retCAEntity.code = "200";
                        retCAEntity.data = caEntity;
                    }
                    else
                    {
                        // For every other CSP, CAApi.GetCAEntity picks the entry from the whole
                        // cached list. Its code decides whether the order lookups below run.
                        retCAEntity = CAApi.GetCAEntity(retCAListEntity.data);
                    }
                    // The numbered log writes only mark how far the background step got.
                    LogHelper.WriteLog("123");
                    if (retCAEntity.code == "200")
                    {
                        // The unfinished-order lookup is keyed by the key number and the signing
                        // certificate serial. It runs only when the CA entity was resolved. The
                        // result is stored in the field, not in a local.
                        retUnFinishEntity = OrderApi.ExsitUnFinish(new OrderEntity() { oldkeyno = retCAEntity.data.keyNo, oldcetno = certificateModel.SerialNumber }, Program.configEntity.Access_Token);
                    }
                    LogHelper.WriteLog("234");
                    // The serial check and the CFCA query run only for deferral, and only when the
                    // subject contains CAOU. In every other case their results stay as freshly
                    // created objects.
                    if (stepEntity.trafficType == "03" && certificateModel.Subject.IndexOf(Program.configEntity.CAOU) > -1)
                    {
                        // Both lookups use the signing certificate's serial number. The completion
                        // delegate reads the first as a count and the second as a list of status
                        // records.
                        retCheckSerialNo = OrderApi.CheckSerialNo(certificateModel.SerialNumber, Program.configEntity.Access_Token);
                        retQueryCertEntity = CFCAApi.QueryCert(new CFCAEntity() { SerialNo = certificateModel.SerialNumber });
                    }
                    LogHelper.WriteLog("345");
                }
            }, () =>
            {
                // Buttons come back before any branch, so every return below leaves them visible.
                ShowBtn();
                // Failures are checked in order. A failed cache list means the CA step never ran,
                // so its message takes priority.
                if (retCAListEntity.code != "200")
                {
                    FormHelper.ShowWarning(retCAListEntity.msg, "介质获取");
                }
                else if (retCAEntity.code != "200")
                {
                    FormHelper.ShowWarning(retCAEntity.msg, "介质获取");
                }
                else
                {
                    // When CAOU is "jshr", the unfinished-order result is ignored completely, even
                    // if its lookup failed.
                    if (Program.configEntity.CAOU != "jshr")
                    {
                        //验证是否存在未办结的换锁单
                        if (retUnFinishEntity.code != "200")
                        {
                            // Reaching this point means the CA entity was resolved, so the field
                            // holds this run's lookup and not an earlier one.
                            FormHelper.ShowWarning(retUnFinishEntity.msg, "未业务完成获取");
                            return;
                        }
                        // Any positive count of unfinished orders blocks the action, and zero lets
                        // it through.
                        if (retUnFinishEntity.data > 0)
                        {
                            FormHelper.ShowWarning("当前锁存在未完成的业务！", "未业务完成获取");
                            return;
                        }
                    }

                    //旧版前存在未完成的换锁单，重新拉取锁内的序列号信息及证书信息
                    if (retCAEntity.data.ischange == "1")
                    {
                        // When ischange is "1", every action type goes to ShowHsForm before the
                        // 1024-bit prompt or any type-specific check.
                        ShowHsForm(stepEntity, retCAEntity.data.keyNo, certificateModel);
                    }
                    else
                    {
                        // A 1024-bit signing key needs the user's confirmation for all three
                        // types. When the user declines, Show1024 restores the buttons and this
                        // delegate ends.
                        if (certificateModel.Keybits == 1024)
                        {
                            if (!Show1024(stepEntity.trafficType))
                            {
                                return;
                            }
                        }
                        if (stepEntity.trafficType == "03")
                        {
                            // Only a successful check with a positive count asks the user to
                            // reinsert the key. A check that failed, or never ran, does not block.
                            if (retCheckSerialNo.code == "200" && retCheckSerialNo.data > 0)
                            {
                                FormHelper.ShowWarning("请重新插拔CA锁再操作！", "证书检测");
                                return;
                            }
                            if (certificateModel.Subject.IndexOf(Program.configEntity.CAOU) > -1)
                            {
                                // A failed query, or one with no data, stops with a warning.
                                // DeferForm opens only when the status is "4" and the key is
                                // 2048 bits. Any other outcome goes to the application form with
                                // the returned status.
                                if (retQueryCertEntity.code != "200" || retQueryCertEntity.data == null || retQueryCertEntity.data.Count == 0)
                                {
                                    FormHelper.ShowWarning(retQueryCertEntity.msg, "证书检测");
                                    return;
                                }
                                // For example, status "4" with a 1024-bit key goes to
                                // DeferApplyForm, and so does any other status with a 2048-bit
                                // key.
                                if (retQueryCertEntity.code == "200" && retQueryCertEntity.data[0].CertStatus == "4" && certificateModel.Keybits == 2048)
                                {
                                    ShowForm(new DeferForm(stepEntity));
                                }
                                else
                                {
                                    // The step is rewritten to "31" before it is handed on, so the
                                    // form receives "31" and not "03".
                                    stepEntity.trafficType = "31";
                                    // Only the first returned record's CertStatus is passed to
                                    // DeferApplyForm.
                                    ShowForm(new DeferApplyForm(stepEntity, retQueryCertEntity.data[0].CertStatus));
                                }
                            }
                            else
                            {
                                // Certificates outside CAOU go to ShowHsForm unless both
                                // conditions hold. ShowHsForm then offers a replacement order for
                                // this deferral.
                                if (certificateModel.Subject.IndexOf("jssldzztb") > -1 && Program.configEntity.lisCsp.Contains("HSIC SKF CSP For HD Provider"))
                                {
                                    // A subject containing "jssldzztb" together with the HSIC CSP
                                    // takes its own deferral form under type "33".
                                    stepEntity.trafficType = "33";
                                    ShowForm(new DeferSLForm(stepEntity));
                                }
                                else
                                {
                                    ShowHsForm(stepEntity, retCAEntity.data.keyNo, certificateModel);
                                }
                            }
                        }
                        else if (stepEntity.trafficType == "04")
                        {

                            // Change needs CAOU in the certificate subject. Without it this method
                            // only warns, while CheckHS opens ChooseBgForm with true in that case.
                            if (certificateModel.Subject.IndexOf(Program.configEntity.CAOU) > -1)
                            {
                                // ChooseBgForm opens with ShowDialog directly and not through
                                // ShowForm, so the order list is not refreshed afterwards.
                                new ChooseBgForm(stepEntity, false, certificateModel).ShowDialog();
                            }
                            else
                            {
                                FormHelper.ShowWarning("当前证书无法办理此业务！", "检测");
                            }
                        }
                        else if (stepEntity.trafficType == "05")
                        {
                            // Replacement applies the same CaName and lower-cased subject test as
                            // ShowHsForm, and builds a fresh StepEntity instead of passing
                            // stepEntity on.
                            if (certificateModel.CaName == "CFCA" && certificateModel.Subject.ToLower().IndexOf("jshr") > -1)
                            {
                                new HSForm(new StepEntity() { trafficType = "05", cusType = "01", orderSource = Program.configEntity.OrderSource, stepType = "01" }).ShowDialog();
                            }
                            else
                            {
                                // Other certificates start a new application of type "01" instead
                                // of a replacement.
                                new ApplyForm(new StepEntity() { trafficType = "01", cusType = "01", orderSource = Program.configEntity.OrderSource, stepType = "01" }).ShowDialog();
                            }
                        }
                    }
                }
            }, (ex) =>
            {
                // An exception from the work delegate restores all four buttons and shows the
                // exception message. No dialog opens.
                ShowBtn();
                FormHelper.ShowWarning(ex.Message, "锁内信息获取");
            });
        }
        /// <summary>
        /// 检验换锁
        /// </summary>
        /// <param name="stepEntity"></param>
        public void CheckHS(StepEntity stepEntity)
        {
            // The path is the provider's entry under the WOW6432Node view, where 32-bit CSP
            // registrations appear on 64-bit Windows.
            string keyName = @"SOFTWARE\WOW6432NODE\Microsoft\Cryptography\Defaults\Provider\HaiTai Cryptographic Service Provider 20575";
            //如果未设置CSP，则重新获取一次
            if (Program.configEntity.lisCsp.Count == 0)
            {
                // As in CheckHS2, only replacement may search for a key when no CSP is known. This
                // method restores three buttons itself and does not change btnBF.
                if (stepEntity.trafficType!="05")
                {
                    FormHelper.ShowWarning("未检测到锁，如已插锁，请联系客服QQ：4000000000!", "检测");
                    this.btnDefer.Visible = true;
                    this.btnBG.Visible = true;
                    this.btnHS.Visible = true;
                    return;
                }
                RetEntity<IList<CAEntity>> retUsbDevicesEntity = USBHelper.GetAllUsbDevices();
                if (retUsbDevicesEntity.code == "200")
                {
                    // Same device count and KeyNum update as in CheckHS2.
                    int keyNum = retUsbDevicesEntity.data.Where(t => t.vid == "D44F" && t.pid == "0803").Count();
                    Program.configEntity.KeyNum = keyNum;
                    if (keyNum == 1)
                    {
                        // Without the CSP's provider key under the 32-bit registry view, the CSP
                        // is not added and the check stops.
                        if (!RegistryHelper.LocalMachineIsExsit(keyName))
                        {
                            FormHelper.ShowWarning("未检测到锁的驱动，请联系客服QQ：4000000000!", "检测");
                            this.btnDefer.Visible = true;
                            this.btnBG.Visible = true;
                            this.btnHS.Visible = true;
                            return;
                        }
                        // The CSP is added only after the registry check passes. A missing driver
                        // therefore leaves lisCsp empty, and the next click scans again.
                        Program.configEntity.lisCsp.Add("HaiTai Cryptographic Service Provider 20575");

                        // Certificates are read through OneCertHelper for the updated CSP list. A
                        // failure stops the check before the login and expiry tests.
                        RetEntity<List<CertificateModel>> retList = OneCertHelper.GeCerttList(Program.configEntity.lisCsp);
                        if (retList.code == "200")
                        {
                            // The certificate list is replaced only when reading succeeds. This
                            // keeps the signing-certificate lookup below based on this key's
                            // certificates.
                            Program.configEntity.lisCert = retList.data;
                        }
                        else
                        {
                            FormHelper.ShowWarning("证书读取失败，请联系客服QQ：4000000000!", "检测");
                            this.btnDefer.Visible = true;
                            this.btnBG.Visible = true;
                            this.btnHS.Visible = true;
                            return;
                        }
                    }
                    else
                    {
                        // Zero or several matching devices end the check here, as in CheckHS2.
                        FormHelper.ShowWarning("未检测到锁，如已插锁，请联系客服QQ：4000000000!", "检测");
                        this.btnDefer.Visible = true;
                        this.btnBG.Visible = true;
                        this.btnHS.Visible = true;
                        return;
                    }
                }
            }
            //检查token是否过期
            if (!string.IsNullOrEmpty(Program.configEntity.Access_Token) && (DateHelper.GetIntervalOf2DateTime(Program.configEntity.TokenTime, DateTime.Now, "h") < 6))
            {
                //未过期
                Program.ClickBtnName = "";
            }
            else
            {
                //已过期
                if (stepEntity.trafficType == "03")
                {
                    // Same login redirect as CheckHS2. ClickBtnName records which action asked for
                    // the login.
                    Program.ClickBtnName = "yq";
                }
                else if (stepEntity.trafficType == "04")
                {
                    Program.ClickBtnName = "bg";
                }
                else if (stepEntity.trafficType == "05")
                {
                    Program.ClickBtnName = "hs";
                }
                FormHelper.ShowWarning("请先登录，再进行业务办理！", "登录");
                MainForm mainFrom = (MainForm)Application.OpenForms["MainForm"];
                mainFrom.ShowLogin();
                this.btnDefer.Visible = true;
                this.btnBG.Visible = true;
                this.btnHS.Visible = true;
                return;
            }
            //验证是否证书异常;
            RetEntity<string> retIsNormalEntity = Tools.IsNormal();
            if (retIsNormalEntity.code != "200")
            {
                this.btnDefer.Visible = true;
                this.btnBG.Visible = true;
                this.btnHS.Visible = true;
                FormHelper.ShowWarning(retIsNormalEntity.msg, "检测");
                return;
            }
            // The signing certificate is looked up in lisCert as it stands now, and the scan above
            // may have just replaced that list.
            CertificateModel certificateModel = Program.configEntity.lisCert.Where(u => u.UserAge == "签名").FirstOrDefault();
            // Same three-month deferral window as CheckHS2.
            if (stepEntity.trafficType == "03")
            {
                //比较证书到期时间
                if (DateTime.Parse(certificateModel.NotAfterSystemTime) > DateTime.Now.AddMonths(3))
                {
                    FormHelper.ShowWarning("当前证书无需延期！", "检测");
                    this.btnDefer.Visible = true;
                    this.btnBG.Visible = true;
                    this.btnHS.Visible = true;
                    return;
                }
            }
            if (stepEntity.trafficType == "04")
            {
                //比较证书到期时间
                if (DateTime.Parse(certificateModel.NotAfterSystemTime) < DateTime.Now)
                {
                    FormHelper.ShowWarning("当前证书已过期，无法变更，请延期后再变更！", "检测");
                    this.btnDefer.Visible = true;
                    this.btnBG.Visible = true;
                    this.btnHS.Visible = true;
                    return;
                }
            }
            LogHelper.WriteLog("123213");
            // Both delegates below capture these four results, as in CheckHS2. The work delegate
            // fills them and the completion delegate reads them.
            RetEntity<List<CFCAEntity>> retQueryCertEntity = new RetEntity<List<CFCAEntity>>();
            RetEntity<List<CAEntity>> retCAListEntity = new RetEntity<List<CAEntity>>();
            RetEntity<CAEntity> retCAEntity = new RetEntity<CAEntity>();
            RetEntity<int> retCheckSerialNo = new RetEntity<int>();
            BackWorkHelper.Run(
            () =>
            {
                retCAListEntity = CacheApi.GetCACacheList();
                if (retCAListEntity.code == "200")
                {
                    // The CA entry is resolved the same way as in CheckHS2, by CSP name for the
                    // scanned provider and through CAApi otherwise.
                    if (Program.configEntity.lisCsp.Contains("HaiTai Cryptographic Service Provider 20575"))
                    {
                        CAEntity caEntity = retCAListEntity.data.Where(u => u.cspname == "HaiTai Cryptographic Service Provider 20575").FirstOrDefault();
                        caEntity.vid = "D44F";
                        caEntity.pid = "0803";
                        retCAEntity.code = "200";
                        retCAEntity.data = caEntity;
                    }
                    else
                    {
                        retCAEntity = CAApi.GetCAEntity(retCAListEntity.data);
                    }
                    LogHelper.WriteLog("123");
                    if (retCAEntity.code == "200")
                    {
                        // The result again goes to the shared field retUnFinishEntity, which
                        // CheckHS and CheckHS2 both write and read.
                        retUnFinishEntity = OrderApi.ExsitUnFinish(new OrderEntity() { oldkeyno = retCAEntity.data.keyNo, oldcetno = certificateModel.SerialNumber }, Program.configEntity.Access_Token);
                    }
                    LogHelper.WriteLog("234");
                    if (stepEntity.trafficType == "03" && certificateModel.Subject.IndexOf(Program.configEntity.CAOU) > -1)
                    {
                        retCheckSerialNo = OrderApi.CheckSerialNo(certificateModel.SerialNumber, Program.configEntity.Access_Token);
                        retQueryCertEntity = CFCAApi.QueryCert(new CFCAEntity() { SerialNo = certificateModel.SerialNumber });
                        
                    }
                    LogHelper.WriteLog("345");
                }
            }, () =>
            {
                // Only three buttons come back here, and btnBF keeps whatever visibility it had.
                this.btnDefer.Visible = true;
                this.btnBG.Visible = true;
                this.btnHS.Visible = true;
                if (retCAListEntity.code != "200")
                {
                    FormHelper.ShowWarning(retCAListEntity.msg, "介质获取");
                }
                else if (retCAEntity.code != "200")
                {
                    FormHelper.ShowWarning(retCAEntity.msg, "介质获取");
                }
                else
                {
                    // A CAOU of "jshr" skips both unfinished-order checks, as in CheckHS2.
                    if (Program.configEntity.CAOU != "jshr")
                    {
                        //验证是否存在未办结的换锁单
                        if (retUnFinishEntity.code != "200")
                        {
                            FormHelper.ShowWarning(retUnFinishEntity.msg, "未业务完成获取");
                            return;
                        }
                        if (retUnFinishEntity.data > 0)
                        {
                            FormHelper.ShowWarning("当前锁存在未完成的业务！", "未业务完成获取");
                            return;
                        }
                    }
                    //旧版前存在未完成的换锁单，重新拉取锁内的序列号信息及证书信息
                    if (retCAEntity.data.ischange == "1")
                    {
                        // Neither this branch nor the else branch shows the 1024-bit prompt that
                        // CheckHS2 shows.
                        ShowHsForm(stepEntity,retCAEntity.data.keyNo, certificateModel);
                    }
                    else
                    {
                        if (stepEntity.trafficType == "03")
                        {
                            // A positive serial-check count asks for the key to be reinserted. A
                            // failed check does not block.
                            if (retCheckSerialNo.code == "200" && retCheckSerialNo.data > 0)
                            {
                                FormHelper.ShowWarning("请重新插拔CA锁再操作！", "证书检测");
                                return;
                            }
                            if (certificateModel.Subject.IndexOf(Program.configEntity.CAOU) > -1)
                            {
                                // This variant ignores the key size when choosing DeferForm.
                                if (retQueryCertEntity.code == "200" && retQueryCertEntity.data[0].CertStatus == "4")
                                {
                                    ShowForm(new DeferForm(stepEntity));
                                }
                                else
                                {
                                    stepEntity.trafficType = "31";
                                    // DeferApplyForm always receives status "6" here, not the
                                    // CertStatus returned by QueryCert.
                                    ShowForm(new DeferApplyForm(stepEntity, "6"));
                                }
                            }
                            else
                            {
                                if (certificateModel.Subject.IndexOf("jssldzztb") > -1 && Program.configEntity.lisCsp.Contains("HSIC SKF CSP For HD Provider"))
                                {
                                    stepEntity.trafficType = "33";
                                    ShowForm(new DeferSLForm(stepEntity));
                                }
                                else
                                {
                                    ShowHsForm(stepEntity, retCAEntity.data.keyNo, certificateModel);
                                }
                            }
                        }
                        else if (stepEntity.trafficType == "04")
                        {

                            if (certificateModel.Subject.IndexOf(Program.configEntity.CAOU) > -1)
                            {
                                new ChooseBgForm(stepEntity, false, certificateModel).ShowDialog();
                            }
                            else {
                                // Certificates without CAOU still open ChooseBgForm, with true as
                                // the second argument, which is the same call ShowHsForm makes for
                                // change.
                                new ChooseBgForm(stepEntity, true, certificateModel).ShowDialog();
                            }
                        }
                        else if (stepEntity.trafficType == "05")
                        {
                            // Replacement routing matches CheckHS2 and ShowHsForm: HSForm for the
                            // matching CaName and subject, and a new "01" application otherwise.
                            if (certificateModel.CaName=="CFCA" &&  certificateModel.Subject.ToLower().IndexOf("jshr")>-1)
                            {
                                new HSForm(new StepEntity() { trafficType = "05", cusType = "01", orderSource = Program.configEntity.OrderSource, stepType = "01" }).ShowDialog();
                            }
                            else
                            {
                                new ApplyForm(new StepEntity() { trafficType = "01", cusType = "01", orderSource = Program.configEntity.OrderSource, stepType = "01" }).ShowDialog();
                            }                          
                        }
                    }
                }
            }, (ex) =>
            {
                // The error path uses ShowBtn, so btnBF is shown as well, unlike the other exits
                // in this method.
                ShowBtn();
                FormHelper.ShowWarning(ex.Message, "锁内信息获取");
            });
        }       
        /// <summary>
        /// 展示表单
        /// </summary>
        /// <param name="shForm"></param>
        private void ShowForm(System.Windows.Forms.Form shForm)
        {
            // The order list is refreshed only when the dialog returns OK and this control sits
            // directly in a parent named "panMain".
            shForm.ShowDialog();
            // DialogResult is read after ShowDialog returns. Cancel, or closing the window, skips
            // the refresh.
            if (shForm.DialogResult == DialogResult.OK)
            {
                // this.Parent must be set here. The name check limits the refresh to the case
                // where the control sits in the main panel.
                if (this.Parent.Name == "panMain")
                {
                    // ParentForm is cast to MainForm, and its uC_Ywbl control reloads its list
                    // through GetDBList.
                    MainForm mainForm = (MainForm)this.ParentForm;
                    mainForm.uC_Ywbl.GetDBList();
                }
            }
        }
        /// <summary>
        /// 显示换锁表单
        /// </summary>
        private void ShowHsForm(StepEntity stepEntity, string oldkeyno, CertificateModel certificateModel)
        {
            // Key-number fallbacks are tried in order, and the second runs only if the first
            // returns empty. If all sources are empty, nothing is opened.
            if (string.IsNullOrEmpty(oldkeyno))
            {
                // The data of each fallback is used without checking its code. Only an empty
                // result moves on to the next source.
                oldkeyno = KeyHelper.GetKeyNoByOcxToChen().data;
                if (string.IsNullOrEmpty(oldkeyno))
                {
                    oldkeyno = KeyHelper.GetKeyNoByHD_GetDevID().data;
                }
            }
            if (string.IsNullOrEmpty(oldkeyno))
            {
                FormHelper.ShowWarning("锁号获取失败！", "换锁提醒");
                return;
            }
            // ExsitHs is called with the resolved key number and the access token. A code other
            // than "200" stops with that call's message.
            RetEntity<bool> retCheckHsEntity = OrderApi.ExsitHs(oldkeyno, Program.configEntity.Access_Token);
            if (retCheckHsEntity.code != "200")
            {
                FormHelper.ShowWarning(retCheckHsEntity.msg, "换锁提醒");
                return;
            }
            // True means this key already has a replacement on record, so a second one is refused.
            if (retCheckHsEntity.data)
            {
                FormHelper.ShowWarning("当前锁需要更换，但是已经更换过，不可重复更换！", "换锁提醒");
                return;
            }
            // Key replacement opens HSForm only for a CFCA certificate whose subject contains
            // "jshr", in any letter case. Every other certificate opens a fresh application of
            // type "01".
            if (stepEntity.trafficType == "05")
            {
                if (certificateModel.CaName == "CFCA" && certificateModel.Subject.ToLower().IndexOf("jshr") > -1)
                {
                    new HSForm(new StepEntity() { trafficType = "05", cusType = "01", orderSource = Program.configEntity.OrderSource, stepType = "01" }).ShowDialog();
                }
                else
                {
                    new ApplyForm(new StepEntity() { trafficType = "01", cusType = "01", orderSource = Program.configEntity.OrderSource, stepType = "01" }).ShowDialog();
                }
            }
            else if (stepEntity.trafficType == "03")
            {
                // The confirmation says the key cannot handle this action. If the user declines,
                // nothing opens.
                if (FormHelper.ShowConfirm("当前锁无法办理此业务，建议进行更换！", "换锁确认"))
                {
                    // A deferral that the key cannot support becomes a replacement order of type
                    // "53", and only if the user confirms.
                    new Ywbl.HSForm(new StepEntity() { trafficType = "53", cusType = "01", orderSource = Program.configEntity.OrderSource, stepType = "01" }).ShowDialog();
                }
            }
            else if (stepEntity.trafficType == "04")
            {
                // A change on a key sent here always opens ChooseBgForm with true as the second
                // argument.
                new ChooseBgForm(stepEntity, true, certificateModel).ShowDialog();
            }
        }
        /// <summary>
        /// 新办
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // NewForm opens without any login, key or certificate check here.
            new NewForm().ShowDialog();
        }
        /// <summary>
        /// 变更
        /// </summary>
        public void BianGeng()
        {
            // Change hides only btnBG. CheckHS2 brings all four buttons back on each of its exits.
            this.btnBG.Visible = false;
            // Change is trafficType "04", with the same cusType, stepType and orderSource as
            // deferral.
            StepEntity stepEntity = new StepEntity() { trafficType = "04", cusType = "01", orderSource = Program.configEntity.OrderSource, stepType = "01" };
            CheckHS2(stepEntity);
        }
        /// <summary>
        /// 变更办理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBG_Click(object sender, EventArgs e)
        {
            BianGeng();
        }
        /// <summary>
        /// 补发
        /// </summary>
        public void BuFa()
        {
            // Reissue checks the token here with the same six-hour rule, does not go through
            // CheckHS2, and never hides btnBF.
            if (!string.IsNullOrEmpty(Program.configEntity.Access_Token) && (DateHelper.GetIntervalOf2DateTime(Program.configEntity.TokenTime, DateTime.Now, "h") < 6))
            {
                Program.ClickBtnName = "";
                // Type "21" only selects the online message wording and the dialog argument, since
                // no CheckHS2 run follows.
                StepEntity stepEntity = new StepEntity() { trafficType = "21", cusType = "01", orderSource = Program.configEntity.OrderSource, stepType = "01" };
                // FirstOrDefault gives null when no certificate is marked for signing. The
                // branches that read certificateModel test for that first.
                CertificateModel certificateModel = Program.configEntity.lisCert.Where(u => u.UserAge == "签名").FirstOrDefault();
                if (Program.configEntity.lisCsp.Contains("HaiTai Cryptographic Service Provider 20575"))
                {
                    // The HaiTai CSP always goes online with item "9", whatever the certificate.
                    GetOnlineUrl("9", stepEntity.trafficType);
                }
                else if (Program.configEntity.lisCsp.Contains("CIDC Cryptographic Service Provider For CFCA v1.0"))
                {
                    if (certificateModel != null)
                    {
                        // Only subjects containing CAOU look up their item by serial number. All
                        // others use item id "9".
                        if (certificateModel.Subject.IndexOf(Program.configEntity.CAOU) > -1)
                        {
                            RetEntity<ItemEntity> retItemEntity = new RetEntity<ItemEntity>();
                            BackWorkHelper.Run(
                            () =>
                            {
                                // The item is requested with APP_ID, the signing certificate's
                                // serial number and the access token.
                                retItemEntity = ItemApi.GetZSItemBySerialNumber(Program.configEntity.APP_ID, certificateModel.SerialNumber, Program.configEntity.Access_Token);
                            }, () =>
                            {
                                // Only code "500" counts as a failure here. Any other code goes on
                                // to use retItemEntity.data.
                                if (retItemEntity.code == "500")
                                {
                                    FormHelper.ShowWarning(retItemEntity.msg, "锁内项目信息获取");
                                }
                                else
                                {
                                    // GetOnlineUrl then shows the warning, opens the address when
                                    // the item is found, and restores the buttons.
                                    GetOnlineUrl(retItemEntity.data.id, stepEntity.trafficType);
                                }
                            }, (ex) =>
                            {
                                // An exception here only shows its message and does not change the
                                // buttons.
                                FormHelper.ShowWarning(ex.Message, "锁内项目信息获取");
                            });
                        }
                        else
                        {
                            GetOnlineUrl("9", stepEntity.trafficType);
                        }
                    }
                    else
                    {
                        // Without a signing certificate, this CSP also falls back to item id "9".
                        GetOnlineUrl("9", stepEntity.trafficType);
                    }
                }
                else
                {
                    // Without a signing certificate, the 1024-bit prompt is skipped and the
                    // reissue dialog still opens.
                    if (certificateModel != null)
                    {
                        if (certificateModel.Keybits == 1024)
                        {
                            if (!Show1024(stepEntity.trafficType))
                            {
                                return;
                            }
                        }
                    }
                    // ChooseBFForm opens with ShowDialog directly, so no order-list refresh
                    // follows.
                    new ChooseBFForm(stepEntity).ShowDialog();
                }
            }
            else
            {
                // "bf" marks reissue as the action that needed the login. This is the only path
                // here that runs without a token and does not touch the buttons.
                Program.ClickBtnName = "bf";
                FormHelper.ShowWarning("请先登录，再进行业务办理！", "登录");
                // MainForm is found by name among the open forms, as in the checks, and its login
                // is shown.
                MainForm mainFrom = (MainForm)Application.OpenForms["MainForm"];
                mainFrom.ShowLogin();
            }
        }
        /// <summary>
        /// 补发办理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBF_Click(object sender, EventArgs e)
        {
            BuFa();
        }
        /// <summary>
        /// 换锁申请
        /// </summary>
        public void HuanSuo()
        {
            // HuanSuo goes through CheckHS, unlike deferral and change, which use CheckHS2.
            this.btnHS.Visible = false;
            // Replacement is trafficType "05", the only type for which CheckHS scans USB devices
            // when no CSP is known.
            StepEntity stepEntity = new StepEntity() { trafficType = "05", cusType = "01", orderSource = Program.configEntity.OrderSource, stepType = "01" };
            CheckHS(stepEntity);
        }
        /// <summary>
        /// 换锁申请
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHS_Click(object sender, EventArgs e)
        {
            // The handler only forwards, so replacement can also be started by calling HuanSuo
            // directly.
            HuanSuo();
        }
        /// <summary>
        /// 办理保函
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBh_Click(object sender, EventArgs e)
        {
            // BHXTForm opens directly as a modal dialog, with no token, key or certificate check.
            new BHXTForm().ShowDialog();
        }
    }
}
