/*
 * Starts the Windows Forms message loop with formTicTacToe as its main window.
 */
using System;
using System.Windows.Forms;

namespace TicTacToe {
    static class Program {
        [STAThread]
        static void Main() {
            Application.Run(new formTicTacToe());
        }
    }
}
