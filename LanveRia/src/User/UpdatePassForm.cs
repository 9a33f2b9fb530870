/*
 * Sets a new password for the logged-in user after local checks. It sends only the user id and the
 * password through UserApi.SetPass on a background call and closes with DialogResult.OK when the
 * answer has code 200.
 */
using System;
using System.Windows.Forms;
using ElvaRio;
using GarvedexEntity;
using SyreRen.Form;

namespace LanveRia.User
{
    /// <summary>
    /// 修改密码
    /// </summary>
    public partial class UpdatePassForm : Form
    {
        public UpdatePassForm()
        {
            InitializeComponent();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string pass = txtNew1.Text.Trim();
            // Length is counted after trimming, so "  12345 " has 5 characters and is rejected,
            // while 6 to 20 characters pass.
            if (pass.Length < 6 || pass.Length > 20)
            {
                FormHelper.ShowWarning("密码长度需在6-20之间", "密码");
                return;
            }
            if (pass != txtNew2.Text.Trim())
            {
                FormHelper.ShowWarning("两次密码不一致", "密码");
                return;
            }
            // A fresh entity carries only UserId and Password, so no other profile field is sent
            // with the request.
            UserEntity user = new UserEntity();
            user.UserId = Program.configEntity.userEntity.UserId;
            user.Password = pass;
            RetEntity<object> retEntity = new RetEntity<object>();
            BackWorkHelper.Run(() =>
            {
                retEntity = UserApi.SetPass(user, Program.configEntity.Access_Token);
            }, () =>
            {
                if (retEntity.code == "200")
                {
                    FormHelper.ShowSuccess("设置成功-修改密码");
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    FormHelper.ShowWarning(retEntity.msg, "修改密码");
                }
            }, (ex) =>
            {
                FormHelper.ShowWarning(ex.Message, "修改密码");
            });
        }
    }
}
