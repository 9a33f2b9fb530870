/*
 * Runs a one-click check of the signing-key setup and shows each result on a row of labels.
 * OnitTest first moves onto the UI thread. After a run that found missing drivers, it opens driver
 * download pages; otherwise it starts a run that reads the registry, CA cache, USB devices and
 * certificates in the background. ShowResult turns those readings into label texts and into the
 * shared settings in Program.configEntity. EndTest closes every run, picks the next button state
 * and starts one more run if calls came in meanwhile, so runs never overlap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElvaRio;
using GarvedexEntity;
using SyreRen.Cert;
using SyreRen.Common;
using SyreRen.Form;
using SyreRen.Reg;
using SyreRen.USB;

namespace LanveRia.Main
{
    /// <summary>
    /// 一键检测
    /// </summary>
    public partial class UC_Yjjc : UserControl
    {
        /// <summary>
        /// Chooses what the button does next: Repair makes the next OnitTest open driver pages
        /// instead of checking, and EndTest sets it to Repair or Retest after each run.
        /// </summary>
        public ButtonState currentState = ButtonState.Test;
        // A call that arrives while a run is going is remembered and run once afterwards.
        private bool running = false;
        /// <summary>
        /// Being a flag and not a counter, several calls during one run still give only a single
        /// rerun.
        /// </summary>
        private bool again = false;
        /// <summary>
        /// Result labels in display order; both the 检测中... reset at the start and the 未检测 cleanup
        /// in EndTest walk this array, so a new result label must be added here too.
        /// </summary>
        private Label[] labJgs;
        // 驱动下载（插件列表），有则可一键修复
        private List<ZhushouPlugEntity> lisQd = new List<ZhushouPlugEntity>();

        public UC_Yjjc()
        {
            InitializeComponent();
            labJgs = new Label[] { labKeyJg, labQdJg, labKjJg, labZsJg, labYxqJg };
        }

        /// <summary>
        /// 检测
        /// </summary>
        public void OnitTest()
        {
            // USB events arrive on the WMI thread.
            if (InvokeRequired)
            {
                // BeginInvoke queues the same call on the UI thread and returns at once, so the
                // calling thread is not held while the check runs.
                BeginInvoke(new Action(OnitTest));
                return;
            }
            if (running)
            {
                again = true;
                return;
            }
            // In Repair state the button does not check at all; it opens one page per driver
            // plugin found by the last run and then only offers a recheck.
            if (currentState == ButtonState.Repair)
            {
                foreach (ZhushouPlugEntity plug in lisQd)
                {
                    BrowserHelper.OpenBrowserUrl(plug.url);
                }
                currentState = ButtonState.Retest;
                btnJc.Text = "重新检测";
                return;
            }
            // running is set before any background work starts, so a call queued meanwhile hits
            // the again branch instead of starting a second run.
            running = true;
            lisQd.Clear();
            // Marks a check as in progress in the shared settings until EndTest clears it.
            Program.configEntity.IsJc = true;
            btnJc.Enabled = false;
            btnJc.Text = "检测中...";
            foreach (Label lab in labJgs)
            {
                SetJg(lab, null, "检测中...");
            }

            // These locals are filled by the background lambda and read later by the completion
            // callback through the closures; their defaults stand whenever a step is skipped.
            RetEntity<List<CAEntity>> retCAListEntity = new RetEntity<List<CAEntity>>();
            RetEntity<CAEntity> retCAEntity = new RetEntity<CAEntity>();
            RetEntity<List<CertificateModel>> retCertEntity = new RetEntity<List<CertificateModel>>();
            List<string> lisCsp = new List<string>();
            decimal keyCount = 0;
            bool kjOk = false;
            // finish wraps ShowResult so that any exception there, for example a certificate date
            // that DateTime.Parse cannot read, is shown on the certificate label and EndTest still
            // runs; otherwise running would stay true and the button disabled.
            Action<RetEntity<List<CAEntity>>, int> finish = (retList, keyNum) =>
            {
                try
                {
                    ShowResult(retList, retCAEntity, retCertEntity, lisCsp, keyNum, kjOk);
                }
                catch (Exception ex)
                {
                    SetJg(labZsJg, false, ex.Message);
                }
                EndTest();
            };
            BackWorkHelper.Run(() =>
            {
                kjOk = RegistryHelper.ClassesRootIsExsit("WOW6432Node\\CLSID\\{71BB5253-EF2B-4C5B-85FF-1FD6A03C29A6}");
                retCAListEntity = CacheApi.GetCACacheList();
                // Every later step needs the CA list, so when it fails the key count stays 0 and
                // the CA entry, its CSP and the certificates keep their empty defaults.
                if (retCAListEntity.code == "200")
                {
                    RetEntity<IList<CAEntity>> retUsbEntity = USBHelper.GetAllUsbDevices();
                    // If the device query fails, keyCount stays 0 and ShowResult reports the key
                    // as missing with retCAEntity.msg.
                    if (retUsbEntity.code == "200")
                    {
                        // Counted as CAApi.GetCAEntity does: count / jsnum per matching CA entry.
                        foreach (CAEntity ca in retCAListEntity.data)
                        {
                            int count = retUsbEntity.data.Where(t => t.vid == ca.vid && t.pid == ca.pid).Count();
                            if (count > 0)
                            {
                                // Example: a CA entry with jsnum 2 and two matching devices adds
                                // 1; a single matching device adds 0.5, which the later
                                // Math.Ceiling still rounds up to 1 key.
                                keyCount = keyCount + Convert.ToDecimal(count) / Convert.ToDecimal(ca.jsnum);
                            }
                        }
                    }
                    // Looked up independently of the USB count; its msg is what the key label
                    // shows whenever the rounded count is not exactly 1.
                    retCAEntity = CAApi.GetCAEntity(retCAListEntity.data);
                    if (retCAEntity.code == "200")
                    {
                        // The CA's CSP name is the only entry of lisCsp, which drives the
                        // certificate read and is copied into the settings only if the driver
                        // check passes.
                        lisCsp.Add(retCAEntity.data.cspname);
                        retCertEntity = OneCertHelper.GeCerttList(lisCsp);
                    }
                }
            }, () => finish(retCAListEntity, (int)Math.Ceiling(keyCount)),
            (ex) => finish(new RetEntity<List<CAEntity>>() { msg = ex.Message }, 0));
        }

        /// <summary>
        /// Rebuilds the shared key, CSP and certificate settings from scratch on each run, so a
        /// failed run leaves them empty rather than stale.
        /// </summary>
        private void ShowResult(RetEntity<List<CAEntity>> retCAListEntity, RetEntity<CAEntity> retCAEntity, RetEntity<List<CertificateModel>> retCertEntity, List<string> lisCsp, int keyNum, bool kjOk)
        {
            Program.configEntity.KeyNum = keyNum;
            Program.configEntity.lisCsp.Clear();
            Program.configEntity.lisCert.Clear();
            SetJg(labKjJg, kjOk, kjOk ? "CFCA控件已安装" : "CFCA控件未安装，无法在线办理业务，请联系客服处理");
            if (retCAListEntity.code != "200")
            {
                SetJg(labKeyJg, false, retCAListEntity.msg);
            }
            else if (keyNum != 1)
            {
                // Zero keys and two or more keys (for example two CA entries each matched once,
                // giving 2) are both failures; only exactly one key goes on to the driver and
                // certificate checks.
                SetJg(labKeyJg, false, retCAEntity.msg);
            }
            else
            {
                SetJg(labKeyJg, true, "已检测到CA锁");
                if (retCAEntity.code != "200")
                {
                    SetJg(labQdJg, false, retCAEntity.msg);
                    RetEntity<List<ZhushouPlugEntity>> retPlug = CacheApi.GetZhuShouPlugCacheList();
                    // Driver downloads are offered only when the CA lookup reports a missing
                    // driver and the plugin list loads; lisQd then holds every plugin whose name
                    // contains 驱动, which makes EndTest switch the button to Repair.
                    if (retCAEntity.msg.EndsWith("未安装驱动") && retPlug != null && retPlug.code == "200")
                    {
                        lisQd = retPlug.data.Where(u => u.name.IndexOf("驱动") > -1).ToList();
                    }
                }
                else
                {
                    SetJg(labQdJg, true, retCAEntity.data.name + "驱动已安装");
                    Program.configEntity.lisCsp.AddRange(lisCsp);
                    if (retCertEntity.code == "200" && retCertEntity.data != null)
                    {
                        // The settings list is replaced by the read result rather than filled, so
                        // it holds certificates only on the path where the driver is installed.
                        Program.configEntity.lisCert = retCertEntity.data;
                    }
                }
            }
            MainForm mainForm = this.ParentForm as MainForm;
            string tip = "";
            // Only the first certificate whose UserAge is 签名 decides the certificate and expiry
            // labels; any others are ignored here.
            CertificateModel certificateModel = Program.configEntity.lisCert.Where(u => u.UserAge == "签名").FirstOrDefault();
            if (certificateModel != null)
            {
                SetJg(labZsJg, true, "证书读取正常");
                DateTime notAfter = DateTime.Parse(certificateModel.NotAfterSystemTime);
                // Example: a NotAfter two months ahead is not past but is before now plus three
                // months, so the expiry label stays green with 即将到期 and a renewal tip is set; four
                // months ahead gives no tip.
                if (notAfter < DateTime.Now)
                {
                    tip = "您的证书已于" + notAfter.ToString("yyyy-MM-dd") + "过期，请及时办理延期！";
                    SetJg(labYxqJg, false, "证书已过期");
                }
                else if (notAfter < DateTime.Now.AddMonths(3))
                {
                    tip = "您的证书将于" + notAfter.ToString("yyyy-MM-dd") + "到期，请及时办理延期！";
                    SetJg(labYxqJg, true, "有效期至" + notAfter.ToString("yyyy-MM-dd") + "，即将到期");
                }
                else
                {
                    SetJg(labYxqJg, true, "有效期至" + notAfter.ToString("yyyy-MM-dd"));
                }
            }
            else if (Program.configEntity.lisCsp.Count > 0)
            {
                // With no CSP recorded, because the key or driver check failed, the certificate
                // and expiry labels are left at 检测中..., and EndTest then turns them to 未检测.
                SetJg(labZsJg, false, retCertEntity.code == "200" ? "未读取到签名证书，请重新插拔CA锁" : retCertEntity.msg);
            }
            if (mainForm != null)
            {
                mainForm.LoadCert();
                // tip stays empty unless the certificate is expired or due within three months,
                // and it is passed either way.
                mainForm.SetTip(tip);
            }
        }

        /// <summary>
        /// Must run once for every started run: it is the only place that clears running and
        /// re-enables the button.
        /// </summary>
        private void EndTest()
        {
            currentState = lisQd.Count > 0 ? ButtonState.Repair : ButtonState.Retest;
            btnJc.Text = lisQd.Count > 0 ? "一键修复" : "重新检测";
            btnJc.Enabled = true;
            foreach (Label lab in labJgs)
            {
                // Labels that no step wrote to still show the placeholder text set at the start of
                // the run.
                if (lab.Text == "检测中...")
                {
                    SetJg(lab, null, "未检测");
                }
            }
            Program.configEntity.IsJc = false;
            running = false;
            if (again)
            {
                // again is cleared before the rerun so that calls arriving during the rerun can
                // set it afresh.
                again = false;
                OnitTest();
            }
        }

        private void SetJg(Label lab, bool? ok, string msg)
        {
            lab.Text = msg;
            // null (pending or skipped) shows gray, true shows green and false shows red.
            lab.ForeColor = ok == null ? Color.Gray : (ok.Value ? Color.ForestGreen : Color.Red);
        }

        private void btnJc_Click(object sender, EventArgs e)
        {
            OnitTest();
        }
    }
}
