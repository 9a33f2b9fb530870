/*
 * Drives the main window through key detection and checks what the home and check pages show
 * afterwards. Each test first calls Ui.Driver, then Detect, which waits for the check set off by
 * the key change to settle, forces the check page into its Test state and presses its button. It
 * then waits again until the button is enabled and Program.configEntity.IsJc is false. The
 * assertions read page labels and the key, CSP and certificate lists in Program.configEntity,
 * which all tests here share. Tests in the same xUnit collection do not run in parallel, so no
 * other test changes that state mid-run.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using GarvedexEntity;
using Xunit;

namespace LanveRia.Tests
{
    [Collection("Backend")]
    public class DetectTests
    {
        /// <summary>
        /// A property, not a field, so the button is looked up on every read instead of being held
        /// from class load.
        /// </summary>
        static Button Btn => Ui.Find<Button>(Ui.Main.uC_Yjjc, "btnJc");

        static string Text(Control root, string name)
        {
            Control c = Ui.Find<Control>(root, name);
            return Ui.Run(() => c.Text);
        }

        // these keys in, the plug / pull event's check over, then a check from the 检测 page's button (state Test, as MainForm sets it)
        static void Detect(params string[] keys)
        {
            Ui.Pull();
            foreach (string k in keys) Ui.Plug(k);
            Thread.Sleep(4000); // the watcher looks every 3 s
            Button btn = Btn;
            // Lets the check set off by the plug or pull finish first, so the press below starts a
            // fresh check rather than overlapping one still running.
            Assert.True(Ui.WaitFor(() => btn.Enabled && !Program.configEntity.IsJc));
            // Set before the click so an earlier test that left the page in Retest or another
            // state does not change what the button press does.
            Ui.Run(() => Ui.Main.uC_Yjjc.currentState = Main.ButtonState.Test);
            Ui.Click(Ui.Find<PictureBox>(Ui.Main, "picYjjc"));
            Ui.Click(btn);
            // The same condition as before the press, now marking the end of the button-driven
            // check, which the callers' assertions depend on.
            Assert.True(Ui.WaitFor(() => btn.Enabled && !Program.configEntity.IsJc));
        }

        /// <summary>
        /// The second key's tip carries no yyyy-MM-dd text, so Regex.Match finds nothing and its
        /// Value is the empty string the test expects.
        /// </summary>
        [Theory]
        [InlineData("data/keys/sample", "2027-02-28")]
        [InlineData("data/keys/longvalid", "")]
        public void Detection_Fills_LisCert_And_Home_Shows_The_Signing_Certificate(string key, string tipDate)
        {
            Ui.Driver(true);
            Detect(key);
            // Single fails the test unless exactly one certificate in lisCert is marked "签名".
            CertificateModel sign = Ui.Run(() => Program.configEntity.lisCert.Single(c => c.UserAge == "签名"));
            // Joining KeyNum with the only CSP name checks a count of one and a single CSP entry
            // in one assertion; a second CSP would already fail Single.
            Assert.Equal("1 HSIC SKF CSP For HD Provider", Program.configEntity.KeyNum + " " + Program.configEntity.lisCsp.Single());
            string home = Text(Ui.Main.uC_Home, "labCert");
            // Subject, issuer, serial and expiry on the home label must all come from that same
            // signing certificate.
            foreach (string s in new[] { "江苏测试科技有限公司", "CFCA", sign.SerialNumber, sign.NotAfterSystemTime }) Assert.Contains(s, home);
            // For the first case the tip's text must hold "2027-02-28" somewhere; any surrounding
            // words are ignored by the match.
            Assert.Equal(tipDate, Regex.Match(Text(Ui.Main.uC_Home, "labTip"), @"\d{4}-\d\d-\d\d").Value);
            // After a successful check the button offers "重新检测" rather than a repair.
            Assert.Equal("重新检测", Text(Ui.Main.uC_Yjjc, "btnJc"));
        }

        /// <summary>
        /// "" split with RemoveEmptyEntries yields no keys, so Detect plugs nothing; the comma pair
        /// yields two key folders.
        /// </summary>
        [Theory]
        [InlineData("", 0, "未检测到KEY")]
        [InlineData("data/keys/sample,data/keys/longvalid", 2, "只能插入一把KEY")]
        public void Key_Count_Is_Reported(string keys, int keyNum, string msg)
        {
            Ui.Driver(true);
            Detect(keys.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            Assert.Equal(msg, Text(Ui.Main.uC_Yjjc, "labKeyJg"));
            Assert.Equal(keyNum, Program.configEntity.KeyNum);
            // With zero keys or two, no certificate is read and the home page reports no lock,
            // whatever KeyNum is.
            Assert.Empty(Program.configEntity.lisCert);
            Assert.Equal("未检测到CA锁", Text(Ui.Main.uC_Home, "labCert"));
        }

        [Fact]
        public void Missing_Driver_Is_Reported_And_Repaired_From_The_Plug_List()
        {
            // The driver is turned off only for this test and turned back on in finally, so a
            // failed assertion does not leave later tests without it.
            Ui.Driver(false);
            try
            {
                Detect("data/keys/sample");
                Assert.Equal("CFCA未安装驱动", Text(Ui.Main.uC_Yjjc, "labQdJg"));
                Assert.Empty(Program.configEntity.lisCsp);
                // A missing driver turns the button into "一键修复"; pressing it is expected to leave
                // the page in Retest with "重新检测" on the button.
                Assert.Equal("一键修复", Text(Ui.Main.uC_Yjjc, "btnJc"));
                Ui.Click(Btn);
                Assert.Equal("重新检测", Text(Ui.Main.uC_Yjjc, "btnJc"));
                Assert.Equal(Main.ButtonState.Retest, Ui.Main.uC_Yjjc.currentState);
            }
            finally
            {
                Ui.Driver(true);
            }
        }

        [Fact]
        public void Plug_Brings_The_Window_Back_On_The_Check_Page_And_Pull_Clears_It()
        {
            Ui.Driver(true);
            // Runs with no key so the plug below is the only key present.
            Detect();
            Ui.Click(Ui.Find<PictureBox>(Ui.Main, "picClose"));
            Ui.Plug("data/keys/sample");
            // The window must be visible again after closing it, with the signing certificate read
            // and no check still running.
            Assert.True(Ui.WaitFor(() => Ui.Main.Visible && Program.configEntity.lisCert.Any(c => c.UserAge == "签名") && !Program.configEntity.IsJc));
            Panel panMain = Ui.Find<Panel>(Ui.Main, "panMain");
            // In WinForms the child at index 0 is at the top of the z-order, so panYjjc must be
            // the panel in front.
            Assert.Equal(0, Ui.Run(() => panMain.Controls.GetChildIndex(panMain.Controls["panYjjc"])));
            Assert.Equal("已检测到CA锁", Text(Ui.Main.uC_Yjjc, "labKeyJg"));

            // The inner object reads the PFX with its password; the outer one is built from
            // RawData alone, so only the public certificate, without its private key, goes into
            // the store.
            X509Certificate2 cert = new X509Certificate2(new X509Certificate2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data/keys/sample/sign.pfx"), "123456").RawData);
            using (X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadWrite);
                // Placed in the user's personal store by hand so the test can then see that
                // pulling the key removes a certificate with this thumbprint.
                store.Add(cert);
            }
            Label labKeyJg = Ui.Find<Label>(Ui.Main.uC_Yjjc, "labKeyJg");
            Ui.Pull();
            // Waits for the no-key message and for the check to end before asserting that the tip
            // and lisCert are emptied.
            Assert.True(Ui.WaitFor(() => labKeyJg.Text == "未检测到KEY" && !Program.configEntity.IsJc));
            Assert.Equal("", Text(Ui.Main.uC_Home, "labTip"));
            Assert.Empty(Program.configEntity.lisCert);
            using (X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadOnly);
                // Compared by thumbprint because the store hands back new certificate objects, not
                // the instance added above.
                Assert.DoesNotContain(store.Certificates.Cast<X509Certificate2>(), c => c.Thumbprint == cert.Thumbprint);
            }
        }
    }
}
