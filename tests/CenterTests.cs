/*
 * Drives the user centre of the shared main window against the test backend that BackendFixture
 * starts. It covers password and SMS-code login, refused logins, expiry of a six-hour token,
 * password reset and change, profile editing, orders with invoices, and the updater a newer
 * version starts. Every test works on one UC_Center and on the global Program.configEntity, so
 * most tests begin with LoggedOut to reach a known state whatever the previous test left. SMS
 * codes are not received but read back through the fixture from the backend's data folder. Dispose
 * closes and disposes every form except MainForm, so each test starts with only the main window
 * open.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using ElvaRio;
using GarvedexEntity;
using LanveRia.Main;
using Xunit;

namespace LanveRia.Tests
{
    /// <summary>
    /// The user centre (个人中心) as MainForm creates it: login, passwords, profile, orders with invoices, logout.
    /// </summary>
    [Collection("Backend")]
    public class CenterTests : IDisposable
    {
        /// <summary>
        /// Number used by every test. A login with it and 123456 is expected to succeed; the
        /// refusal theory uses a different number to show an unknown account is refused.
        /// </summary>
        const string Tel = "13800000000";
        /// <summary>
        /// A login writes this file and a logout removes it. Tests delete it before logging in and
        /// wait for it to reappear as the sign that this login finished.
        /// </summary>
        static readonly string Cache = Path.Combine(Application.StartupPath, "Cache", "User.txt");
        readonly BackendFixture backend;
        /// <summary>
        /// Taken from the one MainForm all tests share, so panel and field state carries over from
        /// test to test.
        /// </summary>
        readonly UC_Center uc = Ui.Main.uC_Center;
        /// <summary>
        /// Forms a test keeps hold of. Dispose disposes them even when they are no longer in
        /// Application.OpenForms.
        /// </summary>
        readonly List<Form> shown = new List<Form>();

        public CenterTests(BackendFixture backend)
        {
            this.backend = backend;
        }

        public void Dispose()
        {
            // Close does not dispose a modal form, and Mono's finalizer fails to
            Form[] open = Ui.Run(() => Application.OpenForms.Cast<Form>().Where(f => !(f is MainForm)).ToArray());
            Ui.Run(() => { foreach (Form f in open) f.Close(); });
            Ui.Run(() => { foreach (Form f in open.Concat(shown)) f.Dispose(); });
        }

        /// <summary>
        /// Looks up a control by name inside the user centre.
        /// </summary>
        T C<T>(string name) where T : Control => Ui.Find<T>(uc, name);

        /// <summary>
        /// A panel is in front when it has child index 0 in the centre's Controls, the top of the
        /// z-order. The caller asserts the result, so a panel that never comes forward fails the
        /// test.
        /// </summary>
        bool Front(string pan) => Ui.WaitFor(() => uc.Controls.GetChildIndex(uc.Controls[pan]) == 0);

        /// <summary>
        /// Logs in first so that btnExit always acts on a logged-in session, then opens the centre
        /// and logs out.
        /// </summary>
        void LoggedOut()
        {
            Ui.Login();
            Ui.Click(Ui.Find<PictureBox>(Ui.Main, "picCenter"));
            Ui.Click(C<Button>("btnExit"));
        }

        /// <summary>Logs in as a user would, once the key check (which refuses a login while it runs) is done.</summary>
        void Login(string pass)
        {
            // Waits up to 60 s for the key check to finish, because a login clicked during it
            // would be refused.
            Assert.True(Ui.WaitFor(() => !Program.configEntity.IsJc, 60000));
            Ui.Run(() => { C<TextBox>("txtTel").Text = Tel; C<TextBox>("txtPass").Text = pass; });
            // Deleting the cache first makes its reappearance prove that this click, not an
            // earlier login, wrote it.
            File.Delete(Cache);
            Ui.Click(C<Button>("btnLogin"));
            // On timeout, the message boxes shown are joined into the failure text so the refusal
            // reason is visible.
            Assert.True(Ui.WaitFor(() => File.Exists(Cache)), string.Join(" | ", Ui.Boxes));
        }

        /// <summary>Clicks a 获取验证码 label and reads the code the stand-in "sent".</summary>
        string NewCode(string label)
        {
            string old = null, code = null;
            // The read fails when no code has been sent yet; old then stays null.
            try { old = backend.SmsCode(Tel); } catch (Exception) { }
            Ui.Click(C<Label>(label));
            // A code counts as new only when it differs from the one stored before the click.
            Assert.True(Ui.WaitFor(() => (code = backend.SmsCode(Tel)) != null && code != old));
            return code;
        }

        [Fact]
        public void Logout_BusinessAsksForLogin_PasswordLoginFillsUserAndResumes()
        {
            // After logout, the token is "" and the cache file is gone.
            LoggedOut();
            Assert.False(File.Exists(Cache));
            Assert.Equal("", Program.configEntity.Access_Token);
            Ui.Click(Ui.Find<PictureBox>(Ui.Main, "picHome"));
            Ui.ClearBoxes();
            Ui.Click(Ui.Find<Button>(Ui.Main.uC_Home, "btnBF"));
            // Starting a business while logged out shows exactly this one box and brings the login
            // panel to the front.
            Assert.Equal(new[] { "请先登录，再进行业务办理！" }, Ui.Boxes);
            Assert.True(Front("panLogin"));
            Login("123456");
            // After login, the business that was asked for resumes on its own: ChooseBFForm opens
            // and ClickBtnName is cleared.
            Assert.True(Ui.WaitFor(() => Ui.Form<Ywbl.ChooseBFForm>() != null));
            Assert.Equal("", Program.ClickBtnName);
            // User ID, name and address come from the backend's user record for Tel and are copied
            // into configEntity on login.
            Assert.Equal(new[] { "1", "张三", "江苏省南京市玄武区中山路1号" }, new[] { Program.configEntity.UserID, Program.configEntity.UserName, Program.configEntity.userEntity.userAddress.address });
            Assert.Contains(Program.configEntity.Access_Token, File.ReadAllText(Cache));
        }

        [Fact]
        public void NewerVersionDropsTheSessionAndStartsTheUpdater()
        {
            LoggedOut();
            // This test endpoint sets what the version check returns for this APP_ID. The finally
            // block sets it back so later logins are not sent to the updater.
            string zhushou = BackendFixture.Url + "/_test/zhushou/" + Program.configEntity.APP_ID;
            new WebClient().UploadString(zhushou, "{isUpdate:'1',version:'9.9.9'}");
            try
            {
                Ui.Run(() => { C<TextBox>("txtTel").Text = Tel; C<TextBox>("txtPass").Text = "123456"; });
                Ui.ClearBoxes();
                Ui.Click(C<Button>("btnLogin"));
                Process[] updater = null;
                // Exactly one GarvedexUpdate.exe process must be started within 10 s.
                Assert.True(Ui.WaitFor(() => (updater = Ui.Started("GarvedexUpdate.exe")).Length == 1, 10000));
                updater[0].Kill();
                // then FindWindow (user32) fails under Mono into the warning
                Assert.True(Ui.WaitFor(() => Ui.Boxes.Count == 1));
                Assert.Equal("", Program.configEntity.Access_Token);
                Assert.True(Front("panLogin"));
                Assert.False(File.Exists(Cache));
            }
            finally
            {
                new WebClient().UploadString(zhushou, "{isUpdate:'0'}");
            }
        }

        [Fact]
        public void SmsCodeLogin()
        {
            LoggedOut();
            // panYzm switches the login to SMS-code mode, so the code goes into the password box.
            Ui.Click(C<Panel>("panYzm"));
            Ui.Run(() => C<TextBox>("txtTel").Text = Tel);
            string code = NewCode("labYzm");
            Login(code);
            Assert.True(Front("panMain"));
            // A successful login fills the profile's phone field with the logged-in number.
            Assert.Equal(Tel, Ui.Run(() => C<TextBox>("txtJbrTel").Text));
            // Switches back to password mode for the later tests, which share the control.
            Ui.Click(C<Panel>("panPass"));
        }

        [Theory]
        [InlineData("", "123456", "请输入手机号码")]
        [InlineData(Tel, "", "请输入密码")]
        [InlineData(Tel, "000000", "手机号或密码错误")]
        [InlineData("13900000009", "123456", "手机号或密码错误")]
        public void Login_Refusals(string tel, string pass, string msg)
        {
            LoggedOut();
            Ui.ClearBoxes();
            Ui.Run(() => { C<TextBox>("txtTel").Text = tel; C<TextBox>("txtPass").Text = pass; });
            Ui.Click(C<Button>("btnLogin"));
            // Each refusal shows exactly one box and leaves no token. The unknown number gets the
            // same message as a wrong password.
            Assert.Equal(new[] { msg }, Ui.Boxes);
            Assert.Equal("", Program.configEntity.Access_Token);
            Assert.True(Front("panLogin"));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void TokenOlderThanSixHours_AutoLoginAgainOnlyWhenRemembered(bool remembered)
        {
            LoggedOut();
            Ui.Run(() => C<CheckBox>("chkRemeber").Checked = remembered);
            Login("123456");
            string old = Program.configEntity.Access_Token;
            // Seven hours makes the token older than the six-hour limit. SetUserCache writes that
            // time into the cache, where the page reads it.
            Program.configEntity.TokenTime = DateTime.Now.AddHours(-7);
            CacheApi.SetUserCache(Program.configEntity);
            // what the page runs at the program's start and on each visit
            Assert.True(Ui.WaitFor(() => !Program.configEntity.IsJc, 60000));
            Ui.ClearBoxes();
            // When remembered, the page logs in again by itself: the token changes, the new one is
            // written to the cache, and the main panel comes to the front.
            Ui.Run(() => uc.ShowPanel());
            if (remembered)
            {
                Assert.True(Ui.WaitFor(() => Program.configEntity.Access_Token != old && File.ReadAllText(Cache).Contains(Program.configEntity.Access_Token)), string.Join(" | ", Ui.Boxes));
                Assert.True(Front("panMain"));
            }
            else
            {
                // Without remembering, only the login panel appears. The test then checks the box
                // and logs in, leaving the session logged in again.
                Assert.True(Front("panLogin"));
                Ui.Run(() => C<CheckBox>("chkRemeber").Checked = true);
                Login("123456");
            }
        }

        [Fact]
        public void ResetForgottenPassword_ThenChangeItOnTheTab()
        {
            LoggedOut();
            Ui.Click(C<Label>("labReset"));
            Ui.Run(() => C<TextBox>("txtReSetTel").Text = Tel);
            string code = NewCode("labReSetYzm");
            // The reset sets the password to 654321 using an SMS code. The change on the tab later
            // sets it back to 123456, the password the other tests rely on.
            Ui.Run(() => { C<TextBox>("txtReSetDx").Text = code; C<TextBox>("txtReSetPass").Text = C<TextBox>("txtReSetPass2").Text = "654321"; });
            Ui.ClearBoxes();
            Ui.Click(C<Button>("btnReSet"));
            Assert.True(Ui.WaitFor(() => Ui.Boxes.Contains("重置成功") && uc.Controls.GetChildIndex(uc.Controls["panLogin"]) == 0));
            Login("654321");
            Ui.Click(C<PictureBox>("picGr3"));
            code = NewCode("labChangeYzm");
            // The two new passwords differ (123456 vs 123465), so the first click must give
            // exactly the one mismatch box.
            Ui.Run(() => { C<TextBox>("txtChangeDx").Text = code; C<TextBox>("txtChangePass").Text = "123456"; C<TextBox>("txtChangePass2").Text = "123465"; });
            Ui.ClearBoxes();
            Ui.Click(C<Button>("btnChangePass"));
            Assert.Equal(new[] { "两次密码不一致" }, Ui.Boxes);
            Ui.Run(() => C<TextBox>("txtChangePass2").Text = "123456");
            Ui.Click(C<Button>("btnChangePass"));
            Assert.True(Ui.WaitFor(() => Ui.Boxes.Contains("修改成功")));
            Ui.Click(C<Button>("btnExit"));
            // Logging out and back in with 123456 confirms the change reached the backend.
            Login("123456");
        }

        [Fact]
        public void Profile_SavedThroughBgUserForm_IsShown()
        {
            Ui.Login();
            Ui.Click(Ui.Find<PictureBox>(Ui.Main, "picCenter"));
            Ui.Click(C<Button>("btnJbr"));
            User.BgUserForm f = Ui.Form<User.BgUserForm>();
            shown.Add(f);
            // TickCount makes the email differ from any value saved in an earlier run.
            string email = "center" + Environment.TickCount + "@example.com";
            Ui.Run(() => Ui.Find<TextBox>(f, "txtEmail").Text = email);
            Ui.Click(Ui.Find<Button>(f, "btnSave"));
            Assert.True(Ui.WaitFor(() => C<TextBox>("txtJbrEmail").Text == email));
            // The email is checked in three places: the centre's field, the backend's user record
            // and the cache file.
            Assert.Equal(email, LoginApi.GetUserInfo(Tel, Program.configEntity.Access_Token).data.Email);
            Assert.Contains(email, File.ReadAllText(Cache));
        }

        /// <summary>A paid and finished order, as the business forms leave it.</summary>
        static string Order(string cusname, string needfp, string token)
        {
            // needfp "1" gives the order a 下载 invoice cell and "2" gives 无, as the filtered rows
            // below show.
            OrderEntity o = OrderApi.AddOrder(new OrderEntity { cusname = cusname, itemid = "9", packageid = "1201", num = "1", jine = "100.00", needfp = needfp }, token).data;
            // This test endpoint marks the order as paid. ybsl and status are then set and saved,
            // and a response code other than 200 fails here.
            new WebClient().UploadString(BackendFixture.Url + "/_test/pay/" + o.orderid, "");
            o.ybsl = "1";
            o.status = "10";
            Assert.Equal("200", OrderApi.UpdaetOrderYbsl(o, token).code);
            return o.orderid;
        }

        [Fact]
        public void Orders_FilteredByName_InvoiceShownInFPForm()
        {
            Ui.Login();
            // A name unique to this run makes the name filter return only the two orders created
            // here.
            string token = Program.configEntity.Access_Token, name = "中心" + Environment.TickCount;
            string id = Order(name + "甲", "1", token);
            Order(name + "乙", "2", token);
            // the seal business of the order, invoiced by the seal vendor as DeferApplyBlForm does it
            YwFpEntity fp = new YwFpEntity { orderid = id, ywId = "yw" + id, gmfMc = name + "甲", gmfNssbh = "91320000MA1TEST01X", jshj = "100.00", fpstate = "0" };
            // InvoiceFp fills fp through ref, including fp.result, which the invoice list must
            // later show. UpdaetYw then attaches the invoice to a business of type "02" on the 甲
            // order.
            SyreRen.ShareSun.SealApplyHelper.InvoiceFp(ref fp);
            Assert.Equal("200", YwApi.UpdaetYw(new YwEntity { ywid = fp.ywId, orderId = id, ywType = "02", status = "1", fpinfo = fp }, token).code);

            Ui.Click(Ui.Find<PictureBox>(Ui.Main, "picCenter"));
            Ui.Click(C<PictureBox>("picGr2"));
            DataGridView dgv = C<DataGridView>("dgv");
            // Waits for the order list to load before filtering it.
            Assert.True(Ui.WaitFor(() => dgv.Rows.Count >= 2));
            Ui.Run(() => C<TextBox>("txtCusName").Text = name);
            Ui.Click(C<Button>("btnOrderCx"));
            // Reads each row as the customer name (cell 0) and the invoice cell (cell 5).
            Func<string[]> rows = () => Ui.Run(() => dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[5].Value).ToArray());
            Assert.True(Ui.WaitFor(() => rows().Length == 2));
            Assert.Equal(new[] { name + "乙 无", name + "甲 下载" }, rows());
            // a click on the row's 下载
            Ui.Main.BeginInvoke(new Action(() => typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dgv, new object[] { new DataGridViewCellEventArgs(5, 1) })));
            Assert.True(Ui.WaitFor(() => Ui.Form<FPForm>() != null));
            DataGridView fpList = Ui.Find<DataGridView>(Ui.Form<FPForm>(), "dgv");
            Assert.True(Ui.WaitFor(() => fpList.Rows.Count == 1));
            // Columns 0, 1, 3, 4 and 5 hold the business type, buyer, amount, the result InvoiceFp
            // filled in, and the issued state.
            Assert.Equal(new object[] { "签章", name + "甲", "100.00", fp.result, "已开具" }, Ui.Run(() => new[] { 0, 1, 3, 4, 5 }.Select(i => fpList.Rows[0].Cells[i].Value).ToArray()));
        }
    }
}
