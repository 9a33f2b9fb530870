/*
 * Drives a multi-step request form as stacked full-size panels, showing one step at a time by
 * calling BringToFront on it: loading, key information, handler details, confirmation and the
 * final tip. When the form is shown, a background worker reads the certificate from the loaded
 * config and then fetches its item and seal data; the UI thread later copies the results into the
 * key panel. The handler step checks the ID photos, the request sheet and the text fields. It
 * registers the user only when the stored user lacks an id or either photo path. Confirming builds
 * an order from the panel controls, uploads the request sheet, attaches the ID photo paths and
 * each seal image, and submits the order off the UI thread. Fields such as msg_errorName and the
 * RetEntity results carry state between the worker callbacks and the UI handlers.
 */
using ElvaRio;
using GarvedexEntity;
using SyreRen;
using SyreRen.Common;
using SyreRen.File;
using SyreRen.Form;
using SyreRen.ShareSun;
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
    public partial class BBSealSqForm : Form
    {
        /// <summary>
        /// Supplied by the caller; cusType is written into it by SetCertInfo, and trafficType and
        /// orderSource are copied into the order.
        /// </summary>
        private StepEntity stepEntity;
        public BBSealSqForm(StepEntity _stepEntity)
        {
            // InitializeComponent must run first, because Onit and BindTap touch the designer
            // controls.
            InitializeComponent();
            stepEntity = _stepEntity;
            // Shows the loading panel and fills the handler fields before the form is shown, so
            // nothing flashes while GetKeyInfo runs.
            Onit();
            BindTap();
        }
        /// <summary>
        /// Wires the two "上一步" buttons here rather than in the designer: from the handler step back
        /// to key info, and from confirmation back to the handler step.
        /// </summary>
        private void BindTap()
        {
            btnJbrPre.Click += ShowKey;
            btnOrderPre.Click += ShowJbr;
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
        }
        private void ShowYw(object sender, EventArgs e)
        {
        }
        private void ShowQr(object sender, EventArgs e)
        {
        }
        private void BBSealSqForm_Shown(object sender, EventArgs e)
        {
            // Loading starts on Shown rather than in the constructor, so any warning or Close in
            // the completion handler happens on a visible form.
            GetKeyInfo();
        }

        private void Onit()
        {
            panLoading.BringToFront();
            userEntity = Program.configEntity.userEntity;
            BindJbr();
        }
        /// <summary>
        /// Results written by background work and read back on the UI thread; each keeps its last
        /// value until the next call overwrites it.
        /// </summary>
        RetEntity<CertificateModel> retCertEntity = new RetEntity<CertificateModel>();
        RetEntity<XS_API_SealInfo> retSealEntity = new RetEntity<XS_API_SealInfo>();
        RetEntity<ItemEntity> retItemEntity = new RetEntity<ItemEntity>();
        /// <summary>
        /// Sent unchanged as the order's packageid.
        /// </summary>
        private string packageId = "2525";
        private UserEntity userEntity = new UserEntity();
        /// <summary>
        /// Empty means the last background step succeeded. Each step resets it, and it holds the
        /// first failure message.
        /// </summary>
        string msg_errorName = "";
        /// <summary>
        /// Set only in ShowTip; FormClosing checks it to report success to the caller.
        /// </summary>
        bool bSuccess = false;
        OrderEntity orderEntity = new OrderEntity();
        RetEntity<OrderEntity> retOrderEntity = new RetEntity<OrderEntity>();
        List<OrderFileEntity> lisOrderFiles = new List<OrderFileEntity>();
        /// <summary>
        /// Chains three lookups: certificate, then its item by serial number, then the seal info.
        /// Each lookup runs only if the one before returned "200". DoWork only writes the ret
        /// fields. All control updates, warnings and Close calls happen in RunWorkerCompleted on
        /// the UI thread.
        /// </summary>
        private void GetKeyInfo()
        {
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += (s, e) =>
            {
                // The certificate is taken from the list already loaded into the program config.
                // The first entry whose UserAge is "签名" is used, and code is set to "200" only
                // when such an entry exists.
                retCertEntity.data = Program.configEntity.lisCert.Where(u => u.UserAge == "签名").FirstOrDefault();
                retCertEntity.code = retCertEntity.data != null ? "200" : "404";
                if (retCertEntity.data == null)
                {
                    retCertEntity.msg = "未获取到CA锁证书！";
                }
                if (retCertEntity.code == "200")
                {
                    // The item lookup uses the certificate serial number; its data.id later
                    // becomes the order's itemid.
                    retItemEntity = ItemApi.GetZSItemBySerialNumber(Program.configEntity.APP_ID, retCertEntity.data.SerialNumber, Program.configEntity.Access_Token);
                    if (retItemEntity.code == "200")
                    {
                        retSealEntity = SealApplyHelper.GetSealInfos();
                    }
                }
            };
            backgroundWorker.RunWorkerCompleted += (s, e) =>
            {
                // An exception thrown in DoWork arrives here as e.Error; the form closes, because
                // the later steps need the certificate.
                if (e.Error != null)
                {
                    FormHelper.ShowWarning(e.Error.Message, "证书获取");
                    Close();
                    return;
                }
                // The checks run in the same order as the lookups. A "200" item with a seal code
                // other than "200" or "404" closes the form with the seal message.
                if (retCertEntity.code != "200")
                {
                    FormHelper.ShowWarning(retCertEntity.msg, "证书获取");
                    Close();
                }
                else
                {
                    if (retItemEntity.code == "200")
                    {
                        if (retSealEntity.code == "200")
                        {
                            SetCertInfo();
                        }
                        else if (retSealEntity.code == "404")
                        {
                            panKeySeal.Visible = false;
                            labKeySealProjectName.Text = "";
                            labKeySealDate.Text = "";
                            SetCertInfo();
                        }
                        else
                        {
                            FormHelper.ShowWarning(retSealEntity.msg, "签章获取");
                            Close();
                        }
                    }
                    else
                    {
                        FormHelper.ShowWarning(retItemEntity.msg, "证书项目获取");
                        Close();
                    }
                }
            };
            backgroundWorker.RunWorkerAsync();
        }
        /// <summary>
        /// Runs only on the UI thread. It is reached only on the "200" and "404" seal paths, so the
        /// condition below always holds here.
        /// </summary>
        private void SetCertInfo()
        {
            // Must be stored before SetSeal, which hides slots 102 and 103 based on cusType. It
            // also picks the order's cuszjlx and the template file in labsqdmb_Click.
            stepEntity.cusType = retCertEntity.data.CusType;
            txtKeyCusName.Text = retCertEntity.data.CusName;
            txtKeyCusZjhm.Text = retCertEntity.data.Zjhm;

            labKeyCertDate.Text = retCertEntity.data.NotAfterSystemTime;

            labKeySerialNo.Text = retCertEntity.data.SerialNumber;
            labKeyItemName.Text = retItemEntity.data.name;
            if (retSealEntity.code == "200" || retSealEntity.code == "404")
            {
                // On "404" the data may be null; SetSeal then changes nothing.
                SetSeal(retSealEntity.data);
            }
            panKey.BringToFront();
           
        }
        /// <summary>
        /// Fills the three seal slots from the sealinfo table, matched by the exact sealname
        /// string. Rows with other names are ignored. A later row for the same slot replaces the
        /// earlier image.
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
                    // Only the first row's sealtime is shown as the seal date, even when there are
                    // several rows.
                    labKeySealDate.Text = dt.Rows[0]["sealtime"].ToString();
                }
                bool visible;
                // For any cusType other than "01", slots 102 and 103 start hidden. For example,
                // cusType "02" with rows "4-个人签名" and "8-造价师章" shows slot 101 relabelled "个人签名"
                // and brings slot 102 back as "造价师章"; slot 103 stays hidden.
                if (stepEntity.cusType != "01")
                {
                    labKeySeal102.Visible = visible = picKeySeal102.Visible = labKeySeal103.Visible = picKeySeal103.Visible = false;
                }
                foreach (DataRow dr in dt.Rows)
                {
                    var sealname = dr["sealname"].ToString();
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
                            // Re-shows slot 102 even after the cusType check hid it.
                            labKeySeal102.Visible = picKeySeal102.Visible = true;
                            SealApplyHelper.Base64StringToImage(dr["sealdata"].ToString(), picKeySeal102);
                            break;
                    }
                }
            }
        }
        #region 上传身份证
        /// <summary>
        /// Hides the upload button while the file dialog and recognition run, and shows it again on
        /// every path.
        /// </summary>
        private void btnJbrSfz1_Click(object sender, EventArgs e)
        {
            btnJbrSfz1.Visible = false;
            try
            {
                string fileName = FileHelper.SelectImg("身份证人像面", 884);
                if (string.IsNullOrEmpty(fileName))
                {
                    btnJbrSfz1.Visible = true;
                    return;
                }
                // The picture stays loaded even if recognition fails, so the user can type the
                // name and number by hand.
                PicHelper.LoadImg(pictJbrSfz1, fileName);
                // This call runs on the UI thread, so the form waits for the recognition result.
                RetEntity<JObject> retData = BaiduApi.GetCardInfo(fileName, Program.configEntity.Access_Token);
                if (retData.code == "200")
                {
                    JObject retInfo = retData.data;
                    // If an expected key is missing from the returned JSON, Value throws; the
                    // catch below shows that as a warning.
                    string image_status = retInfo["image_status"].Value<string>();
                    if (image_status == "normal")//识别正常
                    {
                        string name = retInfo["words_result"]["姓名"]["words"].Value<string>();//姓名
                        string cardInfo = retInfo["words_result"]["公民身份号码"]["words"].ToString();
                        txtJbrName.Text = name;
                        txtJbrZjhm.Text = cardInfo;
                    }
                    else
                    {
                        FormHelper.ShowWarning(BaiduApi.GetImage_StatusName(image_status), "身份证识别失败");
                    }
                }
                else
                {
                    FormHelper.ShowWarning("请手动录入相关信息，报错原因：" + retData.msg, "身份证识别失败");
                }
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "上传身份证人像面");
            }
            btnJbrSfz1.Visible = true;
        }

        /// <summary>
        /// The emblem side is only loaded and is not recognised; validation and upload happen
        /// later.
        /// </summary>
        private void btnJbrSfz2_Click(object sender, EventArgs e)
        {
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
        #endregion

        /// <summary>
        /// Returns at the first failing check, which has already shown its own warning. A Tag of
        /// "1" is the designer's placeholder marker for the three picture boxes, and any other
        /// value counts as uploaded.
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
            if (!FormHelper.ValidateEmpty(txtBz, "补发原因"))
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
            if (picSqd.Tag.ToString() == "1")
            {
                FormHelper.ShowWarning("请上传业务申请单", "业务信息");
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
            // The user is registered only when the stored user lacks an id or either photo path.
            // Otherwise the form moves on to confirmation without sending the edited fields to the
            // server; they reach the order only through GetOrderEntity.
            if (string.IsNullOrEmpty(userEntity.UserId) || string.IsNullOrEmpty(userEntity.SfzzmUrl) || string.IsNullOrEmpty(userEntity.SfzfmUrl))
            {

                BackWorkHelper.Run(AddUser, () =>
                {
                    // Reports any failure recorded by AddUser; confirmation is shown only when no
                    // message was set.
                    workCompleted();
                    if (string.IsNullOrEmpty(msg_errorName))
                    {
                        SetQr();
                    }
                }, errorAction);
                return;
            }
            SetQr();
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
        // 上传身份证到用户
        private void AddUser()
        {
            // Resets the error first, so a failure from an earlier attempt does not block a retry.
            msg_errorName = "";
            // Uploads the files loaded into the picture boxes, read through ImageLocation. Both
            // uploads must return "200" before the user is saved.
            RetEntity<FileEntity> retZm = FileApi.UpLoad(pictJbrSfz1.ImageLocation, Program.configEntity.Access_Token);
            RetEntity<FileEntity> retFm = FileApi.UpLoad(pictJbrSfz2.ImageLocation, Program.configEntity.Access_Token);
            if (retZm.code == "200" && retFm.code == "200")
            {
                userEntity.UserName = txtJbrName.Text.Trim();
                userEntity.Phonenumber = txtJbrTel.Text.Trim();
                userEntity.CardID = txtJbrZjhm.Text.Trim();
                userEntity.Email = txtJbrEmail.Text.Trim();
                userEntity.SfzzmUrl = retZm.data.FilePath;
                userEntity.SfzfmUrl = retFm.data.FilePath;
                // 更新身份证信息
                RetEntity<UserEntity> retData = UserApi.AddUser(userEntity, Program.configEntity.Access_Token);
                if (retData.code == "200")
                {
                    // On success the global config user and the cache are replaced. GetOrderFile
                    // later takes the photo paths from this same userEntity.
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
        #region 锁内信息
        /// <summary>
        /// Both text boxes are disabled and filled from the certificate, so they are empty only
        /// when the certificate lacks a name or number.
        /// </summary>
        private void btnDw_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtKeyCusName.Text.Trim()))
            {
                FormHelper.ShowWarning("请填写用户名称！", "用户名称");
                return;
            }
            if (string.IsNullOrEmpty(txtKeyCusZjhm.Text.Trim()))
            {
                FormHelper.ShowWarning("请填写证件号码！", "证件号码");
                return;
            }
            panJbr.BringToFront();
        }

        #endregion
        /// <summary>
        /// Prefills the handler step from the config user. Stored ID photos are loaded from FileUrl
        /// plus the relative path, and their upload buttons are hidden.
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
        #region 二维码支付
        private void SetQr()
        {
            // Copies the key data into the confirmation labels; labCusName later becomes the
            // order's oldcusname.
            labCusName.Text = txtKeyCusName.Text.Trim();
            labCusZjhm.Text = txtKeyCusZjhm.Text.Trim();
            labPackName.Text = "签章补发";
            panQr.BringToFront();
        }
        #endregion
        /// <summary>
        /// Builds the order on the UI thread, because GetOrderEntity reads controls, and only then
        /// starts the background submit. On any failure the confirmation panel returns so the user
        /// can retry.
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            msg_errorName = "";
            panLoading.BringToFront();
            // 组合订单
            GetOrderEntity();
            BackWorkHelper.Run(AddOrder, () =>
            {
                if (!string.IsNullOrEmpty(msg_errorName))
                {
                    FormHelper.ShowWarning(msg_errorName);
                    panQr.BringToFront();
                }
                else
                {
                    ShowTip();
                }
            }, ex =>
            {
                errorAction(ex);
                panQr.BringToFront();
            });
        }
        private void ShowTip()
        {
            // Marks success before showing the tip, so closing this form afterwards sets
            // DialogResult to OK and refreshes the main form.
            bSuccess = true;
            PicHelper.LoadImg(picKf, "http://files.example/statics/2022/08/24/CFCA在线客服_20220824085751A365.png");
            panTip.BringToFront();
            return;
        }
        private void timerPay_Tick(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Copies the current control values into the shared orderEntity; each confirm rebuilds it.
        /// The two dates are assigned only when their labels are non-empty. Otherwise the values
        /// already on orderEntity are kept.
        /// </summary>
        private void GetOrderEntity()
        {
            orderEntity.ordertype = stepEntity.trafficType;
            orderEntity.ishs = "2";
            orderEntity.userid = userEntity.UserId;
            orderEntity.createUserId = Program.configEntity.UserID;
            orderEntity.status = "4";// 已支付待启动
            orderEntity.custype = stepEntity.cusType;
            orderEntity.cusname = txtKeyCusName.Text;
            orderEntity.oldcusname = labCusName.Text;
            orderEntity.oldkeyno = labKeyNo.Text;
            orderEntity.oldcetno = labKeySerialNo.Text;

            orderEntity.oldprojectname = labKeySealProjectName.Text;
            if (!string.IsNullOrEmpty(labKeySealDate.Text))
            {
                orderEntity.oldsealdate = labKeySealDate.Text;
            }
            if (!string.IsNullOrEmpty(labKeyCertDate.Text))
            {
                orderEntity.olddate = labKeyCertDate.Text;
            }
            // The identity type code depends only on whether cusType is "01".
            orderEntity.cuszjlx = stepEntity.cusType == "01" ? "38_N" : "34_0";
            orderEntity.cuszjhm = txtKeyCusZjhm.Text.Trim();
            orderEntity.payType = "01";// 支付方式
            orderEntity.needfp = "2";// 是否需要发票
            orderEntity.itemid = "";
            orderEntity.packageid = "";
            orderEntity.num = "1";
            orderEntity.year = "1";
            orderEntity.jine = "0";
            orderEntity.payTime = DateTime.Now.ToString();
            orderEntity.jbrName = txtJbrName.Text.Trim();// "经办人姓名";
            orderEntity.jbrTelphone = txtJbrTel.Text.Trim();// "手机号码";
            orderEntity.jbrEmail = txtJbrEmail.Text.Trim(); // "电子邮箱";
            orderEntity.gmfNssbh = "";// "统一社会信用代码";
            orderEntity.gmfMc = "";// "购买方名称";
            orderEntity.gmfDz = "";// "购买方地址";
            orderEntity.gmfDh = "";// "电话";
            orderEntity.gmfYh = "";// "银行";
            orderEntity.gmfZh = "";// "银行账户";
            orderEntity.gmfDzyx = "";// "电子邮箱";
            orderEntity.jbrCardType = "34_0";
            orderEntity.jbrCardNo = txtJbrZjhm.Text.Trim();// "证件号码";
            orderEntity.bz = "";
            orderEntity.orderCom = stepEntity.orderSource;
            // Needs retCertEntity.data, which exists whenever the flow reached this step.
            orderEntity.oldkeylength = retCertEntity.data.Keybits.ToString();
            // Overwrites the empty itemid and packageid set above; bz is likewise replaced by the
            // reason text below.
            orderEntity.itemid = retItemEntity.data.id;
            orderEntity.packageid = packageId;
            orderEntity.sendLx = "2";// 发往地址
            orderEntity.bz = txtBz.Text.Trim();
        }
        /// <summary>
        /// Runs in the background. If any file upload fails, the order is not sent and
        /// msg_errorName carries the reason back to the completion callback.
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
                // On success the shared orderEntity is replaced with the server's copy.
                orderEntity = retOrderEntity.data;
            }
        }
        private void GetSqb()
        {
            msg_errorName = "";
            // Uploads the file that picSqd.Load recorded in ImageLocation; it is added to the list
            // as file type "01".
            RetEntity<FileEntity> retSqb = FileApi.UpLoad(picSqd.ImageLocation, Program.configEntity.Access_Token);
            if (retSqb.code == "200")
            {
                OrderFileEntity orderFileEntity = new OrderFileEntity();
                orderFileEntity.fileType = "01";
                orderFileEntity.filePath = retSqb.data.FilePath;
                lisOrderFiles.Add(orderFileEntity);
            }
            else
            {
                msg_errorName = "上传申请表失败-上传申请表";
            }
        }
        private void GetOrderFile()
        {
            // Clearing the list first keeps a retry from sending the same files twice.
            lisOrderFiles.Clear();
            GetSqb();
            if (!string.IsNullOrEmpty(msg_errorName))
            {
                return;
            }
            OrderFileEntity orderFileEntity = new OrderFileEntity();
            orderFileEntity.fileType = "05";//身份证人像面照
            // Uses the server paths stored on userEntity by BindJbr or AddUser, not the local
            // picture files.
            orderFileEntity.filePath = userEntity.SfzzmUrl;
            lisOrderFiles.Add(orderFileEntity);

            orderFileEntity = new OrderFileEntity();
            orderFileEntity.fileType = "06";//身份证国徽面照
            orderFileEntity.filePath = userEntity.SfzfmUrl;
            lisOrderFiles.Add(orderFileEntity);

            // Seal images are attached only on a "200" seal result, so "404" orders carry just the
            // sheet and ID photos.
            if (retSealEntity.code == "200")
            {
                XS_API_SealInfo xs_API_SealInfo = retSealEntity.data;
                if (xs_API_SealInfo != null && xs_API_SealInfo.sealinfo != null)
                {
                    DataTable dt = xs_API_SealInfo.sealinfo;
                    foreach (DataRow dr in dt.Rows)
                    {
                        orderFileEntity = new OrderFileEntity();
                        orderFileEntity.base64 = "1";//是否base64
                        orderFileEntity.filePath = dr["sealdata"].ToString();//印章图片
                        string sealname = dr["sealname"].ToString();
                        // Each sealname must contain '-'. For example, "3-法人签名" gives fileType
                        // "23" and fileName "法人签名". A name without '-' makes the [1] index throw.
                        orderFileEntity.fileType = "2" + sealname.Split('-')[0];//印章类型
                        orderFileEntity.fileName = sealname.Split('-')[1];//印章名称
                        lisOrderFiles.Add(orderFileEntity);
                    }
                }
            }
        }

        // 上传文件
        #region 业务申请单
        private void picSqd_Click(object sender, EventArgs e)
        {
            // Hides the picture during selection and shows it again on every path.
            picSqd.Visible = false;
            try
            {
                string fileName = FileHelper.SelectImg("业务申请单", 884);
                if (string.IsNullOrEmpty(fileName))
                {
                    picSqd.Visible = true;
                    return;
                }
                // Changes the Tag from the placeholder "1", so CheckJbr treats the sheet as
                // uploaded.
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

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void labsqdmb_Click(object sender, EventArgs e)
        {
            try
            {
                // Chooses the company or personal template by cusType and copies it from the
                // package folder into the chosen folder, overwriting any file with that name. If
                // the source file is missing, nothing is shown.
                string stepName = stepEntity.cusType == "01" ? "业务申请单(单位).docx" : "业务申请单(个人).docx";
                // 选择文件下载路径
                FolderBrowserDialog dialog = new FolderBrowserDialog();
                dialog.Description = "请选择文件路径";

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string file_01 = Application.StartupPath + "\\package\\" + stepName;
                    string file_02 = dialog.SelectedPath + "\\" + stepName;
                    FileInfo file = new FileInfo(file_01);
                    if (file.Exists)
                    {
                        file.CopyTo(file_02, true);
                        FormHelper.ShowSuccess("下载成功-业务申请单");
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void BBSealSqForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only after a submitted order does closing report OK and refresh the main form's
            // view.
            if (bSuccess)
            {
                this.DialogResult = DialogResult.OK;
                ((MainForm)Application.OpenForms["MainForm"]).ShowYwbl();
            }
        }

        private void BBSealSqForm_Load(object sender, EventArgs e)
        {
            // Lets the 1024x768 layout scroll on screens shorter than 800 pixels.
            if (Program.configEntity.ScreenHeight < 800)
            {
                this.AutoScroll = true;
                this.AutoScrollMinSize = new Size(988, 800);
                this.AutoScrollMargin = new Size(10, 10);
            }
        }

        private void btnChangeTel_Click(object sender, EventArgs e)
        {
            // Deletes the cached user file and clears the token, then closes with OK after
            // refreshing the main form. bSuccess stays false, so FormClosing adds nothing.
            FileHelper.DelFile(Application.StartupPath + "\\Cache\\User.txt");
            Program.configEntity.Access_Token = "";
            ((MainForm)Application.OpenForms["MainForm"]).ShowYwbl();
            this.DialogResult = DialogResult.OK;
            this.Close();

        }
    }

}
