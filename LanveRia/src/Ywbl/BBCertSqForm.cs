/*
 * Drives a certificate reissue request through full-window panels that are brought to the front in
 * turn: key information, handler information, confirmation, plus a loading panel and a final tip
 * panel. After the form is shown, a background worker reads the certificate and seal data from the
 * key and fills the key panel. The user then confirms the customer type, enters and checks the
 * handler's details, and submits. Submission builds an order, uploads the attachments on a
 * background thread and sends the order. Background steps return errors through msg_errorName, and
 * bSuccess decides what closing the form reports to the main window.
 */
using ElvaRio;
using LanveRia.Properties;
using ZaldaTo;
using GarvedexEntity;
using SyreRen;
using SyreRen.Common;
using SyreRen.Form;
using SyreRen.File;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SyreRen.Cert;
using SyreRen.ShareSun;
using GGZYServer;
using Newtonsoft.Json.Linq;

namespace LanveRia.Ywbl
{
    public partial class BBCertSqForm : Form
    {
        /// <summary>
        /// Supplied by the caller and changed in place: cusType is written here and in btnDw_Click,
        /// while trafficType and orderSource are only read when the order is built.
        /// </summary>
        private StepEntity stepEntity;

        public BBCertSqForm(StepEntity _stepEntity)
        {
            InitializeComponent();
            stepEntity = _stepEntity;
            // Onit must run after InitializeComponent because it touches the controls; it leaves
            // the loading panel in front until GetKeyInfo finishes.
            Onit();
            BindTap();
        }

        /// <summary>
        /// Only the two back buttons are wired here; the forward buttons get their Click handlers
        /// in InitializeComponent.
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


        #region 锁内信息录入

        /// <summary>
        /// Both results start as empty entities and are replaced by the worker in GetKeyInfo. They
        /// are read again at submit time: GetOrderFile attaches seal images only when
        /// retSealEntity.code is "200".
        /// </summary>
        private RetEntity<CertificateModel> retCertEntity = new RetEntity<CertificateModel>();
        private RetEntity<XS_API_SealInfo> retSealEntity = new RetEntity<XS_API_SealInfo>();

        /// <summary>
        /// Loading starts on Shown, not in the constructor, so the loading panel is already visible
        /// while the key is read.
        /// </summary>
        private void BBCertSqForm_Shown(object sender, EventArgs e)
        {
            GetKeyInfo();
        }

        private void Onit()
        {
            // The loading panel covers the other panels until SetCertInfo brings panKey to the
            // front.
            panLoading.BringToFront();
            userEntity = Program.configEntity.userEntity;
            BindJbr();
        }

