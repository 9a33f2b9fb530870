using System.Drawing;
using System.Windows.Forms;

namespace LanveRia.UC
{
    /// <summary>
    /// 带提示文字的文本框
    /// </summary>
    public class TextBoxEx : TextBox
    {
        private const int WM_PAINT = 0x000F;

        /// <summary>
        /// 提示文字
        /// </summary>
        public string PlaceHolderStr { get; set; }

        /// <summary>
        /// 提示文字字体
        /// </summary>
        public Font PlaceHolderFont { get; set; }

        /// <summary>
        /// 获取输入值
        /// </summary>
        public string GetValue()
        {
            return this.Text.Trim();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // The hint is drawn over the empty box after the normal paint, also for password boxes.
            if (m.Msg == WM_PAINT && string.IsNullOrEmpty(this.Text) && !string.IsNullOrEmpty(PlaceHolderStr))
            {
                using (Graphics g = Graphics.FromHwnd(this.Handle))
                {
                    TextRenderer.DrawText(g, PlaceHolderStr, PlaceHolderFont ?? this.Font, this.ClientRectangle, Color.Gray, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                }
            }
        }
    }
}
