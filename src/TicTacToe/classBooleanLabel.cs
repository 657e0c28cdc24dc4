/*
 * A Windows Forms label that also carries a bool flag, false by default.
 */
namespace TicTacToe
{
    public class classBooleanLabel : System.Windows.Forms.Label
    {
        private bool _bol = false;
        public bool bol { get { return _bol; } set { _bol = value; } }
    }
}
