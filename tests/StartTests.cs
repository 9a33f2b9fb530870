/*
 * Starts the program through Program.Main and checks the configuration it loaded and the version
 * label. It then checks that each header picture brings its panel to the front with no message
 * box, and that closing hides the window to the tray, from where either the tray menu or a
 * double-click brings it back.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace LanveRia.Tests
{
    [Collection("Backend")]
    public class StartTests
    {
        [Fact]
        public void Starts_From_Program_Main()
        {
            // Ui.Main starts the program on first use; Visible is read on the UI thread.
            Assert.True(Ui.Run(() => Ui.Main.Visible));
            Assert.Equal(new[] { "5", "jshr", "1.0.1", "示例客户专用" }, new[] { Program.configEntity.APP_ID, Program.configEntity.CAOU, Program.configEntity.APP_VERSION_STR, Program.configEntity.APP_TITLE });
            Assert.NotNull(Program.configEntity.LisBg);
            Assert.NotNull(Program.configEntity.lisCert);
            Assert.Equal("当前版本号：1.0.1", Ui.Find<Label>(Ui.Main, "lblVersion").Text);
        }

        [Theory]
        [InlineData("picYjjc")]
        [InlineData("picYwbl")]
        [InlineData("picJyxt")]
        [InlineData("picHelp")]
        [InlineData("picCenter")]
        [InlineData("picHome")]
        public void Header_Picture_Shows_Its_Page(string pic)
        {
            Ui.Login();
            Ui.ClearBoxes();
            Ui.Click(Ui.Find<PictureBox>(Ui.Main, pic));
            // The panel name comes from the picture name: "picHome" gives "panHome".
            string pan = pic.Replace("pic", "pan");
            Panel panMain = Ui.Find<Panel>(Ui.Main, "panMain");
            // The panel shown is the one at child index 0 of panMain.
            Assert.True(Ui.WaitFor(() => panMain.Controls.GetChildIndex(panMain.Controls[pan]) == 0));
            Assert.Equal(pan, Program.ClickName);
            Assert.Empty(Ui.Boxes);
        }

        [Fact]
        public void Closes_To_Tray_And_Back()
        {
            // The tray icon is a private field of MainForm, so it is read by reflection.
            NotifyIcon tray = (NotifyIcon)typeof(MainForm).GetField("notifyIcon1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Ui.Main);
            // Both ways of bringing the window back are tried in turn, each after a fresh close to
            // the tray.
            Action[] shows = {
                () => tray.ContextMenuStrip.Items["显示主界面ToolStripMenuItem"].PerformClick(),
                () => typeof(NotifyIcon).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tray, new object[] { EventArgs.Empty })
            };
            foreach (Action show in shows)
            {
                Ui.Click(Ui.Find<PictureBox>(Ui.Main, "picClose"));
                Assert.False(Ui.Run(() => Ui.Main.Visible));
                Assert.True(tray.Visible);
                Ui.Run(show);
                // Restoring must also leave the window in the Normal state, not just visible.
                Assert.True(Ui.Run(() => Ui.Main.Visible && Ui.Main.WindowState == FormWindowState.Normal));
            }
        }
    }
}
