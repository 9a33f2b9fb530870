/*
 * Renders text as a 300 by 300 QR code bitmap with ZXing, using UTF-8 and a margin of 1; the
 * caller owns the returned bitmap and must dispose it.
 */
using System.Drawing;
using ZXing;
using ZXing.QrCode;

namespace SyreRen.File
{
    public static class QrCodeHelper
    {
        public static Bitmap GenByZXingNet(string content)
        {
            BarcodeWriter writer = new BarcodeWriter
            {
                Format = BarcodeFormat.QR_CODE,
                Options = new QrCodeEncodingOptions { CharacterSet = "UTF-8", Width = 300, Height = 300, Margin = 1 }
            };
            return writer.Write(content);
        }
    }
}
