/*
 * Drives the running program through the Ui harness to check where its links lead, how it starts
 * the seal tool, what the service phone label reports and how the local signing service answers.
 * Links are checked by putting scripts on PATH that append their own path and arguments to a log,
 * so the test can read back which command was run. The signing service is reached over HTTP on the
 * GGZYPort setting while the sample key folder is plugged in. Its answers are compared with the
 * sample key's own pfx certificates.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ElvaRio;
using GarvedexEntity;
using LanveRia.Main;
using LanveRia.Ywbl;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace LanveRia.Tests
{
    /// <summary>
    /// Shares the "Backend" collection with StartTests, so xUnit runs their tests one after another
    /// and never in parallel on the single UI thread.
    /// </summary>
    [Collection("Backend")]
    public class LinksTests
    {
        // Under Mono, BrowserHelper.OpenIe runs iexplore.exe from PATH and OpenBrowserUrl runs the URL itself as a program
        // found on PATH: stand-ins put there write down what they were given. Returns "iexplore.exe URL" or "URL".
        static string Opened(string url, Action open)
        {
            // A fresh folder per call keeps one test's scripts and log apart from another's.
            string dir = Path.Combine(Path.GetTempPath(), "browse-" + Guid.NewGuid().ToString("N")), log = Path.Combine(dir, "opened");
            // One script is named iexplore.exe and one has the URL itself as its path, so either
            // way of opening the link writes to the log.
            foreach (string exe in new[] { "iexplore.exe", url })
            {
                string f = dir + "/" + exe;
                // Creates every folder above the script's last path segment; the double slash
                // after "http:" collapses to one folder level.
                Directory.CreateDirectory(f.Substring(0, f.LastIndexOf('/')));
                // "$0 $*" logs the script's own path followed by its arguments, which gives
                // "dir/iexplore.exe URL" or "dir/URL".
                File.WriteAllText(f, "#!/bin/sh\necho \"$0 $*\" >> " + log + "\n");
                // The script must be executable before the program runs it; WaitForExit makes sure
                // chmod has finished first.
                Process.Start("chmod", "+x \"" + f + "\"").WaitForExit();
            }
            string path = Environment.GetEnvironmentVariable("PATH");
            // Putting dir first on PATH makes the scripts win over any real program with the same
            // name.
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                Ui.Run(open);
                // Polls for at most 50 × 100 ms = 5 s, because the script may start after the UI
                // call has returned.
                for (int i = 0; i < 50 && !File.Exists(log); i++) Thread.Sleep(100);
                // Cutting off dir and the slash after it leaves "iexplore.exe URL" or "URL". If no
                // log was written, ReadAllText throws and the test fails.
                return File.ReadAllText(log).Trim().Substring(dir.Length + 1);
            }
            finally
            {
                // Runs even when the test fails, so PATH is restored and the scripts are gone
                // before the next test.
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Each link is [url, isIe]. isIe "1" expects iexplore.exe to be run with the URL; any
        /// other value expects the URL alone.
        /// </summary>
        static void CheckOpened(IEnumerable<string[]> links, Action<string, string> openUrl)
        {
            foreach (string[] link in links)
                Assert.Equal(link[1] == "1" ? "iexplore.exe " + link[0] : link[0], Opened(link[0], () => openUrl(link[0], link[1])));
        }

        // Mono's WebBrowser keeps no page (no engine): the page's script object is set once the page is built, and the
        // links it offers come from the cached lists, whose openUrl(url, isIe) reaches OpenUrl through window.external.
        [Fact]
        public void TradingPageOpensTheCachedLinks()
        {
            UC_Jyxt jyxt = Ui.Main.uC_Jyxt;
            Ui.Click(Ui.Find<PictureBox>(Ui.Main, "picJyxt"));
            // The page's script object is set only once the page has been built, so calling
            // OpenUrl before this point would test nothing.
            Assert.True(Ui.WaitFor(() => Ui.Find<WebBrowser>(jyxt, "wbJyxt").ObjectForScripting == jyxt));
            // Flattens the web lists of every cached group, keeping their order.
            List<ZhushouWebEntity> links = CacheApi.ZhushouTypeCacheList().data.SelectMany(t => t.zhushouWebList).ToList();
            // Pins the cached data to three links, so that both the iexplore.exe branch and the
            // plain-URL branch get checked.
            Assert.Equal(new[] { "2", "1", "2" }, links.Select(l => l.isIe));
            CheckOpened(links.Select(l => new[] { l.url, l.isIe }), jyxt.OpenUrl);
        }

        [Fact]
        public void GuaranteeFormOpensTheCachedLinks()
        {
            Ui.Click(Ui.Find<Button>(Ui.Main.uC_Home, "btnBh"));
            BHXTForm form = Ui.Form<BHXTForm>();
            try
            {
                Assert.True(Ui.WaitFor(() => Ui.Find<WebBrowser>(form, "wbJyxt").ObjectForScripting == form));
                // An extra link with isIe "1" is appended, so this form's iexplore.exe branch is
                // checked whatever the cached list holds.
                CheckOpened(CacheApi.GetBHCacheList().data.Select(l => new[] { l.url, l.isIe }).Concat(new[] { new[] { "http://ie.portal.example", "1" } }), form.OpenUrl);
            }
            finally
            {
                // Closes the form on the UI thread even after a failure, so later tests don't find
                // it still open.
                Ui.Run(form.Close);
            }
        }

        /// <summary>
        /// Depth-first walk: each child comes first, then all of its descendants.
        /// </summary>
        static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        [Theory]
        [InlineData("官网", "http://www.portal.example")]
        [InlineData("证书驱动", "http://download.portal.example/driver.exe")]
        public void HelpPageOpensItsLinksInTheDefaultBrowser(string name, string url)
        {
            Ui.Click(Ui.Find<PictureBox>(Ui.Main, "picHelp"));
            LinkLabel link = null;
            // Polls until a LinkLabel with this text exists somewhere under the help page.
            Assert.True(Ui.WaitFor(() => (link = All(Ui.Main.uC_Help).OfType<LinkLabel>().FirstOrDefault(l => l.Text == name)) != null));
            // Invokes the protected OnLinkClicked with the label's first link, which raises
            // LinkClicked the way a user's click would.
            MethodInfo clicked = typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.Equal(url, Opened(url, () => clicked.Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) })));
        }

        [Fact]
        public void SealToolStartsOnEachClickWithFreshPdfCopies()
        {
            // The folder where the three copies must be written, next to test.pdf.
            string pdf = Path.Combine(Application.StartupPath, "package", "pdf");
            Ui.Click(Ui.Find<PictureBox>(Ui.Main, "picHome"));
            for (int click = 0; click < 2; click++)
            {
                // Deleting the copies before each click proves that this click wrote them again.
                foreach (string f in new[] { "testxs.pdf", "testnj.pdf", "testjg.pdf" }) File.Delete(Path.Combine(pdf, f));
                Ui.Click(Ui.Find<PictureBox>(Ui.Main, "picQzyy"));
                Process[] tools = null;
                // Waits up to 10 s for a seal tool that this process started; Started finds it by
                // reading /proc.
                Assert.True(Ui.WaitFor(() => (tools = Ui.Started("GarvedexSeal.exe")).Length > 0, 10000));
                Thread.Sleep(500);
                // After half a second exactly one instance must be running, so a click does not
                // start the tool twice.
                Assert.Single(Ui.Started("GarvedexSeal.exe"));
                // Kills the tool so the second click starts from no running instance and
                // Assert.Single can hold again.
                tools[0].Kill();
                tools[0].WaitForExit(5000);
                // Each of the three copies must be byte-for-byte equal to test.pdf.
                foreach (string f in new[] { "testxs.pdf", "testnj.pdf", "testjg.pdf" })
                    Assert.Equal(File.ReadAllBytes(Path.Combine(pdf, "test.pdf")), File.ReadAllBytes(Path.Combine(pdf, f)));
            }
        }

        [Theory]
        [InlineData(true, "苏备案2026001号")]
        [InlineData(false, "未获取到签章信息")]
        public void ServicePhoneLabelShowsTheSealFiling(bool plugged, string shown)
        {
            // Removes any key left by an earlier test before deciding whether to plug the sample
            // key.
            Ui.Pull();
            if (plugged) Ui.Plug("data/keys/sample");
            try
            {
                // Clearing first means only this click's message box can satisfy the wait below.
                Ui.ClearBoxes();
                Ui.Click(Ui.Find<Label>(Ui.Main, "lblKfdh"));
                Assert.True(Ui.WaitFor(() => Ui.Boxes.Contains(shown)));
            }
            finally
            {
                Ui.Pull();
            }
        }

        // a web page's call to the local signing service that the program starts (APP_ID 5)
        static JObject Sof(string method, object param)
        {
            // Posts {"method":…, "param":…} as UTF-8 JSON to the port named by GGZYPort and parses
            // the reply as a JSON object.
            using (WebClient web = new WebClient { Encoding = Encoding.UTF8 })
                return JObject.Parse(web.UploadString("http://127.0.0.1:" + ConfigurationManager.AppSettings["GGZYPort"] + "/", JsonConvert.SerializeObject(new { method, param })));
        }

        /// <summary>
        /// The sample key is plugged in only while call runs, and every key is pulled out
        /// afterwards even if call throws.
        /// </summary>
        static T WithKey<T>(Func<T> call)
        {
            Ui.Pull();
            Ui.Plug("data/keys/sample");
            try { return call(); }
            finally { Ui.Pull(); }
        }

        static X509Certificate2 Cert(string pfx)
        {
            // Loads the sample key's pfx from the test output folder, using the password shown.
            return new X509Certificate2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "keys", "sample", pfx), "123456");
        }

        [Theory]
        [InlineData("SOF_GetSignCertInfo", "sign.pfx")]
        [InlineData("SOF_GetEncCertInfo", "enc.pfx")]
        public void SigningServiceGivesTheKeysCertificate(string method, string pfx)
        {
            JObject ret = WithKey(() => Sof(method, null));
            // Status 1 marks success in this service's replies.
            Assert.Equal(1, (int)ret["Status"]);
            // The content must be the base64 of the certificate's DER bytes from the matching pfx.
            Assert.Equal(Convert.ToBase64String(Cert(pfx).RawData), (string)ret["Result"]["Content"]);
        }

        [Fact]
        public void SigningServiceSignsWithTheSigningCertificate()
        {
            JObject ret = WithKey(() => Sof("SOF_Pkcs1String", new { data = "投标文件" }));
            Assert.Equal(0, (int)ret["ErrorCode"]);
            // The signature is verified as RSA PKCS#1 v1.5 with SHA-1 over the UTF-8 bytes of the
            // data that was sent.
            Assert.True(Cert("sign.pfx").GetRSAPublicKey().VerifyData(Encoding.UTF8.GetBytes("投标文件"), Convert.FromBase64String((string)ret["Result"]["SignData"]),
                HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1));
        }

        [Fact]
        public void SigningServiceSealsAFileAndOpensIt()
        {
            // GetTempFileName creates src as an empty file; dst is written by the service next to
            // it.
            string src = Path.GetTempFileName(), dst = src + ".sealed";
            File.WriteAllText(src, "开标一览表");
            try
            {
                // Both calls run inside one WithKey, so the key is still plugged in when the
                // sealed file's text is opened.
                JObject[] ret = WithKey(() => new[] { Sof("SOF_ExtSealFile", new { srcFile = src, dstFile = dst }), Sof("SOF_ExtOpen", new { data = File.ReadAllText(dst) }) });
                // Sealing returns the base64 of the encryption certificate.
                Assert.Equal(Convert.ToBase64String(Cert("enc.pfx").RawData), (string)ret[0]["Result"]);
                // Opening the sealed text gives back the original content.
                Assert.Equal("开标一览表", (string)ret[1]["Result"]);
            }
            finally
            {
                File.Delete(src);
                File.Delete(dst);
            }
        }

        [Fact]
        public void SigningServiceRefusesAnUnknownMethod()
        {
            // Touching Ui.Main starts the program, and with it the signing service, without
            // plugging in any key.
            GC.KeepAlive(Ui.Main);
            JObject ret = Sof("SOF_Unknown", null);
            // An unknown method gets ErrorCode 404 together with Status 0.
            Assert.Equal(404, (int)ret["ErrorCode"]);
            Assert.Equal(0, (int)ret["Status"]);
        }
    }
}
