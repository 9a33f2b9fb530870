/*
 * Tests SyreRen helpers directly, with no UI: field validation, date intervals, the file cache,
 * XML reading, base64 decoding and the reply when the CFCA crypto control is missing. The second
 * class starts an HttpListener on the BackendFixture.Url address for exactly one request. It
 * records what HttpWebHelper or WebClientHelper sent, then returns a fixed reply, so each test can
 * check both the request's headers and body and what the helper returned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using GarvedexEntity;
using SyreRen.CFCA;
using SyreRen.Common;
using SyreRen.EncDec;
using SyreRen.Http;
using SyreRen.Log;
using SyreRen.Xml;
using Xunit;
using static SyreRen.Common.ValidateHelper;

namespace LanveRia.Tests
{
    public class SyreRenTests
    {
        /// <summary>
        /// Each type has one accepted case and at least one rejected case: a mobile number with 2
        /// as its second digit or with only 10 digits, a 16-character ID number, an email domain
        /// without a dot, and a hyphen in letters-and-digits. validateInt accepts a leading zero.
        /// </summary>
        [Theory]
        [InlineData(enumValidateType.手机号码, "13912345678", true)]
        [InlineData(enumValidateType.手机号码, "12912345678", false)]
        [InlineData(enumValidateType.手机号码, "1391234567", false)]
        [InlineData(enumValidateType.身份证号码, "32010219900101123X", true)]
        [InlineData(enumValidateType.身份证号码, "3201021990010112", false)]
        [InlineData(enumValidateType.电子邮箱, "a.b@example.com", true)]
        [InlineData(enumValidateType.电子邮箱, "a.b@example", false)]
        [InlineData(enumValidateType.validateInt, "0123", true)]
        [InlineData(enumValidateType.validateInt, "12a", false)]
        [InlineData(enumValidateType.字母数字, "MA1TEST01X", true)]
        [InlineData(enumValidateType.字母数字, "A-1", false)]
        public void Validate_Rules(enumValidateType type, string value, bool ok)
        {
            Assert.Equal(ok, ValidateHelper.Validate(value, type));
        }

        /// <summary>
        /// Only whole units are counted. 00:00 to 05:59 is 5 hours, and 31 Jan to 1 Mar is 1 month,
        /// not 2. Reversing the order gives a negative count: 15 Mar back to 20 Jan is -1.
        /// </summary>
        [Theory]
        [InlineData("2026-01-01 00:00", "2026-01-01 05:59", "h", 5)]
        [InlineData("2026-01-31", "2026-03-01", "M", 1)]
        [InlineData("2026-01-15", "2026-03-15", "M", 2)]
        [InlineData("2026-03-15", "2026-01-20", "M", -1)]
        public void DateInterval(string start, string end, string unit, int expected)
        {
            Assert.Equal(expected, DateHelper.GetIntervalOf2DateTime(DateTime.Parse(start), DateTime.Parse(end), unit));
        }

        [Fact]
        public void Cache_RoundTrip_And_Missing()
        {
            string dir = Path.Combine(Path.GetTempPath(), "syrecache-" + Guid.NewGuid().ToString("N"));
            // dir does not exist yet, so the round trip also needs SetCache to work when the Cache
            // folder is missing.
            string path = Path.Combine(dir, "Cache", "User.txt");
            CacheHelper.SetCache(path, "{\"code\":\"200\",\"msg\":\"中文\"}");
            Assert.Equal("{\"code\":\"200\",\"msg\":\"中文\"}", CacheHelper.GetCache(path));
            // A missing cache file reads as an empty string, not an exception.
            Assert.Equal("", CacheHelper.GetCache(Path.Combine(dir, "none.txt")));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void Xml_NodeText_And_Deserialize()
        {
            string xml = "<Response><Head><Code>2000</Code><Message>成功</Message></Head>"
                + "<Body><Certlist><Cert><SerialNo>1001</SerialNo><CertStatus>4</CertStatus><KeyLength>2048</KeyLength></Cert></Certlist></Body></Response>";
            // The path starts at the root element.
            Assert.Equal("2000", XmlHelper.GetXmlNodeText(xml, "Response/Head/Code"));
            // A node that is absent gives an empty string.
            Assert.Equal("", XmlHelper.GetXmlNodeText(xml, "Response/Body/SignatureCert"));
            // The same XML maps onto the query entity, with each Cert element becoming one
            // Certlist item.
            CFCAResponseQueryEntity query = XmlHelper.DESerializer<CFCAResponseQueryEntity>(xml);
            Assert.Equal("成功", query.Head.Message);
            Assert.Equal("4", query.Body.Certlist[0].CertStatus);
        }

        [Theory]
        [InlineData("utf-8")]
        [InlineData("gbk")]
        public void Base64_Decodes_With_Encoding(string encoding)
        {
            string xml = "<business><businessid>B1</businessid><keysn>江苏</keysn></business>";
            // The same text is encoded with each code page, so a decode that ignored the named
            // encoding would fail the gbk case.
            string base64 = Convert.ToBase64String(Encoding.GetEncoding(encoding).GetBytes(xml));
            Assert.Equal(xml, Base64Helper.DecodeBase64(encoding, base64));
        }

        [Fact]
        public void Base64_Bad_Input_Comes_Back()
        {
            // Input that is not valid base64 comes back unchanged.
            Assert.Equal("not base64!", Base64Helper.DecodeBase64("utf-8", "not base64!"));
        }

        [Fact]
        public void PKCS10_Without_Control_Returns_Install_Message()
        {
            // Without the CFCA control installed, the reply has a null code and an installation
            // error message.
            RetEntity<string> ret = new CryptoAgentHelper().PKCS10Requisition();
            Assert.Null(ret.code);
            Assert.StartsWith("CFCA控件cry安装异常", ret.msg);
        }
    }

    /// <summary>
    /// HttpWebHelper / WebClientHelper against a listener on the ApiUrl port. Test collections run one at a time
    /// (BackendFixture.cs), so this never overlaps the backend stand-in on the same port.
    /// </summary>
    public class SyreRenHttpTests
    {
        /// <summary>
        /// Starts listening before returning, so the helper's request cannot arrive before the
        /// listener exists. The task serves one request, records [method, raw URL, Authorization,
        /// content type, body], sends the reply, and closes the listener in every case.
        /// </summary>
        private static Task<string[]> Serve(string reply)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(BackendFixture.Url + "/");
            listener.Start();
            return Task.Run(() =>
            {
                try
                {
                    HttpListenerContext ctx = listener.GetContext();
                    string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    string[] seen = { ctx.Request.HttpMethod, ctx.Request.RawUrl, ctx.Request.Headers["Authorization"], ctx.Request.ContentType, body };
                    byte[] data = Encoding.UTF8.GetBytes(reply);
                    ctx.Response.ContentLength64 = data.Length;
                    // Turning keep-alive off stops the client from reusing the connection after
                    // this single request has been served.
                    ctx.Response.KeepAlive = false;
                    ctx.Response.OutputStream.Write(data, 0, data.Length);
                    ctx.Response.Close();
                    return seen;
                }
                finally
                {
                    listener.Close();
                }
            });
        }

        [Fact]
        public void GetReqData_Json_With_Token()
        {
            Task<string[]> server = Serve("{\"code\":\"200\"}");
            // A token is sent as "Bearer tk1", and the string body is posted as UTF-8 JSON.
            string ret = HttpWebHelper.GetReqData("/dev-api/3td/baiduapi/card", "{\"image\":\"x\"}", "post", "tk1");
            // Result blocks until the listener has served the request.
            string[] seen = server.Result;
            Assert.Equal("{\"code\":\"200\"}", ret);
            Assert.Equal(new[] { "POST", "/dev-api/3td/baiduapi/card", "Bearer tk1", "application/json;charset=UTF-8", "{\"image\":\"x\"}" }, seen);
        }

        [Fact]
        public void GetReqData_Form_Without_Token()
        {
            Task<string[]> server = Serve("UEs=");
            Dictionary<string, string> form = new Dictionary<string, string> { { "SerialNo", "10 01" }, { "Csr", "a+b/c=" } };
            // An empty token sends no Authorization header. Dictionary bodies are URL-encoded: the
            // space becomes "+", and "+", "/" and "=" become %2B, %2F and %3D.
            string ret = HttpWebHelper.GetReqData("/dev-api/3td//v/query", form, "post", "");
            string[] seen = server.Result;
            Assert.Equal("UEs=", ret);
            Assert.Null(seen[2]);
            Assert.StartsWith("application/x-www-form-urlencoded", seen[3]);
            Assert.Equal("SerialNo=10+01&Csr=a%2Bb%2Fc%3D", seen[4]);
        }

        [Fact]
        public void UploadFile_Multipart()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            System.IO.File.WriteAllText(file, "file-content");
            Task<string[]> server = Serve("{\"code\":\"200\",\"data\":{\"FilePath\":\"a.txt\"}}");
            // The file is sent as multipart form data in a part named "file", with a Bearer token.
            string ret = WebClientHelper.UploadFile("/dev-api/file/upload1", "post", file, "tk2");
            string[] seen = server.Result;
            System.IO.File.Delete(file);
            Assert.Contains("a.txt", ret);
            Assert.Equal("POST", seen[0]);
            Assert.Equal("Bearer tk2", seen[2]);
            Assert.StartsWith("multipart/form-data", seen[3]);
            Assert.Contains("name=\"file\"", seen[4]);
            Assert.Contains("file-content", seen[4]);
        }
    }
}
