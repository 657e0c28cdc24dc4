/*
 * Checks how GameOver judges a board given as three strings of three cells: the winner, the kind
 * of win, and the cell two winning lines share.
 */
using System.Drawing;
using Xunit;

namespace TicTacToe.Tests {
    public class testRules {
        [Fact]
        public void GameOver_JudgesWinsDrawsAndDoubleWins() {
            new classRebuildData();//its lines of three serve GameOver
            // X fills two lines of three, which cross at the corner cell (0,0).
            var cDouble = classTicTacToe_Record.GameOver(new[] { "XXX", "XOO", "XOO" });
            Assert.Equal(classEnumeratedTypes.enuEndGame.ExWin, cDouble.eWinner);
            Assert.Equal(classEnumeratedTypes.enuTypeWin.Multiple, cDouble.eTypeWin);
            Assert.Equal(new Point(0, 0), cDouble.ptUniqueAncestor);

            // A full board still counts as a win when X holds a diagonal.
            var cLastMoveWins = classTicTacToe_Record.GameOver(new[] { "XOX", "OXO", "OXX" });
            Assert.Equal(classEnumeratedTypes.enuEndGame.ExWin, cLastMoveWins.eWinner);
            Assert.Equal(classEnumeratedTypes.enuTypeWin.BS, cLastMoveWins.eTypeWin);

            // A full board with no line of three is a draw.
            var cDraw = classTicTacToe_Record.GameOver(new[] { "XOX", "XOO", "OXX" });
            Assert.Equal(classEnumeratedTypes.enuEndGame.Draw, cDraw.eWinner);

            // Underscores are empty cells, and with no line yet the game is unfinished.
            var cOpen = classTicTacToe_Record.GameOver(new[] { "XO_", "___", "___" });
            Assert.Equal(classEnumeratedTypes.enuEndGame.NotFinished, cOpen.eWinner);
        }
    }
}
