/*
 * Shows the signing certificate's details and a tip line on the home page. LoadCert reads
 * Program.configEntity.lisCert each time it is called, and SetTip replaces the tip text.
 */
using System.Linq;
using System.Windows.Forms;
using GarvedexEntity;

namespace LanveRia.Main
{
    /// <summary>
    /// 首页：证书信息及业务办理按钮
    /// </summary>
    public partial class UC_Home : UserControl
    {
        public UC_Home()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示签名证书信息
        /// </summary>
        public void LoadCert()
        {
            // Takes the first certificate whose UserAge is 签名; with none, the label goes back to
            // its default text.
            CertificateModel cert = Program.configEntity.lisCert.Where(u => u.UserAge == "签名").FirstOrDefault();
            if (cert == null)
            {
                labCert.Text = "未检测到CA锁";
                return;
            }
            // CusName is used when set; an empty or null CusName falls back to Subject.
            labCert.Text = "证书名称：" + (string.IsNullOrEmpty(cert.CusName) ? cert.Subject : cert.CusName)
                + "\r\n颁发机构：" + cert.CaName
                + "\r\n证书序列号：" + cert.SerialNumber
                + "\r\n有效期至：" + cert.NotAfterSystemTime
                + "\r\n密钥长度：" + cert.Keybits;
        }

        /// <summary>
        /// 显示提示信息，空字符串清除
        /// </summary>
        public void SetTip(string msg)
        {
            labTip.Text = msg;
        }
    }
}
