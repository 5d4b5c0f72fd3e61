/*
 * Scales and crops GDI+ images with high-quality bicubic drawing. MakeThumb, MakeThumbByWidth and
 * MakeThumbByHeight shrink an image to fit limits while keeping its aspect ratio, and none of them
 * enlarge it. MakeSquare center-crops to a square through Clip, which stretches any source
 * rectangle onto a new bitmap. GetScaleSize computes only a size. Every drawing method returns a
 * new Bitmap that the caller must dispose, and the source image is left unchanged.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Selnevan.Drawing
{
    /// <summary>
    /// 缩略图类
    /// </summary>
    public static class Thumbnail
    {
        /// <summary>
        /// 生成正方形缩略图
        /// </summary>
        public static Image MakeSquare(Image image, int side)
        {
            // 截取成长宽相等的图像
            int side2 = image.Width < image.Height ? image.Width : image.Height;
            // Takes a centered square of the shorter side and scales it to side×side. For a
            // 300×200 image, the square is 200×200 starting at (50, 0).
            Image clipImage = Clip(image, new Rectangle((image.Width - side2) / 2, (image.Height - side2) / 2, side2, side2), side, side);
            return clipImage;
        }

        /// <summary>
        /// 根据宽高生成缩略图，不失真
        /// </summary>
        public static Image MakeThumb(Image image, int width, int height)
        {
            // Each limit is checked in turn and the scale is recomputed from the original size. An
            // 800×600 image in a 200×200 box becomes 200×150. A 600×1200 image first becomes
            // 200×400, then 100×200.
            int imageWidth = image.Width, imageHeight = image.Height;
            if (imageWidth > width)
            {
                imageWidth = width;
                imageHeight = (int)(image.Height * ((float)width / (float)image.Width));
            }
            if (imageHeight > height)
            {
                imageHeight = height;
                imageWidth = (int)(image.Width * ((float)height / (float)image.Height));
            }

            // The bitmap has the scaled size, not width×height, so there is no padding.
            Image newImage = new Bitmap(imageWidth, imageHeight);
            Rectangle rect = new Rectangle(0, 0, width, height);

            using (Graphics graphics = Graphics.FromImage(newImage))
            {
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(image,
                    new Rectangle(0, 0, imageWidth, imageHeight),
                    new Rectangle(0, 0, image.Width, image.Height),
                    GraphicsUnit.Pixel);
            }

            return newImage;
        }

        /// <summary>
        /// 根据宽生成缩略图，不失真
        /// </summary>
        public static Image MakeThumbByWidth(Image image, int width)
        {
            // Only the width is capped. The height follows the same ratio and can be any size.
            int imageWidth = image.Width, imageHeight = image.Height;
            if (imageWidth > width)
            {
                imageWidth = width;
                imageHeight = (int)(image.Height * ((float)width / (float)image.Width));
            }
            Image newImage = new Bitmap(imageWidth, imageHeight);

            using (Graphics graphics = Graphics.FromImage(newImage))
            {
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(image,
                    new Rectangle(0, 0, imageWidth, imageHeight),
                    new Rectangle(0, 0, image.Width, image.Height),
                    GraphicsUnit.Pixel);
            }

            return newImage;
        }

        /// <summary>
        /// 根据高生成缩略图，不失真
        /// </summary>
        public static Image MakeThumbByHeight(Image image, int height)
        {
            // Only the height is capped. The width follows the same ratio.
            int imageWidth = image.Width, imageHeight = image.Height;
            if (imageHeight > height)
            {
                imageHeight = height;
                imageWidth = (int)(image.Width * ((float)height / (float)image.Height));
            }
            Image newImage = new Bitmap(imageWidth, imageHeight);

            using (Graphics graphics = Graphics.FromImage(newImage))
            {
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(image,
                    new Rectangle(0, 0, imageWidth, imageHeight),
                    new Rectangle(0, 0, image.Width, image.Height),
                    GraphicsUnit.Pixel);
            }

            return newImage;
        }

        /// <summary>
        /// 截取图像中指定的部分
        /// </summary>
        public static Image Clip(Image imgSrc, Rectangle rect, int width, int height)
        {
            // The source rectangle is stretched over the whole width×height, so a rectangle with a
            // different aspect ratio is distorted.
            Image imageResult = new Bitmap(width, height);

            Rectangle rect0 = new Rectangle(0, 0, width, height);

            using (Graphics graphics = Graphics.FromImage(imageResult))
            {
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                // The rectangle is given in source pixels.
                graphics.DrawImage(imgSrc, rect0, rect.X, rect.Y, rect.Width, rect.Height, GraphicsUnit.Pixel);
            }

            return imageResult;
        }

        /// <summary>
        /// 计算缩略图尺寸
        /// </summary>
        public static Size GetScaleSize(int srcWidth, int srcHeight, int destWidth, int destHeight)
        {
            // 计算缩放比例
            Size size = new Size();
            // Returns the largest region of the source with the target's aspect ratio, in source
            // pixels. For a 400×200 source and a 100×100 target, the ratio is 2 > 1, so the result
            // is 200×200.
            if ((float)srcWidth / (float)srcHeight > (float)destWidth / (float)destHeight)
            {
                // 如果图片比目标更宽，以高为基准
                size.Height = srcHeight;
                size.Width = (int)((float)srcHeight / destHeight * destWidth);
            }
            else if ((float)srcWidth / (float)srcHeight < (float)destWidth / (float)destHeight)
            {
                // 如果图片比目标更高，以宽为基准
                size.Width = srcWidth;
                // For a 200×400 source and a 200×100 target, the ratio is 0.5 < 2, so the width
                // stays 200 and the height becomes 200/200×100 = 100.
                size.Height = (int)((float)srcWidth / destWidth * destHeight);
            }
            else
            {
                // 如果宽高比相同，正常输出
                size.Width = srcWidth;
                size.Height = srcHeight;
            }
            return size;
        }
    }
}
