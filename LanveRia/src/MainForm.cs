/*
 * Runs the borderless main window: a strip of picture buttons in the header picks which docked
 * panel in panMain is in front, and most of those panels host one user control created with the
 * form. The selected and hovered pictures are tracked by control name in clickName and hoverName,
 * and SetBackColor repaints the strip from them. A WMI USB watcher started in MainForm_Load feeds
 * USBJc, which matches plugged or removed devices against cached CA vendor and product IDs and
 * then re-runs the Yjjc test. The close box only hides the window, so the tray icon's menu or
 * double-click brings it back, and its exit item closes the form.
 */
using GGZYServer;
using ElvaRio;
using GarvedexEntity;
using SyreRen;
using SyreRen.Cert;
using SyreRen.Common;
using SyreRen.Device;
using SyreRen.Log;
using SyreRen.Reg;
using SyreRen.USB;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SyreRen.ShareSun;
using System.IO;
using System.Drawing;

namespace LanveRia
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Sending this non-client button-down with HTCAPTION makes Windows treat a press on the
        /// header as a press on a title bar, so the borderless form can be dragged.
        /// </summary>
        const int VM_NCLBUTTONDOWN = 0xA1;  //定义左键按下消息      
        const int HTCAPTION = 2; //定义鼠标放在标题栏

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();//拖动无窗体的控件
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Not read or written anywhere in this class.
        /// </summary>
        public bool isLogin = false;
        USBWatcherHelper watcherHelper = new USBWatcherHelper();
        /// <summary>
        /// Name of the header picture last highlighted by hover; starts empty until the mouse first
        /// enters a menu picture.
        /// </summary>
        string hoverName = "";
        /// <summary>
        /// Name of the selected header picture; it keeps the highlight colour through hovers and
        /// leaves, and must always name a control in panHeader because it is used as a Controls
        /// key.
        /// </summary>
        string clickName = "picHome";
        /// <summary>
        /// Each page control is built once with the form and reused for every switch; BindPanel
        /// hosts six of them, and panQzyy gets none.
        /// </summary>
        public Main.UC_Home uC_Home = new Main.UC_Home();
        public Main.UC_Yjjc uC_Yjjc = new Main.UC_Yjjc();
        public Main.UC_Ywbl uC_Ywbl = new Main.UC_Ywbl();
        public Main.UC_Jyxt uC_Jyxt = new Main.UC_Jyxt();
        public Main.UC_Help uC_Help = new Main.UC_Help();
        public Main.UC_Center uC_Center = new Main.UC_Center();

        /// <summary>
        /// Header labels, tray tooltip and version text come from Program.configEntity, so that
        /// config must be loaded before the form is constructed.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            this.labAppTitle.Text = Program.configEntity.APP_TITLE;
            this.labAppName.Text = Program.configEntity.APP_NAME;
            this.notifyIcon1.Text = Program.configEntity.APP_TITLE + Program.configEntity.APP_NAME;
            this.lblVersion.Text = "当前版本号：" + Program.configEntity.APP_VERSION_STR;
            RegistryHelper.DelZoneMap();
            // Only when APP_ID is "5" is an HttpServer constructed; the instance is not kept in a
            // field.
            if (Program.configEntity.APP_ID == "5")
            {
                HttpServer httpServer = new HttpServer();
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Turns off WinForms' cross-thread access check for the whole process.
            Control.CheckForIllegalCrossThreadCalls = false;
            // Panels must be docked and filled before panHome is brought to the front, or the home
            // page would not cover panMain.
            BindPanel();
            BindPicMouseHover();
            BindPicClick();
            panHome.BringToFront();

            // The same handler is passed for arrival and removal with a 3 second polling interval;
            // USBEventHandler tells the two apart by the WMI event class name.
            watcherHelper.AddUSBEventWatcher(new EventArrivedEventHandler(USBEventHandler), new EventArrivedEventHandler(USBEventHandler), new System.TimeSpan(0, 0, 3));

            CacheApi.SetZhuShouCache(Program.configEntity.APP_ID);

            TaskBarUtil.RefreshNotification();
        }

        private void BindPanel()
        {
            this.panHome.Dock = DockStyle.Fill;
            this.panYjjc.Dock = DockStyle.Fill;
            this.panYwbl.Dock = DockStyle.Fill;
            this.panJyxt.Dock = DockStyle.Fill;
            this.panQzyy.Dock = DockStyle.Fill;
            this.panHelp.Dock = DockStyle.Fill;
            this.panCenter.Dock = DockStyle.Fill;

            this.panHome.Controls.Add(this.uC_Home);
            this.panYjjc.Controls.Add(this.uC_Yjjc);
            this.panYwbl.Controls.Add(this.uC_Ywbl);
            this.panJyxt.Controls.Add(this.uC_Jyxt);
            this.panHelp.Controls.Add(this.uC_Help);
            this.panCenter.Controls.Add(this.uC_Center);
        }

        private void BindPicMouseHover()
        {
            picHome.MouseEnter += new EventHandler(PicMenu_MouseHover);
            picYjjc.MouseEnter += new EventHandler(PicMenu_MouseHover);
            picYwbl.MouseEnter += new EventHandler(PicMenu_MouseHover);
            picJyxt.MouseEnter += new EventHandler(PicMenu_MouseHover);
            picQzyy.MouseEnter += new EventHandler(PicMenu_MouseHover);
            picHelp.MouseEnter += new EventHandler(PicMenu_MouseHover);
            picCenter.MouseEnter += new EventHandler(PicMenu_MouseHover);

            picHome.MouseLeave += new EventHandler(PicMenu_MouseLeave);
            picYjjc.MouseLeave += new EventHandler(PicMenu_MouseLeave);
            picYwbl.MouseLeave += new EventHandler(PicMenu_MouseLeave);
            picJyxt.MouseLeave += new EventHandler(PicMenu_MouseLeave);
            picQzyy.MouseLeave += new EventHandler(PicMenu_MouseLeave);
            picHelp.MouseLeave += new EventHandler(PicMenu_MouseLeave);
            picCenter.MouseLeave += new EventHandler(PicMenu_MouseLeave);
        }

        private void BindPicClick()
        {
            picHome.Click += new EventHandler(PicMenu_Click);
            picYjjc.Click += new EventHandler(PicMenu_Click);
            picYwbl.Click += new EventHandler(PicMenu_Click);
            picJyxt.Click += new EventHandler(PicMenu_Click);
            picQzyy.Click += new EventHandler(PicMenu_Click);
            picHelp.Click += new EventHandler(PicMenu_Click);
            picCenter.Click += new EventHandler(PicMenu_Click);
        }

        /// <summary>
        /// Restores the idle colour unless the picture is the selected one, which stays
        /// highlighted.
        /// </summary>
        private void PicMenu_MouseLeave(object sender, EventArgs e)
        {
            var name = ((PictureBox)sender).Name;
            if (clickName != name)
            {
                panHeader.Controls[name].BackColor = Color.DodgerBlue;
            }
        }

        /// <summary>
        /// Skips repainting when the pointer re-enters the picture that is already the hover
        /// target.
        /// </summary>
        private void PicMenu_MouseHover(object sender, EventArgs e)
        {
            var name = ((PictureBox)sender).Name;
            if (hoverName != name)
            {
                SetBackColor(name);
            }
        }

        /// <summary>
        /// Relies on a naming rule: each header picture "picX" has a panel "panX" inside panMain,
        /// found by string replacement, so renaming either control breaks the lookup.
        /// </summary>
        private void PicMenu_Click(object sender, EventArgs e)
        {
            var name = ((PictureBox)sender).Name;
            var panname = ((PictureBox)sender).Name.Replace("pic", "pan");
            // Switching selection first clears the old selected and hovered colours, then
            // highlights the new one; Program.ClickName receives the panel name, not the picture
            // name.
            if (clickName != name)
            {
                panHeader.Controls[clickName].BackColor = Color.DodgerBlue;
                clickName = name;
                Program.ClickName = panname;

                panHeader.Controls[hoverName].BackColor = Color.DodgerBlue;
                panHeader.Controls[clickName].BackColor = Color.FromArgb(31, 106, 255);
                // Qzyy never brings a panel forward; it refreshes the PDF copies and starts
                // GarvedexSeal.exe from the startup folder.
                if (panname == "panQzyy")
                {
                    CopyPDF();
                    ProcessHelper.StartProcess("GarvedexSeal", Application.StartupPath + "\\GarvedexSeal.exe", ProcessWindowStyle.Normal);
                }
                else
                {
                    panMain.Controls[panname].BringToFront();
                    if (panname == "panCenter")
                    {
                        uC_Center.ShowPanel();
                    }
                    else if (panname == "panYwbl")
                    {
                        uC_Ywbl.ShowPanel();
                    }
                }
            }
            else
            {
                // Clicking the already selected picture only relaunches the Qzyy program or
                // refreshes the Ywbl page; other pages do nothing.
                if (panname == "panQzyy")
                {
                    CopyPDF();
                    ProcessHelper.StartProcess("GarvedexSeal", Application.StartupPath + "\\GarvedexSeal.exe", ProcessWindowStyle.Normal);
                }
                else if (panname == "panYwbl")
                {
                    uC_Ywbl.ShowPanel();
                }
            }
        }

        /// <summary>
        /// Resets all seven menu pictures to the idle colour, then highlights both the selected
        /// picture and the given one, so at most two are highlighted afterwards.
        /// </summary>
        public void SetBackColor(string name)
        {
            hoverName = name;
            picHome.BackColor = Color.DodgerBlue;
            picYjjc.BackColor = Color.DodgerBlue;
            picYwbl.BackColor = Color.DodgerBlue;
            picJyxt.BackColor = Color.DodgerBlue;
            picQzyy.BackColor = Color.DodgerBlue;
            picHelp.BackColor = Color.DodgerBlue;
            picCenter.BackColor = Color.DodgerBlue;
            panHeader.Controls[clickName].BackColor = Color.FromArgb(31, 106, 255);
            panHeader.Controls[name].BackColor = Color.FromArgb(31, 106, 255);
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            // Hides instead of closing, so the app keeps running with only the tray icon visible.
            this.Hide();
        }

        private void picMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void panHeader_MouseDown(object sender, MouseEventArgs e)
        {
            //拖动无窗体的控件                      
            MainForm.ReleaseCapture();
            // The capture held by the header must be released first, otherwise the move loop
            // started by this message does not take the mouse.
            MainForm.SendMessage(this.Handle, VM_NCLBUTTONDOWN, HTCAPTION, 0);
        }

        public void LoadCert()
        {
            uC_Home.LoadCert();
        }

        /// <summary>
        /// Like ShowYwbl, this updates both Program.ClickName and the local selection before
        /// repainting.
        /// </summary>
        public void ViewCert()
        {
            Program.ClickName = "panHome";
            clickName = "picHome";
            SetBackColor("picHome");
            panHome.BringToFront();
        }

        /// <summary>
        /// Expects a panel name such as "panYwbl"; unlike ViewCert, it does not set
        /// Program.ClickName. After switching, Program.ClickBtnName picks one of four actions on
        /// the home page's uC_Btn1, and any other value runs none; the value is not cleared here.
        /// </summary>
        public void ShowPanel(string name)
        {
            this.clickName = name.Replace("pan", "pic");
            SetBackColor(name.Replace("pan", "pic"));
            panMain.Controls[name].BringToFront();
            if (name == "panYwbl")
            {
                uC_Ywbl.ShowPanel();
            }
            if (Program.ClickBtnName == "yq")
            {
                uC_Home.uC_Btn1.Defer();
            }
            else if (Program.ClickBtnName == "bg")
            {
                uC_Home.uC_Btn1.BianGeng();
            }
            else if (Program.ClickBtnName == "bf")
            {
                uC_Home.uC_Btn1.BuFa();
            }
            else if (Program.ClickBtnName == "hs")
            {
                uC_Home.uC_Btn1.HuanSuo();
            }
        }

        public void ShowYwbl()
        {
            Program.ClickName = "panYwbl";
            clickName = "picYwbl";
            SetBackColor("picYwbl");
            panYwbl.BringToFront();
            uC_Ywbl.ShowPanel();
        }

        /// <summary>
        /// Selects the Center page without updating Program.ClickName.
        /// </summary>
        public void ShowLogin()
        {
            clickName = "picCenter";
            SetBackColor("picCenter");
            panCenter.BringToFront();
            uC_Center.ShowPanel();
        }

        public void SetTip(string msg)
        {
            uC_Home.SetTip(msg);
        }

        private void USBEventHandler(object sender, EventArrivedEventArgs e)
        {
            // The event comes on the WMI thread; Show() there hangs under Mono.
            if (InvokeRequired)
            {
                BeginInvoke(new EventArrivedEventHandler(USBEventHandler), sender, e);
                return;
            }
            if (e.NewEvent.ClassPath.ClassName == "__InstanceCreationEvent")
            {
                USBJc(USBHelper.WhoUSBControllerDevice(e), true);
            }
            else if (e.NewEvent.ClassPath.ClassName == "__InstanceDeletionEvent")
            {
                USBJc(USBHelper.WhoUSBControllerDevice(e), false);
            }
        }
  
        /// <summary>
        /// Stops at the first device whose Dependent path contains a cached CA's IDs, formatted as
        /// uppercase hex padded to four digits: vid 0x1A2 and pid 0x3B becomes
        /// "VID_01A2&amp;PID_003B". Devices that match no cached CA leave everything unchanged.
        /// </summary>
        private void USBJc(USBControllerDevice[] arrUSB, bool insert)
        {
            var isWin = false;
            RetEntity<List<CAEntity>> ret = CacheApi.GetCACacheList();

            foreach (var item in arrUSB)
            {
                var usbKey = item.Dependent;
                foreach (var ca in ret.data)
                {
                    var vid = string.Format("{0:X}", ca.vid).PadLeft(4, '0');
                    var pid = string.Format("{0:X}", ca.pid).PadLeft(4, '0');
                    if (usbKey.IndexOf("VID_" + vid + "&PID_" + pid) > -1)
                    {
                        isWin = true;
                        break;
                    }
                }
                if (isWin)
                {
                    break;
                }
            }

            if(isWin)
            {
                // The insert flag is stored in the shared config before the test runs, so the Yjjc
                // page can read whether the key was plugged or pulled.
                Program.configEntity.bInsert = insert;
                if (insert)
                {
                    // Plugging in a known key shows the window even if hidden and switches to the
                    // Yjjc page before testing.
                    this.Show();

                    panYjjc.BringToFront();
                    clickName = "picYjjc";
                    SetBackColor("picYjjc");
                    uC_Yjjc.currentState = Main.ButtonState.Test;
                    uC_Yjjc.OnitTest();
                }
                else
                {
                    // Removal clears the home tip and the IE certificates, then re-runs the test
                    // without changing the visible page.
                    uC_Home.SetTip("");
                    CertificatesHelper.ClearIECerts();

                    uC_Yjjc.currentState = Main.ButtonState.Test;
                    uC_Yjjc.OnitTest();
                }
            }
        }

        /// <summary>
        /// Disposing the tray icon removes it from the notification area; any error is shown in a
        /// message box and closing continues.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                this.notifyIcon1.Dispose();
                watcherHelper.RemoveUSBEventWatcher();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs the Yjjc test once when the window first appears, so the initial state is checked
        /// without a USB event.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            uC_Yjjc.currentState = Main.ButtonState.Test;
            uC_Yjjc.OnitTest();
        }

        /// <summary>
        /// Overwrites three copies of package\pdf\test.pdf on each call; a failure is only logged,
        /// so the Qzyy program is still launched.
        /// </summary>
        private void CopyPDF()
        {
            try
            {
                var path = Application.StartupPath + "\\package\\pdf\\";
                File.Copy(path + "test.pdf", path + "testxs.pdf", true);
                File.Copy(path + "test.pdf", path + "testnj.pdf", true);
                File.Copy(path + "test.pdf", path + "testjg.pdf", true);

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("CopyPDF", ex);
            }
        }

        private void 显示主界面ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            this.Show();
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            this.Show();
        }

        private void lblKfdh_Click(object sender, EventArgs e)
        {
            // The seal info is split on "@@@" by turning it into a single character and splitting
            // on that; the second field is shown.
            RetEntity<string> ret = SealDeferHelper.GetSealInfos_TALVARIA();
            var xml = ret.data;
            // A null or empty result shows the "not found" message instead of splitting.
            if(string.IsNullOrEmpty(xml))
            {
                MessageBox.Show("未获取到签章信息");
            }
            else
            {
                var ziduans = xml.Replace("@@@", "Δ").Split('Δ');
                var FILINGSMSG = ziduans[1];
                MessageBox.Show(FILINGSMSG);
            }
        }

        /// <summary>
        /// Wired to the label in the designer but empty, so double-clicking it does nothing.
        /// </summary>
        private void lblKfdh_DoubleClick(object sender, EventArgs e)
        {
            
        }

        private void label2_DoubleClick(object sender, EventArgs e)
        {
        }

        private void lblVersion_Click(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void panMain_Paint(object sender, PaintEventArgs e)
        {
            // Arguments run left, top, right, bottom: left and right get a 1 pixel line in the
            // control colour, while top and bottom have width 0 and draw nothing.
            ControlPaint.DrawBorder(e.Graphics, this.panMain.ClientRectangle, SystemColors.Control, 1, ButtonBorderStyle.Solid,
            Color.LightSeaGreen, 0, ButtonBorderStyle.Solid, SystemColors.Control, 1, ButtonBorderStyle.Solid,
            Color.LightSeaGreen, 0, ButtonBorderStyle.Solid);
        }

        private void MainForm_Paint(object sender, PaintEventArgs e)
        {
        }

        private void MainForm_Layout(object sender, LayoutEventArgs e)
        {
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Read by Windows Forms when the window handle is created; the extra style bit is ORed
        /// onto the base style, so every other base style is kept even with FormBorderStyle None.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style |= 0x20000;
                return cp;
            }
        }
    }
}
