/*
 * Offers static GDI+ helpers for saving images as JPEG, PNG or BMP, and for checking a file
 * extension against a fixed set of image types. JPEG saving, to a file or a stream, looks up the
 * installed JPEG encoder by MIME type and passes it one quality setting, 90 unless given. The
 * extension set is filled once in the static constructor and is only read afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;

namespace Selnevan.Drawing
{
    /// <summary>
    /// 基于GDI+实现的图片类工具
    /// </summary>
    public static class ImageUtility
    {
        /// <summary>
        /// 接受的图片扩展名列表
        /// </summary>
        static Dictionary<string, bool> extensions;

        /// <summary>
        /// The keys are lowercase and start with a dot, which is the form IsImageExtension
        /// normalizes to before it looks one up. ".tiff" is not among them.
        /// </summary>
        static ImageUtility()
        {
            extensions = new Dictionary<string, bool>();
            extensions.Add(".jpg", true);
            extensions.Add(".jpeg", true);
            extensions.Add(".png", true);
            extensions.Add(".gif", true);
            extensions.Add(".bmp", true);
            extensions.Add(".tif", true);
        }

        /// <summary>
        /// 将图像保存为Jpeg文件
        /// </summary>
        /// <param name="image"></param>
        /// <param name="filename"></param>
        public static void SaveAsJpeg(Image image, string filename)
        {
            // The same default quality of 90 is used for both the file and stream overloads.
            SaveAsJpeg(image, filename, 90);
        }

        public static void SaveAsJpeg(Image image, Stream stream)
        {
            SaveAsJpeg(image, stream, 90);
        }

        /// <summary>
        /// 将图像保存为带质量单位的Jpeg文件
        /// </summary>
        /// <param name="image"></param>
        /// <param name="filename"></param>
        /// <param name="quality"></param>
        public static void SaveAsJpeg(Image image, string filename, int quality)
        {
            // The int quality goes to the long overload of EncoderParameter; one parameter fills
            // the single slot allocated below.
            EncoderParameter p = new EncoderParameter(Encoder.Quality, quality);
            EncoderParameters ps = new EncoderParameters(1);
            ps.Param[0] = p;
            image.Save(filename, GetImageCodecInfo("image/jpeg"), ps);
        }

        /// <summary>
        /// 将图像以带质量单位的Jpeg格式写入流
        /// </summary>
        /// <param name="image"></param>
        /// <param name="stream"></param>
        /// <param name="quality"></param>
        public static void SaveAsJpeg(Image image, Stream stream, int quality)
        {
            EncoderParameter p = new EncoderParameter(Encoder.Quality, quality);
            EncoderParameters ps = new EncoderParameters(1);
            ps.Param[0] = p;
            image.Save(stream, GetImageCodecInfo("image/jpeg"), ps);
        }

        /// <summary>
        /// 将图像保存为Png文件
        /// </summary>
        /// <param name="image"></param>
        /// <param name="filename"></param>
        public static void SaveAsPng(Image image, string filename)
        {
            image.Save(filename, ImageFormat.Png);
        }

        /// <summary>
        /// 将图像保存为Bmp文件
        /// </summary>
        /// <param name="image"></param>
        /// <param name="filename"></param>
        public static void SaveAsBmp(Image image, string filename)
        {
            image.Save(filename, ImageFormat.Bmp);
        }
        /// <summary>
        /// 获取图片扩展名的编码信息
        /// </summary>
        /// <param name="mimeType"></param>
        /// <returns></returns>
        private static ImageCodecInfo GetImageCodecInfo(string mimeType)
        {
            // Scans the installed encoders in order and returns the first whose MimeType equals
            // the argument in a case-sensitive ordinal compare, or null if none match.
            ImageCodecInfo[] info = ImageCodecInfo.GetImageEncoders();
            foreach (ImageCodecInfo ici in info)
            {
                if (ici.MimeType == mimeType)
                    return ici;
            }
            return null;
        }

        public static bool IsImageExtension(string extension)
        {
            // "PNG" becomes ".PNG" and then ".png", so it returns true, while "tiff" becomes
            // ".tiff" and returns false.
            if (!extension.StartsWith("."))
                extension = "." + extension;
            bool exists = extensions.ContainsKey(extension.ToLower());
            return exists;
        }

    }
}
