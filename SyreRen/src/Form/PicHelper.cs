using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GarvedexEntity;
using SyreRen.Log;

namespace SyreRen.Form
{
    public static class PicHelper
    {
        /// <summary>
        /// Shows a local file or URL. ImageLocation keeps the path for upload; Tag "2" marks an image as chosen.
        /// </summary>
        public static void LoadImg(PictureBox pic, string pathOrUrl)
        {
            pic.ImageLocation = pathOrUrl;
            pic.Tag = "2";
        }

        /// <summary>
        /// Shows the first file of fileType; flag = filePath holds Base64 image data.
        /// </summary>
        public static void LoadImg(PictureBox pic, IEnumerable<OrderFileEntity> files, string fileType, string fileUrl, bool flag)
        {
            OrderFileEntity file = files?.FirstOrDefault(u => u.fileType == fileType);
            if (file == null)
            {
                return;
            }
            if (flag)
            {
                ShowBase64(pic, file.filePath);
            }
            else
            {
                LoadImg(pic, fileUrl + file.filePath);
            }
        }

        /// <summary>
        /// Shows the seal of fileType ("21" ...) and puts "1-名称,base64" into lab for the seal application.
        /// </summary>
        public static void LoadLabImg(PictureBox pic, Label lab, IEnumerable<OrderFileEntity> files, string fileType, string fileUrl)
        {
            lab.Text = "";
            OrderFileEntity file = files?.FirstOrDefault(u => u.fileType == fileType);
            if (file == null)
            {
                return;
            }
            if (file.base64 == "1")
            {
                ShowBase64(pic, file.filePath);
                lab.Text = fileType.Substring(1) + "-" + file.fileName + "," + file.filePath;
            }
            else
            {
                LoadImg(pic, fileUrl + file.filePath);
            }
        }

        private static void ShowBase64(PictureBox pic, string base64)
        {
            try
            {
                using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(base64)))
                {
                    pic.Image = new Bitmap(Image.FromStream(ms));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, "ShowBase64");
            }
        }
    }
}
