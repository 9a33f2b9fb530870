/*
 * Runs a seal-adding application as a wizard. Full-size panels are stacked on the form, and one is
 * brought to the front for each step: loading, key info, agent, invoice and years, confirmation,
 * payment, and result. When the form is shown, a background worker reads the certificate, item
 * list and seal data. After that, each "next" button validates its step and fills the next panel,
 * and each "previous" button only changes which panel is in front. Fields declared in the designer
 * partial carry data between steps, and msg_errorName is how background work reports failure to
 * its completion callback. Submitting uploads files, creates the order, shows a payment QR code
 * and polls once a second until the order reports done.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElvaRio;
using LanveRia.Properties;
using GarvedexEntity;
using SyreRen.Cert;
using SyreRen.Common;
using SyreRen.File;
using SyreRen.Form;
using Newtonsoft.Json.Linq;

namespace LanveRia.Ywbl
{
    public partial class SealApplyForm : Form
    {
        #region 初始化界面
        /// <summary>
        /// Step context from the caller. The constructor overwrites its trafficType and SetCertInfo
        /// fills its cusType. Both values later drive the package query, the order fields and the
        /// choice of template.
        /// </summary>
        private StepEntity stepEntity;
        public SealApplyForm(StepEntity _stepEntity)
        {
            InitializeComponent();
            this.stepEntity = _stepEntity;
            // Fixed business type code. GetPackageList sends it and GetOrderEntity copies it into
            // orderEntity.ordertype.
            stepEntity.trafficType = "12";
            // Onit runs after InitializeComponent because it touches controls. It puts the loading
            // panel in front, where it stays until GetKeyInfo's completion brings panKey forward.
            Onit();
            BindTap();
        }

        /// <summary>
        /// 绑定子界面
        /// </summary>
        private void BindTap()
        {
            // The "previous" buttons only change the front panel and reset nothing, so values
            // typed on later steps survive going back.
            this.btnJbrPre.Click += new EventHandler(this.ShowKey);
            this.btnFpPre.Click += new EventHandler(this.ShowJbr);
            this.btnOrderPre.Click += new EventHandler(this.ShowFp);
        }

        private void ShowKey(object sender, EventArgs e)
        {
            this.panKey.BringToFront();
        }

        private void ShowJbr(object sender, EventArgs e)
        {
            this.panJbr.BringToFront();
        }

        private void ShowFp(object sender, EventArgs e)
        {
            this.panFp.BringToFront();
        }

        private void ShowYw(object sender, EventArgs e)
        {
        }

        private void ShowQr(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The key read starts on Shown rather than in the constructor, so the loading panel is
        /// already on screen while the background work runs.
        /// </summary>
        private void SealApplyForm_Shown(object sender, EventArgs e)
        {
            GetKeyInfo();
        }

        /// <summary>
        /// 界面初始化
        /// </summary>
        private void Onit()
        {
            // panLoading covers the other panels until SetCertInfo calls panKey.BringToFront.
            panLoading.BringToFront();

            //经办人信息初始化
            this.userEntity = Program.configEntity.userEntity;

            //锁内信息初始化
            labKeyNo.Text = "";
        }
        #endregion

        #region 证书信息

        /// <summary>
        /// Reads the certificate, item list and seal info on a worker thread, and touches controls
        /// only in RunWorkerCompleted on the UI thread. The worker writes nothing but the ret*
        /// fields. The completion either closes the form with a warning or fills the key panel.
        /// </summary>
        private void GetKeyInfo()
        {
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += (s, e) =>
            {
                //获取证书信息
                retCertEntity = OneCertHelper.GetCertInfo("");
                // If the certificate read fails, the item and seal entities keep their default
                // values, and the completion reports the certificate message.
                if (retCertEntity.code == "200")
                {
                    // Certificates that match this CA name and subject marker get their items
                    // online by serial number, and their seal info is read only if that lookup
                    // succeeds. All other certificates read seal info directly and take items from
                    // the local cache.
                    if (retCertEntity.data.CaName == "CFCA" && retCertEntity.data.Subject.ToLower().IndexOf("jshr") > -1)
                    {
                        retItemListEntity = ItemApi.GetZSItemListBySerialNumber(Program.configEntity.APP_ID, retCertEntity.data.SerialNumber, Program.configEntity.Access_Token);
                        if (retItemListEntity.code == "200")
                        {
                            retSealEntity = SyreRen.ShareSun.SealApplyHelper.GetSealInfos();
                        }
                    }
                    else
                    {
                        retSealEntity = SyreRen.ShareSun.SealApplyHelper.GetSealInfos();

                        // The code is set by hand because the cached list comes with no request
                        // result, and the completion handler checks exactly this code.
                        retItemListEntity.code = "200";
                        retItemListEntity.data = (IList<ItemEntity>)CacheApi.ZhushouItemCacheList().data;
                    }
                }
            };
            bw.RunWorkerCompleted += (s, e) =>
            {
                // Certificate failure is checked before item failure. Either one closes the form
                // before any seal prompt appears.
                if (retCertEntity.code != "200")
                {
                    FormHelper.ShowWarning(retCertEntity.msg, "证书获取");
                    this.Close();
                }
                else if (retItemListEntity.code != "200")
                {
                    FormHelper.ShowWarning(retItemListEntity.msg, "项目获取");
                    this.Close();
                }
                else
                {
                    ItemApi.BindListCb(cbItem, retItemListEntity);

                    // With more than one item, the item label is retitled. The designer creates
                    // both cbItem and label36 hidden.
                    if (retItemListEntity.data.Count > 1)
                    {
                        label36.Text = "使用地区";
                    }

                    // A "200" seal result means the key already holds seals, so the user must
                    // confirm before continuing, and declining closes the form. For any other
                    // result the seal area is hidden and its labels are cleared before the key
                    // panel is filled.
                    if (retSealEntity.code == "200")
                    {
                        if (FormHelper.ShowConfirm("当前锁是主锁（包含签章信息），请确认是否删除锁内的章，继续加章?", "签章获取"))
                        {
                            SetCertInfo();
                        }
                        else
                        {
                            this.Close();
                        }
                    }
                    else
                    {
                        panKeySeal.Visible = false;
                        this.labKeySealProjectName.Text = "";
                        this.labKeySealDate.Text = "";
                        SetCertInfo();
                    }

                    #region 锁号
                    //获取锁号
                    if (string.IsNullOrEmpty(this.labKeyNo.Text.Trim()))
                    {
                        // SetSeal may already have filled labKeyNo from the seal serial. Only if
                        // it is still blank are the two device reads tried in turn, and if both
                        // come back blank the form closes.
                        this.labKeyNo.Text = SyreRen.USB.KeyHelper.GetKeyNoByOcxToChen().data;
                        if (string.IsNullOrEmpty(this.labKeyNo.Text.Trim()))
                        {
                            this.labKeyNo.Text = SyreRen.USB.KeyHelper.GetKeyNoByHD_GetDevID().data;
                            if (string.IsNullOrEmpty(this.labKeyNo.Text.Trim()))
                            {
                                FormHelper.ShowWarning("锁号获取失败！，请联系客服QQ：4000000000!", "锁号获取");
                                this.Close();
                            }
                        }
                    }
                    #endregion

                }

            };

            // Starts the worker. Nothing in this method waits for it to finish.
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Copies certificate fields into the disabled key controls and stores cusType on
        /// stepEntity. SetSeal, the invoice prefill, the package query and the template choice all
        /// read cusType later. Requires retCertEntity.code to be "200" and must run on the UI
        /// thread.
        /// </summary>
        private void SetCertInfo()
        {
            //用户类型
            this.stepEntity.cusType = this.retCertEntity.data.CusType;

            //用户名称
            this.txtKeyCusName.Text = this.retCertEntity.data.CusName;

            //证件号码
            this.txtKeyCusZjhm.Text = this.retCertEntity.data.Zjhm;

            //证书到期日
            this.labKeyCertDate.Text = this.retCertEntity.data.NotAfterSystemTime;

            this.labKeySerialNo.Text = this.retCertEntity.data.SerialNumber;

            // "404" also calls SetSeal, which handles null data by skipping both of its blocks.
            if (this.retSealEntity.code == "200" || this.retSealEntity.code == "404")
            {
                SetSeal(this.retSealEntity.data);
            }


            // Binds the invoice choice list and subscribes its radio handlers. Each call adds
            // another subscription.
            BindChk();

            if (this.stepEntity.trafficType == "05")//首次办理
            {
            }
            else if (this.stepEntity.trafficType == "51")//企业名称变更
            {

                panBgName.Visible = true;

            }
            else if (this.stepEntity.trafficType == "52")//信息变更
            {
            }
            else if (this.stepEntity.trafficType == "53")//办理延期
            {

                panYq.Visible = true;

            }


            // The key panel replaces the loading panel only after all fields are filled.
            panKey.BringToFront();
        }

        /// <summary>
        /// Runs synchronously on the UI thread. btnDw_Click checks retPackageListEntity right after
        /// the call. It requires cbItem.SelectedValue to be non-null, which btnDw_Click checks
        /// before calling.
        /// </summary>
        private void GetPackageList()
        {
            string typeId = "02";

            string bgProject = Program.configEntity.BGProject;

            //获取产品包
            retPackageListEntity = PackageApi.GetPackageList(this.stepEntity.trafficType, this.stepEntity.cusType, this.cbItem.SelectedValue.ToString(), "", Program.configEntity.Access_Token, typeId, retCertEntity.data.CertType, bgProject, "02");
            // A failed request or an empty package list closes the form, and the caller
            // (btnDw_Click) stops there.
            if (retPackageListEntity.code == "200")
            {
                if (retPackageListEntity.data.Count == 0)
                {
                    FormHelper.ShowWarning("未获取到对应的产品包，请联系客服QQ：4000000000！", "产品包获取");
                    this.Close();
                }
            }
            else
            {
                FormHelper.ShowWarning(retPackageListEntity.msg, "产品包获取");
                this.Close();
            }
        }

        /// <summary>
        /// Fills the seal labels, then maps each row's sealname to one of three picture boxes by
        /// the label's leading number. For example, a row "2-法人印鉴" goes to picKeySeal102. Names
        /// that match no case are ignored, and a later row for the same slot overwrites the earlier
        /// image.
        /// </summary>
        private void SetSeal(SyreRen.ShareSun.XS_API_SealInfo xs_API_SealInfo)
        {
            if (xs_API_SealInfo != null)
            {
                this.labKeySealProjectName.Text = xs_API_SealInfo.projectname;
                // The seal serial becomes the key number. When it is non-blank, GetKeyInfo skips
                // the device reads.
                this.labKeyNo.Text = xs_API_SealInfo.serial;
            }

            if (xs_API_SealInfo != null && xs_API_SealInfo.sealinfo != null)
            {
                DataTable dataTable = xs_API_SealInfo.sealinfo;
                if (dataTable.Rows.Count > 0)
                {
                    // Only the first row's seal time is shown, even when the key holds several
                    // seals.
                    this.labKeySealDate.Text = dataTable.Rows[0]["sealtime"].ToString();
                }

                // For a cusType other than "01", slots 102 and 103 are hidden. A later "8-" row
                // turns slot 102 back on.
                if (this.stepEntity.cusType != "01")
                {
                    this.picKeySeal102.Visible = this.picKeySeal103.Visible = this.labKeySeal102.Visible = this.labKeySeal103.Visible = false;
                }

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    string sealType = dataRow["sealname"].ToString();
                    switch (sealType)
                    {
                        case "1-法定代表人公章":
                        case "1-公章":
                            {
                                SyreRen.ShareSun.SealApplyHelper.Base64StringToImage(dataRow["sealdata"].ToString(), this.picKeySeal101);
                                break;
                            }
                        case "2-法定代表人印鉴":
                        case "2-法人印鉴":
                            {
                                SyreRen.ShareSun.SealApplyHelper.Base64StringToImage(dataRow["sealdata"].ToString(), this.picKeySeal102);
                                break;
                            }
                        case "3-法定代表人签名":
                        case "3-法人签名":
                            {
                                SyreRen.ShareSun.SealApplyHelper.Base64StringToImage(dataRow["sealdata"].ToString(), this.picKeySeal103);
                                break;
                            }
                        // A personal signature reuses slot 101 and changes its caption.
                        case "4-个人签名":
                            {
                                this.labKeySeal101.Text = "个人签名";
                                SyreRen.ShareSun.SealApplyHelper.Base64StringToImage(dataRow["sealdata"].ToString(), this.picKeySeal101);
                                break;
                            }
                        // Reuses slot 102 under a new caption and makes it visible again, even if
                        // the cusType rule above hid it.
                        case "8-造价师章":
                            {
                                this.labKeySeal102.Text = "造价师章";
                                this.picKeySeal102.Visible = this.labKeySeal102.Visible = true;
                                SyreRen.ShareSun.SealApplyHelper.Base64StringToImage(dataRow["sealdata"].ToString(), this.picKeySeal102);
                                break;
                            }
                    }

                }
            }
        }
        #endregion

        #region 申请加章
        /// <summary>
        /// The handler is detached while the dictionary fills the list, so the bind does not fire
        /// price lookups. Because it is detached first, btnDw_Click can call this repeatedly and
        /// still leave exactly one subscription. Setting SelectedIndex to 3 then fires the handler
        /// once, so txtJine gets a price. The list needs at least four entries, or ComboBox throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void BindCb()
        {
            //延期年限
            this.cbYear.SelectedValueChanged -= new System.EventHandler(this.CbYear_SelectedValueChanged);
            DicApi.BindCb(this.cbYear, "henrytech_package_year", Program.configEntity.Access_Token, false, false);
            this.cbYear.SelectedValueChanged += new System.EventHandler(this.CbYear_SelectedValueChanged);
            this.cbYear.SelectedIndex = 3;
        }

        /// <summary>
        /// Picks the price by matching package year to the selected value, and exactly one match is
        /// required. For example, selecting "3" against packages for years 1, 3 and 5 fills txtJine
        /// with the year-3 price. Zero or two matches clear it, and btnFp_Click then rejects the
        /// empty amount.
        /// </summary>
        private void CbYear_SelectedValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.cbYear.SelectedValue.ToString()))
            {
                FormHelper.ShowWarning("请选择延期年限！", "延期年限");
                this.txtJine.Text = "";
            }
            else
            {
                List<PackageEntity> list = this.retPackageListEntity.data.Where(u => u.year == this.cbYear.SelectedValue.ToString()).ToList();
                if (list.Count() == 0)
                {
                    FormHelper.ShowWarning("未获取到对应的产品包，请联系客服QQ：4000000000！", "产品包获取");
                    this.txtJine.Text = "";
                }
                else if (list.Count() > 1)
                {
                    FormHelper.ShowWarning("获取到多个产品包，请联系客服QQ：4000000000！", "产品包获取");
                    this.txtJine.Text = "";
                }
                else
                {
                    this.txtJine.Text = list[0].price;
                }
            }
        }

        /// <summary>
        /// chkNeedFp is hidden in the designer. The two radio buttons drive it with values "1" and
        /// "2". btnFp_Click, SetQr and GetOrderEntity read it back through GetChkVal.
        /// </summary>
        private void BindChk()
        {
            DicApi.BindChk(this.chkNeedFp, 0, "henrytech_need_fp", Program.configEntity.Access_Token, "03");
            //需发票
            this.chkNeedFp.SelectedIndexChanged += new System.EventHandler(this.ChkNeedFp_SelectedIndexChanged);
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
        }

        /// <summary>
        /// Only the button that became checked acts, so one switch causes one SetCheck. The value
        /// is chosen by the button's caption.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            if (radioButton.Checked)
            {
                string text = radioButton.Text.ToString();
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
            if (this.chkNeedFp.SelectedValue.ToString() == "1")
            {
                this.panFpInfo.Visible = true;
            }
            else
            {
                this.panFpInfo.Visible = false;
            }
        }

        /// <summary>
        /// Makes a CheckedListBox behave as single-choice. Whenever an item changes, every other
        /// item is unchecked.
        /// </summary>
        private void chkList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            CheckedListBox checkedListBox = sender as CheckedListBox;
            for (int item = 0; item < checkedListBox.Items.Count; item++)
            {
                if (item != e.Index)
                {
                    checkedListBox.SetItemCheckState(item, CheckState.Unchecked);
                }
            }
        }
        /// <summary>
        /// 身份证人像面
        /// </summary>
        private void btnJbrSfz1_Click(object sender, EventArgs e)
        {
            // The upload button is hidden while the dialog and recognition run. It is restored on
            // every exit: cancel, exception or success.
            this.btnJbrSfz1.Visible = false;

            try
            {
                string imgPath = FileHelper.SelectImg("身份证人像面", 884);

                if (string.IsNullOrEmpty(imgPath))
                {
                    this.btnJbrSfz1.Visible = true;

                    return;
                }
                #region  上传文件

                // The image is shown before recognition, so it stays even if recognition fails and
                // the user types the fields by hand.
                PicHelper.LoadImg(pictJbrSfz1, imgPath);


                // Recognition runs synchronously on the UI thread. Only an "image_status" of
                // "normal" fills the name and ID number from words_result. Any other status is
                // turned into a warning text.
                RetEntity<JObject> getCardInfoEntity = ElvaRio.BaiduApi.GetCardInfo(imgPath, Program.configEntity.Access_Token);
                if (getCardInfoEntity.code == "200")
                {
                    JObject jObject = getCardInfoEntity.data;
                    string image_status = jObject["image_status"].Value<string>();
                    if (image_status == "normal")
                    {
                        string name = jObject["words_result"]["姓名"]["words"].Value<string>();
                        string address = jObject["words_result"]["公民身份号码"]["words"].ToString();
                        this.txtJbrName.Text = name;
                        this.txtJbrZjhm.Text = address;
                    }
                    else
                    {
                        FormHelper.ShowWarning(ElvaRio.BaiduApi.GetImage_StatusName(image_status), "身份证识别失败");
                    }
                }
                else
                {
                    SyreRen.Form.FormHelper.ShowWarning("请手动录入相关信息，报错原因：" + getCardInfoEntity.msg, "身份证识别失败");
                }

                #endregion
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "上传身份证人像面");
            }

            this.btnJbrSfz1.Visible = true;
        }
        /// <summary>
        /// 身份证国徽面
        /// </summary>
        private void btnJbrSfz2_Click(object sender, EventArgs e)
        {
            // Same pattern as the portrait side, but it only loads the image, with no recognition
            // step.
            this.btnJbrSfz2.Visible = false;

            try
            {
                string imgPath = FileHelper.SelectImg("身份证国徽面", 884);

                if (string.IsNullOrEmpty(imgPath))
                {
                    this.btnJbrSfz2.Visible = true;

                    return;
                }
                #region  上传文件

                PicHelper.LoadImg(pictJbrSfz2, imgPath);

                #endregion
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "上传身份证国徽面");
            }

            this.btnJbrSfz2.Visible = true;
        }



        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, which shows its own warning.
        /// A picture box whose Tag is still the designer value "1" counts as not uploaded.
        /// btnJbr_Click and btnFp_Click both call this.
        /// </summary>
        private bool CheckJbr()
        {
            if (pictJbrSfz1.Tag.ToString() == "1")
            {
                FormHelper.ShowWarning("请上传身份证人像面", "经办人证件");
                return false;
            }
            else if (pictJbrSfz2.Tag.ToString() == "1")
            {
                FormHelper.ShowWarning("请上传身份证国徽面", "经办人证件");
                return false;
            }
            else if (!FormHelper.ValidateValue(this.txtJbrTel, ValidateHelper.enumValidateType.手机号码, "手机号码"))
            {
                return false;
            }
            else if (!FormHelper.ValidateEmpty(this.txtJbrName, "经办人姓名"))
            {
                return false;
            }
            else if (!FormHelper.ValidateValue(this.txtJbrZjhm, ValidateHelper.enumValidateType.身份证号码, "证件号码"))
            {
                return false;
            }
            else if (!FormHelper.ValidateValue(this.txtJbrEmail, ValidateHelper.enumValidateType.电子邮箱, "经办人邮箱"))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 经办人信息
        /// </summary>
        private void btnJbr_Click(object sender, EventArgs e)
        {
            if (!CheckJbr())
            {
                return;
            }

            // The agent is uploaded and saved in the background only when an id or either ID card
            // URL is missing. The loading panel stays in front until it finishes.
            bool adding = false;
            if (string.IsNullOrEmpty(userEntity.UserId)
                    || string.IsNullOrEmpty(userEntity.SfzzmUrl)
                    || string.IsNullOrEmpty(userEntity.SfzfmUrl)
                )
            {
                //提交添加经办人信息
                adding = true;
                this.panLoading.BringToFront();
                BackWorkHelper.Run(AddUser, () =>
                {
                    workCompleted();
                    if (string.IsNullOrEmpty(msg_errorName))
                        this.panFp.BringToFront();
                    else
                        this.panJbr.BringToFront();
                }, (ex) =>
                {
                    errorAction(ex);
                    this.panJbr.BringToFront();
                });
            }

            // For "01" customers, the invoice title and tax number default to the certificate
            // holder's name and ID. These lines run at once, even while AddUser may still be
            // working.
            if (stepEntity.cusType == "01")
            {
                //发票信息
                txtGmf_mc.Text = txtKeyCusName.Text.Trim();
                txtGmf_nssbh.Text = txtKeyCusZjhm.Text.Trim();
            }
            // The invoice email defaults to the agent email every time this step is passed.
            txtGmf_dzyx.Text = txtJbrEmail.Text.Trim();

            // When AddUser is running, its completion callback chooses panFp or panJbr from
            // msg_errorName instead of this line.
            if (!adding)
                this.panFp.BringToFront();

            panYq.Visible = true;

            return;
        }

        /// <summary>
        /// Shared by the agent and order flows, which then branch on the same msg_errorName.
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
        /// Runs on a background thread. Both ID images must upload with "200" before the agent
        /// record is sent. On success, the config's user and the user cache are updated, so later
        /// BindJbr calls reload these values. Failures are recorded only in msg_errorName and never
        /// thrown.
        /// </summary>
        private void AddUser()
        {
            msg_errorName = "";
            // Uploads the path last loaded into each picture box, taken from its ImageLocation.
            RetEntity<FileEntity> Entity_SfzUrl = FileApi.UpLoad(pictJbrSfz1.ImageLocation, Program.configEntity.Access_Token);
            RetEntity<FileEntity> Entity_SfzUrl2 = FileApi.UpLoad(pictJbrSfz2.ImageLocation, Program.configEntity.Access_Token);

            if (Entity_SfzUrl.code == "200" && Entity_SfzUrl2.code == "200")
            {
                userEntity.UserName = txtJbrName.Text.Trim();
                userEntity.Phonenumber = txtJbrTel.Text.Trim();
                userEntity.CardID = txtJbrZjhm.Text.Trim();
                userEntity.Email = txtJbrEmail.Text.Trim();
                userEntity.SfzzmUrl = Entity_SfzUrl.data.FilePath;
                userEntity.SfzfmUrl = Entity_SfzUrl2.data.FilePath;

                RetEntity<UserEntity> retUser = UserApi.AddUser(userEntity, Program.configEntity.Access_Token);
                if (retUser.code == "200")
                {
                    Program.configEntity.userEntity = this.userEntity;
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

        #region 单位信息

        /// <summary>
        /// Wired to btnKey on the key panel. It checks the item, checks the new-name inputs only
        /// when trafficType is "51", loads the packages, binds the years and the agent, and then
        /// moves to panJbr.
        /// </summary>
        private void btnDw_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.cbItem.SelectedValue.ToString()))
            {
                FormHelper.ShowWarning("请选择使用地区！", "使用地区");
            }
            else
            {
                // For types other than "51", both name boxes take the holder name. SetQr shows
                // that name as the customer name and labSqd_Click uses it as the unit name.
                if (this.stepEntity.trafficType != "51")
                {
                    //非改名
                    this.txtNewName.Text = this.txtNewName2.Text = this.txtKeyCusName.Text.Trim();
                }
                else
                {
                    if (string.IsNullOrEmpty(this.txtNewName.Text.Trim()))
                    {
                        FormHelper.ShowWarning("请填写新名称！", "新名称");
                        return;
                    }
                    else if (string.IsNullOrEmpty(this.txtNewName2.Text.Trim()))
                    {
                        FormHelper.ShowWarning("请填写确认新名称！", "确认新名称");
                        return;
                    }
                    else if (this.txtNewName.Text.Trim() != this.txtNewName2.Text.Trim())
                    {
                        FormHelper.ShowWarning("两次新名称不一致！", "新名称");
                        return;
                    }
                }

                // btnKey is hidden while the synchronous lookup runs.
                this.btnKey.Visible = false;
                GetPackageList();
                // On this path GetPackageList has already closed the form, so returning here skips
                // binding the controls.
                if (retPackageListEntity.code != "200" || retPackageListEntity.data.Count == 0)
                {
                    return;
                }
                BindCb();
                BindJbr();
                this.panJbr.BringToFront();

                this.btnKey.Visible = true;
            }

        }

        #endregion

        #region 经办人信息

        /// <summary>
        /// Replaces userEntity with the config's user and overwrites the agent fields. For each
        /// stored ID image URL, the upload button is hidden and the image is loaded from FileUrl
        /// joined to the relative path.
        /// </summary>
        private void BindJbr()
        {
            userEntity = Program.configEntity.userEntity;
            this.txtJbrTel.Text = userEntity.Phonenumber;
            this.txtJbrName.Text = userEntity.UserName;
            this.txtJbrZjhm.Text = userEntity.CardID;
            this.txtJbrEmail.Text = userEntity.Email;

            if (!string.IsNullOrEmpty(userEntity.SfzzmUrl))
            {
                this.btnJbrSfz1.Visible = false;
                PicHelper.LoadImg(this.pictJbrSfz1, Program.configEntity.FileUrl + userEntity.SfzzmUrl);
            }

            if (!string.IsNullOrEmpty(userEntity.SfzfmUrl))
            {
                this.btnJbrSfz2.Visible = false;
                PicHelper.LoadImg(this.pictJbrSfz2, Program.configEntity.FileUrl + userEntity.SfzfmUrl);
            }

        }
        #endregion

        #region 发票信息

        /// <summary>
        /// Rechecks the agent in case the user went back and edited it. It then requires an
        /// application form (picSqd Tag "2") and a non-empty amount. When an invoice is wanted, it
        /// validates the title, tax number and email before filling the confirmation panel.
        /// </summary>
        private void btnFp_Click(object sender, EventArgs e)
        {
            if (!CheckJbr())
            {
                this.panJbr.BringToFront();
                return;
            }

            if (picSqd.Tag.ToString() == "1")
            {
                FormHelper.ShowWarning("请上传业务申请单", "业务信息");
                return;
            }

            if (string.IsNullOrEmpty(this.txtJine.Text))
            {
                FormHelper.ShowWarning("换锁金额不能为空！", "金额");
                return;
            }

            string chkNeedFp = DicApi.GetChkVal(this.chkNeedFp);
            if (chkNeedFp == "1")
            {
                //提交业务信息

                if (!FormHelper.ValidateEmpty(this.txtGmf_mc, "发票抬头"))
                {
                    return;
                }

                if (!FormHelper.ValidateEmpty(this.txtGmf_nssbh, "纳税人识别号"))
                {
                    return;
                }

                if (!FormHelper.ValidateValue(this.txtGmf_dzyx, ValidateHelper.enumValidateType.电子邮箱, "经办人邮箱"))
                {
                    return;
                }

                fpEntity.fpName = this.txtGmf_mc.Text;
                fpEntity.fpNssbh = txtGmf_nssbh.Text;
                fpEntity.dwdz = txtGmf_dwdz.Text;
                fpEntity.dwdh = txtGmf_dwdh.Text;
                fpEntity.dwyh = txtGmf_dwyh.Text;
                fpEntity.dwzh = txtGmf_dwzh.Text;
                fpEntity.fpEmail = txtGmf_dzyx.Text;
                fpEntity.substanceId = userEntity.UserId;

                // Fire-and-forget: both callbacks are null, and SubmitFp's result is not checked.
                // The move to confirmation does not wait for it.
                BackWorkHelper.Run(SubmitFp, null, null);
            }

            SetQr();

            this.panQr.BringToFront();

            return;
        }

        /// <summary>
        /// Copies inputs into the confirmation labels. Address and phone are joined with one space,
        /// for example "A" and "B" give "A B", and bank and account are joined the same way.
        /// GetOrderEntity later reads labCusName, so this must run first.
        /// </summary>
        private void SetQr()
        {
            string chkNeedFp = DicApi.GetChkVal(this.chkNeedFp);
            labNeedFp.Text = chkNeedFp == "1" ? "需要" : "不需要";

            this.panQrFp.Visible = chkNeedFp == "1";

            if (chkNeedFp == "1")
            {
                //发票

                labGmf_mc.Text = txtGmf_mc.Text;
                labGmf_nssbh.Text = txtGmf_nssbh.Text;
                labGmf_dwdz.Text = txtGmf_dwdz.Text + " " + txtGmf_dwdh.Text;
                labGmf_dwyh.Text = txtGmf_dwyh.Text + " " + txtGmf_dwzh.Text;
                labGmf_dzyx.Text = txtGmf_dzyx.Text;
            }

            //信息确认
            labCusName.Text = this.txtNewName.Text.Trim();
            labCusZjhm.Text = this.txtKeyCusZjhm.Text.Trim();
            labJine.Text = this.txtJine.Text.Trim();
            labItemName.Text = ((ItemEntity)this.cbItem.SelectedItem).name;
            labYear.Text = this.cbYear.SelectedValue.ToString();
            // The package alias comes from the first package whose year matches the selection, the
            // same rule CbYear_SelectedValueChanged uses for the price.
            labPackName.Text = this.retPackageListEntity.data.Where(u => u.year == this.cbYear.SelectedValue.ToString()).FirstOrDefault().alias;
        }

        private void SubmitFp()
        {
            FpApi.SubmitFp(fpEntity, Program.configEntity.Access_Token);
        }
        #endregion

        #region 业务信息

        private void btnOrder_Click(object sender, EventArgs e)
        {
            // Clearing the error first keeps a stale message from sending the user back to panQr.
            msg_errorName = "";
            panLoading.BringToFront();
            // Reads the controls here on the UI thread. AddOrder then uploads the files and posts
            // the order in the background.
            GetOrderEntity();
            BackWorkHelper.Run(
                AddOrder,
                () =>
                {
                    workCompleted();
                    if (!string.IsNullOrEmpty(msg_errorName))
                    {
                        this.panQr.BringToFront();
                    }
                    else
                    {
                        CreateBar();
                    }
                },
                (ex) =>
                {
                    errorAction(ex);
                    this.panQr.BringToFront();
                }
                );
        }

        /// <summary>
        /// bSuccess tells FormClosing to return OK and refresh the main form. The picture shown is
        /// the selected item's xwUrl joined to FileUrl.
        /// </summary>
        private void ShowTip()
        {
            this.bSuccess = true;
            PicHelper.LoadImg(this.picKf, Program.configEntity.FileUrl + ((ItemEntity)this.cbItem.SelectedItem).xwUrl);

            this.panTip.BringToFront();
        }

        /// <summary>
        /// Requests payment content for the created order, renders it as a QR code, shows panPay
        /// and starts the 1000 ms timer. labRefresh also calls this to regenerate the code for the
        /// same order.
        /// </summary>
        private void CreateBar()
        {
            RetEntity<Object> createRet = OrderApi.CreateBar(retOrderEntity.data.orderid, Program.configEntity.Access_Token);
            if (createRet.code == "200")
            {
                picPay.Image = SyreRen.File.QrCodeHelper.GenByZXingNet(createRet.data.ToString());
                panPay.BringToFront();
                timerPay.Enabled = true;
            }
            else
            {
                FormHelper.ShowWarning(createRet.msg, "生成支付");
            }
        }

        /// <summary>
        /// 微信支付
        /// </summary>
        private void timerPay_Tick(object sender, EventArgs e)
        {
            // Polls once per tick. A data value of "4" stops the timer and shows the result panel.
            // Any other value keeps polling, and a non-"200" reply warns and stops.
            RetEntity<Object> payRet = OrderApi.IsPay(retOrderEntity.data.orderid, Program.configEntity.Access_Token);
            if (payRet.code == "200")
            {
                if (payRet.data.ToString() == "4")
                {
                    timerPay.Enabled = false;
                    ShowTip();
                }
            }
            else
            {
                FormHelper.ShowWarning(payRet.msg, "支付");
                timerPay.Enabled = false;
            }
        }

        /// <summary>
        /// Fills orderEntity from the controls, the certificate and the package list. The "old"
        /// fields record the key as it is now. oldcusname comes from labCusName, which SetQr set.
        /// </summary>
        private void GetOrderEntity()
        {//业务信息

            #region 业务信息
            orderEntity.ordertype = this.stepEntity.trafficType;
            orderEntity.ishs = "2";
            orderEntity.userid = userEntity.UserId;
            orderEntity.createUserId = Program.configEntity.UserID;
            orderEntity.status = "2";//完成申请
            orderEntity.custype = this.stepEntity.cusType;

            //办理用户信息
            orderEntity.cusname = this.txtKeyCusName.Text;

            //原证书信息
            orderEntity.oldcusname = labCusName.Text;
            // The key number is either the seal serial or a device read, whichever GetKeyInfo
            // ended up with.
            orderEntity.oldkeyno = labKeyNo.Text;
            orderEntity.oldcetno = labKeySerialNo.Text;
            orderEntity.oldprojectname = labKeySealProjectName.Text;
            orderEntity.oldsealdate = labKeySealDate.Text;
            orderEntity.olddate = labKeyCertDate.Text;

            orderEntity.cuszjlx = DicApi.GetZjlxCode(retCertEntity.data.Zjlx);

            orderEntity.cuszjhm = this.txtKeyCusZjhm.Text.Trim();

            orderEntity.payType = "01";

            orderEntity.needfp = DicApi.GetChkVal(this.chkNeedFp);

            // Cleared here, then set near the end from cbItem and from the package matching the
            // selected year.
            orderEntity.itemid = "";
            orderEntity.packageid = "";
            orderEntity.num = "1";
            orderEntity.year = cbYear.SelectedValue.ToString();
            orderEntity.jine = txtJine.Text.Trim();
            // The local time is formatted with the current culture's default date format.
            orderEntity.payTime = DateTime.Now.ToString();

            #region 经办人信息
            orderEntity.jbrName = this.txtJbrName.Text.Trim();
            orderEntity.jbrTelphone = this.txtJbrTel.Text.Trim();
            orderEntity.jbrEmail = this.txtJbrEmail.Text.Trim();
            #endregion

            #region 发票信息
            orderEntity.gmfNssbh = this.txtGmf_nssbh.Text.Trim();
            orderEntity.gmfMc = this.txtGmf_mc.Text.Trim();
            orderEntity.gmfDz = this.txtGmf_dwdz.Text.Trim();
            orderEntity.gmfDh = this.txtGmf_dwdh.Text.Trim();
            orderEntity.gmfYh = this.txtGmf_dwyh.Text.Trim();
            orderEntity.gmfZh = this.txtGmf_dwzh.Text.Trim();
            orderEntity.gmfDzyx = this.txtGmf_dzyx.Text.Trim();
            #endregion

            #region 经办人证件
            orderEntity.jbrCardType = "34_0";//身份证
            orderEntity.jbrCardNo = this.txtJbrZjhm.Text.Trim();//身份证
            #endregion

            orderEntity.bz = "";
            orderEntity.orderCom = this.stepEntity.orderSource;

            orderEntity.oldkeylength = retCertEntity.data.Keybits.ToString();

            orderEntity.itemid = this.cbItem.SelectedValue.ToString();
            orderEntity.packageid = this.retPackageListEntity.data.Where(u => u.year == this.cbYear.SelectedValue.ToString()).FirstOrDefault().id;
            orderEntity.freemonth = "0";
            #endregion

        }

        /// <summary>
        /// Runs on a background thread. Any file error stops it before the order is posted. On
        /// success, orderEntity is replaced with the server's copy, and CreateBar and the timer
        /// read retOrderEntity.data.orderid.
        /// </summary>
        private void AddOrder()
        {
            GetOrderFile();
            if (!string.IsNullOrEmpty(msg_errorName))
            {
                return;
            }
            orderEntity.orderFiles = this.lisOrderFiles;

            this.retOrderEntity = OrderApi.AddOrder(orderEntity, Program.configEntity.Access_Token);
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
        /// Resets msg_errorName and uploads the image in picSqd.ImageLocation, which
        /// PictureBox.Load(path) sets. On success it adds the file as type "01".
        /// </summary>
        private void GetSqb()
        {
            msg_errorName = "";
            RetEntity<FileEntity> Entity_SqbUrl = FileApi.UpLoad(picSqd.ImageLocation, Program.configEntity.Access_Token);

            if (Entity_SqbUrl.code == "200")
            {
                OrderFileEntity sqbFileEntity = new OrderFileEntity
                {
                    fileType = "01",
                    filePath = Entity_SqbUrl.data.FilePath
                };
                lisOrderFiles.Add(sqbFileEntity);
            }
            else
            {
                msg_errorName = "上传申请表失败-上传申请表";
            }
        }

        private void GetOrderFile()
        {
            // Clearing first means a retry after a failed upload does not duplicate entries.
            this.lisOrderFiles.Clear();

            #region 业务申请单

            GetSqb();

            if (!string.IsNullOrEmpty(msg_errorName))
            {
                return;
            }

            #endregion

            #region 身份证
            // The ID card files use the URLs stored on userEntity, set by AddUser or loaded from
            // cache, not the local images.
            OrderFileEntity orderFileEntity = new OrderFileEntity();
            orderFileEntity.fileType = "05";
            orderFileEntity.filePath = this.userEntity.SfzzmUrl;
            lisOrderFiles.Add(orderFileEntity);

            orderFileEntity = new OrderFileEntity();
            orderFileEntity.fileType = "06";
            orderFileEntity.filePath = this.userEntity.SfzfmUrl;
            lisOrderFiles.Add(orderFileEntity);

            #endregion

            #region 原印章文件
            if (this.retSealEntity.code == "200")
            {

                SyreRen.ShareSun.XS_API_SealInfo xs_API_SealInfo = this.retSealEntity.data;
                if (xs_API_SealInfo != null && xs_API_SealInfo.sealinfo != null)
                {
                    DataTable dataTable = xs_API_SealInfo.sealinfo;
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        orderFileEntity = new OrderFileEntity();
                        orderFileEntity.base64 = "1";
                        orderFileEntity.filePath = dataRow["sealdata"].ToString();
                        string fileType = dataRow["sealname"].ToString();
                        // Each seal row is sent as base64 data. For example, sealname "1-公章" gives
                        // fileType "21" and fileName "公章". Every sealname must contain a '-', or
                        // index [1] throws.
                        orderFileEntity.fileType = "2" + fileType.Split('-')[0];
                        orderFileEntity.fileName = fileType.Split('-')[1];
                        lisOrderFiles.Add(orderFileEntity);
                    }
                }
            }
            #endregion
        }

        #endregion

        #region 业务申请单

        /// <summary>
        /// The picture is hidden while the dialog is open. When a file is chosen, Tag "2" marks the
        /// form as provided, which btnFp_Click checks.
        /// </summary>
        private void picSqd_Click(object sender, EventArgs e)
        {
            picSqd.Visible = false;

            try
            {
                string imgPath = FileHelper.SelectImg("业务申请单", 884);

                if (string.IsNullOrEmpty(imgPath))
                {
                    picSqd.Visible = true;

                    return;
                }
                picSqd.Tag = "2";

                this.picSqd.Load(imgPath);

            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "上传业务申请单");
            }

            picSqd.Visible = true;
        }
        #endregion

        /// <summary>
        /// 点击完成，关闭当前窗口
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Copies the template chosen by cusType from the startup folder's package directory into
        /// the selected folder, overwriting any existing file. If the template is missing, nothing
        /// is copied and no message appears.
        /// </summary>
        private void labsqdmb_Click(object sender, EventArgs e)
        {
            try
            {
                string fileName = this.stepEntity.cusType == "01" ? "业务申请单(单位).docx" : "业务申请单(个人).docx";

                FolderBrowserDialog folderBrowser = new FolderBrowserDialog();
                folderBrowser.Description = "请选择文件路径";
                if (folderBrowser.ShowDialog() == DialogResult.OK)
                {
                    string tmpPath = Application.StartupPath + "\\package\\" + fileName;
                    string newPath = folderBrowser.SelectedPath + "\\" + fileName;
                    FileInfo fi = new FileInfo(tmpPath);
                    if (fi.Exists)
                    {
                        fi.CopyTo(newPath, true);
                        SyreRen.Form.FormHelper.ShowSuccess("下载成功-业务申请单");
                    }
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message);
            }
        }

        /// <summary>
        /// The timer is stopped first so polling ends with the form. Only a completed payment sets
        /// OK and asks the open MainForm to refresh.
        /// </summary>
        private void SealApplyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            timerPay.Enabled = false;

            if (this.bSuccess)
            {
                this.DialogResult = DialogResult.OK;
                MainForm mainForm = (MainForm)Application.OpenForms["MainForm"];
                mainForm.ShowYwbl();
            }
        }

        private void SealApplyForm_Load(object sender, EventArgs e)
        {
            // On short screens the form scrolls over a 988×800 minimum area.
            if (Program.configEntity.ScreenHeight < 800)
            {
                this.AutoScroll = true;
                this.AutoScrollMinSize = new Size(988, 800);
                this.AutoScrollMargin = new Size(10, 10);
            }
        }

        /// <summary>
        /// Builds parameters for SqdForm, with keys that differ by cusType. The year comes from
        /// cbYear, so BindCb must already have run in btnDw_Click.
        /// </summary>
        private void labSqd_Click(object sender, EventArgs e)
        {
            try
            {
                string reportTitle = this.stepEntity.cusType == "01" ? "CFCA申请单-单位" : "CFCA申请单-个人";

                Dictionary<string, string> dictParams = new Dictionary<string, string>();

                if (this.stepEntity.cusType == "01")
                {
                    dictParams.Add("ywlx", "副锁加章");
                    dictParams.Add("num", "1");
                    dictParams.Add("year", this.cbYear.SelectedValue.ToString());
                    dictParams.Add("danwei_name", this.txtNewName.Text.Trim());
                    dictParams.Add("danwei_card_no", this.txtKeyCusZjhm.Text.Trim());
                    dictParams.Add("jbr_name", this.txtJbrName.Text.Trim());
                    dictParams.Add("jbr_card", this.txtJbrZjhm.Text.Trim());
                    dictParams.Add("jbr_tel", this.txtJbrTel.Text.Trim());
                    dictParams.Add("jbr_email", this.txtJbrEmail.Text.Trim());
                    dictParams.Add("jbr_address", "");
                    dictParams.Add("sqrq", DateTime.Now.ToString("yyyy-MM-dd"));
                }
                else
                {
                    dictParams.Add("ywlx", "副锁加章");
                    dictParams.Add("num", "1");
                    dictParams.Add("year", this.cbYear.SelectedValue.ToString());
                    dictParams.Add("sq_name", this.txtJbrName.Text.Trim());
                    dictParams.Add("sq_card", this.txtJbrZjhm.Text.Trim());
                    dictParams.Add("sq_tel", this.txtJbrTel.Text.Trim());
                    dictParams.Add("sq_email", this.txtJbrEmail.Text.Trim());
                    dictParams.Add("sq_address", "");
                    dictParams.Add("sqrq", DateTime.Now.ToString("yyyy-MM-dd"));
                }

                ShowForm(new SqdForm(reportTitle, dictParams));
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message);
            }
        }

        /// <summary>
        /// Modal. Only an OK result loads the generated image from the fixed path and marks picSqd
        /// as provided, as picSqd_Click does.
        /// </summary>
        private void ShowForm(Form shForm)
        {
            shForm.ShowDialog();

            if (shForm.DialogResult == DialogResult.OK)
            {
                this.picSqd.Tag = "2";

                this.picSqd.Load(Application.StartupPath + "\\package\\sqd\\tmp.Png");

            }
        }

        /// <summary>
        /// Deletes the login cache file and clears the token, then has the main form refresh and
        /// closes with OK. bSuccess stays false, so FormClosing does not call ShowYwbl a second
        /// time.
        /// </summary>
        private void btnChangeTel_Click(object sender, EventArgs e)
        {
            //删除登录缓存
            FileHelper.DelFile(Application.StartupPath + "\\Cache\\User.txt");
            Program.configEntity.Access_Token = "";

            MainForm mainForm = (MainForm)Application.OpenForms["MainForm"];
            mainForm.ShowYwbl();

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Asks the server for a new code for the same order. CreateBar re-enables the timer, which
        /// is harmless if it is already running.
        /// </summary>
        private void labRefresh_Click(object sender, EventArgs e)
        {
            CreateBar();
        }
    }
}
