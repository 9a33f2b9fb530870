/*
 * A chooser for two reissue paths. Each button checks the current key state, writes a trafficType
 * code into the StepEntity passed to the constructor, and opens the matching application form as a
 * modal dialog. If that dialog ends with OK, the chooser closes itself; otherwise it stays open
 * for another choice.
 */
using ElvaRio;
using LanveRia.UC;
using GarvedexEntity;
using SyreRen.Common;
using SyreRen.Form;
using System;
using System.Windows.Forms;

namespace LanveRia.Ywbl
{
    public partial class ChooseBFForm : Form
    {
        /// <summary>
        /// This is the caller's instance and is changed in place, so the trafficType set here is
        /// visible to the caller afterwards.
        /// </summary>
        StepEntity stepEntity = null;
        public ChooseBFForm(StepEntity _stepEntity)
        {
            InitializeComponent();
            stepEntity = _stepEntity;
        }

        /// <summary>
        /// The checks run in order: the IsJc flag first, then KeyNum must be exactly 1. For
        /// example, KeyNum 2 gives the one-key message. Code "200" is set before ShowForm, so a
        /// normal return shows no warning. An exception, including one thrown inside the dialog,
        /// becomes a warning with its message.
        /// </summary>
        private void btnCert_Click(object sender, EventArgs e)
        {
            RetEntity<string> ret = new RetEntity<string>();
            try
            {
                if (Program.configEntity.IsJc)
                {
                    ret.msg = "正在检测中，请检测完成再操作！";
                }
                else if (Program.configEntity.KeyNum == 0)
                {
                    ret.msg = "请插入CA锁！";
                }
                else if (Program.configEntity.KeyNum > 1)
                {
                    ret.msg = "只能插入一把锁！";
                }
                else
                {
                    ret.code = "200";
                    stepEntity.trafficType = "21";
                    ShowForm(new BBCertSqForm(stepEntity));
                }
            }
            catch (Exception ex)
            {
                ret.code = "500";
                ret.msg = ex.Message;
            }
            if (ret.code != "200")
            {
                FormHelper.ShowWarning(ret.msg, "检测");
            }
        }

        /// <summary>
        /// Uses Tools.IsNormal for the pre-check and shows its msg whenever code is not "200".
        /// </summary>
        private void btnSeal_Click(object sender, EventArgs e)
        {
            RetEntity<string> ret = Tools.IsNormal();
            if (ret.code != "200")
            {
                FormHelper.ShowWarning(ret.msg, "检测");
            }
            else
            {
                stepEntity.trafficType = "22";
                ShowForm(new BBSealSqForm(stepEntity));
            }
        }

        /// <summary>
        /// ShowDialog blocks until the child closes, and its DialogResult decides whether this
        /// chooser closes.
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
