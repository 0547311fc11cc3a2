/*
 * Checks the helper classes directly with small hand-built inputs: colour means and shifts, ranked
 * tile search, free-pixel search, resizing, array sorting and removal, message lookup and the BMP
 * header. Each expected value follows from the numbers given in the test.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace MosariZer.Tests
{
    /// <summary>The rules that the jobs rest on: pixels, sorting, messages and the BMP header.</summary>
    public class RuleTests
    {
        readonly IMG_Manipulation img = new IMG_Manipulation();

        /// <summary>
        /// One-row 24-bit bitmap with the given colours from left to right.
        /// </summary>
        static Bitmap Pixels(params Color[] row)
        {
            var b = new Bitmap(row.Length, 1, PixelFormat.Format24bppRgb);
            for (int x = 0; x < row.Length; x++)
                b.SetPixel(x, 0, row[x]);
            return b;
        }

        [Fact]
        public void MeanColourAndColourShift_ThresholdAndBrightnessOnly()
        {
            // The mean of (10, 20, 30) and (30, 40, 50) is (20, 30, 40), channel by channel.
            Assert.Equal(Color.FromArgb(20, 30, 40), img.GetMeanColor(Pixels(Color.FromArgb(10, 20, 30), Color.FromArgb(30, 40, 50))));

            // Mean (100, 100, 175): red (30 away) and blue (35) move, green (5) is within the threshold
            // 10 and stays, and blue clamps at 255.
            Bitmap shifted = img.ChangeMeanColor(Pixels(Color.FromArgb(100, 100, 100), Color.FromArgb(100, 100, 250)),
                Color.FromArgb(130, 105, 210), false, 10);
            Assert.Equal(Color.FromArgb(130, 100, 135).ToArgb(), shifted.GetPixel(0, 0).ToArgb());
            Assert.Equal(Color.FromArgb(130, 100, 255).ToArgb(), shifted.GetPixel(1, 0).ToArgb());

            // Brightness only: the shifts 30, 0 and -6 average to 8 on every channel.
            Bitmap bright = img.ChangeMeanColor(Pixels(Color.FromArgb(100, 100, 100)), Color.FromArgb(130, 100, 94), true, 0);
            Assert.Equal(Color.FromArgb(108, 108, 108).ToArgb(), bright.GetPixel(0, 0).ToArgb());
        }

        [Fact]
        public void ClosestTileByRankAndClosestFreePixel()
        {
            // Squared distances to (98, 98, 98) are 28812 for black, 12 for both (100, 100, 100)
            // entries and 192 for (90, 90, 90), so rank 0 is index 1, rank 1 the tied index 3 and
            // rank 2 index 2; a tie puts the lower index first.
            Color[] db = { Color.FromArgb(0, 0, 0), Color.FromArgb(100, 100, 100), Color.FromArgb(90, 90, 90), Color.FromArgb(100, 100, 100) };
            Assert.Equal(1, img.FindClosestColorTile(Color.FromArgb(98, 98, 98), 0, db));
            Assert.Equal(3, img.FindClosestColorTile(Color.FromArgb(98, 98, 98), 1, db));
            Assert.Equal(2, img.FindClosestColorTile(Color.FromArgb(98, 98, 98), 2, db));

            Bitmap pic = Pixels(Color.FromArgb(100, 100, 100), Color.FromArgb(0, 0, 0), Color.FromArgb(95, 95, 95));
            var data = pic.LockBits(new Rectangle(0, 0, 3, 1), ImageLockMode.ReadWrite, pic.PixelFormat);
            // The map is indexed x first; 7 marks a taken pixel and -1 a free one.
            int[,] map = { { 7 }, { -1 }, { -1 } };
            object[] found = img.FindClosestColorPixel(data, 1, map, db);
            // Only pixels 1 and 2 are free; against tile 1, colour (100, 100, 100), they lie 30000
            // and 75 away, so the result is x 2, y 0 and distance 75.
            Assert.Equal(new object[] { 2, 0, 3 * 25 }, found);
            map[2, 0] = 7;
            map[1, 0] = 7;
            // With every pixel taken the distance is 256 * 3 * 256 = 196608, above the largest
            // real value 3 * 255 * 255 = 195075.
            Assert.Equal(256 * 3 * 256, img.FindClosestColorPixel(data, 1, map, db)[2]);
            pic.UnlockBits(data);
        }

        [Fact]
        public void ResizeKeepsTheAspect()
        {
            Assert.Equal(new Size(200, 150), img.ResizeImage(new Bitmap(400, 300), 200, "bilinear").Size);
            // 30 by 100 at width 10 gives height 100 * 10 / 30 = 33.3, cut to 33.
            Assert.Equal(new Size(10, 33), img.ResizeImage(new Bitmap(30, 100), 10, "HQ bicubic").Size);
        }

        [Fact]
        public void SortDescendingKeepsTiesAndRemoveElement()
        {
            var gen = new FKT_General();
            // Keys 1, 3, 3, 2 sorted descending carry the values to 11, 12, 13, 10; the two keys
            // of 3 keep their order.
            Assert.Equal(new[] { 11, 12, 13, 10 }, gen.SortArray(new[] { 1, 3, 3, 2 }, new[] { 10, 11, 12, 13 }, true));
            Assert.Equal(new[] { "a", "c" }, gen.RemoveElementFromArray(new[] { "a", "b", "c" }, 1));
            Assert.Equal(new[] { "a", "b" }, gen.RemoveElementFromArray(new[] { "a", "b", "c" }, 2));
        }

        [Fact]
        public void GetMessage_FillsMarkersInOrder()
        {
            string file = Path.Combine(Ui.Dir(), "t.lang");
            // G and M lines form two message lists with the texts of each language after the # and
            // split by ;, and the leading # line takes no index.
            File.WriteAllLines(file, new[] { "# test", "G#$ von $;$ of $", "M#eins;one", "M#$ bis $ fehlt;$ to $ missing" });
            var gui = new GUI();
            Assert.True(gui.LoadMessages(file));
            // True picks the G list, then come language and entry; each $ takes the next value.
            Assert.Equal("3 of 7", gui.GetMessage(true, 1, 0, new object[] { 3, 7 }));
            // With one value only the first $ is filled and the second stays.
            Assert.Equal("a bis $ fehlt", gui.GetMessage(false, 0, 1, new object[] { "a" }));
            Assert.Equal("one", gui.GetMessage(false, 1, 0, null));
        }

        [Fact]
        public void BitmapHeader_54BytesTopDown32Bit()
        {
            // A 14-byte file header and a 40-byte info header: BM, file size at 2, pixel offset 54
            // at 10, width at 18, negative height at 22 for top-down rows, one plane and 32 bits
            // per pixel.
            byte[] h = new IMG_bmpHeader().BitmapHeader(200, 150);
            Assert.Equal(54, h.Length);
            Assert.Equal((byte)'B', h[0]);
            Assert.Equal((byte)'M', h[1]);
            Assert.Equal(54u + 200 * 150 * 4, BitConverter.ToUInt32(h, 2));
            Assert.Equal(54u, BitConverter.ToUInt32(h, 10));
            Assert.Equal(40u, BitConverter.ToUInt32(h, 14));
            Assert.Equal(200, BitConverter.ToInt32(h, 18));
            Assert.Equal(-150, BitConverter.ToInt32(h, 22));
            Assert.Equal(1, BitConverter.ToUInt16(h, 26));
            Assert.Equal(32, BitConverter.ToUInt16(h, 28));
            // 200 megapixels: the size must not wrap.
            Assert.Equal(54u + 800000000u, BitConverter.ToUInt32(new IMG_bmpHeader().BitmapHeader(20000, 10000), 2));
        }
    }
}
