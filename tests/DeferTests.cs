/*
 * Tests the 延期 flows: btnDefer on the home page opening one of several wizards depending on the
 * key, its refusals, the business list on uC_Ywbl, and the forms opened from that list after
 * review. Use makes the wanted key the only one plugged and calls Ui.Login; Start and Refused
 * click btnDefer; Next, Item, Jbr and Sqd walk wizard pages. Unpaid, Pay and Detail read and
 * change orders through OrderApi and the backend's test calls. Reviewed chains these: it runs
 * Applied on the expired key, posts a review result for the order and opens the business list,
 * where the last tests open the edit or processing form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ElvaRio;
using GarvedexEntity;
using LanveRia.Ywbl;
using Xunit;

namespace LanveRia.Tests
{
    /// <summary>
    /// 延期 from the home page (CheckHS2 "03" and the forms it opens) and the 业务办理 list (UC_Ywbl).
    /// </summary>
    [Collection("Backend")]
    public class DeferTests : IDisposable
    {
        const string Sample = "data/keys/sample";
        // 2048 bits, OU jshr, expired: the CA reports its certificate not active
        const string Expired = "data/keys/expired";
        /// <summary>
        /// Login, Ocr and P10 are exact texts compared for equality with entries of Ui.Boxes.
        /// </summary>
        const string Login = "请先登录，再进行业务办理！";
        const string Ocr = "请手动录入相关信息，报错原因：识别服务暂不可用，请手动填写";
        const string P10 = "CFCA控件cry安装异常，请关闭当前应用，重新安装，或联系客服处理，客服QQ：800000000！";
        /// <summary>
        /// A fresh GUID in the file name keeps runs from sharing the picture.
        /// </summary>
        static readonly string Picture = Path.Combine(Path.GetTempPath(), "defer-" + Guid.NewGuid().ToString("N") + ".png");

        static DeferTests()
        {
            using (Bitmap b = new Bitmap(300, 200))
            {
                using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.LightGreen);
                b.Save(Picture);
            }
        }

        public void Dispose()
        {
            // The list is copied with ToArray because closing a form changes
            // Application.OpenForms; MainForm is left open.
            Ui.Run(() => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is MainForm)).Reverse().ToArray()) f.Close(); });
        }

        [Fact]
        public void RenewalAsksForLoginAndGoesOnAfterIt()
        {
            Use(Sample);
            Logout();
            Ui.Click(Ui.Find<PictureBox>(Ui.Main, "picHome"));
            Ui.ClearBoxes();
            // Boxes are cleared just before btnDefer, so the login message must be the only one
            // raised.
            Ui.Click(Btn("btnDefer"));
            Assert.Equal(new[] { Login }, Ui.Boxes);
            Assert.True(Ui.Run(() => Front(Ui.Main.uC_Center.Parent)));
            Ui.Login();
            // DeferForm is awaited with no second click on btnDefer.
            Ui.Wait<DeferForm>();
        }

        [Theory]
        [InlineData("data/keys/longvalid", DialogResult.OK, "当前证书无需延期！")]
        [InlineData("data/keys/rsa1024", DialogResult.No, "当前证书已不支持延期，需新发证书，请确认锁内没有已经上传等待开标的项目，否则将导致无法解密，是否继续操作？")]
        public void RenewalIsRefused(string key, DialogResult answer, string message)
        {
            // The data pairs each key with the answer to give and the single expected message:
            // longvalid with OK, rsa1024 with No.
            Refused(key, answer, message);
        }

        [Fact]
        public void UnfinishedBusinessOnTheKeyIsRefusedWhenTheOuIsNotJshr()
        {
            Use(Sample);
            // oldcetno = Serial() ties this type 03 order to the certificate on the plugged key.
            OrderApi.AddOrder(new OrderEntity { ordertype = "03", status = "2", oldcetno = Serial(), payTime = DateTime.Now.ToString() }, Program.configEntity.Access_Token);
            // a build for another CA's OU; with "jshr" the check is skipped
            Ui.Run(() => Program.configEntity.CAOU = "sqggzy");
            // The OU is set back to "jshr" in finally, so later tests see it even when Refused
            // fails.
            try
            {
                // Refused runs Use again; with the sample already alone in KeyRoot it skips the
                // pull and plug.
                Refused(Sample, DialogResult.OK, "当前锁存在未完成的业务！");
            }
            finally
            {
                Ui.Run(() => Program.configEntity.CAOU = "jshr");
            }
        }

        [Fact]
        public void OnlineRenewalIsOrderedPaidAndStopsAtTheCaControl()
        {
            DeferForm f = Start<DeferForm>(Sample);
            Assert.True(Ui.WaitFor(() => Ui.Find<Label>(f, "labKeyNo").Text == "HD2026000001"));
            Next(f, "btnKey");
            Jbr(f);
            Next(f, "btnJbr");
            Assert.Equal("900.00", Ui.Run(() => Ui.Find<TextBox>(f, "txtJine").Text));
            Next(f, "btnFp");
            Next(f, "btnOrder");
            OrderEntity o = Unpaid(f, "03");
            Assert.Equal(new[] { "HD2026000001", "江苏测试项目", "3", "张三" }, new[] { o.oldkeyno, o.oldprojectname, o.year, o.jbrName });
            Assert.Equal(new[] { "05", "06", "21", "22" }, o.orderFiles.Select(u => u.fileType));
            PictureBox pay = Ui.Find<PictureBox>(f, "picPay");
            // The code image on picPay is decoded with a barcode reader and must equal what
            // CreateBar returns for the same order id.
            Assert.Equal(OrderApi.CreateBar(o.orderid, Program.configEntity.Access_Token).data.ToString(), Ui.Run(() => new ZXing.BarcodeReader().Decode((Bitmap)pay.Image).Text));
            // IsPay is polled every second and the order stays unpaid
            Thread.Sleep(2500);
            // After the sleep, panPay must still be in front.
            Assert.True(Ui.Run(() => Front(Ui.Find<Panel>(f, "panPay"))));
            Ui.ClearBoxes();
            // Boxes are cleared so that after payment P10 is the only message, DeferForm closes
            // within 60000 ms and the order's status reads "5".
            Pay(o);
            Assert.True(Ui.WaitFor(() => Ui.Form<DeferForm>() == null, 60000));
            Assert.Equal(new[] { P10 }, Ui.Boxes);
            Assert.Equal("5", Detail(o).status);
        }

        [Fact]
        public void ApplicationWithTheGeneratedFormIsOrderedAndPaid()
        {
            OrderEntity o = Applied("data/keys/rsa1024", "31");
            Assert.Equal(new[] { "1", "025-1", "6222", "1303", "1_22" }, new[] { o.oldcspname, o.gmfDh, o.gmfZh, o.packageid, o.rylx });
            Assert.Equal(new[] { "01", "05", "06", "21", "22" }, o.orderFiles.Select(u => u.fileType));
            // the invoice title typed for the order is kept for the user's company
            Assert.True(Ui.WaitFor(() => o.gmfMc == FpApi.GetFpInfoBySubstanceId(Program.configEntity.UserID, Program.configEntity.Access_Token).data?.fpName));
        }

        [Fact]
        public void WaterConservancyRenewalIsOrdered()
        {
            // The jssl key makes btnDefer open DeferSLForm.
            DeferSLForm f = Start<DeferSLForm>("data/keys/jssl");
            Item(f);
            Next(f, "btnKey");
            Jbr(f);
            Next(f, "btnJbr");
            Sqd(f);
            Next(f, "btnFp");
            Next(f, "btnOrder");
            OrderEntity o = Unpaid(f, "33");
            Assert.Equal(new[] { "HD2026000005", "01" }, new[] { o.oldkeyno, o.orderFiles[0].fileType });
        }

        [Fact]
        public void KeyOfAnotherOuIsOfferedAKeyReplacement()
        {
            HSForm f = Start<HSForm>("data/keys/sqggzy");
            Assert.Equal(new[] { "当前锁无法办理此业务，建议进行更换！" }, Ui.Boxes);
            // stepEntity is private and read by reflection; if the field is missing, GetField
            // returns null and the test fails with an exception.
            Assert.Equal("53", ((StepEntity)typeof(HSForm).GetField("stepEntity", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).trafficType);
        }

        [Fact]
        public void BusinessListAsksForLoginAndListsTheUnfinishedOrders()
        {
            Ui.Login();
            // The two orders differ only in status: the one with "2" must be listed, the one with
            // "10" must not.
            OrderEntity open = Add(new OrderEntity { ordertype = "31", status = "2" }), done = Add(new OrderEntity { ordertype = "31", status = "10" });
            Logout();
            Ui.ClearBoxes();
            Ui.Click(Ui.Find<PictureBox>(Ui.Main, "picYwbl"));
            Assert.Equal(new[] { Login }, Ui.Boxes);
            Ui.Login();
            Assert.True(Ui.WaitFor(() => Row(open) != null));
            // Row(done) runs inside Ui.Run and must stay null after the open order has appeared.
            Assert.Null(Ui.Run(() => Row(done)));
        }

        [Fact]
        public void RejectedApplicationIsCorrectedAndResubmitted()
        {
            OrderEntity o = Reviewed("{status:'3',refResone:'申请单未盖章'}");
            DeferApplyEditForm f = Ui.OpenFromList<DeferApplyEditForm>(o.orderid, "查看原因");
            Label reason = Ui.Find<Label>(f, "labReason");
            Assert.True(Ui.WaitFor(() => reason.Text == "申请单未盖章"));
            Ui.Upload(Ui.Find<PictureBox>(f, "picFj01"), Picture);
            Ui.ClearBoxes();
            Ui.Click(Ui.Find<Button>(f, "btnSave"));
            Assert.True(Ui.WaitFor(() => Ui.Form<DeferApplyEditForm>() == null));
            Assert.Equal(new[] { "提交成功" }, Ui.Boxes);
            Assert.True(Ui.WaitFor(() => "已支付待启动".Equals(Row(o)?.Cells[3].Value)));
            // o still lists the files from before the review, so orderFiles[0] is the first
            // upload; the resubmitted type 01 file must have another path.
            Assert.NotEqual(o.orderFiles[0].filePath, Detail(o).orderFiles.First(u => u.fileType == "01").filePath);
        }

        /// <summary>The seal extended (31), or, with the seal project renamed (LisBg), a new seal applied for (35).</summary>
        [Theory]
        [InlineData("{status:'5'}", false, P10, "5")]
        [InlineData("{status:'5',packageid:'1203'}", false, "延期成功，请把CA锁拔下来重插", "10")]
        [InlineData("{status:'5',packageid:'1203'}", true, "延期成功，请把CA锁拔下来重插", "10")]
        public void ApprovedApplicationIsDoneOnTheKeyAsFarAsItCan(string review, bool renamed, string message, string status)
        {
            // Rows: status "5" alone gives P10 and status "5"; adding packageid 1203 gives the
            // success message and "10", with or without the LisBg rename, which makes the order
            // type 35.
            OrderEntity o = Reviewed(review, renamed);
            Ui.ClearBoxes();
            Ui.OpenFromList<DeferApplyBlForm>(o.orderid, "办理");
            // the window keeps answering while it works on the key
            DateTime last = DateTime.Now;
            double slowest = 0;
            // The lambda records the longest gap between two calls of itself; a gap of 3000 ms or
            // more fails the next assert whatever the end state.
            Assert.True(Ui.WaitFor(() => { slowest = Math.Max(slowest, (DateTime.Now - last).TotalMilliseconds); last = DateTime.Now; return Ui.Form<DeferApplyBlForm>() == null; }, 60000));
            Assert.True(slowest < 3000, "the window did not answer for " + slowest + " ms");
            Assert.Equal(new[] { message }, Ui.Boxes);
            Assert.Equal(status, Detail(o).status);
            // the seal vendor's extension, its business record and invoice (only a package without the certificate gets there)
            List<YwEntity> yw = OrderApi.GetYwList(new YwEntity { orderId = o.orderid }, Program.configEntity.Access_Token).data;
            // For the rows ending at "10", a record with ywType "02", status "1" and fpstate "1"
            // must exist; for the "5" row none may.
            Assert.Equal(status == "10", yw.Any(y => y.ywType == "02" && y.status == "1" && y.fpinfo.fpstate == "1"));
        }

        static Control Btn(string name)
        {
            return Ui.Find<Button>(Ui.Main.uC_Home, name);
        }

        static bool Front(Control c)
        {
            return c.Parent.Controls.GetChildIndex(c) == 0;
        }

        static string Serial()
        {
            // First throws if no certificate on the key has UserAge "签名".
            return Program.configEntity.lisCert.First(u => u.UserAge == "签名").SerialNumber;
        }

        static void Logout()
        {
            // Ui.Login comes first, then picCenter and uC_Center's btnExit.
            Ui.Login();
            Ui.Click(Ui.Find<PictureBox>(Ui.Main, "picCenter"));
            Ui.Click(Ui.Find<Button>(Ui.Main.uC_Center, "btnExit"));
        }

        /// <summary>Plugs the key in (after pulling the others out), waits for its check, logs in and goes to the home page.</summary>
        static void Use(string key)
        {
            GC.KeepAlive(Ui.Main);
            Ui.Driver(true);
            // Only folder names are compared, so a key whose folder name matches the one plugged
            // skips the pull and plug.
            if (!Directory.GetDirectories(Ui.KeyRoot).Select(Path.GetFileName).SequenceEqual(new[] { Path.GetFileName(key) }))
            {
                Ui.Pull();
                Assert.True(Ui.WaitFor(() => Program.configEntity.KeyNum == 0 && !Program.configEntity.IsJc, 60000));
                Ui.Plug(key);
            }
            // This wait checks no provider, unlike ChangeTests.Use, and Ui.Login is called here.
            Assert.True(Ui.WaitFor(() => Program.configEntity.KeyNum == 1 && !Program.configEntity.IsJc && Program.configEntity.lisCert.Any(), 60000));
            Ui.Login();
            Ui.Click(Ui.Find<PictureBox>(Ui.Main, "picHome"));
        }

        static T Start<T>(string key) where T : Form
        {
            Use(key);
            Ui.ClearBoxes();
            // The form that opens depends on the key: DeferForm for the sample, DeferSLForm for
            // jssl, HSForm for sqggzy, DeferApplyForm for rsa1024 and the expired key, so T must
            // match.
            Ui.Click(Btn("btnDefer"));
            return Ui.Wait<T>();
        }

        static void Refused(string key, DialogResult answer, string message)
        {
            Use(key);
            Ui.ClearBoxes();
            // The theory's answer is handed to Ui.Answer before the click.
            Ui.Answer(answer);
            Ui.Click(Btn("btnDefer"));
            // btnDefer must be visible again, the list must hold only this message, and no form
            // from LanveRia.Ywbl may be open.
            Assert.True(Ui.WaitFor(() => Ui.Boxes.Contains(message) && Btn("btnDefer").Visible));
            Assert.Equal(new[] { message }, Ui.Boxes);
            Assert.False(Ui.Run(() => Application.OpenForms.Cast<Form>().Any(u => u.GetType().Namespace == "LanveRia.Ywbl")));
        }

        /// <summary>Clicks the button once the wizard page holding it is in front.</summary>
        static void Next(Form f, string button)
        {
            Button b = Ui.Find<Button>(f, button);
            // On timeout the message names the button and lists every box shown.
            Assert.True(Ui.WaitFor(() => Front(b.Parent)), button + " | " + string.Join(" | ", Ui.Boxes));
            Ui.Click(b);
        }

        /// <summary>Chooses the first item once the key page is read.</summary>
        static void Item(Form f)
        {
            Assert.True(Ui.WaitFor(() => Front(Ui.Find<Button>(f, "btnKey").Parent)), string.Join(" | ", Ui.Boxes));
            // SelectedIndex 1 is set only once btnKey's page is in front.
            Ui.Run(() => Ui.Find<ComboBox>(f, "cbItem").SelectedIndex = 1);
        }

        /// <summary>The handler's page: ID card photos are uploaded when none are on file yet, and OCR then fails over to typing.</summary>
        static void Jbr(Form f)
        {
            foreach (string n in new[] { "1", "2" })
            {
                PictureBox b = Ui.Find<PictureBox>(f, "btnJbrSfz" + n);
                if (!Ui.Run(() => b.Visible)) continue;
                Ui.ClearBoxes();
                Ui.Upload(b, Picture);
                // Boxes are cleared before each upload, so after the first photo exactly Ocr must
                // appear and after the second nothing; a hidden box is skipped with its check.
                Assert.Equal(n == "1" ? new[] { Ocr } : new string[0], Ui.Boxes);
            }
        }

        /// <summary>生成申请单: SqdForm draws the application form, which becomes the form's upload.</summary>
        static void Sqd(Form f)
        {
            Ui.Click(Ui.Find<Label>(f, "labSqd"));
            Button ok = Ui.Find<Button>(Ui.Wait<SqdForm>(), "btnOk");
            Assert.True(Ui.WaitFor(() => ok.Visible));
            Ui.Click(ok);
            // "2".Equals(Tag) is false for a null or non-string Tag, so the wait goes on instead
            // of throwing until picSqd has Tag "2" and an image.
            Assert.True(Ui.WaitFor(() => "2".Equals(Ui.Find<PictureBox>(f, "picSqd").Tag) && Ui.Find<PictureBox>(f, "picSqd").Image != null), string.Join(" | ", Ui.Boxes));
        }

        /// <summary>
        /// CA延期 through DeferApplyForm with the generated application form and an invoice with a typed title, paid; closing
        /// it reloads the business list.
        /// </summary>
        static OrderEntity Applied(string key, string type)
        {
            DeferApplyForm f = Start<DeferApplyForm>(key);
            Item(f);
            Next(f, "btnKey");
            Jbr(f);
            Next(f, "btnJbr");
            Ui.Run(() =>
            {
                Ui.Find<TextBox>(f, "txtGmf_mc").Text = "发票抬头" + Environment.TickCount;
                Ui.Find<TextBox>(f, "txtGmf_dwdh").Text = "025-1";
                Ui.Find<TextBox>(f, "txtGmf_dwzh").Text = "6222";
            });
            Sqd(f);
            Next(f, "btnFp");
            Next(f, "btnOrder");
            OrderEntity o = Unpaid(f, type);
            Pay(o);
            // Pay comes before btnClose, so the list reloaded on closing can show the order as
            // paid.
            Next(f, "btnClose");
            // Cell index 3 of the order's row must show the paid text; Row gives null until the
            // row exists.
            Assert.True(Ui.WaitFor(() => "已支付待启动".Equals(Row(o)?.Cells[3].Value)));
            return o;
        }

        /// <summary>The payment page shows the new order's code; the order (newest of its type in the stand-in's store) waits for payment.</summary>
        static OrderEntity Unpaid(Form f, string type)
        {
            Assert.True(Ui.WaitFor(() => Front(Ui.Find<Panel>(f, "panPay"))), string.Join(" | ", Ui.Boxes));
            // Only the first 100 orders with statusCode "1" are searched; First throws if none has
            // the type.
            OrderEntity o = OrderApi.GetWebList(new OrderParamEntity { statusCode = "1", pageSize = 100, cusname = "" }, Program.configEntity.Access_Token).data.First(u => u.ordertype == type);
            Assert.Equal("2", o.status);
            return o;
        }

        static void Pay(OrderEntity o)
        {
            new WebClient().UploadString(BackendFixture.Url + "/_test/pay/" + o.orderid, "");
        }

        static OrderEntity Detail(OrderEntity o)
        {
            return OrderApi.GetOrderDetail(o.orderid, Program.configEntity.Access_Token).data;
        }

        static OrderEntity Add(OrderEntity o)
        {
            // cusname and payTime are filled in before AddOrder; the returned data carries the
            // orderid that Row matches.
            o.cusname = "江苏测试科技有限公司";
            o.payTime = DateTime.Now.ToString();
            return OrderApi.AddOrder(o, Program.configEntity.Access_Token).data;
        }

        /// <summary>A paid deferral application from DeferApplyForm, reviewed by the service's staff (the stand-in's test call).</summary>
        static OrderEntity Reviewed(string review, bool renamed = false)
        {
            OrderEntity o;
            // Use(Expired) runs before LisBg changes; Applied calls Use again through Start, which
            // skips the pull and plug for the same key.
            Use(Expired);
            if (renamed) Ui.Run(() => Program.configEntity.LisBg.Add(new BgSealEntity { oldname = "江苏测试项目", newname = "江苏测试项目二期" }));
            try
            {
                o = Applied(Expired, renamed ? "35" : "31");
            }
            finally
            {
                // LisBg is emptied in finally, so the rename never reaches later tests; renamed
                // orders are expected as type 35, others as 31.
                Ui.Run(() => Program.configEntity.LisBg.Clear());
            }
            // UTF-8 encoding carries any Chinese text in the review, such as a reason.
            new WebClient { Encoding = Encoding.UTF8 }.UploadString(BackendFixture.Url + "/_test/review/" + o.orderid, review);
            Ui.Click(Ui.Find<PictureBox>(Ui.Main, "picYwbl"));
            return o;
        }

        static DataGridViewRow Row(OrderEntity o)
        {
            // Each row's Tag is cast to OrderEntity and matched by orderid; FirstOrDefault gives
            // null while the row is missing, which callers test with ?. or != null.
            return Ui.Find<DataGridView>(Ui.Main.uC_Ywbl, "dgv").Rows.Cast<DataGridViewRow>().FirstOrDefault(r => ((OrderEntity)r.Tag).orderid == o.orderid);
        }
    }
}
