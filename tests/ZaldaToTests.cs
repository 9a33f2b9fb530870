using System;
using System.IO;
using Xunit;
using ZaldaTo;

namespace LanveRia.Tests
{
    /// <summary>
    /// xUnit runs tests in the same collection one at a time, so these tests, which each call Plug
    /// before working, never run in parallel with one another.
    /// </summary>
    [Collection("UsbKey")]
    public class ZaldaToTests : KeyFolderTest
    {
        [Fact]
        public void CertInfoReadsSubject()
        {
            Plug("sample");
            CertInfoModel info = new CertificateCollectionX().GetSignCertInfo();
            Assert.Equal("C = CN, O = 江苏测试科技有限公司, OU = jshr, CN = 051@N91320000MA1TEST01X@江苏测试科技有限公司@0000000001", info.Subject);
            Assert.Equal("江苏测试科技有限公司", info.OrgName);
            Assert.Equal("91320000MA1TEST01X", info.OrgCode);
            // The expected values are the CN's @-separated fields: OrgName is the third, OrgCode
            // is the second without its leading N, and CertNo joins the second and fourth.
            Assert.Equal("N91320000MA1TEST01X@0000000001", info.CertNo);
            Assert.Equal("HD2026000001", info.DeviceSN);
            Assert.Contains("CN = CFCA TEST OCA1", info.Issuer);
            // The expected UTC instant is converted to local time, so the check holds on a machine
            // in any time zone.
            Assert.Equal(new DateTime(2027, 2, 28, 23, 59, 59, DateTimeKind.Utc).ToLocalTime(), DateTime.Parse(info.NotAfterSystemTime));
        }

        [Fact]
        public void SignThenVerify()
        {
            Plug("sample");
            CertificateCollectionX x = new CertificateCollectionX();
            string sign = x.PKCS1String("投标文件摘要", "");
            string cert = x.GetSignCertInfo().Content;
            // A return of 0 means the signature matches the data, and -1 means the data was
            // changed.
            Assert.Equal(0, x.PKCS1Verify(sign, "投标文件摘要", cert));
            Assert.Equal(-1, x.PKCS1Verify(sign, "投标文件摘要2", cert));
        }

        [Fact]
        public void SealFileThenOpen()
        {
            Plug("sample");
            string src = Path.Combine(root, "src.txt"), dst = Path.Combine(root, "dst.txt");
            File.WriteAllText(src, "江苏测试 tender 123");
            // Status 1 marks success, and Result carries the string that SOF_ExtOpen later takes
            // as encCertData.
            ReturnModel sealed1 = new SOF_CertificateCollectionX().SOF_ExtSealFile(new SOF_ExtSealFileParam { srcFile = src, dstFile = dst });
            Assert.Equal(1, sealed1.Status);
            Assert.DoesNotContain("tender", File.ReadAllText(dst));
            ReturnModel opened = new SOF_CertificateCollectionX().SOF_ExtOpen(new SOF_EnvOpenParam { data = File.ReadAllText(dst), encCertData = (string)sealed1.Result });
            Assert.Equal("江苏测试 tender 123", opened.Result);
            // EnvOpen opens the same ciphertext with only the data, without Result.
            Assert.Equal("江苏测试 tender 123", new CertificateCollectionX().EnvOpen(File.ReadAllText(dst)));
        }

        [Theory]
        [InlineData(null, "sign", "未获取到证书！")]
        [InlineData("expired", "sign", "当前证书已经过期，请延期后再使用！")]
        [InlineData("sample", "seal", "待加密文件和加密后文件路径不能为空！")]
        [InlineData("sample", "open", "密文不能为空！")]
        public void ErrorMessages(string key, string call, string msg)
        {
            // The null case skips Plug, so the sign call finds no certificate.
            if (key != null) Plug(key);
            SOF_CertificateCollectionX x = new SOF_CertificateCollectionX();
            ReturnModel ret = call == "sign" ? x.SOF_Pkcs1String(new SOF_Pkcs1StringParam { data = "abc" })
                : call == "seal" ? x.SOF_ExtSealFile(new SOF_ExtSealFileParam { srcFile = "", dstFile = "" })
                : x.SOF_ExtOpen(new SOF_EnvOpenParam { data = "" });
            // Status 0 marks failure, with the reason in ErrorMsg.
            Assert.Equal(0, ret.Status);
            Assert.Equal(msg, ret.ErrorMsg);
        }
    }
}
