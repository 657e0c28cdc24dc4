/*
 * Runs the rebuild window and hands its controls to classRebuildData through static fields, so the
 * build code can show progress and read the Run, Step and step-count inputs. The constructor wires
 * the controls before the Shown handler creates classRebuildData and launches the build. The
 * button and key handlers only change the shared static flags and re-enable its timer, and the
 * timer tick acts on them. While bolExhume is set, closing is cancelled and becomes an interrupt
 * request.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TicTacToe {
    //The worker interface of classRebuildData: shows the build of the table of boards and controls its steps
    public partial class form_InterfaceRebuild : Form {

        public static form_InterfaceRebuild instance;
        public static bool bolExhume = false;
        public static Size szFormEdges;

        public form_InterfaceRebuild() {
            instance = this;
            InitializeComponent();
            // This is the size of the border and title bar, kept so setFormSize can turn a client
            // width into a window width.
            szFormEdges = Size - ClientSize;

            classRebuildData.txtFeedback = txtFeedback;
            classRebuildData.lblFeedback = lblFeedback;
            classRebuildData.lblWinDrawCount[0] = lblWinDrawCount0;
            classRebuildData.lblWinDrawCount[1] = lblWinDrawCount1;
            classRebuildData.lblWinDrawCount[2] = lblWinDrawCount2;
            classRebuildData.btnStep = btnStep;
            classRebuildData.btnPause = btnPause;
        }

        public void setFormSize() {
            // The feedback label gets the same margin on its right as on its left: a label at Left
            // 12 with Right 200 gives a client width of 212.
            Width = lblFeedback.Right + lblFeedback.Left + szFormEdges.Width;
        }

        private void form_InterfaceRebuild_Shown(object sender, EventArgs e) {
            new classRebuildData();
            classRebuildData.instance.Launch_DataRebuild();
        }

        private void btnPause_Click(object sender, EventArgs e) {
            classRebuildData.bolPause = !classRebuildData.bolPause;
            btnPause.Text = classRebuildData.bolPause ? "Run" : "Pause";
            // Re-enabling the timer on every press lets a tick see the new flag even after the
            // build has stopped the timer.
            classRebuildData.instance.tmr.Enabled = true;
        }

        private void btnStep_Click(object sender, EventArgs e) {
            // A negative count becomes a single step, and a larger count queued by the keys is
            // kept.
            if (classRebuildData.intStep < 1)
                classRebuildData.intStep = 1;
            classRebuildData.instance.tmr.Enabled = true;
        }

        private void form_InterfaceRebuild_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Add || e.KeyCode == Keys.Oemplus)
                classRebuildData.intStep = Math.Max(classRebuildData.intStep, 0) + 1;
            if ((e.KeyCode == Keys.Subtract || e.KeyCode == Keys.OemMinus) && classRebuildData.intStep > 1)
                classRebuildData.intStep--;
            // A negative count shows the plain Step caption.
            btnStep.Text = classRebuildData.intStep < 0 ? "Step" : classRebuildData.intStep.ToString();
        }

        //Closing while the build runs: the next tick saves the overhead and ends the program
        private void form_InterfaceRebuild_FormClosing(object sender, FormClosingEventArgs e) {
            // If bolExhume is not set, the close goes ahead normally.
            if (!bolExhume)
                return;
            e.Cancel = true;
            classRebuildData.bolInterrupt = true;
            classRebuildData.bolPause = false;
            classRebuildData.instance.tmr.Enabled = true;
        }
    }
}
