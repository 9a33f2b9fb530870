/*
 * Drives the home-page flows for 变更, 补发, 换锁 and new certificates end to end against the backend at
 * BackendFixture.Url, through the Ui helper class. Each test makes the wanted key the only one in
 * Ui.KeyRoot (Use), then reaches a wizard through Start, Chooser or Choose. It walks the wizard's
 * pages with Next and Jbr, uploading one generated picture, and reads the resulting order back
 * through OrderApi (Order, Unpaid, Pay). Keys that differ from the sample are copies with a merged
 * key.json, built by Key, and browser launches are seen through shell scripts that Browser writes
 * into a folder put on PATH. Dispose closes every form but MainForm, so a test can also call it
 * midway to start again from the home page.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ElvaRio;
using GarvedexEntity;
using LanveRia.Ywbl;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace LanveRia.Tests
{
    /// <summary>
    /// 变更, 补发, 换锁 and CA新办 from the home page buttons, with the sample key or a copy of it with another key.json.
    /// </summary>
    [Collection("Backend")]
    public class ChangeTests : IDisposable
    {
        /// <summary>
        /// Key resolves this path against AppDomain.CurrentDomain.BaseDirectory, while Use passes
        /// it to Ui.Plug as given.
        /// </summary>
        const string Sample = "data/keys/sample";
        /// <summary>
        /// A GUID without dashes makes the folder unique per run; it holds the picture, the copied
        /// keys and the browser scripts.
        /// </summary>
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "change-" + Guid.NewGuid().ToString("N"));
        static readonly string Picture = Path.Combine(Dir, "photo.png");

        static ChangeTests()
        {
            // The folder named "http:" is where Browser writes one script per host.
            Directory.CreateDirectory(Path.Combine(Dir, "http:"));
            // One plain 300 by 200 light blue bitmap is saved once and used for every upload in
            // the class.
            using (Bitmap b = new Bitmap(300, 200))
            {
                using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.LightBlue);
                b.Save(Picture);
            }
            // Mono hands Process.Start(url) to no browser but runs the url as a program found on PATH:
            // a script there named after the address stands in for the browser
            Environment.SetEnvironmentVariable("PATH", Dir + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        public void Dispose()
        {
            // Closing a form changes Application.OpenForms, so the list is copied with ToArray
            // before the loop; the forms are closed in reverse of their order there, and MainForm
            // is left open.
            Ui.Run(() => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is MainForm)).Reverse().ToArray()) f.Close(); });
        }

        [Fact]
        public void ChangeAsksForLoginAndGoesOnAfterIt()
        {
            // ChangeTests.Use calls no Ui.Login, so it is called here; picCenter, its btnExit and
            // picHome are then the same clicks DeferTests.Logout makes, before btnBG is tried.
            Use(Sample);
            Ui.Login();
            Ui.Click(Ui.Find<PictureBox>(Ui.Main, "picCenter"));
            Ui.Click(Ui.Find<Button>(Ui.Main.uC_Center, "btnExit"));
            Ui.Click(Ui.Find<PictureBox>(Ui.Main, "picHome"));
            // Boxes are cleared just before the click, so Equal sees only what btnBG raised.
            Ui.ClearBoxes();
            Ui.Click(Btn("btnBG"));
            Assert.Equal(new[] { "请先登录，再进行业务办理！" }, Ui.Boxes);
            // ChooseBgForm is awaited with no second click on btnBG in between.
            Ui.Login();
            Ui.Wait<ChooseBgForm>();
        }

        [Fact]
        public void ExpiredCertificateCannotBeChanged()
        {
            Use("data/keys/expired");
            Ui.Login();
            Ui.ClearBoxes();
            Ui.Click(Btn("btnBG"));
            Assert.True(Ui.WaitFor(() => Ui.Boxes.Contains("当前证书已过期，无法变更，请延期后再变更！")));
            Assert.Null(Ui.Form<ChooseBgForm>());
        }

        [Fact]
        public void NameChangeIsOrderedAndPaid()
        {
            BgSqForm f = Choose<BgSqForm>(Sample, "btnBGMc");
            // The key page must be in front before txtKeyCusName is read, since the field is
            // checked before any Next.
            Page(f, "panKey");
            Assert.Equal("江苏测试科技有限公司", Ui.Run(() => Ui.Find<TextBox>(f, "txtKeyCusName").Text));
            Next(f, "btnKey");
            Jbr(f);
            Next(f, "btnJbr");
            // The chained assignment gives txtNew1 and txtNew2 the same new name.
            Ui.Run(() => Ui.Find<TextBox>(f, "txtNew1").Text = Ui.Find<TextBox>(f, "txtNew2").Text = "江苏新名科技有限公司");
            Ui.Upload(Ui.Find<PictureBox>(f, "picSqd"), Picture);
            Ui.Upload(Ui.Find<PictureBox>(f, "picYyzz"), Picture);
            Next(f, "btnFp");
            Next(f, "btnOrder");
            // Pay reads the order again after paying, so cusname, oldcusname and jine are the
            // values held once it is paid.
            OrderEntity o = Pay(f, "41");
            Assert.Equal(new[] { "江苏新名科技有限公司", "江苏测试科技有限公司", "300.00" }, new[] { o.cusname, o.oldcusname, o.jine });
            // The file types are compared as a sequence, so their order in orderFiles matters as
            // well as which ones are there.
            Assert.Equal(new[] { "01", "02", "05", "06", "21", "22" }, o.orderFiles.Select(u => u.fileType));
            DataGridView dgv = Ui.Find<DataGridView>(Ui.Main.uC_Ywbl, "dgv");
            // Each row's Tag is cast to OrderEntity; the wait ends once the list on uC_Ywbl has a
            // row with this order's orderid.
            Assert.True(Ui.WaitFor(() => dgv.Rows.Cast<DataGridViewRow>().Any(r => ((OrderEntity)r.Tag).orderid == o.orderid)));
        }

        [Fact]
        public void LegalRepresentativeChangeKeepsTheName()
        {
            BgSqForm f = Choose<BgSqForm>(Sample, "btnBGFr");
            Next(f, "btnKey");
            Jbr(f);
            Next(f, "btnJbr");
            // txtNew1 is disabled on this path, so nothing is typed and the order must keep the
            // sample's company name.
            Assert.False(Ui.Run(() => Ui.Find<TextBox>(f, "txtNew1").Enabled));
            Ui.Upload(Ui.Find<PictureBox>(f, "picSqd"), Picture);
            Next(f, "btnFp");
            Next(f, "btnOrder");
            // This order is not paid; Unpaid checks its status "2" on the payment page.
            OrderEntity o = Unpaid(f, "42");
            Assert.Equal(new[] { "江苏测试科技有限公司", "100.00" }, new[] { o.cusname, o.jine });
        }

        [Fact]
        public void SecondaryKeyCannotChangeSealsButGetsOne()
        {
            // Because Key merges nulls, {seal:null} leaves seal set to null in the copy instead of
            // the sample's seal.
            ChooseBgForm c = Chooser(Key("fusuo", "{seal:null}"));
            Ui.Click(Ui.Find<Button>(c, "btnBGGz"));
            // Start cleared Boxes before btnBG; Contains lets other messages sit beside the
            // refusal.
            Assert.Contains("副锁无法变更签章", Ui.Boxes);
            // The chooser stays open after the refusal, so btnJZ is clicked on it to reach
            // SealApplyForm.
            Ui.Click(Ui.Find<Button>(c, "btnJZ"));
            SealApplyForm f = Ui.Wait<SealApplyForm>();
            Next(f, "btnKey");
            Jbr(f);
            Next(f, "btnJbr");
            Ui.Upload(Ui.Find<PictureBox>(f, "picSqd"), Picture);
            Ui.Run(() => { Ui.Find<TextBox>(f, "txtGmf_dwdh").Text = "025-2"; Ui.Find<TextBox>(f, "txtGmf_dwzh").Text = "6223"; });
            Next(f, "btnFp");
            Next(f, "btnOrder");
            OrderEntity o = Unpaid(f, "12");
            // oldkeyno is the sample's key number, since the copy keeps every key.json value but
            // seal.
            Assert.Equal(new[] { "3", "300.00", "HD2026000001", "025-2", "6223" }, new[] { o.year, o.jine, o.oldkeyno, o.gmfDh, o.gmfZh });
        }

        [Fact]
        public void KeyReplacementSendsTheNewKeyToTheAddress()
        {
            HSForm f = Start<HSForm>(Sample, "btnHS");
            OrderEntity o = Replace(f, "05");
            Assert.Equal(new[] { "1", "南京市鼓楼区测试路9号", "HD2026000001" }, new[] { o.ishs, o.sendAddres, o.oldkeyno });
        }

        [Fact]
        public void KeyOfAnotherCaIsReplacedByANewApplication()
        {
            // With the sqggzy key, btnHS leads to ApplyForm, not HSForm; the steps follow Replace
            // but upload picYyzz and picSqd instead of generating the application form.
            ApplyForm f = Start<ApplyForm>("data/keys/sqggzy", "btnHS");
            Page(f, "panKey");
            Ui.Run(() => Ui.Find<ComboBox>(f, "cbItem").SelectedIndex = 1);
            Next(f, "btnKey");
            Jbr(f);
            Ui.Run(() => Ui.Find<TextBox>(f, "txtSendAddres").Text = "南京市鼓楼区测试路9号");
            Next(f, "btnJbr");
            Ui.Upload(Ui.Find<PictureBox>(f, "picYyzz"), Picture);
            Ui.Upload(Ui.Find<PictureBox>(f, "picSqd"), Picture);
            Next(f, "btnFp");
            Next(f, "btnOrder");
            OrderEntity o = Unpaid(f, "01");
            Assert.Equal(new[] { "1", "南京市鼓楼区测试路9号" }, new[] { o.ishs, o.sendAddres });
        }

        [Fact]
        public void KeyToReplaceIsReplacedOnce()
        {
            // Objects merge property by property, so seal.serial is replaced while the sample's
            // other seal properties and every other key.json value stay.
            ChooseBgForm c = Chooser(Key("oldkey", "{pid:'C002',keyNo:'HD2026000007',seal:{serial:'HD2026000007'}}"));
            // With this key, btnBGMc on the chooser opens HSForm rather than BgSqForm.
            Ui.Click(Ui.Find<Button>(c, "btnBGMc"));
            HSForm f = Ui.Wait<HSForm>();
            Ui.Run(() => Ui.Find<TextBox>(f, "txtNewName").Text = Ui.Find<TextBox>(f, "txtNewName2").Text = "江苏新名科技有限公司");
            Assert.Equal("江苏新名科技有限公司", Replace(f, "51").cusname);
            // Dispose closes HSForm and the chooser, so the second try starts from the home page
            // with the same key still in place.
            Dispose();
            Ui.ClearBoxes();
            Ui.Click(Btn("btnHS"));
            Assert.True(Ui.WaitFor(() => Ui.Boxes.Contains("当前锁需要更换，但是已经更换过，不可重复更换！")));
            Assert.Null(Ui.Form<HSForm>());
        }

        [Theory]
        [InlineData("btnCert", "21")]
        [InlineData("btnSeal", "22")]
        public void ReissueIsFreeAndPaidAtOnce(string button, string type)
        {
            ChooseBFForm c = Start<ChooseBFForm>(Sample, "btnBF");
            Ui.Click(Ui.Find<Button>(c, button));
            Form f = null;
            // The lambda assigns f: it takes the last open form that is not a MessageBoxForm and
            // stops waiting once that form is not the chooser, so f is whatever form the button
            // opened.
            Assert.True(Ui.WaitFor(() => (f = Application.OpenForms.Cast<Form>().Last(u => u.GetType().Name != "MessageBoxForm")) != c));
            Next(f, "btnKey");
            Jbr(f);
            // Here picSqd is uploaded before btnJbr, and there is no btnFp step.
            Ui.Run(() => Ui.Find<TextBox>(f, "txtBz").Text = "锁丢失");
            Ui.Upload(Ui.Find<PictureBox>(f, "picSqd"), Picture);
            Next(f, "btnJbr");
            Next(f, "btnOrder");
            // No payment call is made, yet after btnClose the order must already have status "4"
            // and jine "0".
            Next(f, "btnClose");
            Assert.True(Ui.WaitFor(() => Ui.Form<ChooseBFForm>() == null));
            OrderEntity o = Order(type);
            Assert.Equal(new[] { "4", "0", "锁丢失" }, new[] { o.status, o.jine, o.bz });
        }

        [Fact]
        public void ReissueOfAnOnlineKeyOpensTheItemsAddress()
        {
            const string driver = @"SOFTWARE\WOW6432Node\HaiTai\CSP";
            // The registry subkey is created before the key is used and removed in finally with
            // throwOnMissingSubKey false, so it is gone even after a failure and a missing key
            // raises nothing.
            Registry.LocalMachine.CreateSubKey(driver).Close();
            try
            {
                // The csp argument makes Use wait for this provider name in lisCsp instead of the
                // default one.
                Use(Key("haitai", "{vid:'D44F',pid:'0803',cspName:'HaiTai Cryptographic Service Provider 20575'}"), "HaiTai Cryptographic Service Provider 20575");
                Ui.Login();
                // The script must exist before the click; the test then waits for its .opened
                // file.
                string opened = Browser("jsggzy.portal.example");
                Ui.ClearBoxes();
                Ui.Click(Btn("btnBF"));
                // Equal on the whole list requires this message to be the only one btnBF raised.
                Assert.Equal(new[] { "该锁已不支持补发，请重新办理" }, Ui.Boxes);
                Assert.True(Ui.WaitFor(() => File.Exists(opened)));
                Assert.Null(Ui.Form<ChooseBFForm>());
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(driver, false);
            }
        }

        [Fact]
        public void NewCertificateOpensTheChosenItemsAddress()
        {
            // No Use or Login is done; the test starts from whatever key and session the home page
            // has.
            Ui.Click(Btn("btnNew"));
            NewForm f = Ui.Wait<NewForm>();
            Ui.Run(() => Ui.Find<ComboBox>(f, "cbItem").SelectedValue = "12");
            // The test passes only if the item chosen by SelectedValue "12" launches this host's
            // address.
            string opened = Browser("sqggzy.portal.example");
            Ui.Click(Ui.Find<Button>(f, "btnOk"));
            Assert.True(Ui.WaitFor(() => File.Exists(opened)));
            Assert.Null(Ui.Form<NewForm>());
        }

        [Fact]
        public void RejectedChangeIsCorrectedAndResubmitted()
        {
            Ui.Login();
            string token = Program.configEntity.Access_Token;
            string file = FileApi.UpLoad(Picture, token).data.FilePath;
            // The order is created directly through OrderApi with status "2" and two files sharing
            // one uploaded path, without the wizard.
            OrderEntity o = OrderApi.AddOrder(new OrderEntity
            {
                ordertype = "41", status = "2", custype = "01", cusname = "江苏新名科技有限公司", packageid = "1301", jine = "300.00", needfp = "2", payTime = DateTime.Now.ToString(),
                orderFiles = new List<OrderFileEntity> { new OrderFileEntity { fileType = "01", filePath = file }, new OrderFileEntity { fileType = "02", filePath = file } }
            }, token).data;
            // The WebClient sends UTF-8 so the Chinese reason can match labReason's text exactly.
            new WebClient { Encoding = Encoding.UTF8 }.UploadString(BackendFixture.Url + "/_test/review/" + o.orderid, "{status:'3',refResone:'申请单未盖章'}");
            Ui.Click(Ui.Find<PictureBox>(Ui.Main, "picYwbl"));
            BgEditForm f = Ui.OpenFromList<BgEditForm>(o.orderid, "查看原因");
            Label reason = Ui.Find<Label>(f, "labReason");
            Assert.True(Ui.WaitFor(() => reason.Text == "申请单未盖章"));
            // Only picFj01 is replaced; the last check expects the type 01 file's path to differ
            // from the first upload.
            Ui.Upload(Ui.Find<PictureBox>(f, "picFj01"), Picture);
            Ui.ClearBoxes();
            Ui.Click(Ui.Find<Button>(f, "btnSave"));
            Assert.True(Ui.WaitFor(() => Ui.Form<BgEditForm>() == null));
            Assert.Equal(new[] { "提交成功" }, Ui.Boxes);
            OrderEntity n = OrderApi.GetOrderDetail(o.orderid, token).data;
            Assert.Equal("4", n.status);
            Assert.NotEqual(file, n.orderFiles.First(u => u.fileType == "01").filePath);
        }

        static Control Btn(string name)
        {
            return Ui.Find<Button>(Ui.Main.uC_Home, name);
        }

        /// <summary>Plugs the key in (after pulling the others out), waits for its check, logs in and goes to the home page.</summary>
        static void Use(string key, string csp = "HSIC SKF CSP For HD Provider")
        {
            // Only folder names are compared: with KeyRoot holding just "sample",
            // Use("data/keys/sample") skips the pull and plug, but an empty KeyRoot, or "sample"
            // beside "fusuo", pulls and plugs again.
            GC.KeepAlive(Ui.Main);
            Ui.Driver(true);
            if (!Directory.GetDirectories(Ui.KeyRoot).Select(Path.GetFileName).SequenceEqual(new[] { Path.GetFileName(key) }))
            {
                Ui.Pull();
                // Both waits allow 60000 ms; the second one's failure message lists KeyNum, IsJc,
                // the providers and the certificate count, read through Ui.Run.
                Assert.True(Ui.WaitFor(() => Program.configEntity.KeyNum == 0 && !Program.configEntity.IsJc, 60000));
                Ui.Plug(key);
            }
            Assert.True(Ui.WaitFor(() => Program.configEntity.KeyNum == 1 && !Program.configEntity.IsJc && Program.configEntity.lisCsp.Contains(csp) && Program.configEntity.lisCert.Any(), 60000),
                Ui.Run(() => Program.configEntity.KeyNum + " " + Program.configEntity.IsJc + " " + string.Join(",", Program.configEntity.lisCsp) + " " + Program.configEntity.lisCert.Count));
            Ui.Click(Ui.Find<PictureBox>(Ui.Main, "picHome"));
        }

        static T Start<T>(string key, string button) where T : Form
        {
            Use(key);
            Ui.Login();
            Ui.ClearBoxes();
            Ui.Click(Btn(button));
            return Ui.Wait<T>();
        }

        static ChooseBgForm Chooser(string key)
        {
            return Start<ChooseBgForm>(key, "btnBG");
        }

        static T Choose<T>(string key, string button) where T : Form
        {
            Ui.Click(Ui.Find<Button>(Chooser(key), button));
            return Ui.Wait<T>();
        }

        /// <summary>A copy of the sample key with key.json changed.</summary>
        static string Key(string name, string change)
        {
            // Files are copied with overwrite on, so calling Key again with one name rebuilds the
            // copy from the sample.
            string dir = Path.Combine(Dir, name);
            Directory.CreateDirectory(dir);
            string src = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Sample);
            foreach (string f in Directory.GetFiles(src)) File.Copy(f, Path.Combine(dir, Path.GetFileName(f)), true);
            JObject k = JObject.Parse(File.ReadAllText(Path.Combine(src, "key.json")));
            // JObject.Parse accepts the single-quoted, unquoted-name text callers pass;
            // MergeNullValueHandling.Merge lets a null in change replace a value, where the
            // default would ignore it.
            k.Merge(JObject.Parse(change), new JsonMergeSettings { MergeNullValueHandling = MergeNullValueHandling.Merge });
            File.WriteAllText(Path.Combine(dir, "key.json"), k.ToString());
            return dir;
        }

        /// <summary>The browser stand-in for the address http://host; returns the file it writes when opened.</summary>
        static string Browser(string host)
        {
            string page = Path.Combine(Dir, "http:", host);
            // The script writes its own path ($0) into page + ".opened"; chmod runs and is waited
            // for before the path is returned.
            File.WriteAllText(page, "#!/bin/sh\necho \"$0\" > \"" + page + ".opened\"\n");
            Process.Start("chmod", "+x \"" + page + "\"").WaitForExit();
            return page + ".opened";
        }

        /// <summary>Clicks the button once the wizard page holding it is in front.</summary>
        static void Next(Form f, string button)
        {
            Button b = Ui.Find<Button>(f, button);
            // Page gets the name of the button's parent, so callers never name the wizard page.
            Page(f, b.Parent.Name);
            Ui.Click(b);
        }

        static void Page(Form f, string panel)
        {
            Control p = Ui.Find<Control>(f, panel);
            // Index 0 in the parent's Controls is the front of the z-order; on timeout the message
            // gives the panel and every box shown so far.
            Assert.True(Ui.WaitFor(() => p.Parent.Controls.GetChildIndex(p) == 0), panel + " | " + string.Join(" | ", Ui.Boxes));
        }

        /// <summary>The handler's page: ID card photos are uploaded when none are on file yet.</summary>
        static void Jbr(Form f)
        {
            foreach (string n in new[] { "1", "2" })
            {
                PictureBox b = Ui.Find<PictureBox>(f, "btnJbrSfz" + n);
                // A hidden picture box gets no upload.
                if (Ui.Run(() => b.Visible)) Ui.Upload(b, Picture);
            }
        }

        /// <summary>The 换锁 wizard from the key page to its payment page.</summary>
        static OrderEntity Replace(HSForm f, string type)
        {
            Page(f, "panKey");
            // SelectedIndex 1 picks the combo's second entry.
            Ui.Run(() => Ui.Find<ComboBox>(f, "cbItem").SelectedIndex = 1);
            Next(f, "btnKey");
            Jbr(f);
            Ui.Run(() => Ui.Find<TextBox>(f, "txtSendAddres").Text = "南京市鼓楼区测试路9号");
            Next(f, "btnJbr");
            Ui.Click(Ui.Find<Label>(f, "labSqd"));
            Ui.Click(Ui.Find<Button>(Ui.Wait<SqdForm>(), "btnOk"));
            PictureBox sqd = Ui.Find<PictureBox>(f, "picSqd");
            // The wait ends once picSqd's image is 794 pixels wide after SqdForm's btnOk; on
            // timeout the boxes are listed.
            Assert.True(Ui.WaitFor(() => sqd.Image.Width == 794), string.Join(" | ", Ui.Boxes));
            Next(f, "btnFp");
            Next(f, "btnOrder");
            return Unpaid(f, type);
        }

        /// <summary>The newest order of this type in the stand-in's store.</summary>
        static OrderEntity Order(string type)
        {
            // Only the first 100 orders with statusCode "1" are searched; First throws if none has
            // the type, which fails the test.
            return OrderApi.GetWebList(new OrderParamEntity { statusCode = "1", pageSize = 100, cusname = "" }, Program.configEntity.Access_Token).data.First(u => u.ordertype == type);
        }

        /// <summary>The payment page shows the new order's code; the order waits for payment.</summary>
        static OrderEntity Unpaid(Form f, string type)
        {
            Page(f, "panPay");
            OrderEntity o = Order(type);
            Assert.Equal("2", o.status);
            return o;
        }

        /// <summary>Pays the order (the stand-in's test call) and closes the wizard's last page.</summary>
        static OrderEntity Pay(Form f, string type)
        {
            OrderEntity o = Unpaid(f, type);
            new WebClient().UploadString(BackendFixture.Url + "/_test/pay/" + o.orderid, "");
            Next(f, "btnClose");
            // The form is waited to be hidden, then Order is read again because o was fetched
            // before the pay call.
            Assert.True(Ui.WaitFor(() => !f.Visible));
            return Order(type);
        }
    }
}
