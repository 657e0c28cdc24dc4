/*
 * Tests the build of the board table from the late start board: a full build, the step keys after
 * a paused step, a build closed halfway and resumed on the next start, and the table file and
 * queue used by the build. AssertTable holds the expected result shared by the build tests.
 */
using System.IO;
using System.Windows.Forms;
using TicTacToe;
using Xunit;

namespace TicTacToe.Tests {
    public class testRebuild {
        static void AssertTable() {
            Assert.Equal(classEnumeratedTypes.enuBuildData_Stage.Complete, classOverhead_Data.instance.BuildData_Stage);
            // There are ten distinct boards: the start, three after X's moves, four after O's
            // replies and two final boards. Two move orders reach the same drawn board
            // XOX/OOX/XXO, so it is counted once.
            Assert.Equal(10, classBinTree.instance.BinRec_NumRecords_Get());
            // The counts are, in order, draws, X wins and O wins: one draw, X winning at once or
            // after (1,2),(0,2),(2,2), and O taking the middle column.
            Assert.Equal(new[] { 1, 2, 1 }, classOverhead_Data.instance.intWinDrawCounts);
            Assert.Equal("Draw :1", classRebuildData.lblWinDrawCount[0].Text);
            Assert.Equal("ExWin :2", classRebuildData.lblWinDrawCount[1].Text);
            Assert.Equal("OhWin :1", classRebuildData.lblWinDrawCount[2].Text);
            var cStart = classBinTree.instance.BinRec_Load(0).Record;
            int ex = (int)classEnumeratedTypes.enuPlayer.Ex;
            // These are the scores of the start board's X moves: the winning move 10, the drawing
            // move 0, the losing move -10.
            Assert.Equal(10, cStart.Moves[ex, 2, 2]);
            Assert.Equal(0, cStart.Moves[ex, 1, 2]);
            Assert.Equal(-10, cStart.Moves[ex, 0, 2]);
            // Only the ancestor-trace message may have appeared, answered by testBoard's timer. No
            // messages at all also passes.
            Assert.All(testBoard.lstMessages, s => Assert.Equal("Error in TraceEndGames()-> cannot find ancestor record in Bin-tree", s));
        }

        [Fact]
        public void Build_FindsEveryBoardAndScoresTheMoves() {
            testBoard.NewFolder();
            var frm = testBoard.Built();
            AssertTable();
            Assert.True(frm.Visible);
            Assert.False(form_InterfaceRebuild.instance.Visible);
        }

        [Fact]
        public void StepKeys_AfterAPausedStep_ShowNoNegativeCount() {
            testBoard.NewFolder();
            var frm = testBoard.Start();
            testBoard.Pump(() => classRebuildData.instance != null);
            classRebuildData.btnStep.PerformClick();
            // The test waits until the step has run and the build has stopped its timer.
            testBoard.Pump(() => !classRebuildData.instance.tmr.Enabled);//waits paused after the step
            // Minus leaves the count alone and the caption shows Step, which means the count is
            // negative after the step. Plus then makes it 1.
            testBoard.Raise(form_InterfaceRebuild.instance, "OnKeyDown", new KeyEventArgs(Keys.OemMinus));
            Assert.Equal("Step", classRebuildData.btnStep.Text);
            testBoard.Raise(form_InterfaceRebuild.instance, "OnKeyDown", new KeyEventArgs(Keys.Oemplus));
            Assert.Equal("1", classRebuildData.btnStep.Text);
            form_InterfaceRebuild.instance.Dispose();
            frm.Dispose();
        }

        [Fact]
        public void Build_ClosedHalfway_ResumesToTheSameTable() {
            string strDir = testBoard.NewFolder();
            var frm = testBoard.Start();
            testBoard.Pump(() => classRebuildData.instance != null);
            classRebuildData.btnPause.PerformClick();
            // The build runs until at least one X win is counted, so it stops partway.
            testBoard.Pump(() => classOverhead_Data.instance.intWinDrawCounts[(int)classEnumeratedTypes.enuEndGame.ExWin] > 0);
            classRebuildData.btnPause.PerformClick();//pause, then close the window
            testBoard.Pump(() => !classRebuildData.instance.tmr.Enabled);
            // The close handler then ends the program, and the test waits for the main window to
            // be disposed.
            form_InterfaceRebuild.instance.Close();
            testBoard.Pump(() => frm.IsDisposed);
            Assert.False(classRebuildData.instance.tmr.Enabled);//the program has ended
            // The saved overhead must show an unfinished stage, so the next start rebuilds.
            Assert.NotEqual(classEnumeratedTypes.enuBuildData_Stage.Complete,
                new classXml_Overhead().Overhead_Data_Load().BuildData_Stage);

            form_InterfaceRebuild.instance.Dispose();
            frm = testBoard.Start();//the next start
            Assert.True(frm.bolRebuildingData);
            testBoard.Pump(() => classRebuildData.instance != null);
            classRebuildData.btnPause.PerformClick();
            testBoard.Pump(() => !frm.bolRebuildingData);
            AssertTable();
        }

        [Fact]
        public void Table_SearchedBeforeItsFile_KnownIDSavedAgain_QueueDeletedAndRefilled() {
            testBoard.NewFolder();
            new classDebug();
            // Searching before any table file exists gives null rather than an exception.
            Assert.Null(new classBinTree().BinRec_Search(1));//no table file yet
            testBoard.Built();
            var cTree = classBinTree.instance;
            var cAgain = new classBinTree.classBinRec_Record();
            cAgain.Record = cTree.BinRec_Load(0).Record;
            // Inserting a board whose ID is already known must not take a new index, so the next
            // index stays 10.
            cTree.BinRec_Insert(ref cAgain);
            Assert.Equal(10, cTree.BinRec_NextAvailableIndex);
            // Each of the ten boards is found by its ID at the index it was loaded from.
            for (int i = 0; i < 10; i++)
                Assert.Equal(i, cTree.BinRec_Search(cTree.BinRec_Load(i).Record.ID)?.index);

            var Q = classOverhead_Data.instance.Q;
            Q.enQ(cTree.BinRec_Load(1));
            // Delete empties the queue, so the next dequeue returns the board enqueued after it
            // and leaves the queue empty.
            Q.Delete();
            Q.enQ(cTree.BinRec_Load(2));
            Assert.Equal(2, Q.deQ().index);
            Assert.True(Q.Empty());
        }
    }
}
