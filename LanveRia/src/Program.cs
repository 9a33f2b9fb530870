/*
 * Starts the desktop application as a single instance by claiming a loopback TCP port read from
 * configuration. A second launch that finds the port taken connects to it once and exits. A
 * background thread in the first instance accepts those connections and brings the main window
 * back. The shared settings in configEntity are filled from configuration before MainForm is
 * created, so forms can read them from the start.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using GarvedexEntity;
using SyreRen.Common;

namespace LanveRia
{
    static class Program
    {
        /// <summary>
        /// Shared by all forms; it is null until Main fills it, so nothing that reads it may run
        /// before that.
        /// </summary>
        public static ConfigEntity configEntity;
        public static string ClickName = "panHome";
        public static string ClickBtnName = "";
        static TcpListener instanceListener;
        static MainForm mainForm;

        [STAThread]
        static void Main()
        {
            //保证程序只运行一个：端口已被占用时通知已运行的程序显示主界面
            int port = int.Parse(ConfigHelper.GetConfigValue("InstancePort"));
            try
            {
                // Listening on loopback only means just processes on this machine can reach the
                // port; Start throws SocketException when another instance already holds it.
                instanceListener = new TcpListener(IPAddress.Loopback, port);
                instanceListener.Start();
            }
            catch (SocketException)
            {
                // Connecting is the whole signal; the connection is closed at once and this second
                // process exits without showing a window.
                new TcpClient("127.0.0.1", port).Close();
                return;
            }
            // A background thread, so the endless accept loop does not keep the process alive
            // after the main form closes.
            new Thread(ShowRunning) { IsBackground = true }.Start();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // LisBg is parsed from a value such as a:b,c:d into two entries; each entry must
            // contain a colon, since u[1] is read without a check.
            configEntity = new ConfigEntity()
            {
                APP_ID = ConfigHelper.GetConfigValue("APP_ID"),
                APP_TITLE = ConfigHelper.GetConfigValue("APP_TITLE"),
                APP_NAME = ConfigHelper.GetConfigValue("APP_NAME"),
                APP_VERSION = ConfigHelper.GetConfigValue("APP_VERSION"),
                APP_VERSION_STR = ConfigHelper.GetConfigValue("APP_VERSION_STR"),
                FileUrl = ConfigHelper.GetConfigValue("FileUrl"),
                OrderSource = ConfigHelper.GetConfigValue("OrderSource"),
                CAOU = ConfigHelper.GetConfigValue("CAOU"),
                BGProject = ConfigHelper.GetConfigValue("BGProject"),
                BGWords = ConfigHelper.GetConfigValue("BGWords"),
                //格式：原项目名:新项目名,原项目名:新项目名
                LisBg = ConfigHelper.GetConfigValue("LisBg").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(u => u.Split(':')).Select(u => new BgSealEntity() { oldname = u[0], newname = u[1] }).ToList(),
                Access_Token = "",
                UserID = "",
                UserName = "",
                userEntity = new UserEntity() { userAddress = new AddressEntity() },
                ScreenWidth = Screen.PrimaryScreen.Bounds.Width,
                ScreenHeight = Screen.PrimaryScreen.Bounds.Height
            };
            mainForm = new MainForm();
            Application.Run(mainForm);
        }

        /// <summary>
        /// 第二个实例连接时显示主界面（可能已隐藏到托盘）
        /// </summary>
        static void ShowRunning()
        {
            while (true)
            {
                // AcceptTcpClient blocks until a second instance connects; the one-byte Read then
                // waits until that client sends data or closes.
                using (TcpClient client = instanceListener.AcceptTcpClient())
                {
                    client.GetStream().Read(new byte[1], 0, 1);
                }
                // mainForm is null or has no handle if a connection arrives before Application.Run
                // has created the window; that request is then dropped.
                if (mainForm != null && mainForm.IsHandleCreated)
                {
                    // BeginInvoke moves the window changes onto the UI thread that owns the form;
                    // setting Normal also restores a minimized window.
                    mainForm.BeginInvoke(new Action(() =>
                    {
                        mainForm.WindowState = FormWindowState.Normal;
                        mainForm.Show();
                        mainForm.Activate();
                    }));
                }
            }
        }
    }
}
