// Stand-in for GarvedexSeal.exe, the vendor's separate seal program that the 签章应用 page starts: a plain window.
using System;
using System.Windows.Forms;

namespace SealTool
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form form = new Form() { Text = "签章应用", Width = 400, Height = 200 };
            form.Controls.Add(new Label() { Text = "签章程序（替身）", Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
            Application.Run(form);
        }
    }
}
