/*
 * A chooser for change operations, with three click handlers. When hsFlag is set, each handler
 * asks to confirm a key replacement. It then opens HSForm or ApplyForm with a new StepEntity,
 * chosen by matching CaName and a case-insensitive Subject substring. Otherwise each handler runs
 * its own check, writes its trafficType into the caller's stepEntity and opens the follow-up form.
 * In every case the form is shown through ShowForm, which closes this chooser when the child
 * returns OK.
 */
using ElvaRio;
using GarvedexEntity;
using SyreRen.ShareSun;
using SyreRen;
using SyreRen.Common;
using SyreRen.Form;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;

namespace LanveRia.Ywbl
{
    public partial class ChooseBgForm : Form
    {
        StepEntity stepEntity = null;
        /// <summary>
        /// Read in every handler: CaName and Subject choose the replacement form, and SerialNumber
        /// feeds the serial check.
        /// </summary>
        CertificateModel certificateModel=null ;
        bool hsFlag = false;
        public ChooseBgForm(StepEntity _stepEntity, bool _hsFlag, CertificateModel _certificateModel)
        {
            InitializeComponent();
            stepEntity = _stepEntity;
            this.hsFlag = _hsFlag;
            this.certificateModel = _certificateModel;
        }

        /// <summary>
        /// The button is hidden while the serial check runs and shown again in both the result
        /// callback and the error callback. A count above 0 stops the flow with a re-plug warning;
        /// otherwise trafficType is set to 41.
        /// </summary>
        private void btnBGMc_Click(object sender, EventArgs e)
        {
            if (hsFlag) 
            {
                if (FormHelper.ShowConfirm("当前锁需要更换，确认去更换？", "换锁确认"))
                {
                    if (certificateModel.CaName == "CFCA" && certificateModel.Subject.ToLower().IndexOf("jshr") > -1)
                    {                        
                        // A new StepEntity is built here, so the caller's stepEntity is left
                        // unchanged on the replacement path. The HSForm code differs per handler
                        // (51, 52, 05), while ApplyForm gets "01" from all three handlers.
                        ShowForm(new HSForm(new StepEntity { trafficType = "51", cusType = "01", orderSource = Program.configEntity.OrderSource, stepType = "01" }));
                    }
                    else
                    {                        
                        ShowForm(new ApplyForm(new StepEntity { trafficType = "01", cusType = "01", orderSource = Program.configEntity.OrderSource, stepType = "01" }));
                    }
                }
            }
            else
            {
                btnBGMc.Visible = false;
                RetEntity<int> retCheckSerialNo = new RetEntity<int>();
                BackWorkHelper.Run(() =>
                {
                    retCheckSerialNo = OrderApi.CheckSerialNo(certificateModel.SerialNumber, Program.configEntity.Access_Token);
                }, () =>
                {
                    btnBGMc.Visible = true;
                    if (retCheckSerialNo.code == "200" && retCheckSerialNo.data > 0)
                    {
                        FormHelper.ShowWarning("请重新插拔CA锁再操作！", "证书检测");
                        return;
                    }
                    else
                    {
                        stepEntity.trafficType = "41";
                        ShowForm(new BgSqForm(stepEntity));
                    }
                    
                }, (ex) =>
                {
                    FormHelper.ShowWarning(ex.Message, "证书检测");
                    btnBGMc.Visible = true;
                });
            }
        }

        /// <summary>
        /// The designer attaches this handler to two buttons, so the handler hides and restores
        /// whichever button is in sender, and both buttons lead to trafficType 42. GetSealInfos
        /// runs synchronously on the UI thread.
        /// </summary>
        private void btnBGGz_Click(object sender, EventArgs e)
        {
            if (hsFlag)
            {
                if (FormHelper.ShowConfirm("当前锁需要更换，确认去更换？", "换锁确认"))
                {
                    if (certificateModel.CaName == "CFCA" && certificateModel.Subject.ToLower().IndexOf("jshr") > -1)
                    {
                        ShowForm(new HSForm(new StepEntity { trafficType = "52", cusType = "01", orderSource = Program.configEntity.OrderSource, stepType = "01" }));
                    }
                    else
                    {
                        ShowForm(new ApplyForm(new StepEntity { trafficType = "01", cusType = "01", orderSource = Program.configEntity.OrderSource, stepType = "01" }));
                    }
                }
            }
            else
            {
                Button btn = (Button)sender;
                btn.Visible = false;
                RetEntity<XS_API_SealInfo> ret = SealApplyHelper.GetSealInfos();
                if (ret.code == "200")
                {
                    // Only the first row's sealtime is checked. A time at or before now counts as
                    // expired and stops the flow.
                    if (DateTime.Parse(ret.data.sealinfo.Rows[0]["sealtime"].ToString()) <= DateTime.Now)
                    {
                        FormHelper.ShowWarning("签章已过期无法进行变更！", "签章获取");
                        btn.Visible = true;
                        return;
                    }
                    stepEntity.trafficType = "42";
                    ShowForm(new BgSqForm(stepEntity));
                }
                else if (ret.code == "404")
                {
                    // With code "404", both answers to the confirm dialog end in a warning and no
                    // form is opened.
                    if (!FormHelper.ShowConfirm(ret.msg, "签章获取"))
                    {
                        FormHelper.ShowWarning("签章信息获取失败", "签章获取");
                    }
                    else
                    {
                        FormHelper.ShowWarning("副锁无法变更签章", "签章变更");
                    }
                }
                else
                {
                    FormHelper.ShowWarning(ret.msg, "签章获取");
                }
                // Restores the button on every path except the early expiry return, which restores
                // it itself.
                btn.Visible = true;
            }
        }

        /// <summary>
        /// On the non-replacement path there is no pre-check; trafficType is set to 12 and
        /// SealApplyForm opens directly.
        /// </summary>
        private void btnJZ_Click(object sender, EventArgs e)
        {
            if (hsFlag)
            {
                if (FormHelper.ShowConfirm("当前锁需要更换，确认去更换？", "换锁确认"))
                {
                    if (certificateModel.CaName == "CFCA" && certificateModel.Subject.ToLower().IndexOf("jshr") > -1)
                    {
                        ShowForm(new HSForm(new StepEntity { trafficType = "05", cusType = "01", orderSource = Program.configEntity.OrderSource, stepType = "01" }));
                    }
                    else
                    {
                        ShowForm(new ApplyForm(new StepEntity { trafficType = "01", cusType = "01", orderSource = Program.configEntity.OrderSource, stepType = "01" }));
                    }
                }
            }
            else
            {
                stepEntity.trafficType = "12";
                ShowForm(new SealApplyForm(stepEntity));
            }
        }

        /// <summary>
        /// Blocks in ShowDialog and closes this chooser only when the child dialog ends with OK.
        /// </summary>
        private void ShowForm(Form shForm)
        {
            shForm.ShowDialog();
            if (shForm.DialogResult == DialogResult.OK)
            {
                this.Close();
            }
        }
    }
}