        /// <summary>
        /// DoWork runs off the UI thread and only stores the two results in fields.
        /// RunWorkerCompleted reads them back on the UI thread, where it is allowed to touch
        /// controls.
        /// </summary>
        private void GetKeyInfo()
        {
            BackgroundWorker _BKGroundWorker = new BackgroundWorker();
            _BKGroundWorker.DoWork += (s, e) =>
            {
                // The certificate is read first and kept whatever its code; only the seal result
                // decides whether the form continues.
                retCertEntity = OneCertHelper.GetCertInfo(Program.configEntity.CAOU);
                retSealEntity = SealApplyHelper.GetSealInfos();
            };
            // Seal code "200" fills the panel straight away. Code "404" asks the user whether to
            // go on without seals, and the form closes if they decline.
            _BKGroundWorker.RunWorkerCompleted += (s, e) =>
            {
                if (retSealEntity.code == "200")
                {
                    SetCertInfo();
                }
                else if (retSealEntity.code == "404")
                {
                    // Going on without seals hides the seal panel and blanks its labels.
                    // SetCertInfo still passes the 404 result's data to SetSeal, so a non-null
                    // payload can refill those labels.
                    if (FormHelper.ShowConfirm(retSealEntity.msg, "签章获取"))
                    {
                        panKeySeal.Visible = false;
                        labKeySealProjectName.Text = "";
                        labKeySealDate.Text = "";
                        SetCertInfo();
                    }
                    else
                    {
                        FormHelper.ShowWarning("签章信息获取失败", "签章获取");
                        Close();
                    }
                }
                else
                {
                    // Any other code warns and closes the form.
                    FormHelper.ShowWarning(retSealEntity.msg, "签章获取");
                    Close();
                }
            };
            _BKGroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Fills the key panel from retCertEntity and the seal result, then shows panKey.
        /// </summary>
        private void SetCertInfo()
        {
            if (retCertEntity.code == "200")
            {
                // When the certificate is read, its customer type becomes the one used for the
                // rest of the flow. Name and ID number are locked, and the combo box lists only
                // that type, so btnDw_Click cannot pick another.
                stepEntity.cusType = retCertEntity.data.CusType;
                txtKeyCusName.Text = retCertEntity.data.CusName;
                txtKeyCusZjhm.Text = retCertEntity.data.Zjhm;
                labKeyCertDate.Text = retCertEntity.data.NotAfterSystemTime;
                labKeySerialNo.Text = retCertEntity.data.SerialNumber;
                txtKeyCusName.Enabled = false;
                txtKeyCusZjhm.Enabled = false;
                // Example: cusType "01" gives the single entry "单位"; any other value, including
                // empty, is labelled "个人".
                IList<DicEntity> lisDcs = new List<DicEntity>();
                lisDcs.Insert(0, new DicEntity
                {
                    DictValue = stepEntity.cusType,
                    DictLabel = (stepEntity.cusType == "01") ? "单位" : "个人"
                });
                cbCusType.DropDownStyle = ComboBoxStyle.DropDownList;
                CbHelper.BindCb(cbCusType, lisDcs, "DictValue", "DictLabel");
            }
            else
            {
                txtKeyCusName.Text = "";
                txtKeyCusZjhm.Text = "";
                labKeyCertDate.Text = "";
                labKeySerialNo.Text = "";
                // Without a certificate the user types the name and ID number and must choose a
                // type. The placeholder's empty DictValue is what btnDw_Click rejects.
                IList<DicEntity> lisDcs = new List<DicEntity>();
                lisDcs.Insert(0, new DicEntity { DictValue = "", DictLabel = "--请选择--" });
                lisDcs.Insert(1, new DicEntity { DictValue = "01", DictLabel = "单位" });
                lisDcs.Insert(2, new DicEntity { DictValue = "02", DictLabel = "个人" });
                cbCusType.DropDownStyle = ComboBoxStyle.DropDownList;
                CbHelper.BindCb(cbCusType, lisDcs, "DictValue", "DictLabel");
            }
            // Any other seal code never gets here, because GetKeyInfo closes the form in that
            // case.
            if (retSealEntity.code == "200" || retSealEntity.code == "404")
            {
                SetSeal(retSealEntity.data);
            }
            panKey.BringToFront();
        }

        /// <summary>
        /// Shows the serial and seal pictures from the seal result. A null argument changes
        /// nothing.
        /// </summary>
        private void SetSeal(XS_API_SealInfo xs_API_SealInfo)
        {
            if (xs_API_SealInfo != null)
            {
                labKeySealProjectName.Text = xs_API_SealInfo.projectname;
                labKeyNo.Text = xs_API_SealInfo.serial;
            }
            // sealinfo is a DataTable whose rows need the columns sealtime, sealname and sealdata.
            if (xs_API_SealInfo!=null && xs_API_SealInfo.sealinfo!=null)
            {
                DataTable dt = xs_API_SealInfo.sealinfo;
                if (dt.Rows.Count > 0)
                {
                    // Only the first row's sealtime is shown, even when the table has several
                    // seals.
                    labKeySealDate.Text = dt.Rows[0]["sealtime"].ToString();
                }
                // For non-unit customers the second and third boxes are hidden before the loop
                // runs, so a later "8-造价师章" row can show the second box again.
                if (stepEntity.cusType != "01")
                {
                    labKeySeal102.Visible = picKeySeal102.Visible = labKeySeal103.Visible = picKeySeal103.Visible = false;
                }
                // Each row is routed by its exact sealname. Names not listed in the switch are
                // skipped, and a second row for the same box replaces the first picture.
                foreach (DataRow item in dt.Rows)
                {
                    string sealName = item["sealname"].ToString();
                    switch (sealName)
                    {
                        case "1-公章":
                        case "1-法定代表人公章":
                            SealApplyHelper.Base64StringToImage(item["sealdata"].ToString(), picKeySeal101);
                            break;
                        case "2-法人印鉴":
                        case "2-法定代表人印鉴":
                            SealApplyHelper.Base64StringToImage(item["sealdata"].ToString(), picKeySeal102);
                            break;
                        case "3-法人签名":
                        case "3-法定代表人签名":
                            SealApplyHelper.Base64StringToImage(item["sealdata"].ToString(), picKeySeal103);
                            break;
                        // A personal signature reuses the first box and relabels it.
                        case "4-个人签名":
                            labKeySeal101.Text = "个人签名";
                            SealApplyHelper.Base64StringToImage(item["sealdata"].ToString(), picKeySeal101);
                            break;
                        // This case both relabels the second box and makes it visible, undoing the
                        // hiding done above for non-unit customers.
                        case "8-造价师章":
                            labKeySeal102.Text = "造价师章";
                            labKeySeal102.Visible = picKeySeal102.Visible = true;
                            SealApplyHelper.Base64StringToImage(item["sealdata"].ToString(), picKeySeal102);
                            break;
                    }

                }
            }
        }


        #endregion

        #region 经办人信息

        #region localData

        private UserEntity userEntity = new UserEntity();
        /// <summary>
        /// Shared error channel for AddUser, GetSqb and AddOrder. Each background step leaves a
        /// message here, and the completion callback shows it instead of moving on; an empty string
        /// means success.
        /// </summary>
        private string msg_errorName = "";
        /// <summary>
        /// Snapshot of the handler inputs, copied on the UI thread in btnJbr_Click so that AddUser
        /// can run in the background without reading controls.
        /// </summary>
        private string jbrSfzzmFile = "", jbrSfzfmFile = "", jbrName = "", jbrTel = "", jbrZjhm = "", jbrEmail = "";

        /// <summary>
        /// Checks run in a fixed order, and the first failure warns and returns false. A picture
        /// whose Tag is still "1", the value set in the designer, counts as not uploaded;
        /// picSqd_Click sets picSqd's Tag to "2".
        /// </summary>
        private bool CheckJbr()
        {
            // Tag is assumed non-null here. ToString on a null Tag would throw instead of warning.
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

        #endregion

        #region 按钮事件

        /// <summary>
        /// Hides the upload button while the dialog and recognition run, so it cannot be clicked
        /// twice, and shows it again on every exit path.
        /// </summary>
        private void btnJbrSfz1_Click(object sender, EventArgs e)
        {
            btnJbrSfz1.Visible = false;
            try
            {
                // An empty result means the user cancelled; the button is restored and nothing
                // else changes.
                string file = SyreRen.File.FileHelper.SelectImg("身份证人像面", 884);
                if (string.IsNullOrEmpty(file))
                {
                    btnJbrSfz1.Visible = true;
                    return;
                }
                PicHelper.LoadImg(pictJbrSfz1, file);
                RetEntity<JObject> retEntity = ElvaRio.BaiduApi.GetCardInfo(file, Program.configEntity.Access_Token);
                if (retEntity.code == "200")
                {
                    JObject ret = retEntity.data;
                    // The picture is loaded before recognition, so a failed read still leaves the
                    // image in place for manual entry. Missing JSON keys throw and are reported by
                    // the catch below.
                    string img_status = ret["image_status"].Value<string>();
                    if (img_status == "normal")
                    {
                        string cardname = ret["words_result"]["姓名"]["words"].Value<string>();
                        string cardno = ret["words_result"]["公民身份号码"]["words"].ToString();
                        txtJbrName.Text = cardname;
                        txtJbrZjhm.Text = cardno;
                    }
                    else
                    {
                        FormHelper.ShowWarning(ElvaRio.BaiduApi.GetImage_StatusName(img_status), "身份证识别失败");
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
            // Reached after success, a recognition warning or an exception; only the cancel path
            // returns earlier.
            btnJbrSfz1.Visible = true;
        }

        private void btnJbrSfz2_Click(object sender, EventArgs e)
        {
            btnJbrSfz2.Visible = false;
            try
            {
                string file = SyreRen.File.FileHelper.SelectImg("身份证国徽面", 884);
                if (string.IsNullOrEmpty(file))
                {
                    btnJbrSfz2.Visible = true;
                    return;
                }
                PicHelper.LoadImg(pictJbrSfz2, file);
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "上传身份证国徽面");
            }
            btnJbrSfz2.Visible = true;
        }


        /// <summary>
        /// Moves from the handler panel to the confirmation panel after CheckJbr passes. The
        /// handler is registered first only when the cached user lacks an id or either ID-card
        /// image URL.
        /// </summary>
        private void btnJbr_Click(object sender, EventArgs e)
        {
            if (!CheckJbr())
            {
                return;
            }
            // Example: a user with a UserId but no SfzfmUrl still goes through AddUser, which
            // uploads both images again.
            if (string.IsNullOrEmpty(userEntity.UserId) || string.IsNullOrEmpty(userEntity.SfzzmUrl) || string.IsNullOrEmpty(userEntity.SfzfmUrl))
            {
                // ImageLocation holds the path given to PicHelper.LoadImg; for images prefilled by
                // BindJbr that is FileUrl plus the stored relative path.
                jbrSfzzmFile = pictJbrSfz1.ImageLocation;
                jbrSfzfmFile = pictJbrSfz2.ImageLocation;
                jbrName = txtJbrName.Text.Trim();
                jbrTel = txtJbrTel.Text.Trim();
                jbrZjhm = txtJbrZjhm.Text.Trim();
                jbrEmail = txtJbrEmail.Text.Trim();
                BackWorkHelper.Run(AddUser, workCompleted, ex =>
                {
                    errorAction(ex);
                });
            }
            else
            {
                // Without registration the confirm page is shown at once; otherwise when AddUser succeeds.
                SetQr();
            }
        }

        /// <summary>
        /// Runs after AddUser on completion and picks between the warning and the confirmation
        /// panel using msg_errorName.
        /// </summary>
        private void workCompleted()
        {
            if (!string.IsNullOrEmpty(msg_errorName))
            {
                FormHelper.ShowWarning(msg_errorName);
            }
            else
            {
                SetQr();
            }
        }

        /// <summary>
        /// Uploads both ID images, then registers the handler with the returned paths. The result
        /// is reported only through msg_errorName.
        /// </summary>
        private void AddUser()
        {
            msg_errorName = "";
            // Both uploads run before either result is checked, so one failure still costs the
            // other upload.
            RetEntity<FileEntity> retEntity_sfzzm = ElvaRio.FileApi.UpLoad(jbrSfzzmFile, Program.configEntity.Access_Token);
            RetEntity<FileEntity> retEntity_sfzfm = ElvaRio.FileApi.UpLoad(jbrSfzfmFile, Program.configEntity.Access_Token);
            if (retEntity_sfzzm.code == "200" && retEntity_sfzfm.code == "200")
            {
                userEntity.UserName = jbrName;
                userEntity.Phonenumber = jbrTel;
                userEntity.CardID = jbrZjhm;
                userEntity.Email = jbrEmail;
                userEntity.SfzzmUrl = retEntity_sfzzm.data.FilePath;
                userEntity.SfzfmUrl = retEntity_sfzfm.data.FilePath;
                // userEntity is updated before the call, so its fields keep the new values even
                // when registration fails.
                RetEntity<UserEntity> retEntity_user = ElvaRio.UserApi.AddUser(userEntity, Program.configEntity.Access_Token);
                if (retEntity_user.code == "200")
                {
                    // On success the user becomes the configured user and is cached, which lets
                    // GetOrderFile read the ID image URLs later and lets a later form skip this
                    // step.
                    Program.configEntity.userEntity = userEntity;
                    ElvaRio.CacheApi.SetUserCache(Program.configEntity);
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
        /// Validates the key panel and stores the chosen customer type. The type is read from the
        /// combo box on every path, so it also replaces the value taken from the certificate.
        /// </summary>
        private void btnDw_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtKeyCusName.Text.Trim()))
            {
                FormHelper.ShowWarning("请填写用户名称！", "用户名称");
            }
            else if (string.IsNullOrEmpty(txtKeyCusZjhm.Text.Trim()))
            {
                FormHelper.ShowWarning("请填写证件号码！", "证件号码");
            }
            else if (string.IsNullOrEmpty(cbCusType.SelectedValue.ToString().Trim()))
            {
                // The placeholder entry carries an empty value, so choosing "--请选择--" lands here.
                FormHelper.ShowWarning("请选择用户类型！", "用户类型");
            }
            else
            {
                // Everything that depends on the type later (template choice, cuszjlx,
                // GetOrderEntity) reads this value.
                stepEntity.cusType = cbCusType.SelectedValue.ToString();
                panJbr.BringToFront();
            }
        }

        #endregion

        #region 页面值填充


        /// <summary>
        /// Prefills the handler panel from the configured user. The phone box stays read-only;
        /// btnChangeTel_Click is the only way to change the number.
        /// </summary>
        private void BindJbr()
        {
            userEntity = Program.configEntity.userEntity;
            txtJbrTel.Text = userEntity.Phonenumber;
            txtJbrName.Text = userEntity.UserName;
            txtJbrZjhm.Text = userEntity.CardID;
            txtJbrEmail.Text = userEntity.Email;
            // Stored images are loaded from FileUrl plus the relative path, and their upload
            // buttons are hidden.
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
        #endregion

        #region 确认订单

        private RetEntity<OrderEntity> retOrderEntity = new RetEntity<OrderEntity>();
        private OrderEntity orderEntity = new OrderEntity();
        private string itemid = "9";
        private string packageId = "2002";

        /// <summary>
        /// 设置确认订单页面值
        /// </summary>
        private void SetQr()
        {
            // The confirmation shows the trimmed key-panel name and ID number. GetOrderEntity
            // later reads labCusName as the old customer name.
            labCusName.Text = txtKeyCusName.Text.Trim();
            labCusZjhm.Text = txtKeyCusZjhm.Text.Trim();
            labPackName.Text = "证书补发";
            panQr.BringToFront();
        }

        #region 按钮操作

        /// <summary>
        /// 提交订单
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            // The message is cleared before the new attempt so an earlier failure does not block
            // this one.
            msg_errorName = "";
            panLoading.BringToFront();
            // Built on the UI thread because it reads controls; only AddOrder runs in the
            // background.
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
            // bSuccess makes BBCertSqForm_FormClosing return OK and refresh the main form when the
            // tip panel's close button or any other close happens.
            bSuccess = true;
            PicHelper.LoadImg(picKf, "http://support.example/statics/2022/08/24/online_service_20220824085751A365.png");
            panTip.BringToFront();
        }

        private void timerPay_Tick(object sender, EventArgs e)
        {

        }

        #endregion

        #region 设置支付参数

        /// <summary>
        /// Fills the reused orderEntity field from the panels and fixed codes. Values not
        /// reassigned here stay from an earlier attempt or from the order returned by AddOrder.
        /// </summary>
        private void GetOrderEntity()
        {
            orderEntity.ordertype = stepEntity.trafficType;
            orderEntity.ishs = "2";
            orderEntity.userid = userEntity.UserId;
            orderEntity.createUserId = Program.configEntity.UserID;
            orderEntity.status = "4";
            orderEntity.custype = stepEntity.cusType;
            orderEntity.cusname = txtKeyCusName.Text;
            // cusname takes the untrimmed text box, while oldcusname takes the confirmation label,
            // which SetQr set from the trimmed text.
            orderEntity.oldcusname = labCusName.Text;
            orderEntity.oldkeyno = labKeyNo.Text;
            orderEntity.oldcetno = labKeySerialNo.Text;
            orderEntity.oldprojectname = labKeySealProjectName.Text;
            // The seal date and certificate date are assigned only when their labels are
            // non-empty, so blank labels leave the earlier value in place.
            if (!string.IsNullOrEmpty(labKeySealDate.Text))
            {
                orderEntity.oldsealdate = labKeySealDate.Text;
            }
            if (!string.IsNullOrEmpty(labKeyCertDate.Text))
            {
                orderEntity.olddate = labKeyCertDate.Text;
            }
            // The document type follows the same "01" test used elsewhere; any other customer type
            // gets "34_0", the same code used for the handler's card type.
            orderEntity.cuszjlx = (stepEntity.cusType == "01") ? "38_N" : "34_0";
            orderEntity.cuszjhm = txtKeyCusZjhm.Text.Trim();
            orderEntity.payType = "01";
            orderEntity.needfp = "2";
            orderEntity.itemid = "";
            orderEntity.packageid = "";
            orderEntity.num = "1";
            orderEntity.year = "1";
            orderEntity.jine = "0";

            orderEntity.payTime = DateTime.Now.ToString();
            orderEntity.jbrName = txtJbrName.Text.Trim();
            orderEntity.jbrTelphone = txtJbrTel.Text.Trim();
            orderEntity.jbrEmail = txtJbrEmail.Text.Trim();
            orderEntity.gmfNssbh = "";
            orderEntity.gmfMc = "";
            orderEntity.gmfDz = "";
            orderEntity.gmfDh = "";
            orderEntity.gmfYh = "";
            orderEntity.gmfZh = "";
            orderEntity.gmfDzyx = "";
            orderEntity.jbrCardType = "34_0";
            orderEntity.jbrCardNo = txtJbrZjhm.Text.Trim();
            orderEntity.bz = "";
            orderEntity.orderCom = stepEntity.orderSource;
            orderEntity.oldkeylength = "2048";
            orderEntity.itemid = itemid;
            orderEntity.packageid = packageId;
            orderEntity.sendLx = "2";
            orderEntity.bz = txtBz.Text.Trim();
        }

        /// <summary>
        /// Uploads the attachments, then sends the order. Any failure leaves a message in
        /// msg_errorName, and the order call is skipped if the attachments failed.
        /// </summary>
        private void AddOrder()
        {
            // GetOrderFile rebuilds lisOrderFiles, which is then attached by reference to the
            // order.
            GetOrderFile();
            if (!string.IsNullOrEmpty(msg_errorName))
            {
                return;
            }
            orderEntity.orderFiles = lisOrderFiles;
            retOrderEntity = ElvaRio.OrderApi.AddOrder(orderEntity, Program.configEntity.Access_Token);
            if (retOrderEntity.code != "200")
            {
                msg_errorName = retOrderEntity.msg;
            }
            else
            {
                // On success the field holds the server's order, which later calls to
                // GetOrderEntity overwrite field by field.
                orderEntity = retOrderEntity.data;
            }
        }

        /// <summary>
        /// Attachment list for the current submission, cleared at the start of each GetOrderFile
        /// call.
        /// </summary>
        private List<OrderFileEntity> lisOrderFiles = new List<OrderFileEntity>();

        /// <summary>
        /// Uploads the application form from the path set by picSqd.Load and adds it with file type
        /// "01". It clears msg_errorName first and sets it only on upload failure.
        /// </summary>
        private void GetSqb()
        {
            msg_errorName = "";
            RetEntity<FileEntity> retEntity_sqb = ElvaRio.FileApi.UpLoad(picSqd.ImageLocation, Program.configEntity.Access_Token);
            if (retEntity_sqb.code == "200")
            {
                OrderFileEntity model_sqb = new OrderFileEntity();
                model_sqb.fileType = "01";
                model_sqb.filePath = retEntity_sqb.data.FilePath;
                lisOrderFiles.Add(model_sqb);
            }
            else
            {
                msg_errorName = "上传申请表失败-上传申请表";
            }
        }

        /// <summary>
        /// 设置订单附件
        /// </summary>
        private void GetOrderFile()
        {
            // Clearing first stops a retried submission from sending duplicate attachments.
            lisOrderFiles.Clear();
            GetSqb();
            if (!string.IsNullOrEmpty(msg_errorName))
            {
                return;
            }
            // The ID images are attached by the stored server paths (types "05" and "06"), not
            // uploaded again; these paths come from AddUser or the cached user.
            OrderFileEntity orderFileEntity = new OrderFileEntity();
            orderFileEntity.fileType = "05";
            orderFileEntity.filePath = userEntity.SfzzmUrl;
            lisOrderFiles.Add(orderFileEntity);
            orderFileEntity = new OrderFileEntity();
            orderFileEntity.fileType = "06";
            orderFileEntity.filePath = userEntity.SfzfmUrl;
            lisOrderFiles.Add(orderFileEntity);
            // Seals go in only on code "200". After a "404" the user went on without seals, and
            // none are attached.
            if (retSealEntity.code == "200")
            {
                XS_API_SealInfo xS_API_SealInfo = retSealEntity.data;
                if (xS_API_SealInfo!=null && xS_API_SealInfo.sealinfo!=null)
                {
                    DataTable dt = xS_API_SealInfo.sealinfo;
                    foreach (DataRow item in dt.Rows)
                    {
                        orderFileEntity = new OrderFileEntity();
                        orderFileEntity.base64 = "1";
                        orderFileEntity.filePath = item["sealdata"].ToString();
                        string sealName = item["sealname"].ToString();
                        // The seal data itself travels in filePath, flagged by base64 "1".
                        // Example: sealname "1-公章" gives fileType "21" and fileName "公章". A name
                        // without '-' makes Split('-')[1] throw.
                        orderFileEntity.fileType = "2"+ sealName.Split('-')[0];
                        orderFileEntity.fileName = sealName.Split('-')[1];
                        lisOrderFiles.Add(orderFileEntity);
                    }
                }

            }
        }
        #endregion



        #endregion

        #region 附加操作
        /// <summary>
        /// Lets the user pick the application form image. Setting Tag to "2" marks it as uploaded
        /// for CheckJbr, and Load records the path in ImageLocation for GetSqb.
        /// </summary>
        private void picSqd_Click(object sender, EventArgs e)
        {
            picSqd.Visible = false;
            try
            {
                string file = SyreRen.File.FileHelper.SelectImg("业务申请单", 884);
                if (string.IsNullOrEmpty(file))
                {
                    picSqd.Visible = true;
                    return;
                }
                // Tag changes before Load, so if Load throws, the tag already says uploaded.
                picSqd.Tag = "2";
                picSqd.Load(file);
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "上传业务申请单");
            }
            picSqd.Visible = true;
        }

        #endregion

        #region 其他操作

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void labsqdmb_Click(object sender, EventArgs e)
        {
            try
            {
                // The template follows the current customer type: "01" picks the unit version and
                // anything else the personal one.
                string file_name = stepEntity.cusType == "01" ? "业务申请单(单位).docx" : "业务申请单(个人).docx";
                System.Windows.Forms.FolderBrowserDialog fdb = new System.Windows.Forms.FolderBrowserDialog();
                fdb.Description = "请选择文件路径";
                if (fdb.ShowDialog() == DialogResult.OK)
                {
                    string moudlePath = Application.StartupPath + "\\package\\" + file_name;
                    string targetPath = fdb.SelectedPath + "\\" + file_name;
                    FileInfo filePath = new FileInfo(moudlePath);
                    // A missing template under the package folder does nothing and shows no
                    // message; an existing target file is overwritten.
                    if (filePath.Exists == true)
                    {
                        filePath.CopyTo(targetPath, true);
                        FormHelper.ShowSuccess("下载成功-业务申请单");
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        private void BBCertSqForm_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Only a successful submission reports OK and refreshes the main window; cancelling or
            // failing closes without either.
            if (bSuccess)
            {
                DialogResult = DialogResult.OK;
                (Application.OpenForms["MainForm"] as MainForm).ShowYwbl();
            }
        }
        #endregion

        #region 通用操作

        private void BBCertSqForm_Load(object sender, EventArgs e)
        {
            // On screens under 800 pixels high, scrolling is turned on with a minimum area of 988
            // by 800 so the 768-high panels stay reachable.
            if (Program.configEntity.ScreenHeight < 800)
            {
                this.AutoScroll = true;
                this.AutoScrollMinSize = new System.Drawing.Size(988, 800);
                this.AutoScrollMargin = new System.Drawing.Size(10, 10);
            }
        }
        private void BBCertSqForm_Layout(object sender, LayoutEventArgs e)
        {
        }

        private void errorAction(Exception ex)
        {
            FormHelper.ShowWarning(ex.Message, "接口调用");
        }

        private bool bSuccess = false;

        /// <summary>
        /// Changing the phone number logs out instead: the cached user file and access token are
        /// cleared, and the main form is refreshed. bSuccess stays false, so FormClosing does not
        /// refresh it a second time.
        /// </summary>
        private void btnChangeTel_Click(object sender, EventArgs e)
        {
            // Deleting the cache file is what makes the next start ask for the user again instead
            // of reusing the stored number.
            SyreRen.File.FileHelper.DelFile(Application.StartupPath + "\\Cache\\User.txt");
            Program.configEntity.Access_Token = "";
            (Application.OpenForms["MainForm"] as MainForm).ShowYwbl();
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion
    }
}
