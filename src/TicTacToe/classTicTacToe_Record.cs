/*
 * Holds one noughts-and-crosses board as three row strings of three characters, with '_' for an
 * empty cell, plus link tables and the last player to move. Static helpers work on such a board:
 * getUniqueID turns it into a base-3 number, NextPlayer flips turns, and GameOver judges it as
 * won, drawn or unfinished and names the winning line. When two lines win at once, GameOver looks
 * up each line's cells in classRebuildData.lstGameEndPoints and reports the cell they share.
 * GameOver writes nothing into a record, so a record's cTypeEndGame keeps its defaults until
 * something assigns it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TicTacToe
{
    public class classTicTacToe_Record
    {
        private int _intID = 0;
        /// <summary>
        /// Indexed State[row][column]: GameOver reads state[h][0..2] as a row and state[0..2][v] as
        /// a column.
        /// </summary>
        public string[]          State = new string[3];
        public classTypeEndGame  cTypeEndGame = new classTypeEndGame();
        /// <summary>
        /// Descendants, Ancestors and Moves start at -1 in every slot, and nothing in this class
        /// writes them.
        /// </summary>
        public int[,]			 Descendants = new int[3, 3] { { -1, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 } };
        public int[,]			 Ancestors = new int[3, 3] { { -1, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 } };
        public int[,,]			 Moves = new int[3, 3, 3] {
                                    { { -1, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 } },
                                    { { -1, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 } },
                                    { { -1, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 } } } ;
        private char _chrPlayer = 'X';                  // Last Player to add a character: 'X' or 'O'
        /// <summary>
        /// Kept in step with _chrPlayer by the chrPlayer setter, and starts as Ex to match the
        /// initial 'X'.
        /// </summary>
        private classEnumeratedTypes.enuPlayer _ePlayer	= classEnumeratedTypes.enuPlayer.Ex;

        // ==================
        // Constructor
        // ==================
        public classTicTacToe_Record()
        {
            // Each row starts as three '_' characters, the empty mark that GameOver counts when
            // testing for a draw.
            for (int j = 0; j < 3; j++)
                State[j] = "___";
        }
        public classTicTacToe_Record(string[] state)
        {
            // Keeps the caller's array itself rather than a copy, so later changes to that array
            // show up in State.
            State = state;
        }

        // =====================
        // Properties
        // =====================
        public int ID { get { return _intID; } set { _intID = value; } }
        public char chrPlayer
        {
            get { return _chrPlayer; }
            set
            {
                _chrPlayer = value;
                // Any character other than 'X', including '_', maps to Oh.
                _ePlayer   = (_chrPlayer == 'X') ? classEnumeratedTypes.enuPlayer.Ex : classEnumeratedTypes.enuPlayer.Oh;
            }
        }
        public classEnumeratedTypes.enuPlayer ePlayer { get { return _ePlayer; } }

        // =====================
        // public Methods
        // =====================
        public static char NextPlayer(char chrLastPlayer)
        {
            if (chrLastPlayer == 'X')
                return 'O';
            else if (chrLastPlayer == 'O')
                return 'X';
            else
            {
                // Any character besides 'X' or 'O' shows a message box and returns the empty mark
                // '_'.
                MessageBox.Show("NextPlayer() input failure");
                return '_';
            }
        }
        public static classEnumeratedTypes.enuPlayer NextPlayer(classEnumeratedTypes.enuPlayer ePlayer)
        {
            // Unlike the char overload, an input that is neither Ex nor Oh returns Empty without a
            // message.
            if (ePlayer == classEnumeratedTypes.enuPlayer.Ex)
                return classEnumeratedTypes.enuPlayer.Oh;
            else if (ePlayer == classEnumeratedTypes.enuPlayer.Oh)
                return classEnumeratedTypes.enuPlayer.Ex;
            else // non-player
                return classEnumeratedTypes.enuPlayer.Empty;
        }

        /// <summary>
        /// Reads the nine cells row by row as base-3 digits (empty 0, 'X' 1, 'O' 2), with the first
        /// cell of State[0] as the lowest digit, so boards of these marks get distinct numbers from
        /// 0 to 19682; any other character counts as 0. Example: rows "X__", "_O_", "___" give
        /// 1·3^0 + 2·3^4 = 1 + 162 = 163.
        /// </summary>
        public static int getUniqueID(string[] State)
        {
            if (State.Length != 3) MessageBox.Show("Error: state incorrectly defined.");

            int intID = 0;
            // Runs 0 to 8 across both loops, giving each cell its own power of three.
            int dim2Counter = 0;

            for (int dim1 = 0; dim1 < 3; dim1++)
            {
                for (int dim2 = 0; dim2 <3; dim2++)     // Each character in the dimension-1 element
                {
                    int intCharID = 0;

                    if (State[dim1][dim2] == 'X') intCharID = 1;
                    if (State[dim1][dim2] == 'O') intCharID = 2;

                    intID = intID + intCharID * (int)Math.Pow(3.0, dim2Counter++);
                }
            }
            return intID;
        }
        /// <summary>
        /// Counts empty cells, tests the three rows, three columns and both diagonals for three
        /// equal 'X' or 'O', and collects every winning line in lstEnuTypeWin. eWinner ends as the
        /// owner of the last line found; eTypeWin ends as the single line, Multiple, or _numTypeWin
        /// for a draw or an unfinished board.
        /// </summary>
        public static classTypeEndGame GameOver(string[] state)
        {
            classTypeEndGame cTypeEndGame = new classTypeEndGame();
            List<classEnumeratedTypes.enuTypeWin> lstEnuTypeWin = new List<classEnumeratedTypes.enuTypeWin>();
            cTypeEndGame.eWinner = classEnumeratedTypes.enuEndGame.NotFinished;


            bool bolExWins = false;
            bool bolOhWins = false;
            // Counted over all nine cells before the line checks; a draw needs this to be zero.
            int intNumEmptyCells = 0;

            // Is the game over by being a DRAW?
            for (int s1 = 0; s1 < 3; s1++)
                for (int si = 0; si < 3; si++)
                    if (state[si][s1] == '_') intNumEmptyCells++;

            // Check Horizontals
            for (int h = 0; h < 3; h++)
            {
                bolExWins = (state[h][0] == state[h][1] && state[h][0] == state[h][2] && state[h][0] == 'X');
                bolOhWins = (state[h][0] == state[h][1] && state[h][0] == state[h][2] && state[h][0] == 'O');

                // A winning row is named "H1" to "H3" and turned into an enuTypeWin by name; each
                // later winning line overwrites eWinner.
                if (bolExWins | bolOhWins)
                {
                    string strTypeWin = "H" + (h + 1).ToString();       // Horizontal row win 'H1', 'H2' or 'H3'
                    cTypeEndGame.eTypeWin = cTypeEndGame.getTypeFromString(strTypeWin);
                    cTypeEndGame.eWinner = (bolExWins) ? classEnumeratedTypes.enuEndGame.ExWin : classEnumeratedTypes.enuEndGame.OhWin;
                    lstEnuTypeWin.Add(cTypeEndGame.eTypeWin);
                }
            }
            // Check Verticals
            for (int v = 0; v < 3; v++)
            {
                bolExWins = (state[0][v] == state[1][v] && state[0][v] == state[2][v] && state[0][v] == 'X');
                bolOhWins = (state[0][v] == state[1][v] && state[0][v] == state[2][v] && state[0][v] == 'O');

                if (bolExWins | bolOhWins)
                {
                    string strTypeWin = "V" + (v + 1).ToString();       // Vertical row win 'V1', 'V2' or 'V3'
                    cTypeEndGame.eTypeWin = cTypeEndGame.getTypeFromString(strTypeWin);
                    lstEnuTypeWin.Add(cTypeEndGame.eTypeWin);
                    cTypeEndGame.eWinner = (bolExWins) ? classEnumeratedTypes.enuEndGame.ExWin : classEnumeratedTypes.enuEndGame.OhWin;
                }
            }
            // Check Back Slash
            if (state[0][0] == state[1][1] && state[0][0] == state[2][2] && state[0][0] == 'X')
            {
                // BS is the diagonal from state[0][0] through state[1][1] to state[2][2].
                cTypeEndGame.eTypeWin = classEnumeratedTypes.enuTypeWin.BS;
                lstEnuTypeWin.Add(cTypeEndGame.eTypeWin);
                cTypeEndGame.eWinner = classEnumeratedTypes.enuEndGame.ExWin;
            }

            if (state[0][0] == state[1][1] && state[0][0] == state[2][2] && state[0][0] == 'O')
            {
                cTypeEndGame.eTypeWin = classEnumeratedTypes.enuTypeWin.BS;
                lstEnuTypeWin.Add(cTypeEndGame.eTypeWin);
                cTypeEndGame.eWinner = classEnumeratedTypes.enuEndGame.OhWin;
            }
            // Check Forward Slash
            if (state[2][0] == state[1][1] && state[2][0] == state[0][2] && state[2][0] == 'X')
            {
                // RS is the diagonal from state[2][0] through state[1][1] to state[0][2].
                cTypeEndGame.eTypeWin = classEnumeratedTypes.enuTypeWin.RS;
                lstEnuTypeWin.Add(cTypeEndGame.eTypeWin);
                cTypeEndGame.eWinner = classEnumeratedTypes.enuEndGame.ExWin;
            }

            if (state[2][0] == state[1][1] && state[2][0] == state[0][2] && state[2][0] == 'O')
            {
                cTypeEndGame.eTypeWin = classEnumeratedTypes.enuTypeWin.RS;
                lstEnuTypeWin.Add(cTypeEndGame.eTypeWin);
                cTypeEndGame.eWinner = classEnumeratedTypes.enuEndGame.OhWin;
            }

            if (bolExWins & bolOhWins)  // NOTICE this will never happen -- the game will have ended already with the previous player, 
                                        // we place this here just for error checking
            {
                MessageBox.Show("There was an error detecting GameOver : both exes and ohs have won!", "error");
            }
            else if (intNumEmptyCells == 0 && lstEnuTypeWin.Count == 0)      // Draw
            {
                // A full board is a draw only when no line won, so a win on the last move stays a
                // win.
                cTypeEndGame.eWinner    = classEnumeratedTypes.enuEndGame.Draw;
                cTypeEndGame.eTypeWin   = classEnumeratedTypes.enuTypeWin._numTypeWin;
            }

            // With two or more winning lines, each line's three cells come from
            // classRebuildData.lstGameEndPoints, indexed by the enum's numeric value, and the
            // first cell seen twice is the one the lines share.
            if (lstEnuTypeWin.Count > 1)
            {
                Point          ptUniqueAncestor = new Point(-1, -1);
                string         strPointsInvolved = "";

                for (int intWin = 0; intWin < lstEnuTypeWin.Count; intWin++)
                {
                    for (int intPoints = 0; intPoints < 3; intPoints++)
                    {
                        Point ptThisPoint = classRebuildData.lstGameEndPoints[(int)lstEnuTypeWin[intWin]].pt[intPoints];
                        string strPt      = ptThisPoint.ToString();
                        // Cells are matched by their Point.ToString text, kept in a '+'-joined
                        // string in the order the lines were found.
                        if (strPointsInvolved.Contains(strPt))
                        {
                            cTypeEndGame.eTypeWin = classEnumeratedTypes.enuTypeWin.Multiple;
                            // Returns at once with the shared cell in ptUniqueAncestor; eWinner
                            // keeps the winner already set.
                            cTypeEndGame.ptUniqueAncestor = ptThisPoint;
                            return cTypeEndGame;
                        }
                        strPointsInvolved = strPointsInvolved + strPt + "+";
                    }
                }
                // Reached only when no cell repeats; eTypeWin then keeps the last line found.
                MessageBox.Show("error: gameover failed to handle multiple win");
            }
            else if (lstEnuTypeWin.Count == 1)
                cTypeEndGame.eTypeWin = lstEnuTypeWin[0];

            return cTypeEndGame;
        }
    }
}
