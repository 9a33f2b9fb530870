/*
 * Returns a file's raw bytes as Base64, with no decoding or resizing.
 */
using System;

namespace SyreRen.File
{
    public static class ImageHelper
    {
        public static string ImgToBase64String(string path)
        {
            return Convert.ToBase64String(System.IO.File.ReadAllBytes(path));
        }
    }
}
