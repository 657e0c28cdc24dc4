/*
 * Pairs one Point with an int value, both public fields set by the constructor.
 */
using System.Drawing;

namespace TicTacToe
{
    public class classPointListElement
    {
        public Point pt;
        public int value;

        public classPointListElement(Point _pt,int _value)
        {
            pt = _pt;
            value = _value;
        }
    }
}
