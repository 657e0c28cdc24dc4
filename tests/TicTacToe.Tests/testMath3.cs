/*
 * Tests the skewed random pick and the rotated-image helpers of classGraphics. The random test
 * counts how often the minimum comes up at a high and at a low value. The image tests use a 40×40
 * white bitmap with a 20×6 red bar in the middle: one rotates it a quarter turn, the other saves a
 * set of rotations and reloads it.
 */
using System;
using System.Drawing;
using System.IO;
using Xunit;

namespace TicTacToe.Tests {
    public class testMath3 {
        [Fact]
        public void GraduatedInt_HighValueLandsOnMinMoreOften_NeverOutside() {
            var cRnd = new classMath3.classRandom();
            int intMinAtHigh = 0, intMinAtLow = 0;
            for (int i = 0; i < 2000; i++) {
                int intHigh = cRnd.getGraduatedInt(2, 6, 90, 6), intLow = cRnd.getGraduatedInt(2, 6, 0, 6);
                Assert.InRange(intHigh, 2, 6);
                Assert.InRange(intLow, 2, 6);
                if (intHigh == 2) intMinAtHigh++;
                if (intLow == 2) intMinAtLow++;
            }
            // At value 90 the exponent is 6.4, so min (the lowest fifth of the range) comes up
            // when u^6.4 < 0.2, about 78% of draws, against 20% at value 0. Over 2000 draws this
            // makes a chance failure rare.
            Assert.True(intMinAtHigh > 2 * intMinAtLow, intMinAtHigh + " vs " + intMinAtLow);
        }

        static Bitmap Bar() {
            var bmp = new Bitmap(40, 40);
            using (Graphics g = Graphics.FromImage(bmp)) {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Red, 10, 17, 20, 6);
            }
            return bmp;
        }

        [Fact]
        public void RotateImage_QuarterTurnSwapsWidthAndHeight_KeepsColour() {
            new classGraphics();
            var cRotated = new classGraphics.classRotatedImages(Bar());
            Bitmap bmp = cRotated.rotateImage(Bar(), Math.PI / 2, Color.White);
            // The ranges expect a result about the turned bar's size, 6 by 20, rather than the 40
            // by 40 canvas, with one pixel of rounding allowed.
            Assert.InRange(bmp.Width, 5, 6);
            Assert.InRange(bmp.Height, 19, 20);
            Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(bmp.Width / 2, bmp.Height / 2).ToArgb());
        }

        [Fact]
        public void RotatedImages_SaveThenLoad_GivesSameNameCountAndPixels() {
            testBoard.NewFolder();
            new classGraphics();
            // This builds two stored images under the name bar.
            var cSaved = new classGraphics.classRotatedImages("bar", Bar(), 2);
            cSaved.save("bar.rif");
            // The object is loaded under a different name, so a matching ImageName proves the name
            // came from the file.
            var cLoaded = new classGraphics.classRotatedImages("other");
            cLoaded.load("bar.rif");
            Assert.Equal("bar", cLoaded.ImageName);
            Assert.Equal(cSaved.Images.Count, cLoaded.Images.Count);
            for (int i = 0; i < cSaved.Images.Count; i++)
                for (int x = 0; x < cSaved.Image(i).Width; x++)
                    for (int y = 0; y < cSaved.Image(i).Height; y++)
                        Assert.Equal(cSaved.Image(i).GetPixel(x, y), cLoaded.Image(i).GetPixel(x, y));
        }
    }
}
