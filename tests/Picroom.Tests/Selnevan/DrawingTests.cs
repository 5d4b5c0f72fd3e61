/*
 * Checks the output sizes of the Thumbnail helpers and which part of the source each keeps. The
 * size tests use blank bitmaps. The crop tests use Picture, a red image with a blue vertical band
 * over its middle half, so one sampled pixel shows which region was copied. AssertSize disposes
 * each result after checking it.
 */
using System.Drawing;
using Selnevan.Drawing;
using Xunit;

namespace Picroom.Tests.Selnevan
{
    public class DrawingTests
    {
        /// <summary>
        /// For width 400 the band covers x 100 to 299, leaving a red quarter on each side.
        /// </summary>
        static Bitmap Picture(int width, int height)
        {
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.Red);
                g.FillRectangle(Brushes.Blue, width / 4, 0, width / 2, height);
            }
            return bitmap;
        }

        static void AssertSize(int width, int height, Image image)
        {
            using (image)
                Assert.Equal(new Size(width, height), image.Size);
        }

        /// <summary>
        /// In a 200x200 box, 800x600 scales by 0.25 to 200x150, and 300x900 scales by 200/900, so
        /// 66.67 is truncated to 66; 100x50 already fits and is not enlarged.
        /// </summary>
        [Theory]
        [InlineData(800, 600, 200, 150)]
        [InlineData(100, 400, 50, 200)]
        [InlineData(300, 900, 66, 200)]
        [InlineData(100, 50, 100, 50)]
        public void MakeThumbFitsBoxKeepingRatioWithoutEnlarging(int width, int height, int thumbWidth, int thumbHeight)
        {
            using (Bitmap source = new Bitmap(width, height))
                AssertSize(thumbWidth, thumbHeight, Thumbnail.MakeThumb(source, 200, 200));
        }

        [Fact]
        public void MakeThumbByWidthOrHeightShrinksOnlyThatSide()
        {
            using (Bitmap wide = new Bitmap(1000, 750))
            using (Bitmap tall = new Bitmap(750, 1000))
            {
                // 750 * 250/1000 = 187.5, truncated to 187; a target larger than the source gives
                // back the original size.
                AssertSize(250, 187, Thumbnail.MakeThumbByWidth(wide, 250));
                AssertSize(1000, 750, Thumbnail.MakeThumbByWidth(wide, 2000));
                AssertSize(187, 250, Thumbnail.MakeThumbByHeight(tall, 250));
                AssertSize(750, 1000, Thumbnail.MakeThumbByHeight(tall, 2000));
            }
        }

        [Fact]
        public void MakeSquareScalesTheCentredSquare()
        {
            // The centred 200x200 square of a 400x200 source lies wholly inside the blue band, so
            // pixels near both edges of the 40x40 result are blue.
            using (Bitmap source = Picture(400, 200))
            using (Bitmap square = (Bitmap)Thumbnail.MakeSquare(source, 40))
            {
                Assert.Equal(new Size(40, 40), square.Size);
                Assert.Equal(Color.Blue.ToArgb(), square.GetPixel(2, 20).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), square.GetPixel(37, 20).ToArgb());
            }
        }

        [Fact]
        public void ClipStretchesTheRectangleToTheGivenSize()
        {
            // The rectangle from x 0 to 99 is the red left quarter, so its centre stays red after
            // stretching to 300x30.
            using (Bitmap source = Picture(400, 200))
            using (Bitmap clip = (Bitmap)Thumbnail.Clip(source, new Rectangle(0, 0, 100, 200), 300, 30))
            {
                Assert.Equal(new Size(300, 30), clip.Size);
                Assert.Equal(Color.Red.ToArgb(), clip.GetPixel(150, 15).ToArgb());
            }
        }

        /// <summary>
        /// At ratio 2:1, 400x100 is limited by its height to 200x100, 100x400 by its width to
        /// 100x50, and 300x150 already matches.
        /// </summary>
        [Theory]
        [InlineData(400, 100, 200, 100)]
        [InlineData(100, 400, 100, 50)]
        [InlineData(300, 150, 300, 150)]
        public void GetScaleSizeGivesLargestRegionOfTargetRatio(int width, int height, int scaledWidth, int scaledHeight)
        {
            Assert.Equal(new Size(scaledWidth, scaledHeight), Thumbnail.GetScaleSize(width, height, 2, 1));
        }
    }
}
