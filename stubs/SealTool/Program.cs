// Stand-in for GarvedexSeal.exe, the vendor's separate seal program that the 签章应用 page starts, and, built a second
// time as GarvedexUpdate.exe (stubs/UpdateTool), for the vendor's updater that a login starts when the backend reports
// a newer version: a plain window. The updater's title is the one the program looks for: APP_TITLE + APP_NAME + "更新"
// from the program's settings beside it.
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace SealTool
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            string title = "签章应用", text = "签章程序（替身）";
            if (typeof(Program).Assembly.GetName().Name == "GarvedexUpdate")
            {
                KeyValueConfigurationCollection settings = ConfigurationManager.OpenExeConfiguration(Path.Combine(Application.StartupPath, "LanveRia.exe")).AppSettings.Settings;
                title = settings["APP_TITLE"].Value + settings["APP_NAME"].Value + "更新";
                text = "更新程序（替身）";
            }
            Form form = new Form() { Text = title, Width = 400, Height = 200 };
            form.Controls.Add(new Label() { Text = text, Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
            Application.Run(form);
        }
    }
}
