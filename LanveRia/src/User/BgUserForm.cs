/*
 * Edits the current operator's profile. The constructor copies Program.configEntity.userEntity
 * into the text boxes, and the save handler sends an edited copy through UserApi.AddUser on a
 * background call. Only when the answer has code 200 does that copy replace the shared profile and
 * get written to the cache, after which the form closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using ElvaRio;
using GarvedexEntity;
using Newtonsoft.Json;
using SyreRen.Form;

namespace LanveRia.User
{
    /// <summary>
    /// 修改经办人信息
    /// </summary>
    public partial class BgUserForm : Form
    {
        public BgUserForm()
        {
            InitializeComponent();
            UserEntity userEntity = Program.configEntity.userEntity;
            // The phone box is disabled in the designer and btnSave_Click never reads it, so the
            // saved phone number is the one in the copied profile.
            txtTel.Text = userEntity.Phonenumber;
            txtName.Text = userEntity.UserName;
            txtCardID.Text = userEntity.CardID;
            txtEmail.Text = userEntity.Email;
            // userAddress must not be null here or in btnSave_Click, or a NullReferenceException
            // is thrown.
            txtAddress.Text = userEntity.userAddress.address;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!FormHelper.ValidateEmpty(txtName, "经办人姓名"))
            {
                return;
            }
            // A copy is sent, so the profile changes only when the server accepts it.
            UserEntity userEntity = JsonConvert.DeserializeObject<UserEntity>(JsonConvert.SerializeObject(Program.configEntity.userEntity));
            userEntity.UserName = txtName.Text.Trim();
            userEntity.CardID = txtCardID.Text.Trim();
            userEntity.Email = txtEmail.Text.Trim();
            userEntity.userAddress.address = txtAddress.Text.Trim();
            // The button stays hidden until one of the callbacks shows it again, so a second click
            // cannot start another request meanwhile.
            btnSave.Visible = false;
            RetEntity<UserEntity> retEntity = new RetEntity<UserEntity>();
            BackWorkHelper.Run(() =>
            {
                retEntity = UserApi.AddUser(userEntity, Program.configEntity.Access_Token);
            }, () =>
            {
                btnSave.Visible = true;
                if (retEntity.code == "200")
                {
                    Program.configEntity.userEntity = userEntity;
                    CacheApi.SetUserCache(Program.configEntity);
                    FormHelper.ShowSuccess("保存成功-修改信息");
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    FormHelper.ShowWarning(retEntity.msg, "修改信息");
                }
            }, (ex) =>
            {
                // On an exception the button comes back and the shared profile and cache are left
                // unchanged.
                btnSave.Visible = true;
                FormHelper.ShowWarning(ex.Message, "修改信息");
            });
        }
    }
}
