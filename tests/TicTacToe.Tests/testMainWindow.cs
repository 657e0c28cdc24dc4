/*
 * Tests the main window against one table, built once per class by the builtTable fixture in a
 * temp folder. Each test restarts the game window in that folder from the late start board, and
 * the restart must not trigger a rebuild. Helpers reach private fields, menu items and protected
 * mouse handlers by name through reflection. Dispose stops both delay timers so that no tick lands
 * on a disposed form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TicTacToe;
using Xunit;

namespace TicTacToe.Tests {
    public class builtTable {
        public string strDir;
        public builtTable() {
            strDir = testBoard.NewFolder();
            testBoard.Built();
        }
    }

    public class testMainWindow : IClassFixture<builtTable>, IDisposable {
        formTicTacToe frm;

        public testMainWindow(builtTable table) {
            // Other test classes change the current folder, so the table's folder is set again
            // before starting.
            Directory.SetCurrentDirectory(table.strDir);
            frm = testBoard.Start();
            Assert.False(frm.bolRebuildingData);
        }

        public void Dispose() {
            testBoard.Get<Timer>(frm, "tmrAI_Delay").Stop();
            testBoard.Get<Timer>(frm, "tmrNewGame_Delay").Stop();
            frm.Dispose();
        }

        classTicTacToe_Record Game() {
            return testBoard.Get<classTicTacToe_Record>(frm, "cGame");
        }

        void Menu(string strName) {
            ((ToolStripMenuItem)frm.MainMenuStrip.Items[0]).DropDownItems[strName].PerformClick();
        }

        void ClickSquare(int intCol, int intRow) {
            var pic = (PictureBox)frm.Controls["picMain"];
            // Squares are a third of the picture's shorter side, and each click lands in the
            // centre of a square.
            int iDiv = Math.Min(pic.Width, pic.Height) / 3;
            int x = intCol * iDiv + iDiv / 2, y = intRow * iDiv + iDiv / 2;
            // A move is raised before the click, in the same order a real pointer would produce.
            testBoard.Raise(pic, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, x, y, 0));
            testBoard.Raise(pic, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        classCK_Objects.classGraphical_HSlider SliderEx() {
            return frm.Controls.OfType<classCK_Objects.classGraphical_HSlider>().First();
        }

        static void Press(classCK_Objects.classGraphical_HSlider ghs, double dblScale) {
            testBoard.Raise(ghs, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, (int)(ghs.Width * dblScale), ghs.Height / 2, 0));
        }

        static int CountPixels(Bitmap bmp, Color clr) {
            int n = 0;
            for (int x = 0; x < bmp.Width; x++)
                for (int y = 0; y < bmp.Height; y++)
                    if (bmp.GetPixel(x, y).ToArgb() == clr.ToArgb()) n++;
            return n;
        }

        [Fact]
        public void Play_ComputersPlayAGameToItsEnd() {
            Menu("mnuFile_Play");
            // The test waits up to 20 seconds for the computers to finish. The stored result must
            // match a fresh GameOver on the final board.
            testBoard.Pump(() => Game().cTypeEndGame.eWinner != classEnumeratedTypes.enuEndGame.NotFinished, 20);
            Assert.Equal(Game().cTypeEndGame.eWinner, classTicTacToe_Record.GameOver(Game().State).eWinner);
            Assert.NotNull(((PictureBox)frm.Controls["picMain"]).Image);
        }

        [Fact]
        public void PlayerClick_MovesOnAFreeSquareOnly() {
            // Clicking the label on the first slider switches X to a human player, which the label
            // text confirms.
            var lblEx = (classBooleanLabel)SliderEx().Controls[0];
            testBoard.Raise(lblEx, "OnClick", EventArgs.Empty);
            Assert.Equal("Player", lblEx.Text);
            Menu("mnuFile_Play");
            var cStart = Game();

            // (1,0) holds an O on the start board, so the click is ignored and the game object is
            // unchanged.
            ClickSquare(1, 0);
            Assert.Same(cStart, Game());

            // (2,2) completes X's right column, so this move wins.
            ClickSquare(2, 2);
            Assert.Equal(new[] { "XOX", "OOX", "__X" }, Game().State);
            Assert.Equal(classEnumeratedTypes.enuEndGame.ExWin, Game().cTypeEndGame.eWinner);
        }

        [Fact]
        public void Exit_ClosesTheWindow() {
            Menu("mnuFile_Exit");
            Assert.True(frm.IsDisposed);
        }

        [Fact]
        public void Slider_PressSetsTheIQ_AboveNinetyTheComputerTakesABestMove() {
            var ghs = SliderEx();
            // The graph colour is taken from its top-left pixel, and the filled area is measured
            // by counting pixels of that colour.
            Color clrGraph = ghs.bmpBackground_Graph.GetPixel(0, 0);
            Press(ghs, ghs.Slider_Scale_Left);
            Assert.Equal(ghs.Min, ghs.Value);
            int intFilledAtMin = CountPixels((Bitmap)ghs.Image, clrGraph);
            Press(ghs, ghs.Slider_Scale_Right);
            Assert.Equal(ghs.Max, ghs.Value);
            // At the right end, more than a further column of graph-coloured pixels (one Height)
            // must be filled than at the left end.
            Assert.True(CountPixels((Bitmap)ghs.Image, clrGraph) > intFilledAtMin + ghs.Height);

            for (int i = 0; i < 20; i++) {
                // Clearing cGame makes PlayAI start again from the start board. Each of twenty
                // runs at top IQ must take the winning square (2,2).
                frm.GetType().GetField("cGame", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(frm, null);
                frm.GetType().GetMethod("PlayAI", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(frm, null);
                Assert.Equal("__X", Game().State[2]);
            }
        }
    }
}
