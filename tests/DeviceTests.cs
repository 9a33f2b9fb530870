/*
 * Checks the device helpers against key folders created through Plug under root, both from the
 * KeyFolderTest base: USB enumeration and WMI arrival and removal events, certificate reading from
 * the key, and the seal readers. Seal readers are covered with a sealed key, with a key whose seal
 * is removed, and with no key. The tests expect no key at their start, as the empty device list
 * and WithoutKeyReadersFail show. The UsbKey collection keeps these tests from running in parallel
 * with each other.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Threading;
using GarvedexEntity;
using KeyDevice;
using SyreRen.Cert;
using SyreRen.ShareSun;
using SyreRen.USB;
using Xunit;

namespace LanveRia.Tests
{
    [Collection("UsbKey")]
    public class DeviceTests : KeyFolderTest
    {
        [Fact]
        public void UsbDevicesAndEventsFollowTheKey()
        {
            // Filled by the WMI handler and read only after the watcher is removed.
            List<string> events = new List<string>();
            // AutoResetEvent clears itself after each successful WaitOne, so the arrival and the
            // removal each need their own Set.
            AutoResetEvent arrived = new AutoResetEvent(false);
            // One handler serves both arrival and removal; each event records the WMI class name
            // and the first controller device's Dependent, then signals.
            EventArrivedEventHandler handler = (s, e) =>
            {
                events.Add(e.NewEvent.ClassPath.ClassName + " " + USBHelper.WhoUSBControllerDevice(e)[0].Dependent);
                arrived.Set();
            };
            USBWatcherHelper watcher = new USBWatcherHelper();
            Assert.True(watcher.AddUSBEventWatcher(handler, handler, TimeSpan.FromMilliseconds(100)));
            try
            {
                // No USB key may be listed before the plug, or the Single below could match a
                // leftover device.
                Assert.Empty(USBHelper.GetAllUsbDevices().data);
                Plug("sample");
                Assert.True(arrived.WaitOne(5000));
                CAEntity device = Assert.Single(USBHelper.GetAllUsbDevices().data);
                Assert.Equal("1EA8 C001", device.vid + " " + device.pid);
                // Deleting the key's folder counts as pulling it and must raise the removal event
                // within 5 s.
                Directory.Delete(Path.Combine(root, "sample"), true);
                Assert.True(arrived.WaitOne(5000));
            }
            finally
            {
                // Removed in finally so a failed wait does not leave the watcher running into
                // later tests.
                watcher.RemoveUSBEventWatcher();
            }
            // Creation must come before deletion; the verbatim string keeps each doubled backslash
            // as two characters, so Dependent must carry that escaped form.
            Assert.Equal(new[] { "__InstanceCreationEvent", "__InstanceDeletionEvent" }.Select(u => u + @" USB\\VID_1EA8&PID_C001\\HD2026000001"), events);
        }

        [Fact]
        public void CertificatesOfTheKey()
        {
            Plug("sample");
            // "jshr" finds the signing certificate with code "200"; "hrca" below finds none and
            // returns the not-found message.
            RetEntity<CertificateModel> ret = OneCertHelper.GetCertInfo("jshr");
            Assert.Equal("200", ret.code);
            CertificateModel m = ret.data;
            // Seven fields compared as one array, so a mismatch shows all of them together.
            Assert.Equal(new[] { "签名", "CFCA", "051", "01", "N", "91320000MA1TEST01X", "江苏测试科技有限公司" }, new[] { m.UserAge, m.CaName, m.CertType, m.CusType, m.Zjlx, m.Zjhm, m.CusName });
            Assert.Equal(2048, m.Keybits);
            // NotAfterSystemTime is a string in local time: the key's expiry of 23:59:59 UTC on
            // 2027-02-28 is converted with ToLocalTime before comparing the parsed value.
            Assert.Equal(new DateTime(2027, 2, 28, 23, 59, 59, DateTimeKind.Utc).ToLocalTime(), DateTime.Parse(m.NotAfterSystemTime));
            Assert.Equal("未获取到证书", OneCertHelper.GetCertInfo("hrca").msg);
            RetEntity<List<CertificateModel>> list = OneCertHelper.GeCerttList(new List<string> { "HSIC SKF CSP For HD Provider" });
            // The list for the CSP must hold the signing certificate first, then the encryption
            // one.
            Assert.Equal(new[] { "签名", "加密" }, list.data.Select(u => u.UserAge));
            Assert.Equal("HD2026000001", OneCertHelper.GetSMKeyNo());
        }

        [Fact]
        public void SealReadersAnswer200()
        {
            Plug("sample");
            Assert.Equal("HD2026000001", KeyHelper.GetKeyNoByOcxToChen().data);
            RetEntity<XS_API_SealInfo> seal = SealApplyHelper.GetSealInfos();
            Assert.Equal("200", seal.code);
            Assert.Equal("1-公章", seal.data.sealinfo.Rows[0]["sealname"]);
            Assert.Equal("200", SealNjhwHelper.GetSealInfo().code);
            // The result joins key number, project and company with "@@@".
            Assert.Equal("HD2026000001@@@江苏测试项目@@@江苏测试科技有限公司", SealDeferHelper.GetSealInfos_JSGGZY().data);
        }

        [Fact]
        public void KeyWithoutSealAnswers404()
        {
            Plug("sample");
            // The record of the first plugged key is edited and saved before any reader runs, so
            // the readers see the key with no seal.
            VirtualKey key = VirtualKey.Plugged()[0];
            key.seal = null;
            // A different key number in the JSGGZY record makes that reader report a label
            // mismatch instead of returning data.
            key.sealRecords["JSGGZY"] = "HD2026000009@@@江苏测试项目@@@江苏测试科技有限公司";
            key.Save();
            RetEntity<XS_API_SealInfo> seal = SealApplyHelper.GetSealInfos();
            Assert.Equal("404", seal.code);
            // The key number is still reported with code "404" while sealinfo is null.
            Assert.Equal("HD2026000001", seal.data.serial);
            Assert.Null(seal.data.sealinfo);
            Assert.Equal("404", SealNjhwHelper.GetSealInfo().code);
            Assert.Equal("设备标签不一致", SealDeferHelper.GetSealInfos_JSGGZY().msg);
        }

        [Fact]
        public void WithoutKeyReadersFail()
        {
            // With no key, both seal readers give "500", the key number is empty and the
            // certificate list reports not found.
            Assert.Equal("500", SealApplyHelper.GetSealInfos().code);
            Assert.Equal("500", SealDeferHelper.GetSealInfos_TALVARIA().code);
            Assert.Equal("", KeyHelper.GetKeyNoByOcxToChen().data);
            Assert.Equal("未获取到证书", OneCertHelper.GeCerttList(new List<string> { "HSIC SKF CSP For HD Provider" }).msg);
        }
    }
}
