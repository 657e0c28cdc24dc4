/*
 * Holds exactly three points, stored in pt in the order the constructor receives them.
 */
using System.Drawing;

namespace TicTacToe
{
    public class classGameEndPoints
    {
        public Point[] pt = new Point[3];

        public classGameEndPoints(Point pt0, Point pt1, Point pt2)
        {
            pt[0] = pt0;
            pt[1] = pt1;
            pt[2] = pt2;
        }
    }
}
