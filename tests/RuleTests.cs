using System;
using System.Drawing;
using Xunit;

namespace LaserCarver.Tests
{
    /// <summary>
    /// The rules the jobs rest on: the language table and LaserImage's conversions.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void Languages_EveryRowHasAnEntryForEachCaption()
        {
            Assert.All(Language.Languages, row => Assert.Equal(Language.Languages[0].Length, row.Length));
        }

        [Theory]
        [InlineData(1000, 500, 400, 200)]
        [InlineData(500, 1000, 200, 400)]
        [InlineData(100, 50, 100, 50)]
        public void ToEqualSmall_ShrinksOnlyLongerSideToBound(int width, int height, int expectedWidth, int expectedHeight)
        {
            LaserImage image = new LaserImage(new Size(width, height));
            image.ToEqualSmall(400);
            Assert.Equal(new Size(expectedWidth, expectedHeight), image.Image.Size);
        }

        [Fact]
        public void ToBW_LeavesOneLevelPictureAsItIs()
        {
            LaserImage image = new LaserImage(new Size(40, 40));
            image.ToClear(Color.White);
            image.ToBW();
            Assert.Equal(0, FormDriver.DarkPixels(image.Image, new Rectangle(0, 0, 40, 40)));
        }

        [Fact]
        public void ToTremble_LeavesOnlyBlackAndWhiteAndKeepsLightPixelsWhite()
        {
            Bitmap picture = new Bitmap(64, 32);
            for (int x = 0; x < 64; x++)
                for (int y = 0; y < 32; y++)
                {
                    // The light half lies below the brightest level, so without the rule it
                    // would carry error; the black last column passes none into the next row.
                    int level = x < 32 ? 235 : x == 32 ? 250 : x < 63 ? (x - 33) * 6 : 0;
                    picture.SetPixel(x, y, Color.FromArgb(level, level, level));
                }
            LaserImage image = new LaserImage(picture);
            image.ToTremble();

            Bitmap result = new Bitmap(image.Image);
            for (int x = 0; x < 64; x++)
                for (int y = 0; y < 32; y++)
                {
                    int level = result.GetPixel(x, y).R;
                    Assert.True(level == 0 || level == 255);
                    if (x < 32)
                        Assert.Equal(255, level);
                }
        }

        [Fact]
        public void To8bppImage_WeighsRedGreenAndBlueAsLuminance()
        {
            Bitmap picture = new Bitmap(3, 1);
            picture.SetPixel(0, 0, Color.Red);
            picture.SetPixel(1, 0, Color.Lime);
            picture.SetPixel(2, 0, Color.Blue);
            LaserImage image = new LaserImage(picture);
            image.To8bppImage();

            Bitmap result = new Bitmap(image.Image);
            Assert.Equal(new byte[] { 76, 150, 29 }, new[] { result.GetPixel(0, 0).R, result.GetPixel(1, 0).R, result.GetPixel(2, 0).R });
        }

        [Fact]
        public void To1bppImage_SetsBitOnlyForWhite()
        {
            Bitmap picture = new Bitmap(8, 1);
            int[] levels = { 255, 255, 254, 254, 0, 0, 255, 255 };
            for (int x = 0; x < 8; x++)
                picture.SetPixel(x, 0, Color.FromArgb(levels[x], levels[x], levels[x]));
            LaserImage image = new LaserImage(picture);
            image.To1bppImage();

            byte[] data = image.ToByte();
            Assert.Equal(0xC3, data[BitConverter.ToInt32(data, 10)]);
        }
    }
}
