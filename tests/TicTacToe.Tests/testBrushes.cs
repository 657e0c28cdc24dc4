/*
 * Checks that cBrushes.Search matches colour names in any case and returns the stock brush, and
 * that unknown names, Color.Empty and unnamed ARGB colours give null.
 */
using System.Drawing;
using Xunit;

namespace TicTacToe.Tests {
    public class testBrushes {
        [Fact]
        public void Search_FindsAColourByNameInAnyCase_NullForNoColour() {
            new cBrushes();
            Assert.Same(Brushes.MistyRose, cBrushes.Search("MistyRose").brush);
            Assert.Same(Brushes.MistyRose, cBrushes.Search("mistyrose").brush);
            Assert.Same(Brushes.Red, cBrushes.fromColor(Color.Red));
            Assert.Null(cBrushes.Search("Nocolour"));
            Assert.Null(cBrushes.fromColor(Color.Empty));
            Assert.Null(cBrushes.fromColor(Color.FromArgb(1, 2, 3)));
        }
    }
}
