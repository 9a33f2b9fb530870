/*
 * Exercises the ElvaRio API clients over HTTP against the backend at BackendFixture.Url. Covered
 * are dictionaries and their control binding, cache files under Application.StartupPath, key
 * lookup, certificate download, OCR, units, uploads, invoices, login, users, orders, business
 * records, packages and items. The constructor logs in with a fixed phone number and password, and
 * each test uses that token; NewOrder makes an order through the API for tests that need one.
 * ElvaRioErrorReplyTests opens its own listener on the same URL to send an error reply, which only
 * works while the backend is not listening there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ElvaRio;
using GarvedexEntity;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using Xunit;

namespace LanveRia.Tests
{
    /// <summary>
    /// The API clients through the real HTTP path to the backend stand-in.
    /// </summary>
    [Collection("Backend")]
    public class ElvaRioTests
    {
        /// <summary>
        /// Phone number of the backend's test user, used for login and for fetching SMS codes.
        /// </summary>
        private const string Tel = "13800000000";
        private readonly BackendFixture backend;
        /// <summary>
        /// xUnit makes a new instance per test, so the constructor logs in again before every test.
        /// </summary>
        private readonly string token;

        public ElvaRioTests(BackendFixture backend)
        {
            this.backend = backend;
            // Depends on the password being "123456"; User_ProfileAndPasswords changes it and sets
            // it back at its end.
            token = LoginApi.TelLogin(Tel, "123456", "").data.access_token;
        }

        /// <summary>
        /// internal static so ElvaRioErrorReplyTests can find the same cache file.
        /// </summary>
        internal static string CacheFile(string name)
        {
            return Path.Combine(Application.StartupPath, "Cache", name);
        }

        /// <summary>
        /// Creates a one-year order for package "1301" with one attached file, asserts the call
        /// succeeded and returns the backend's copy, which carries the new orderid.
        /// </summary>
        private OrderEntity NewOrder(string keyno = "HD2026000001", string cetno = "SN-OLD-1")
        {
            OrderEntity o = new OrderEntity { ordertype = "03", custype = "01", cusname = "江苏测试科技有限公司", oldkeyno = keyno, oldcetno = cetno, itemid = "9", packageid = "1301", num = "1", year = "1", jine = "300.00", needfp = "1", orderFiles = new List<OrderFileEntity> { new OrderFileEntity { fileType = "01", filePath = "upload/sqd.png" } } };
            RetEntity<OrderEntity> ret = OrderApi.AddOrder(o, token);
            Assert.Equal("200", ret.code);
            return ret.data;
        }

        [Fact]
        public void Dic_FetchesOnceThenReadsCache()
        {
            // Deleting the cache file first means only the fetch below can have written it, before
            // the lookups read names from it.
            File.Delete(CacheFile("henrytech_ddzt.txt"));
            RetEntity<IList<DicEntity>> ret = DicApi.GetDicListByType("henrytech_ddzt", "");
            Assert.Equal("200", ret.code);
            Assert.True(File.Exists(CacheFile("henrytech_ddzt.txt")));
            Assert.Equal("已完成", DicApi.GetNameByDictValue("henrytech_ddzt", "10", ""));
            Assert.Equal("订单状态", DicApi.GetDicName("henrytech_ddzt"));
        }

        /// <summary>
        /// Lower-case "z" maps to the same "83_Z" code as its upper-case form; an unknown letter
        /// such as "x" gives empty strings for both code and name.
        /// </summary>
        [Theory]
        [InlineData("N", "38_N", "统一社会信用代码")]
        [InlineData("0", "34_0", "身份证")]
        [InlineData("z", "83_Z", "其他")]
        [InlineData("x", "", "")]
        public void Dic_Zjlx(string zjlx, string code, string name)
        {
            Assert.Equal(code, DicApi.GetZjlxCode(zjlx));
            Assert.Equal(name, DicApi.GetZjlxName(zjlx));
        }

        [Fact]
        public void Dic_BindsControls()
        {
            // The controls are put on a form because a data-bound ComboBox takes its
            // BindingContext from its parent and can show no items without one.
            using (Form form = new Form())
            {
                ComboBox cb = new ComboBox(), cbYear = new ComboBox();
                CheckedListBox chk = new CheckedListBox(), chkAll = new CheckedListBox(), chkCpType = new CheckedListBox { Name = "chkCpType" };
                form.Controls.AddRange(new Control[] { cb, cbYear, chk, chkAll, chkCpType });
                DicApi.BindCb(cb, "henrytech_ddzt", "");
                // A blank entry comes first, then the six status values.
                Assert.Equal(new[] { "", "5", "6", "7", "8", "9", "10" }, cb.Items.Cast<DicEntity>().Select(u => u.DictValue));
                DicApi.BindCbYear(cbYear, "henrytech_package_year", "");
                Assert.Equal(5, cbYear.Items.Count);
                DicApi.BindChk(chk, 0, "henrytech_order_paytype", "");
                Assert.Equal(2, chk.Items.Count);
                Assert.Equal("10", DicApi.GetChkVal(chk));
                Assert.Equal("在线支付", DicApi.GetChkText(chk));
                DicApi.BindChkAll(chkAll, 0, "henrytech_need_fp", "");
                Assert.Equal("所有", DicApi.GetChkText(chkAll));
                DicApi.BindChkCpType(chkCpType, 0, "henrytech_product_type", "");
                // SetCheck takes a comma-separated list; the multi getters give back values and
                // texts joined by commas in the same order.
                DicApi.SetCheck(chkCpType, "01,02");
                Assert.Equal("01,02", DicApi.GetMutiChkVal(chkCpType));
                Assert.Equal("数字证书,电子签章", DicApi.GetMutiChkText(chkCpType));
            }
        }

        [Fact]
        public void Cache_ZhuShouListsWrittenAndReadBack()
        {
            // The eight files SetZhuShouCache writes; deleting them first proves they are written
            // by this call.
            string[] files = { "zhushouPlug.txt", "zhushouType.txt", "zhushouItem.txt", "CAList.txt", "henrytech_bh_address.txt", "BHList.txt", "JCList.txt", "ZhuShouUrlList.txt" };
            foreach (string f in files) File.Delete(CacheFile(f));
            CacheApi.SetZhuShouCache("5");
            // SetZhuShouCache returns before the files are all written, so this polls up to 100 ×
            // 100 ms, 10 s in all; the asserts below run either way.
            for (int i = 0; i < 100 && !files.All(f => File.Exists(CacheFile(f))); i++) Thread.Sleep(100);
            Assert.Contains(CacheApi.GetCACacheList().data, u => u.vid == "1EA8" && u.pid == "C001");
            Assert.Equal(2, CacheApi.ZhushouTypeCacheList().data[0].zhushouWebList.Count);
            Assert.Contains(CacheApi.ZhushouItemCacheList().data, u => u.id == "9");
            Assert.Equal("01", CacheApi.GetBHCacheList().data[0].typeid);
            Assert.Equal(2, CacheApi.GetBHQyCacheList().data.Count);
            Assert.Single(CacheApi.GetJCCacheList().data);
            Assert.Single(CacheApi.ZhushouUrlCacheList().data);
            Assert.Single(CacheApi.GetZhuShouPlugCacheList().data);
            // The item list for the same "5" also answers "200" directly from the API.
            Assert.Equal("200", ZhuShouApi.ZhushouItemList("5").code);
        }

        [Fact]
        public void Cache_UserAndUploads()
        {
            CacheApi.SetUserCache(new ConfigEntity { UserID = "1", Access_Token = token });
            Assert.Equal(token, CacheApi.GetUserCache().data.Access_Token);
            string dir = Path.Combine(Application.StartupPath, "uploads"), old = Path.Combine(dir, "old.jpg"), fresh = Path.Combine(dir, "new.jpg");
            Directory.CreateDirectory(dir);
            File.WriteAllText(old, "x");
            File.WriteAllText(fresh, "x");
            // old.jpg is backdated two days and new.jpg keeps the current time, so DelUploadFile
            // must remove only the former.
            File.SetLastWriteTime(old, DateTime.Now.AddDays(-2));
            CacheApi.DelUploadFile();
            Assert.False(File.Exists(old));
            Assert.True(File.Exists(fresh));
            // Removes the file the call kept, so later runs start from an empty folder.
            File.Delete(fresh);
        }

        /// <summary>
        /// Cases: no key gives the no-key message, one key with the driver gives "200" and the CSP
        /// name, one key without it gives the missing-driver message, and two keys give the
        /// one-key-only message.
        /// </summary>
        [Theory]
        [InlineData(0, true, "未检测到KEY")]
        [InlineData(1, true, null)]
        [InlineData(1, false, "CFCA未安装驱动")]
        [InlineData(2, true, "只能插入一把KEY")]
        public void CA_FindsThePluggedKey(int keys, bool driver, string msg)
        {
            const string reg = @"SOFTWARE\WOW6432Node\HSIC\SKF";
            // A fresh folder per run, so copies left by a failed run cannot raise the key count.
            string root = Path.Combine(Path.GetTempPath(), "usbkey-" + Guid.NewGuid().ToString("N"));
            string src = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "keys", "sample");
            // Makes key0 … key{keys-1}, each a copy of the sample key's files.
            for (int i = 0; i < keys; i++)
            {
                Directory.CreateDirectory(Path.Combine(root, "key" + i));
                foreach (string f in Directory.GetFiles(src)) File.Copy(f, Path.Combine(root, "key" + i, Path.GetFileName(f)));
            }
            // The key folders are made known through LANVERIA_USBKEY, cleared again in finally.
            Environment.SetEnvironmentVariable("LANVERIA_USBKEY", root);
            // The 64-bit view is opened so the WOW6432Node path is addressed as written, without
            // registry redirection.
            using (RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            {
                // The driver counts as installed when this key exists; with false,
                // DeleteSubKeyTree does not throw when the key is already gone.
                if (driver) hklm.CreateSubKey(reg).Dispose(); else hklm.DeleteSubKeyTree(reg, false);
                try
                {
                    // GetCAList answers "200" in every case; the cases differ only in what
                    // GetCAEntity returns.
                    RetEntity<IList<CAEntity>> list = CAApi.GetCAList("5", "", token);
                    Assert.Equal("200", list.code);
                    RetEntity<CAEntity> ret = CAApi.GetCAEntity(list.data);
                    if (msg == null)
                    {
                        Assert.Equal("200", ret.code);
                        Assert.Equal("HSIC SKF CSP For HD Provider", ret.data.cspname);
                    }
                    else
                    {
                        Assert.Equal(msg, ret.msg);
                    }
                }
                finally
                {
                    hklm.DeleteSubKeyTree(reg, false);
                    Environment.SetEnvironmentVariable("LANVERIA_USBKEY", null);
                    if (Directory.Exists(root)) Directory.Delete(root, true);
                }
            }
        }

        [Fact]
        public void CFCA_DownloadAndQuery()
        {
            OrderEntity order = NewOrder();
            string ywid = Guid.NewGuid().ToString("N");
            // Serial "2000000001" is only sent with the request; the QueryCert check below shows
            // the CA issues a different serial.
            CFCAEntity cert = new CFCAEntity { ApplyName = "RenewAndDownload", KeyLength = 2048, Csr = "MIIBCSR", SerialNo = "2000000001" };
            RetEntity<CFCAEntity> ret = CFCAApi.DownloadCert(cert, order.orderid, "101", ywid, token);
            Assert.Equal("200", ret.code);
            Assert.False(string.IsNullOrEmpty(ret.data.SignatureCert));
            // The downloaded serial must be the serialno of the order's single business record.
            Assert.Equal(ret.data.SerialNo, OrderApi.GetYwList(new YwEntity { orderId = order.orderid }, token).data.Single().serialno);
            Assert.Equal("订单不存在", CFCAApi.DownloadCert(cert, "nope", "101", ywid, token).msg);
            // the CA's record of what it issued; a serial it never issued is refused
            CFCAEntity issued = CFCAApi.QueryCert(new CFCAEntity { SerialNo = ret.data.SerialNo }).data.Single();
            // Status and key length compared together as one array.
            Assert.Equal(new object[] { "4", 2048 }, new object[] { issued.CertStatus, issued.KeyLength });
            Assert.Equal("证书不存在", CFCAApi.QueryCert(new CFCAEntity { SerialNo = "2000000001" }).msg);
        }

        [Fact]
        public void Baidu_OcrFailureGoesToManualEntry()
        {
            // Three bytes are no readable picture, so both OCR calls fail with "500" and a message
            // asking for manual entry.
            string img = Path.GetTempFileName();
            File.WriteAllBytes(img, new byte[] { 1, 2, 3 });
            RetEntity<JObject> card = BaiduApi.GetCardInfo(img, token);
            Assert.Equal("500", card.code);
            Assert.Equal("识别服务暂不可用，请手动填写", card.msg);
            Assert.Equal("500", BaiduApi.GetYyzzInfo(img, token).code);
            Assert.Equal("识别正常", BaiduApi.GetImage_StatusName("normal"));
            Assert.Equal("身份证模糊", BaiduApi.GetImage_StatusName("blurred"));
            File.Delete(img);
        }

        [Fact]
        public void Dw_AddUpdateListGrid()
        {
            // AddDw both creates and updates: the second call sends the returned id with a new
            // name and gets the renamed unit back.
            RetEntity<DwEntity> add = DwApi.AddDw(new DwEntity { name = "测试单位", cardNo = "91320000MA1TEST01X" }, token);
            Assert.Equal("200", add.code);
            add.data.name = "测试单位二";
            Assert.Equal("测试单位二", DwApi.AddDw(add.data, token).data.name);
            RetEntity<IList<DwEntity>> list = DwApi.GetDwListByUserId("1", token);
            Assert.Contains(list.data, u => u.id == add.data.id && u.name == "测试单位二");
            DataGridView dgv = new DataGridView();
            // Three columns are added first because the grid fill puts text into Cells[2] of each
            // row.
            dgv.Columns.Add("a", "a"); dgv.Columns.Add("b", "b"); dgv.Columns.Add("c", "c");
            DwApi.GetDgvUserDwList(dgv, list);
            Assert.Equal("修改", dgv.Rows[0].Cells[2].Value);
        }

        [Fact]
        public void File_UploadThenServed()
        {
            string file = Path.GetTempFileName();
            // A zero byte, 255 and CR LF in the content make any change to bytes or line endings
            // fail the byte comparison after download.
            File.WriteAllBytes(file, new byte[] { 0x89, 0x50, 0x4E, 0x47, 0, 255, 13, 10 });
            RetEntity<FileEntity> ret = FileApi.UpLoad(file, token);
            Assert.Equal("200", ret.code);
            using (WebClient wc = new WebClient())
                Assert.Equal(File.ReadAllBytes(file), wc.DownloadData(BackendFixture.Url + "/files/" + ret.data.FilePath));
            File.Delete(file);
        }

        [Fact]
        public void Fp_CompanyInvoiceInfoAndOrderFp()
        {
            // SubmitFp creates the invoice details for "dw1"; the second call with the fetched
            // record updates them, and the new e-mail must read back.
            Assert.Equal("200", FpApi.SubmitFp(new FpEntity { substanceId = "dw1", fpName = "测试单位", fpNssbh = "91320000MA1TEST01X" }, token).code);
            FpEntity fp = FpApi.GetFpInfoBySubstanceId("dw1", token).data;
            fp.fpEmail = "fp@example.com";
            Assert.Equal("200", FpApi.SubmitFp(fp, token).code);
            Assert.Equal("fp@example.com", FpApi.GetFpInfoBySubstanceId("dw1", token).data.fpEmail);
            Assert.Equal("200", FpApi.AddReturnFp(new ReturnFpEntity(), token).code);
            OrderEntity order = NewOrder();
            Assert.Equal("200", FpApi.AddFp(order.orderid, token).code);
            // AddFpInfo writes the buyer name onto the order itself, which GetOrderDetail then
            // returns.
            Assert.Equal("200", FpApi.AddFpInfo(order.orderid, token, new OrderEntity { gmfMc = "购买方" }).code);
            Assert.Equal("购买方", OrderApi.GetOrderDetail(order.orderid, token).data.gmfMc);
            Assert.Equal("订单不存在", FpApi.AddFp("nope", token).msg);
        }

        /// <summary>
        /// Each czlx value leads to its own fpstate: 0, 1 and 2 give "2", 3 gives "0" and 4 gives
        /// "1".
        /// </summary>
        [Theory]
        [InlineData(0, "2")]
        [InlineData(1, "2")]
        [InlineData(2, "2")]
        [InlineData(3, "0")]
        [InlineData(4, "1")]
        public void Fp_Kp(int czlx, string fpstate)
        {
            YwFpEntity fp = new YwFpEntity { gmfMc = "测试单位", fpstate = "0", jshj = "100.00" };
            // The first EditFp creates the invoice and returns its id in a JObject; the second
            // call, with that id set, updates it.
            fp.id = ((JObject)FpApi.EditFp(fp, token).data)["id"].ToString();
            Assert.Equal("200", FpApi.EditFp(fp, token).code);
            RetEntity<object> ret = FpApi.Kp(fp, czlx, token);
            Assert.Equal("200", ret.code);
            Assert.Equal(fpstate, ((JObject)ret.data)["fpstate"].ToString());
            // An unknown id makes Kp return the not-found message for the same czlx.
            fp.id = "nope";
            Assert.Equal("发票信息不存在", FpApi.Kp(fp, czlx, token).msg);
        }

        [Fact]
        public void Login_PasswordCodeAndToken()
        {
            Assert.Equal("手机号或密码错误", LoginApi.TelLogin(Tel, "000000", "").msg);
            RetEntity<UserEntity> user = LoginApi.GetUserInfo(Tel, token);
            Assert.Equal("1", user.data.UserId);
            Assert.NotNull(user.data.Email);
            Assert.NotNull(user.data.userAddress.address);
            // An empty token and the backend's "expired" token both get "401".
            Assert.Equal("401", LoginApi.GetUserInfo(Tel, "").code);
            Assert.Equal("401", LoginApi.GetUserInfo(Tel, "expired").code);
            Assert.Equal("200", SmsApi.GetLoginYzm(Tel).code);
            Assert.Equal("验证码错误或已失效", LoginApi.TelCodeLogin(Tel, "000000", "").msg);
            // A wrong code is refused first; the code the backend issued for Tel, read through
            // backend.SmsCode, then yields a token.
            Assert.False(string.IsNullOrEmpty(LoginApi.TelCodeLogin(Tel, backend.SmsCode(Tel), "").data.access_token));
        }

        [Fact]
        public void User_ProfileAndPasswords()
        {
            UserEntity jbr = new UserEntity { UserId = "1", UserName = "张三", Phonenumber = Tel, CardID = "320102199001011232", Email = "jbr@example.com", SfzzmUrl = "upload/zm.jpg", SfzfmUrl = "upload/fm.jpg" };
            Assert.Equal("jbr@example.com", UserApi.AddUser(jbr, token).data.Email);
            Assert.Equal("jbr@example.com", LoginApi.GetUserInfo(Tel, token).data.Email);
            Assert.Equal("江苏省南京市玄武区中山路1号", UserApi.GetUserAddress(token).data.address);
            Assert.Equal("200", SmsApi.GetResetYzm(Tel).code);
            // Wrong code first, then the real one; after the reset the test logs in with "654321"
            // and uses that token to set "123456" back, so later tests' constructors can log in
            // again.
            UserPassEntity pass = new UserPassEntity { userId = "1", phonenumber = Tel, code = "000000", password = "654321" };
            Assert.Equal("验证码错误或已失效", UserApi.ResetPsw(pass, token).msg);
            pass.code = backend.SmsCode(Tel);
            Assert.Equal("200", UserApi.ResetPsw(pass, token).code);
            string token2 = LoginApi.TelLogin(Tel, "654321", "").data.access_token;
            Assert.Equal("200", UserApi.SetPass(new UserEntity { UserId = "1", Password = "123456" }, token2).code);
            Assert.Equal("200", LoginApi.TelLogin(Tel, "123456", "").code);
        }

        [Fact]
        public void Order_PayAndHandle()
        {
            // Its own key number keeps ExsitUnFinish counts free of orders made by other tests.
            OrderEntity order = NewOrder("HS-KEY-1");
            string id = order.orderid;
            Assert.Contains(id, OrderApi.CreateBar(id, token).data.ToString());
            // Status "2" before payment; the POST to /_test/pay/{id} marks it paid and IsPay turns
            // to "4".
            Assert.Equal("2", OrderApi.IsPay(id, token).data.ToString());
            new WebClient().UploadString(BackendFixture.Url + "/_test/pay/" + id, "");
            Assert.Equal("4", OrderApi.IsPay(id, token).data.ToString());
            Assert.True(OrderApi.ExsitUnFinish(new OrderEntity { oldkeyno = "HS-KEY-1" }, token).data > 0);
            // Moves the paid order to status "5".
            OrderApi.UpdateOrderStatus(id, token);
            Assert.Equal("5", OrderApi.GetOrderDetail(id, token).data.status);
            Assert.Equal("200", OrderApi.UpdateOrder(new OrderEntity { orderid = id, gmfMc = "购买方" }, token).code);
            OrderEntity detail = OrderApi.GetOrderDetail(id, token).data;
            Assert.Equal("购买方", detail.gmfMc);
            Assert.Equal("江苏测试科技有限公司", detail.cusname);
            Assert.Equal("01", detail.orderFiles.Single().fileType);
            // Setting ybsl and status "10" closes the order, so no unfinished order is left for
            // its key.
            detail.ybsl = "1";
            detail.status = "10";
            Assert.Equal("200", OrderApi.UpdaetOrderYbsl(detail, token).code);
            Assert.Equal(0, OrderApi.ExsitUnFinish(new OrderEntity { oldkeyno = "HS-KEY-1" }, token).data);
            // Filters by statusCode "3" and by part of the customer name; the order must appear
            // there with status "10".
            RetEntity<List<OrderEntity>> list = OrderApi.GetWebList(new OrderParamEntity { statusCode = "3", pageSize = 6, cusname = "测试科技" }, token);
            Assert.Equal("10", list.data.Single(u => u.orderid == id).status);
            Assert.Equal("已完成", OrderApi.GetStatusName("10"));
            // An unknown status code comes back as the code itself.
            Assert.Equal("99", OrderApi.GetStatusName("99"));
            Assert.Equal("订单不存在", OrderApi.GetOrderDetail("nope", token).msg);
            Assert.Equal("订单不存在", OrderApi.IsPay("nope", token).msg);
            Assert.Equal("401", OrderApi.GetOrderDetail(id, "expired").code);
        }

        [Fact]
        public void Order_ExsitHs()
        {
            OrderEntity o = new OrderEntity { ishs = "1", oldkeyno = "HS-KEY-2", cusname = "换锁" };
            Assert.Equal("200", OrderApi.AddOrder(o, token).code);
            Assert.True(OrderApi.ExsitHs("HS-KEY-2", token).data);
            Assert.False(OrderApi.ExsitHs("HS-KEY-3", token).data);
        }

        [Fact]
        public void Yw_RecordsOfAnOrder()
        {
            // Its own key and certificate numbers so CheckSerialNo below counts only this order.
            OrderEntity order = NewOrder("YW-KEY", "SN-OLD-YW");
            // A new order has no business record, and GetNewestYw returns null data.
            Assert.Null(YwApi.GetNewestYw(order.orderid, token).data);
            YwEntity cert = new YwEntity { ywid = Guid.NewGuid().ToString("N"), orderId = order.orderid, ywType = "01", keyno = "YW-KEY", ywlx = "21", status = "1", productId = "101", xsXml = "", fpinfo = new YwFpEntity { orderid = order.orderid, gmfMc = "测试单位", jshj = "200.00" } };
            Assert.Equal("200", YwApi.UpdaetYw(cert, token).code);
            YwEntity seal = new YwEntity { ywid = Guid.NewGuid().ToString("N"), orderId = order.orderid, ywType = "02", keyno = "YW-KEY", ywlx = "01", productId = "201", xsXml = "PGJ1c2luZXNzLz4=" };
            Assert.Equal("200", YwApi.AddXsYw(seal, token).code);
            // The seal record, added last of the two, must be the newest.
            Assert.Equal(seal.ywid, YwApi.GetNewestYw(order.orderid, token).data.ywid);
            Assert.Equal(2, OrderApi.GetYwList(new YwEntity { orderId = order.orderid }, token).data.Count);
            // The order's old certificate number is found once.
            Assert.Equal(1, OrderApi.CheckSerialNo("SN-OLD-YW", token).data);
            // A record without ywid is refused with the empty-id message.
            Assert.Equal("业务编号不能为空", YwApi.UpdaetYw(new YwEntity { orderId = order.orderid }, token).msg);
        }

        [Fact]
        public void Package_ListsAndProducts()
        {
            RetEntity<IList<PackageEntity>> all = PackageApi.GetPackageList("03", "01", "9", "", token, "01", null, "", "02");
            // Without a year filter all six years, "0" to "5", come back in order.
            Assert.Equal(new[] { "0", "1", "2", "3", "4", "5" }, all.data.Select(u => u.year));
            // The filtered call must narrow the list to package "1301", the same package NewOrder
            // uses.
            Assert.Equal("1301", PackageApi.GetPackageList("05", "02", "9", "1", token, "01,02", "", "江苏测试项目", "02").data.Single().id);
            Assert.Equal("100.00", PackageApi.GetPackageFpList("1301", "02", token).data.Single().money);
            Assert.Equal(new[] { "01", "02" }, ProductApi.GetProductListByPackageId("1301", token).data.Select(u => u.type));
            // An unknown package gives an empty list, not null data.
            Assert.Empty(ProductApi.GetProductListByPackageId("nope", token).data);
        }

        [Fact]
        public void Item_ListsAndBinding()
        {
            // Serial "unknown" still resolves to item "9".
            Assert.Equal("9", ItemApi.GetZSItemBySerialNumber("5", "unknown", token).data.id);
            RetEntity<IList<ItemEntity>> one = ItemApi.GetZSItemListBySerialNumber("5", "unknown", token);
            RetEntity<IList<ItemEntity>> many = ItemApi.GetOtherCAItem("02", "宿迁市公共资源交易中心", token);
            Assert.Equal(2, many.data.Count);
            using (Form form = new Form())
            {
                // Both item boxes start hidden so the Visible checks after form.Show reflect what
                // BindListCb set.
                ComboBox cbOne = new ComboBox { Visible = false }, cbMany = new ComboBox { Visible = false }, cbMonth = new ComboBox();
                form.Controls.AddRange(new Control[] { cbOne, cbMany, cbMonth });
                ItemApi.BindListCb(cbOne, one);
                // A single item is selected at once, and the bound list is kept in Tag.
                Assert.Equal("9", cbOne.SelectedValue);
                Assert.Single((List<ItemEntity>)cbOne.Tag);
                DicApi.BindItemFreeMonth(cbOne, cbMonth);
                // Free-month choices for the selected item: a blank entry, then "0", "3" and "6".
                Assert.Equal(new[] { "", "0", "3", "6" }, cbMonth.Items.Cast<DicEntity>().Select(u => u.DictValue));
                ItemApi.BindListCb(cbMany, many);
                Assert.Equal("--请选择--", ((ItemEntity)cbMany.SelectedItem).name);
                // Three entries in the box, a "--请选择--" placeholder first, while many.data still
                // holds two, so the placeholder is not added to the source list.
                Assert.Equal(3, cbMany.Items.Count);
                Assert.Equal(2, many.data.Count);
                form.Show();
                // After showing the form, the box with several items is visible and the
                // single-item box stays hidden.
                Assert.True(cbMany.Visible);
                Assert.False(cbOne.Visible);
            }
        }
    }

    /// <summary>
    /// Own listener on the ApiUrl port that answers an error envelope (collections run one at a time, so the stand-in is not up).
    /// </summary>
    public class ElvaRioErrorReplyTests
    {
        [Fact]
        public void ZhuShou_KeepsCacheOnErrorReply()
        {
            // The marker is a success envelope with empty data, so the test can tell whether the
            // error reply overwrote the file.
            string f = ElvaRioTests.CacheFile("BHList.txt"), marker = "{\"code\":\"200\",\"data\":[]}";
            // Any existing cache content is saved and restored at the end.
            string before = File.Exists(f) ? File.ReadAllText(f) : null;
            Directory.CreateDirectory(Path.GetDirectoryName(f));
            File.WriteAllText(f, marker);
            HttpListener listener = new HttpListener();
            // HttpListener prefixes must end with "/".
            listener.Prefixes.Add(BackendFixture.Url + "/");
            listener.Start();
            // Answers exactly one request with a code 500 envelope, then closes the response.
            Task.Run(() =>
            {
                HttpListenerContext ctx = listener.GetContext();
                byte[] data = Encoding.UTF8.GetBytes("{\"code\":500,\"msg\":\"服务异常\"}");
                ctx.Response.OutputStream.Write(data, 0, data.Length);
                ctx.Response.Close();
            });
            // The error's msg is returned, and the asserts below require the cache file to still
            // hold the marker.
            RetEntity<List<BHEntity>> ret = ZhuShouApi.ZhushouBHList();
            // Closed right after the call, before the asserts, so a failing assert does not keep
            // the port open.
            listener.Close();
            Assert.Equal("服务异常", ret.msg);
            Assert.Equal(marker, File.ReadAllText(f));
            if (before == null) File.Delete(f); else File.WriteAllText(f, before);
        }
    }
}
