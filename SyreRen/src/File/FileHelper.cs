/*
 * SelectImg copies a user-chosen picture as a JPEG into an uploads folder beside the program,
 * shrinking it if needed. DelFile removes a file and swallows every error.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace SyreRen.File
{
    public static class FileHelper
    {
        /// <summary>
        /// Lets the user pick an image and saves a JPEG copy, its longer side at most limit pixels, under uploads\.
        /// Returns that copy's path, or "" on cancel.
        /// </summary>
        public static string SelectImg(string title, int limit)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = title;
                dialog.Filter = "图片文件|*.jpg;*.jpeg;*.png;*.bmp";
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return "";
                }
                string dir = Path.Combine(Application.StartupPath, "uploads");
                Directory.CreateDirectory(dir);
                // A new GUID in "N" format (32 hex digits) keeps copies from overwriting each
                // other.
                string path = Path.Combine(dir, Guid.NewGuid().ToString("N") + ".jpg");
                using (Image img = Image.FromFile(dialog.FileName))
                {
                    // The scale never exceeds 1, so small images keep their size; limit 800 on a
                    // 1600 by 1200 image gives 0.5 and an 800 by 600 copy. Each side stays at
                    // least 1 pixel, even at limit 0.
                    double scale = Math.Min(1.0, (double)limit / Math.Max(img.Width, img.Height));
                    using (Bitmap bmp = new Bitmap(img, Math.Max(1, (int)(img.Width * scale)), Math.Max(1, (int)(img.Height * scale))))
                    {
                        bmp.Save(path, ImageFormat.Jpeg);
                    }
                }
                return path;
            }
        }

        public static void DelFile(string path)
        {
            try
            {
                // A missing file is skipped, and delete failures such as a locked file are dropped
                // silently.
                if (System.IO.File.Exists(path))
                {
                    System.IO.File.Delete(path);
                }
            }
            catch
            {
            }
        }
    }
}
