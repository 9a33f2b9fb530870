/*
 * Runs the account area of the client as a user control. It stacks six docked, full-size panels
 * (login, password reset, password setting, account info, orders and password change) and shows
 * one at a time with BringToFront. The constructor calls ShowPanel, which either reuses a token
 * under six hours old, auto-logs in with a stored password, or shows the login panel. A successful
 * Login stores the token in Program.configEntity and then calls GetVersion. GetVersion either
 * hands off to the updater or saves the cache and fills the info panel. The three "get code"
 * labels share one timer, the second counter and the yzmLable field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using ElvaRio;
using GarvedexEntity;
using SyreRen.Common;
using SyreRen.Form;

namespace LanveRia.Main
{
    public partial class UC_Center : UserControl
    {
        #region 隐藏
        //设置主窗口状态
        private const Int32 WS_SHOWNORMAL = 1;
        //消息处理
        public const int LOGINFORM_MSG = 0x400;

        /// <summary>
        /// 通过PID把对应进程显示出来
        /// </summary>
        /// <param name="hWnd">窗体句柄</param>
        /// <param name="cmdShow">命令方式</param>
        /// <returns></returns>
        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

        /// <summary>
        /// 设置窗体活动
        /// </summary>
        /// <param name="hWnd">窗口句柄</param>
        /// <returns></returns>
        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Used by GetVersion to locate the updater window by its title once the updater has been
        /// started.
        /// </summary>
        [DllImport("user32.dll")]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        /// <summary>
        /// Takes the window handle as an int, so callers convert it with ToInt32 before sending.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern IntPtr SendMessage(int hWnd, int msg, IntPtr wParam, IntPtr lParam);

        //api函数
        [DllImport("user32")]
        private static extern int SetWindowPos(IntPtr hwnd, int hWndInsertAfter, int x, int y, int w, int h, int flag);
        #endregion
        /// <summary>
        /// Starts as Pass to match the designer, where the password tab is the highlighted one.
        /// panYzm_Click and panPass_Click switch it, and Login and GetVersion branch on it.
        /// </summary>
        private GarvedexEntity.EnumEntity.LoginType loginType = GarvedexEntity.EnumEntity.LoginType.Pass;
        /// <summary>
        /// Assigned nowhere in this control; the SMS code is typed into a text box and sent to the
        /// server, not compared locally.
        /// </summary>
        private string yzm = "";
        /// <summary>
        /// Holds the password from the last successful password login or password setting, so
        /// GetVersion can store it in protected form when auto-login is checked.
        /// </summary>
        private string loginPass = "";
        /// <summary>
        /// Countdown value shown by timer1_Tick. labYzm_Click resets it to 179 each time a code is
        /// requested.
        /// </summary>
        private int second = 180;
        /// <summary>
        /// Name of the label that last requested a code. GetYzm reads it on the worker thread to
        /// choose the reset-code or login-code API, so it must be set before GetYzm runs.
        /// </summary>
        private string yzmLable = "labYzm";
        /// <summary>
        /// Both results are filled by GetVersion's background step and read in its completion step
        /// on the UI thread.
        /// </summary>
        private RetEntity<ZhuShouEntity> retVersionEntity = new RetEntity<ZhuShouEntity>();
        private RetEntity<AddressEntity> retAddressEntity = new RetEntity<AddressEntity>();
        /// <summary>
        /// Order query filter sent by BindList. The status code and page size are fixed here; only
        /// cusname changes, set by picGr2_Click and btnOrderCx_Click.
        /// </summary>
        private OrderParamEntity orderParam = new OrderParamEntity
        {
            statusCode = "3",
            pageSize = 6
        };
        /// <summary>
        /// Shared result of the order query; BindList's completion callback reads whatever its
        /// background step stored.
        /// </summary>
        private RetEntity<List<OrderEntity>> retEntity = new RetEntity<List<OrderEntity>>();

        public UC_Center()
        {
            InitializeComponent();
            // The designer sets no PasswordChar on these TextBoxEx boxes, so masking is applied
            // here, before ShowPanel can fill txtPass with a stored password.
            txtPass.PasswordChar = txtReSetPass.PasswordChar = txtReSetPass2.PasswordChar = txtNew1.PasswordChar = txtNew2.PasswordChar = '*';
            // Runs during construction, so an auto-login, with its blocking network calls and
            // possible warning dialogs, happens before the control is shown.
            ShowPanel();
        }

        #region 切换事件
        private void panYzm_Click(object sender, EventArgs e)
        {
            // Switches the login form to SMS-code mode. txtPass is reused for the code, and Login
            // validates it as an integer.
            loginType = GarvedexEntity.EnumEntity.LoginType.YZM;
            // Auto-login and password reset only apply to password login. GetVersion also saves
            // the password only when the type is Pass.
            chkRemeber.Visible = labReset.Visible= false;
            picUserName.Image = LanveRia.Properties.Resources.icon_40;
            picPass.Image = LanveRia.Properties.Resources.icon_41;
            // Clears the box so a typed password is never submitted as a code. Refresh repaints
            // the new placeholder text.
            txtPass.Text = "";
            txtPass.PlaceHolderStr = "请输入短信验证码";
            txtPass.Refresh();
            
            labYzm.Visible = true;

            // The two tabs swap colours: the active tab is DodgerBlue with white text and the
            // other is grey, as set in the designer.
            panPass.BackColor = Color.FromArgb(204, 204, 204);
            panPass.ForeColor = SystemColors.ControlText;
            
            panYzm.BackColor = Color.DodgerBlue;
            panYzm.ForeColor = Color.White;
        }

        private void panPass_Click(object sender, EventArgs e)
        {
            // Mirror of panYzm_Click: restores password mode, its icons and placeholder, and hides
            // the code link.
            loginType = GarvedexEntity.EnumEntity.LoginType.Pass;
            chkRemeber.Visible = labReset.Visible = true;
            picUserName.Image = LanveRia.Properties.Resources.icon_42;
            picPass.Image = LanveRia.Properties.Resources.icon_43;
            txtPass.Text = "";
            txtPass.PlaceHolderStr = "请输入密码";
            txtPass.Refresh();
            labYzm.Visible = false;

            panYzm.BackColor = Color.FromArgb(204, 204, 204);
            panYzm.ForeColor = SystemColors.ControlText;
            panPass.BackColor = Color.DodgerBlue;
            panPass.ForeColor = Color.White;
        }
        #endregion

        #region 获取验证码
        private void labYzm_Click(object sender, EventArgs e)
        {
            // The same handler serves labYzm, labReSetYzm and labChangeYzm. The label's Name picks
            // the phone source: txtTel by default, txtReSetTel for reset, and the read-only
            // txtChangeTel for the change panel.
            yzmLable = (sender as Label).Name;
            string strTel = txtTel.GetValue();
            if(yzmLable=="labReSetYzm") strTel = txtReSetTel.GetValue();
            else if (yzmLable == "labChangeYzm") strTel = txtChangeTel.Text.Trim();
            // Stops here when the number fails the phone-number check, leaving the timer and
            // labels untouched.
            if (!FormHelper.ValidateValue(strTel, ValidateHelper.enumValidateType.手机号码, "手机号码"))
            {
                return;
            }
            // Moves focus to the box where the code will be typed for the panel that asked.
            if (yzmLable == "labReSetYzm") txtReSetDx.Focus();
            else if (yzmLable == "labChangeYzm") txtChangeDx.Focus();
            else txtPass.Focus();
            // All three labels are disabled together, so no panel can request another code while
            // any countdown runs.
            labYzm.Enabled = labReSetYzm.Enabled =  labChangeYzm.Enabled = false;
            labYzm.Text = labReSetYzm.Text = labChangeYzm.Text = "还剩180秒";
            // The label already reads 180, so the first tick one second later shows 179. The last
            // tick shows 0 and resets, which gives about 180 seconds in all.
            second = 179;
            // timer1 has a 1000 ms interval in the designer.
            timer1.Enabled = true;
            GetYzm(strTel);
        }
        /// <summary>
        /// Requests the SMS code on a BackgroundWorker so the UI thread is not blocked. The
        /// countdown has already started whether or not the request succeeds.
        /// </summary>
        private void GetYzm(string tel)
        {
            RetEntity<object> retEntity = new RetEntity<object>();
            System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork += (s, e) =>
            {
                // Both the reset and change panels use the reset-code API; the login panel uses
                // the login-code API.
                if (yzmLable == "labReSetYzm" || yzmLable == "labChangeYzm") retEntity = ElvaRio.SmsApi.GetResetYzm(tel);
                else retEntity = ElvaRio.SmsApi.GetLoginYzm(tel);
            };
            worker.RunWorkerCompleted += (s, e) =>
            {
                // Runs back on the UI thread; only a non-"200" reply produces a warning.
                if (retEntity.code != "200") FormHelper.ShowWarning(retEntity.msg, "验证码");
            };
            worker.RunWorkerAsync();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Shows the current value before testing it, so 0 is displayed once and then replaced
            // by the "get code" text.
            labYzm.Text= labReSetYzm.Text = labChangeYzm.Text = "还剩"+second.ToString()+"秒";
            if(second==0)
            {
                labYzm.Text = labReSetYzm.Text =labChangeYzm.Text =  "获取验证码";
                // Stopping the timer and re-enabling the labels ends the countdown for all three
                // panels at once.
                timer1.Enabled = false;
                labYzm.Enabled = labReSetYzm.Enabled = labChangeYzm.Enabled = true;
            }
            else
            {
                second--;
            }
        }
        #endregion

        #region 登录
        /// <summary>
        /// Performs a blocking login on the UI thread. It is called by the login button, by Enter
        /// in txtPass, and by ShowPanel's auto-login. btnLogin is hidden while it runs, and every
        /// early exit shows it again.
        /// </summary>
        private void Login()
        {
            try
            {
                RetEntity<TokenEntity> retEntity = new RetEntity<TokenEntity>();
                btnLogin.Visible = false;
                string tel = txtTel.GetValue();
                string pass = txtPass.GetValue();

                // Refuses to log in while the CA lock check flag is set on the shared config.
                if (Program.configEntity.IsJc == true)
                {
                    FormHelper.ShowWarning("正在检测中，请检测完成再操作！", "CA锁检测");
                    btnLogin.Visible = true;
                    return;
                }
                if (!FormHelper.ValidateValue(tel, ValidateHelper.enumValidateType.手机号码, "手机号码"))
                {
                    btnLogin.Visible = true;
                    return;
                }
                // Password mode only requires a non-empty password. SMS mode requires the code to
                // pass the integer check before calling the code-login API.
                if (loginType == GarvedexEntity.EnumEntity.LoginType.Pass)
                {
                    if (!FormHelper.ValidateEmpty(pass, "密码"))
                    {
                        btnLogin.Visible = true;
                        return;
                    }
                    retEntity = ElvaRio.LoginApi.TelLogin(tel, pass, "");
                }
                else if (loginType == GarvedexEntity.EnumEntity.LoginType.YZM)
                {
                    if (!FormHelper.ValidateValue(pass, ValidateHelper.enumValidateType.validateInt, "验证码"))
                    {
                        btnLogin.Visible = true;
                        return;
                    }
                    retEntity = ElvaRio.LoginApi.TelCodeLogin(tel, pass, "");
                }
                // On failure the password box is cleared and the login panel is brought forward.
                // This matters when ShowPanel started the login with a stored password.
                if (retEntity.code != "200")
                {
                    FormHelper.ShowWarning(retEntity.msg, "登录");
                    txtPass.Text = "";
                    panLogin.BringToFront();
                    btnLogin.Visible = true;
                    return;
                }
                // The token time is what ShowPanel later compares against the six-hour limit.
                Program.configEntity.Access_Token = retEntity.data.access_token;
                Program.configEntity.TokenTime = DateTime.Now;
                // Kept so GetVersion can store it when auto-login is checked.
                loginPass = pass;
                // Reached only with a "200" token reply; next the user profile is fetched with the
                // new token.
                if (retEntity.code == "200")
                {
                    RetEntity<GarvedexEntity.UserEntity> retEntity2 = ElvaRio.LoginApi.GetUserInfo(tel, Program.configEntity.Access_Token);
                    btnLogin.Visible = true;
                    if (retEntity2.code == "200")
                    {
                        // Copies the profile into the shared config, which BindJbr, the password
                        // APIs and GetVersion read later.
                        Program.configEntity.UserID = retEntity2.data.UserId;
                        Program.configEntity.UserName = retEntity2.data.UserName;
                        Program.configEntity.userEntity = retEntity2.data;
                       
                        Program.configEntity.FileUrl = SyreRen.Common.ConfigHelper.GetConfigValue("FileUrl");
                        panMain.BringToFront();
                        // A successful login cancels any running code countdown and clears every
                        // code and password field on the reset and change panels.
                        timer1.Enabled = false;
                        txtReSetDx.Text=txtReSetPass.Text = txtReSetPass2.Text = "";
                        txtChangeDx.Text = txtChangePass.Text = txtChangePass2.Text = "";
                        labYzm.Enabled= labReSetYzm.Enabled = labChangeYzm.Enabled = true;
                        labYzm.Text = labReSetYzm.Text = labChangeYzm.Text = "获取验证码";
                        // Finishes login in the background: version check, address, saved password
                        // and binding of the info panel.
                        GetVersion();
                    }
                    else
                    {
                        // The token is already stored even if fetching the profile fails.
                        FormHelper.ShowWarning(retEntity2.msg, "登录");
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the API calls, including a missing data object, ends up here
                // and re-shows the login button.
                FormHelper.ShowWarning(ex.Message, "登录");
                btnLogin.Visible = true;
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            Login();
        }
        #endregion
        /// <summary>
        /// 绑定经办人
        /// </summary>
        private void BindJbr()
        {
            
            // Expects userEntity and its userAddress to be set. The phone number fills both the
            // info panel and the read-only phone box of the change-password panel.
            GarvedexEntity.UserEntity userEntity = Program.configEntity.userEntity;
            txtChangeTel.Text = txtJbrTel.Text = userEntity.Phonenumber;
            txtJbrName.Text = userEntity.UserName;
            txtJbrEmail.Text = userEntity.Email;
            txtSendAddres.Text = userEntity.userAddress.address;
        }

        #region 检测程序运行状态，保证程序只运行一个
        /// <summary>
        /// Restores the given process's main window with SW_SHOWNORMAL (1) and brings it to the
        /// front.
        /// </summary>
        public void HandleRunningInstance(Process instance)
        {
            ShowWindowAsync(instance.MainWindowHandle, WS_SHOWNORMAL);
            SetForegroundWindow(instance.MainWindowHandle);
        }

        public Process GetRunningInstance(string processName)
        {
            // Candidates are matched by process name. A process counts only if its executable path
            // is GarvedexUpdate.exe in this application's startup folder, with backslashes turned
            // into slashes before comparing. The first match is returned, or null if none matches.
            Process[] processList = Process.GetProcessesByName(processName);
            foreach (Process process in processList)
            {
                if (process.MainModule.FileName.Replace("\\", "/") == Application.StartupPath.Replace("\\", "/") + "/GarvedexUpdate.exe")
                {
                    return process;
                }
            }
            return null;
        }
        #endregion
        
        /// <summary>
        /// Runs the address and version requests in the background. The completion step then either
        /// forces an update or completes the login state. It is called after Login and after a
        /// password is set.
        /// </summary>
        public void GetVersion()
        {

            BackWorkHelper.Run(() =>
            {
                retAddressEntity = ElvaRio.UserApi.GetUserAddress(Program.configEntity.Access_Token);
                retVersionEntity = ElvaRio.ZhuShouApi.GetVersion(Program.configEntity.APP_ID, Program.configEntity.Access_Token);
            }, () =>
            {
                //版本检查
                if (retVersionEntity.code == "200" && retVersionEntity.data.isUpdate == "1" && new Version(Program.configEntity.APP_VERSION_STR) < new Version(retVersionEntity.data.version))
                {
                    // An update is needed only when the reply is "200", isUpdate is "1" and the
                    // local version string is lower than the server's. For example, local 1.2.0
                    // against server 1.3.0 forces the update, but 1.3.0 against 1.3.0 does not.
                    // The token is cleared and the login panel shown, so the session is dropped.
                    panLogin.BringToFront();
                    Program.configEntity.Access_Token = "";
                    try
                    {
                        // The updater is started only if no process from the startup folder is
                        // already running it.
                        Process process1 = GetRunningInstance("GarvedexUpdate");
                        if (process1 == null)
                        {
                            SyreRen.Common.ProcessHelper.InstallDriver(Application.StartupPath + "/GarvedexUpdate.exe");
                        }
                        // The window title is built from the app title, the app name and the
                        // suffix "更新". A zero handle means no such window was found, and then
                        // nothing is sent.
                        IntPtr hwnd = FindWindow(null, Program.configEntity.APP_TITLE + Program.configEntity.APP_NAME + "更新");

                        if (hwnd.ToInt32() != 0)
                        {
                            // Sends the custom LOGINFORM_MSG (0x400) with the fixed arguments 1
                            // and 301 to the updater window.
                            SendMessage(hwnd.ToInt32(), LOGINFORM_MSG, new IntPtr(1), new IntPtr(301));
                        }
                    }
                    catch (Exception ex)
                    {
                        FormHelper.ShowWarning(ex.Message, "版本更新");
                    }
                  
                }
                else
                {
                    //收件地址
                    if (retAddressEntity.code == "200" && retAddressEntity.data != null)
                    {
                        // The address is replaced only when the server returned one; otherwise the
                        // profile address is kept.
                        Program.configEntity.userEntity.userAddress = retAddressEntity.data;
                    }
                    // The password is stored only for password logins with auto-login checked. It
                    // is stored DPAPI-protected, and ShowPanel reads it back through
                    // UnprotectPassword.
                    if (chkRemeber.Checked == true && loginType == GarvedexEntity.EnumEntity.LoginType.Pass)
                    {
                        Program.configEntity.userEntity.Password = ProtectPassword(loginPass);
                    }
                    // Saves the whole shared config, including token, token time and profile, so
                    // ShowPanel can restore the session on the next start.
                    ElvaRio.CacheApi.SetUserCache(Program.configEntity);
                    txtPass.Text = txtReSetPass.Text = txtReSetPass2.Text = "";
                    BindJbr();
                    // When the main form was asked to show one of these two panels, it is told to
                    // show it now that login is complete.
                    if (Program.ClickName == "panHome" || Program.ClickName == "panYwbl")
                    {
                        ((MainForm)Application.OpenForms["MainForm"]).ShowPanel(Program.ClickName);
                    }
                }
            }, (ex) =>
            {
                FormHelper.ShowWarning(ex.Message, "版本检测");
            });
        }

        /// <summary>
        /// Encrypts with Windows DPAPI in CurrentUser scope, so only the same Windows account can
        /// decrypt. The result is Base64 so it can be kept as a string in the profile.
        /// </summary>
        private static string ProtectPassword(string password)
        {
            byte[] data = ProtectedData.Protect(System.Text.Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        /// <summary>
        /// Reverses ProtectPassword. If the stored string is not valid Base64 or DPAPI cannot
        /// decrypt it, the value is handed to Base64Helper decoding instead.
        /// </summary>
        private static string UnprotectPassword(string stored)
        {
            try
            {
                byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser);
                return System.Text.Encoding.UTF8.GetString(data);
            }
            catch (CryptographicException)
            {
                return SyreRen.EncDec.Base64Helper.DecodeBase64("utf-8", stored);
            }
            catch (FormatException)
            {
                return SyreRen.EncDec.Base64Helper.DecodeBase64("utf-8", stored);
            }
        }

        
        
        /// <summary>
        /// Leaves the reset panel for the login panel without clearing its fields.
        /// </summary>
        private void labLogin_Click(object sender, EventArgs e)
        {
            panLogin.BringToFront();
        }

        private void labReset_Click(object sender, EventArgs e)
        {
            panReSet.BringToFront();
        }

        /// <summary>
        /// Validates in order: phone number, integer code, password, confirmation, then that both
        /// passwords match after trimming. The first failure stops the click.
        /// </summary>
        private void btnReSet_Click(object sender, EventArgs e)
        {
            if (!FormHelper.ValidateValue(txtReSetTel, ValidateHelper.enumValidateType.手机号码, "手机号码"))
            {
                return;
            }
            if (!FormHelper.ValidateValue(txtReSetDx, ValidateHelper.enumValidateType.validateInt, "验证码"))
            {
                return;
            }
            if (!FormHelper.ValidateEmpty(txtReSetPass, "密码"))
            {
                return;
            }
            if (!FormHelper.ValidateEmpty(txtReSetPass2, "确认密码"))
            {
                return;
            }
            if (txtReSetPass.Text.Trim() != txtReSetPass2.Text.Trim())
            {
                FormHelper.ShowWarning("两次密码不一致", "密码");
                return;
            }
            // Hiding the button blocks repeat submits until the background call ends. Both the
            // success and error callbacks show it again.
            btnReSet.Visible = false;
            UserPassEntity userPass = new UserPassEntity();
            // Uses the user ID held in the shared config together with the typed phone number and
            // code.
            userPass.userId = Program.configEntity.userEntity.UserId;
            userPass.phonenumber = txtReSetTel.Text.Trim();
            userPass.code = txtReSetDx.Text.Trim();
            // The confirmation box is sent; it equals the first password after trimming because of
            // the check above.
            userPass.password = txtReSetPass2.Text.Trim();
            RetEntity<object> retEntity = new RetEntity<object>();
            BackWorkHelper.Run(() =>
            {
                retEntity = ElvaRio.UserApi.ResetPsw(userPass, Program.configEntity.Access_Token);
            }, () =>
            {
                btnReSet.Visible = true;
                if (retEntity.code == "200")
                {
                    FormHelper.ShowSuccess("重置成功-重置密码");
                    // Success stops the countdown, clears the reset fields, re-enables the login
                    // and reset code labels, and returns to the login panel.
                    timer1.Enabled = false;
                    txtReSetDx.Text= txtReSetPass.Text = txtReSetPass2.Text = "";
                    labYzm.Enabled = labReSetYzm.Enabled = true;
                    labYzm.Text = labReSetYzm.Text = "获取验证码";
                    panLogin.BringToFront();
                }
                else
                {
                    FormHelper.ShowWarning(retEntity.msg, "重置密码");
                }
            }, (ex) =>
            {
                btnReSet.Visible = true;
                FormHelper.ShowWarning(ex.Message, "重置密码");
            });
        }

        /// <summary>
        /// Wired to the "修改信息" button. The info panel is refreshed only when the dialog closes with
        /// OK.
        /// </summary>
        private void btnChange_Click(object sender, EventArgs e)
        {
            User.BgUserForm f = new User.BgUserForm();
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
            {
                BindJbr();
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Logging out clears every code and password box and resets the code labels.
            timer1.Enabled = false;
            txtPass.Text = txtReSetDx.Text= txtReSetPass.Text = txtReSetPass2.Text = "";
            txtChangeDx.Text = txtChangePass.Text = txtChangePass2.Text = "";
            labYzm.Enabled = labReSetYzm.Enabled = labChangeYzm.Enabled = true;
            labYzm.Text = labReSetYzm.Text = labChangeYzm.Text = "获取验证码";
            // Deletes the cache file under the startup folder and clears the in-memory token, so
            // ShowPanel's token check no longer passes.
            SyreRen.File.FileHelper.DelFile(Application.StartupPath + "\\Cache\\User.txt");
            Program.configEntity.Access_Token = "";
            panLogin.BringToFront();
        }

        #region 检测是否自动登录
        /// <summary>
        /// Chooses the first panel to show. It reuses the in-memory token if present and under six
        /// hours old by DateHelper's hour interval. Otherwise it tries the cached config with the
        /// same test. Failing that, it auto-logs in with a stored password or shows the login
        /// panel.
        /// </summary>
        public void ShowPanel()
        {
            //检测Token是否超时
            if (!String.IsNullOrEmpty(Program.configEntity.Access_Token) && DateHelper.GetIntervalOf2DateTime(Program.configEntity.TokenTime, DateTime.Now, "h") < 6)
            {
                //检测分辨率
                int Width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
                // The primary screen size is recorded in the shared config before the info panel
                // is shown.
                int Height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
                Program.configEntity.ScreenHeight = Height;
                Program.configEntity.ScreenWidth = Width;
                BindJbr();
                panMain.BringToFront();
            }
            else
            {
                // Reads the cache written by GetVersion. Any reply other than "200" leads to the
                // login panel.
                RetEntity<ConfigEntity> retEntity = ElvaRio.CacheApi.GetUserCache();
                if (retEntity.code == "200")
                {
                    if (!String.IsNullOrEmpty(retEntity.data.Access_Token) && DateHelper.GetIntervalOf2DateTime(retEntity.data.TokenTime, DateTime.Now, "h") < 6)
                    {
                        // The cached config replaces Program.configEntity wholesale. The running
                        // app's ID and version values are copied in first, so the cache cannot
                        // override them.
                        retEntity.data.APP_ID = Program.configEntity.APP_ID;
                        retEntity.data.APP_VERSION = Program.configEntity.APP_VERSION;
                        retEntity.data.APP_VERSION_STR = Program.configEntity.APP_VERSION_STR;
                        Program.configEntity = retEntity.data;
                        //检测分辨率
                        int Width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
                        int Height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
                        Program.configEntity.ScreenHeight = Height;
                        Program.configEntity.ScreenWidth = Width;
                        BindJbr();
                        panMain.BringToFront();
                    }
                    else
                    {
                        //判断是否自动登录
                        if (string.IsNullOrEmpty(retEntity.data.userEntity.Password))
                        {
                            // No stored password means no auto-login.
                            panLogin.BringToFront();
                        }
                        else
                        {
                            // Fills the login boxes from the cache and forces password mode, since
                            // only password logins store a password. Login then runs
                            // synchronously.
                            txtPass.Text = UnprotectPassword(retEntity.data.userEntity.Password);
                            txtTel.Text = retEntity.data.userEntity.Phonenumber;
                            loginType = GarvedexEntity.EnumEntity.LoginType.Pass;
                            Login();
                        }
                    }
                    
                }
                else
                {
                    panLogin.BringToFront();
                }
            }
        }
        #endregion

        private void txtJbrEmail_Leave(object sender, EventArgs e)
        {
        }

        private void txtSendAddres_Leave(object sender, EventArgs e)
        {
        }

        private void btnSaveEmail_Click(object sender, EventArgs e)
        {
        }

        private void btnSaveAddress_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Checks the new password: both boxes non-empty, trimmed length 6 to 20, and both equal.
        /// For example, "abc12" (5 characters) is rejected, and a 6-character password passes the
        /// length test.
        /// </summary>
        private void btnSavePass_Click(object sender, EventArgs e)
        {
            //检测输入信息
            if (string.IsNullOrEmpty(txtNew1.Text.Trim()))
            {
                FormHelper.ShowWarning("请输入密码", "密码");
                return;
            }
            if (string.IsNullOrEmpty(txtNew2.Text.Trim()))
            {
                FormHelper.ShowWarning("请输入密码确认", "密码确认");
                return;
            }
            if (txtNew1.Text.Trim().Length < 6 || txtNew1.Text.Trim().Length > 20)
            {
                FormHelper.ShowWarning("密码长度需在6-20之间", "密码");
                return;
            }
            if (txtNew1.Text.Trim() != txtNew2.Text.Trim())
            {
                FormHelper.ShowWarning("两次密码不一致", "密码");
                return;
            }
            // Only the user ID and the trimmed new password are sent to SetPass with the current
            // token.
            UserEntity user = new UserEntity();
            user.UserId = Program.configEntity.userEntity.UserId;
            user.Password = txtNew1.Text.Trim();
            RetEntity<object> retEntity = new RetEntity<object>();
            BackWorkHelper.Run(() =>
            {
                retEntity = ElvaRio.UserApi.SetPass(user, Program.configEntity.Access_Token);
            }, () =>
            {
                if (retEntity.code == "200")
                {
                    FormHelper.ShowSuccess("设置成功-密码设置");
                    // On success, loginPass is updated so GetVersion stores the new password when
                    // auto-login is checked and the login type is Pass.
                    loginPass = user.Password;
                    panMain.BringToFront();
                    GetVersion();
                }
                else
                {
                    FormHelper.ShowWarning(retEntity.msg, "密码设置");
                }
            }, (ex) =>
            {
                FormHelper.ShowWarning(ex.Message, "密码设置");
            });

        }

        private void txtJbrEmail_KeyUp(object sender, KeyEventArgs e)
        {
            // Shows the save button only while the trimmed text differs from the stored email.
            // Expects the stored Email to be non-null.
            if (txtJbrEmail.Text.Trim() != Program.configEntity.userEntity.Email.Trim())
            {
                btnSaveEmail.Visible = true;
            }
            else
            {
                btnSaveEmail.Visible = false;
            }
        }

        private void txtSendAddres_KeyUp(object sender, KeyEventArgs e)
        {
            // Same comparison for the address, which needs userAddress and its address to be set.
            if (txtSendAddres.Text.Trim() != Program.configEntity.userEntity.userAddress.address.Trim())
            {
                btnSaveAddress.Visible = true;
            }
            else
            {
                btnSaveAddress.Visible = false;
            }
        }

        private void btnJbr_Click(object sender, EventArgs e)
        {

            // Opens the password update dialog modally.
            new User.UpdatePassForm().ShowDialog();
        }

        private void txtPass_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the password or code box submits the login.
            if (e.KeyCode == Keys.Enter) //判断键值  
            {
                btnLogin_Click(sender,e);
            }
        }

        /// <summary>
        /// Opens the order list unfiltered: the name box and the cusname filter are both cleared
        /// before loading.
        /// </summary>
        private void picGr2_Click(object sender, EventArgs e)
        {
            txtCusName.Text = "";
            panOrder.BringToFront();
            orderParam.cusname = ""; 
            BindList();
        }

        /// <summary>
        /// Clears the grid on the UI thread, then loads orders in the background and adds one row
        /// per order. Its try block covers only the synchronous part; errors in the background step
        /// go to the error callback.
        /// </summary>
        private void BindList()
        {
            try
            {
                dgv.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                labLoading.Visible = true;
                dgv.Rows.Clear();
                labLoading.Visible = false;
                BackWorkHelper.Run(() =>
                {
                    // Sends the shared orderParam, so the status code, page size and current name
                    // filter all apply.
                    retEntity = OrderApi.GetWebList(orderParam, Program.configEntity.Access_Token);
                }, () =>
                {
                    if (retEntity.code == "200" && retEntity.data != null)
                    {
                        foreach (var v in retEntity.data)
                        {
                            DataGridViewRow row = new DataGridViewRow();
                            // The row's Tag keeps the order object so dgv_CellContentClick can
                            // read its orderid later.
                            row.Tag = v;
                            row.Height = 50;
                            int index = dgv.Rows.Add(row);
                            // Cells are written by index in the designer's column order: name,
                            // time, amount, express number, status and invoice.
                            dgv.Rows[index].Cells[0].Value = v.cusname;
                            // payTime must parse as a DateTime. It is shown as year, month and day
                            // with Chinese unit characters.
                            dgv.Rows[index].Cells[1].Value = DateTime.Parse(v.payTime).ToString("yyyy年MM月dd日");
                            dgv.Rows[index].Cells[2].Value = v.jine;
                            dgv.Rows[index].Cells[3].Value = string.IsNullOrEmpty(v.sendNo) ? "暂无快递单号" : v.sendNo;
                            dgv.Rows[index].Cells[4].Value = OrderApi.GetStatusName(v.status);
                            // The invoice cell reads "下载" only when needcafp is "1" and the status
                            // is "9" or "10"; otherwise it reads "无". The click handler opens
                            // invoices by matching this text.
                            if (v.needcafp == "1" && (v.status == "9" || v.status == "10"))
                            {
                                dgv.Rows[index].Cells[5].Value = "下载";
                            }
                            else
                            {
                                dgv.Rows[index].Cells[5].Value = "无";
                            }
                        }
                    }
                    else
                    {
                        FormHelper.ShowWarning(retEntity.msg,"订单查询");
                    }
                }, (ex) =>
                {
                    FormHelper.ShowWarning(ex.Message, "订单查询");
                });
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "订单查询");
            }
        }

        /// <summary>
        /// Opens the change-password panel; the order and change panels both link here.
        /// </summary>
        private void picGr3_Click(object sender, EventArgs e)
        {
            panChange.BringToFront();
        }

        private void btnOrderCx_Click(object sender, EventArgs e)
        {
            // Searching requires a non-empty name. The name is stored untrimmed in the shared
            // filter before the list is reloaded.
            if (!FormHelper.ValidateEmpty(txtCusName, "用户名称"))
            {
                return;
            }
            orderParam.cusname = txtCusName.Text;
            BindList();
        }

        /// <summary>
        /// Returns to the info panel; both the order and change panels link here.
        /// </summary>
        private void picGr1_Click(object sender, EventArgs e)
        {
            panMain.BringToFront();
        }

        private void btnChangePass_Click(object sender, EventArgs e)
        {
            try
            {
                EditUser();
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "修改密码");
            }
        }

        /// <summary>
        /// Same checks and ResetPsw call as the reset panel, using the change-panel fields. The
        /// phone number comes from the read-only box that BindJbr fills. The button is hidden while
        /// the call runs.
        /// </summary>
        private void EditUser()
        {
            if (!FormHelper.ValidateValue(txtChangeTel, ValidateHelper.enumValidateType.手机号码, "手机号码"))
            {
                return;
            }
            if (!FormHelper.ValidateValue(txtChangeDx, ValidateHelper.enumValidateType.validateInt, "验证码"))
            {
                return;
            }
            if (!FormHelper.ValidateEmpty(txtChangePass, "密码"))
            {
                return;
            }
            if (!FormHelper.ValidateEmpty(txtChangePass2, "确认密码"))
            {
                return;
            }
            if (txtChangePass.Text.Trim() != txtChangePass2.Text.Trim())
            {
                FormHelper.ShowWarning("两次密码不一致", "密码");
                return;
            }
            btnChangePass.Visible = false;
            UserPassEntity userPass = new UserPassEntity();
            userPass.userId = Program.configEntity.userEntity.UserId;
            userPass.phonenumber = txtChangeTel.Text.Trim();
            userPass.code = txtChangeDx.Text.Trim();
            userPass.password = txtChangePass2.Text.Trim();
            RetEntity<object> retEntity = new RetEntity<object>();
            BackWorkHelper.Run(() =>
            {
                retEntity = ElvaRio.UserApi.ResetPsw(userPass, Program.configEntity.Access_Token);
            }, () =>
            {
                btnChangePass.Visible = true;
                if (retEntity.code == "200")
                {
                    FormHelper.ShowSuccess("修改成功-修改密码");
                    // On success it stays on this panel. It stops the countdown, clears every code
                    // and password box, and resets all three code labels.
                    timer1.Enabled = false;
                    txtPass.Text = txtReSetDx.Text = txtReSetPass.Text = txtReSetPass2.Text = "";
                    txtChangeDx.Text = txtChangePass.Text = txtChangePass2.Text = "";
                    labYzm.Enabled = labReSetYzm.Enabled = labChangeYzm.Enabled = true;
                    labYzm.Text = labReSetYzm.Text = labChangeYzm.Text = "获取验证码";
                }
                else
                {
                    FormHelper.ShowWarning(retEntity.msg, "修改密码");
                }
            }, (ex) =>
            {
                btnChangePass.Visible = true;
                FormHelper.ShowWarning(ex.Message, "修改密码");
            });
        }

        private void dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int rowIndex = e.RowIndex;
            int column = e.ColumnIndex;
            // A row index of -1 means a header cell, which is ignored.
            if (rowIndex >= 0)
            {
                if (column == 5)
                {
                    // Only the invoice column (index 5) with the text "下载", set by BindList, opens
                    // the invoice form for the order in that row's Tag.
                    if (dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "下载")
                    {
                        var v = (OrderEntity)dgv.Rows[rowIndex].Tag;
                        new FPForm(v.orderid).ShowDialog();
                    }
                }
            }
        }

    }
}
