/*
 * Carries the result of judging a board: who won, or whether it is drawn or unfinished, which line
 * won, and for a double win the shared cell. A new instance means unfinished, no line, and point
 * (-1, -1).
 */
using System;
using System.Drawing;

namespace TicTacToe
{
    public class classTypeEndGame
    {
        public classEnumeratedTypes.enuEndGame  eWinner;
        public classEnumeratedTypes.enuTypeWin  eTypeWin;
        public Point                            ptUniqueAncestor = new Point(-1, -1);

        public classTypeEndGame()
        {
            eWinner  = classEnumeratedTypes.enuEndGame.NotFinished;
            eTypeWin = classEnumeratedTypes.enuTypeWin._numTypeWin;
        }
        public classEnumeratedTypes.enuTypeWin getTypeFromString(string strTypeWin)
        {
            for (int j = 0; j < (int)classEnumeratedTypes.enuTypeWin._numTypeWin; j++)
            {
                // Compares case-sensitively with the names of enuTypeWin values 0 to 8; a string
                // matching none of them returns _numTypeWin.
                if (String.Compare(strTypeWin, ((classEnumeratedTypes.enuTypeWin)j).ToString()) == 0) // Compare with all types of wins
                {
                    return (classEnumeratedTypes.enuTypeWin)j;
                }
            }
            // Either a bug or a draw has occurred
            return classEnumeratedTypes.enuTypeWin._numTypeWin;
        }
    }
}
