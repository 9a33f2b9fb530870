/*
 * Renders an application form image from a text template. On Load the template lines are read,
 * placeholders are filled from the values dictionary, and Draw paints the lines onto a bitmap
 * shown in the picture box. The same bitmap is saved as a PNG when the user confirms, and the form
 * then closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using SyreRen.Form;

namespace LanveRia.Ywbl
{
    /// <summary>
    /// 生成申请单：package\sqd\{templateName}.txt 的 {{key}} 用 values 填充后绘制成图片，
    /// 确认后保存为 package\sqd\tmp.Png
    /// </summary>
    public partial class SqdForm : Form
    {
        private string templateName;
        private Dictionary<string, string> values;
        /// <summary>
        /// Set only in SqdForm_Load and saved by btnOk_Click; if loading fails, the form closes
        /// before the button can be used.
        /// </summary>
        private Bitmap bmp;

        public SqdForm(string _templateName, Dictionary<string, string> _values)
        {
            InitializeComponent();
            templateName = _templateName;
            values = _values;
        }

        private void SqdForm_Load(object sender, EventArgs e)
        {
            try
            {
                // A missing file, or an empty template (lines[0] in Draw), throws, and the catch
                // shows the message and closes the form.
                string[] lines = File.ReadAllLines(Path.Combine(Application.StartupPath, "package", "sqd", templateName + ".txt"));
                bmp = Draw(lines);
                picSqd.Image = bmp;
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "申请单生成");
                this.Close();
            }
        }

        /// <summary>
        /// The first line is the title; "label|value" lines become table rows, other lines plain text.
        /// </summary>
        private Bitmap Draw(string[] lines)
        {
            // Layout example: y starts at 130 below the title. A template with two table rows and
            // then one text line draws the rows at 130 and 180 and the text at 230, ending at 270.
            Bitmap b = new Bitmap(794, 1123);
            using (Graphics g = Graphics.FromImage(b))
            using (Font fTitle = new Font("微软雅黑", 20F, FontStyle.Bold))
            using (Font f = new Font("微软雅黑", 12F))
            {
                g.Clear(Color.White);
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                StringFormat sfCenter = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                StringFormat sfLeft = new StringFormat() { LineAlignment = StringAlignment.Center };
                g.DrawString(Fill(lines[0]), fTitle, Brushes.Black, new RectangleF(0, 40, 794, 60), sfCenter);
                int y = 130;
                for (int i = 1; i < lines.Length; i++)
                {
                    string line = Fill(lines[i]);
                    // The test runs on the filled line, so a value containing | turns a plain line
                    // into a row; only the first two cells are drawn.
                    if (line.Contains("|"))
                    {
                        string[] cells = line.Split('|');
                        g.DrawRectangle(Pens.Black, 60, y, 200, 50);
                        g.DrawRectangle(Pens.Black, 260, y, 474, 50);
                        g.DrawString(cells[0], f, Brushes.Black, new RectangleF(60, y, 200, 50), sfCenter);
                        // The value text starts 10 pixels inside its 260 to 734 cell and is 460
                        // wide, so it never touches either border.
                        g.DrawString(cells[1], f, Brushes.Black, new RectangleF(270, y, 460, 50), sfLeft);
                        y += 50;
                    }
                    else
                    {
                        g.DrawString(line, f, Brushes.Black, new RectangleF(60, y, 674, 40), sfLeft);
                        y += 40;
                    }
                }
            }
            return b;
        }

        private string Fill(string line)
        {
            foreach (KeyValuePair<string, string> kv in values)
            {
                // Keys are replaced one after another in dictionary order, and any {{key}} without
                // an entry stays in the text as written.
                line = line.Replace("{{" + kv.Key + "}}", kv.Value);
            }
            return line;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The file name is fixed, so each confirmation overwrites the previous image; on
                // failure the form stays open for another try.
                bmp.Save(Path.Combine(Application.StartupPath, "package", "sqd", "tmp.Png"), ImageFormat.Png);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                FormHelper.ShowWarning(ex.Message, "申请单保存");
            }
        }
    }
}
