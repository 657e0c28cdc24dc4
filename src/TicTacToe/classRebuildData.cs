using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.Drawing;

namespace TicTacToe
{
    public class classRebuildData
    {
        public static classRebuildData instance;

        //------------
        // Worker Interface Parameters
        //------------
        public static CheckedListBox clsFeedback_FindEndGames_Options = null;
        public static CheckedListBox clsFeedback_TraceEndGames_Options = null;
        public static PictureBox picFeedback = null;
        public static TextBox txtFeedback = null;
        public static Label lblFeedback = null;
        public static Label lblFeedback_Style = null;
        public static Button btnStep = null;
        public static Button btnPause = null;
        public static Label[] lblWinDrawCount = new Label[3];
        public static GroupBox grbOptions = null;
        //----------------
        // Flow Control
        //----------------
        public static bool bolPause = true;
        public static int intStep = 1;//Number of iterations to allow before pausing
        public static bool bolInterrupt = false;//user clicked the close button

        public static List<classGameEndPoints> lstGameEndPoints = new List<classGameEndPoints>();
        public classBinTree.classBinRec_Record cBinRec_Current = null;
        public Timer tmr = new Timer();
        int intDebugCounter = 0;
        List<int> lstDebug_ID = new List<int>();

        public classRebuildData()
        {
            instance = this;
            tmr.Interval = 5;
            tmr.Tick += Tmr_Tick;

            //Game End Points Rows
            classGameEndPoints gp1 = new classGameEndPoints(new Point(0, 0), new Point(1, 0), new Point(2, 0));
            classGameEndPoints gp2 = new classGameEndPoints(new Point(0, 1), new Point(1, 1), new Point(2, 1));
            classGameEndPoints gp3 = new classGameEndPoints(new Point(0, 2), new Point(1, 2), new Point(2, 2));
            //Columns
            classGameEndPoints gp4 = new classGameEndPoints(new Point(0, 0), new Point(0, 1), new Point(0, 2));
            classGameEndPoints gp5 = new classGameEndPoints(new Point(1, 0), new Point(1, 1), new Point(1, 2));
            classGameEndPoints gp6 = new classGameEndPoints(new Point(2, 0), new Point(2, 1), new Point(2, 2));
            //Diagonal
            classGameEndPoints gp7 = new classGameEndPoints(new Point(0, 0), new Point(1, 1), new Point(2, 2));
            classGameEndPoints gp8 = new classGameEndPoints(new Point(2, 0), new Point(1, 1), new Point(0, 2));

            lstGameEndPoints.Add(gp1);
            lstGameEndPoints.Add(gp2);
            lstGameEndPoints.Add(gp3);
            lstGameEndPoints.Add(gp4);
            lstGameEndPoints.Add(gp5);
            lstGameEndPoints.Add(gp6);
            lstGameEndPoints.Add(gp8);
            lstGameEndPoints.Add(gp7);
        }

        public void Launch_DataRebuild()
        {
            OverheadData_Load();
        }//end Launch_DataRebuild()

        //--------------
        // OVERHEAD
        //--------------
        void OverheadData_Load()
        {
            // Load the Overhead data
            if (System.IO.File.Exists(classXml_Overhead.strOverheadData_DirAndFilename))
            {
                classOverhead_Data.instance = classXml_Overhead.instance.Overhead_Data_Load();
                classQ.instance.QRoot_Load();
                //resume -> nothing else to do here -- main loop will figure out where to resume work
            }
            else
            {
                // delete the existing bin file since we don't know where it came from
                classBinTree.instance.BinTree_Delete();
                // delete the existing Q in case they exist from a different X,O start condition
                classQ.instance.Delete();
                classQ.instance.setNumRecordsVariables();

                // new build -> delete any existing files and set up for the work
                classBinTree.instance.setNumRecordsVariables();
                // eliminate all end-game trace files
                classEndGameFileManager.instance.Delete();

                // add Record into Q and BinTree
                classOverhead_Data.instance.Q.enQ(formTicTacToe.cBinRec_StartGame);
                classBinTree.instance.BinRec_Insert(ref formTicTacToe.cBinRec_StartGame);
            }//!FileExists

            form_InterfaceRebuild.bolExhume = true;//mark that exhume is running

            tmr.Enabled = true;
        }

        void OverheadData_Save()
        {
            classXml_Overhead.instance.Overhead_Data_Save();
            classQ.instance.QRoot_Save();
        }

        //----------
        // EVENT
        //----------
        private void Tmr_Tick(object sender, EventArgs e)
        {
            // Not using worker thread to control stepping;
            // the timer is disabled while one step is processed.

            tmr.Enabled = false;

            if (bolPause && intStep-- < 1)
                return;

            if ( bolInterrupt )
            {
                OverheadData_Save();
                form_InterfaceRebuild.bolExhume = false;
                formTicTacToe.instance.Dispose();
                return;
            }


            // choose next operation
            /*
             * Doing things this way optomizes the separation between the Find and Trace processes
             * so they can both be resumed efficiently.
             */
            switch (classOverhead_Data.instance.BuildData_Stage)
            {
                case classEnumeratedTypes.enuBuildData_Stage.FindEndGames:
                    FindEndGames();
                    break;

                case classEnumeratedTypes.enuBuildData_Stage.TraceEndGames:
                    TraceEndGames();
                    break;

                case classEnumeratedTypes.enuBuildData_Stage.Complete:
                    classXml_Overhead.instance.Overhead_Data_Save();//write the current state working state highest stage reached - so restart doesn't repeat complete stages
                    cBinRec_Current = formTicTacToe.cBinRec_StartGame;
                    Feedback();//final update of labels

                    form_InterfaceRebuild.instance.Hide();
                    formTicTacToe.instance.bolRebuildingData = false;
                    formTicTacToe.instance.Show();
                    return;
            }
            Feedback();

            tmr.Enabled = true;
        }//end Tmr_Tick

        void Feedback()
        {

            if (intStep < 0)
            {
                intStep = 0;
                btnStep.Text = "Step";
            }
            else
                btnStep.Text = intStep.ToString();

            switch (classOverhead_Data.instance.BuildData_Stage)
            {
                case classEnumeratedTypes.enuBuildData_Stage.TraceEndGames:
                    if (cBinRec_Current == null || cBinRec_Current.Record == null)
                        return;
                    Feedback_WinDrawCount_Labels();
                    break;
                case classEnumeratedTypes.enuBuildData_Stage.FindEndGames:
                    Feedback_WriteRecord();
                    break;
            }
            Feedback_Label();
            btnPause.Focus();//take focus off of step button so +/- key presses act on the app
        }

        public void Feedback_WriteRecord()
        {
            if (cBinRec_Current == null)
                return;
            txtFeedback.Text = "";
            for (int i = 0; i < 3; i++)
                txtFeedback.Text += cBinRec_Current.Record.State[i] + "\r\n";
            txtFeedback.Refresh();
        }

        void Feedback_WinDrawCount_Labels()
        {
            for (int i = 0; i < 3; i++)
                lblWinDrawCount[i].Text = ((classEnumeratedTypes.enuEndGame)i).ToString() + " :" + classOverhead_Data.instance.intWinDrawCounts[i];
        }

        void Feedback_Label()
        {
            if (cBinRec_Current == null)
                return;

            switch (classOverhead_Data.instance.BuildData_Stage)
            {
                case classEnumeratedTypes.enuBuildData_Stage.FindEndGames:
                    lblFeedback.Text = ">" + classOverhead_Data.instance.BuildData_Stage.ToString() + "<" +
                                       " (ID:" + cBinRec_Current.Record.ID.ToString("00000") + ")" +
                                       " [BinTreeSize:" + classBinTree.instance.BinRec_NextAvailableIndex.ToString("0000") + "]" +
                                       " {length Q:" + classOverhead_Data.instance.Q.Count + "}" +
                                       " (EndGames Found:" + classOverhead_Data.instance.intNumEndGames_Complete + ")";
                    break;
                case classEnumeratedTypes.enuBuildData_Stage.TraceEndGames:
                    lblFeedback.Text = ">" + classOverhead_Data.instance.BuildData_Stage.ToString() + "<" +
                                       " (" + classOverhead_Data.instance.intTraceEndGames_Index 
                                       + "/" + classOverhead_Data.instance.intTraceEndGames_NumRecords[classOverhead_Data.instance.intTraceEndGames_FileIndex].ToString("0000") + ")" +
                                       " (" + classOverhead_Data.instance.intTraceEndGames_FileIndex 
                                       + "/" + classOverhead_Data.instance.intTraceEndGames_NumRecords.Length + ")" +
                                       " (Q:" + classOverhead_Data.instance.Q.Count + ")";

                    break;
            }
            lblFeedback.Refresh();
            if (lblFeedback.Right + form_InterfaceRebuild.szFormEdges.Width > form_InterfaceRebuild.instance.Width)
                form_InterfaceRebuild.instance.setFormSize();
        }//end Feedback_Label

        public void FindEndGames()
        {
            if (!classOverhead_Data.instance.Q.Empty())
            {
                /*
                 * The Q size can grow quite large before the ending states are reached,
                 * so it is saved with the overhead data and the search picks up
                 * where it left off if it is stopped.
                 */

                //dequeue the first Q element
                classBinTree.classBinRec_Record bRec = classOverhead_Data.instance.Q.deQ();//Current record
                classTicTacToe_Record Rec_Current = bRec.Record;//data to save later
                cBinRec_Current = bRec;

                int intNumEmptyCells = 0;//for future endgame count decrement
                for (int i = 0; i < 3; i++)
                    for (int j = 0; j < 3; j++)
                        if (bRec.Record.State[i][j] == '_')
                            intNumEmptyCells++;

                //loop through states found records indicating branches and create new state-space records
                //add records that didn't exist before for later searches and checks for end-game
                for (int row = 0; row < 3; row++)
                    for (int col = 0; col < 3; col++)
                        if (bRec.Record.State[row][col] == '_')
                        {

                            string[] strState = SetAndCopy(bRec.Record.State, bRec.Record.chrPlayer, new Point(col, row));

                            //Search tree for this record
                            int intID = classTicTacToe_Record.getUniqueID(strState);
                            classBinTree.classBinRec_Record bRec_New = classBinTree.instance.BinRec_Search(intID);

                            if (bRec_New == null)
                            {//new ID

                                bRec_New = new classBinTree.classBinRec_Record();//new record
                                bRec_New.Record.State = strState;//copy the new state
                                
                                bRec_New.Record.chrPlayer = classTicTacToe_Record.NextPlayer(bRec.Record.chrPlayer);//make new player move
                                bRec_New.Record.ID = intID;//assign the uniqueID to this record
                                bRec_New.Record.Ancestors[col, row] = bRec.index;//add parent to ancestors group for (col,row) state 

                                bRec_New.Record.cTypeEndGame = classTicTacToe_Record.GameOver(bRec_New.Record.State);

                                classBinTree.instance.BinRec_Insert(ref bRec_New);//put record in the tree
                                
                                Rec_Current.Descendants[col, row] = bRec_New.index;// point to new record

                                if (bRec_New.Record.cTypeEndGame.eWinner == classEnumeratedTypes.enuEndGame.NotFinished)//needs to be explored
                                {
                                    if (!classOverhead_Data.instance.Q.Contains(bRec_New))
                                        classOverhead_Data.instance.Q.enQ(bRec_New);//push to search
                                    else
                                        MessageBox.Show("Error! binTree search should have eliminated this" + bRec_New.getStateString());
                                }
                                else
                                    classOverhead_Data.instance.intNumEndGames_Complete++;

                                //when it is an endgame, the count used for eliminating must be incremented
                                //to prevent continued preocessing of states connected to this state
                                if ( bRec_New.index > 0 )
                                    classEndGameFileManager.instance.Append(bRec_New.index, intNumEmptyCells-1);
                            }
                            
                        }//end if (State[row][col]=='_') ...

                //Save the updated record to its position in the Binary tree file
                bRec = classBinTree.instance.BinRec_Load(bRec.index);//Load to see which has the correct descendants
                bRec.Record = Rec_Current;
                classBinTree.instance.BinRec_Save(ref bRec);
            }//end if(!Q.Empty()
            else//Q is empty, this also indicates that all the end game states have been found
            {
                classOverhead_Data.instance.intTraceEndGames_Index = 0;
                classOverhead_Data.instance.BuildData_Stage = classEnumeratedTypes.enuBuildData_Stage.TraceEndGames;
                for (int i = 0; i < classOverhead_Data.instance.intTraceEndGames_NumRecords.Length; i++)
                    classOverhead_Data.instance.intTraceEndGames_NumRecords[i] = classEndGameFileManager.instance.NumRecords_Get(i);

                classOverhead_Data.instance.intNumRecs_BinTree_Complete = classBinTree.instance.BinRec_NumRecords_Get();
                classXml_Overhead.instance.Overhead_Data_Save();//write the current state working state highest stage reached - so restart doesn't repeat complete stages
            }
        }//end FindEndGames()

        void debug()
        {
            intDebugCounter++;
            int intID2;
            if ((intID2=testContentsBinTree()) >=0 )
                MessageBox.Show("Error: couldn't find ID:" + intID2);
        }

        public void TraceEndGames()
        {
            classBinTree.classBinRec_Record bRec = null;
            if (classOverhead_Data.instance.intTraceEndGames_Index >= classOverhead_Data.instance.intTraceEndGames_NumRecords[classOverhead_Data.instance.intTraceEndGames_FileIndex])
            {//end of file increments index to next file
                classOverhead_Data.instance.intTraceEndGames_FileIndex++;
                classOverhead_Data.instance.intTraceEndGames_Index = 0;//start from first record of next file
                if (classOverhead_Data.instance.intTraceEndGames_FileIndex >= classOverhead_Data.instance.intTraceEndGames_NumRecords.Length)
                {
                    classOverhead_Data.instance.BuildData_Stage = classEnumeratedTypes.enuBuildData_Stage.Complete;
                    form_InterfaceRebuild.instance.Hide();
                    formTicTacToe.instance.Show();
                }
            }
            else
            {
                int intRecordIndex = classEndGameFileManager.instance.Load(classOverhead_Data.instance.intTraceEndGames_Index++, classOverhead_Data.instance.intTraceEndGames_FileIndex);

                bRec = classBinTree.instance.BinRec_Load(intRecordIndex);
                classEnumeratedTypes.enuPlayer ePlayerCurrent = classTicTacToe_Record.NextPlayer(bRec.Record.ePlayer);
                char chrPlayerAncestor = classTicTacToe_Record.NextPlayer(bRec.Record.chrPlayer);

                List<classPointListElement>[] lstOrderedMoveScores = new List<classPointListElement>[3];
                lstOrderedMoveScores[(int)bRec.Record.ePlayer] = new List<classPointListElement>();
                lstOrderedMoveScores[(int)ePlayerCurrent] = new List<classPointListElement>();

                bRec.Record.cTypeEndGame = classTicTacToe_Record.GameOver(bRec.Record.State);
                if (bRec.Record.cTypeEndGame.eWinner != classEnumeratedTypes.enuEndGame.NotFinished)
                    classOverhead_Data.instance.intWinDrawCounts[(int)bRec.Record.cTypeEndGame.eWinner]++;

                if (bRec.Record.cTypeEndGame.eWinner == classEnumeratedTypes.enuEndGame.NotFinished)
                {//correctly order children using Moves[][][] information
                    IEnumerable<classPointListElement> iOrdered;
                    for (int row = 0; row < 3; row++)
                        for (int col = 0; col < 3; col++)
                            if (bRec.Record.Descendants[col, row] > 0)
                            {
                                lstOrderedMoveScores[(int)bRec.Record.ePlayer].Add(new classPointListElement(new Point(col, row), bRec.Record.Moves[(int)bRec.Record.ePlayer, col, row]));
                                lstOrderedMoveScores[(int)ePlayerCurrent].Add(new classPointListElement(new Point(col, row), bRec.Record.Moves[(int)ePlayerCurrent, col, row]));
                            }
                    iOrdered = lstOrderedMoveScores[(int)bRec.Record.ePlayer].OrderByDescending(descendants => descendants.value);
                    lstOrderedMoveScores[(int)bRec.Record.ePlayer] = iOrdered.ToList();
                    iOrdered = lstOrderedMoveScores[(int)ePlayerCurrent].OrderBy(descendants => descendants.value);
                    lstOrderedMoveScores[(int)ePlayerCurrent] = iOrdered.ToList();
                }
                else
                    //don't have to consider ordering of children because there can't be any since this is endgame
                    switch (bRec.Record.cTypeEndGame.eWinner)
                    {
                        case classEnumeratedTypes.enuEndGame.Draw:
                            lstOrderedMoveScores[(int)bRec.Record.ePlayer].Add(new classPointListElement(new Point(-1, -1), 0));
                            lstOrderedMoveScores[(int)ePlayerCurrent].Add(new classPointListElement(new Point(-1, -1), 0));
                            break;
                        case classEnumeratedTypes.enuEndGame.ExWin:
                            lstOrderedMoveScores[(int)bRec.Record.ePlayer].Add(new classPointListElement(new Point(-1, -1), bRec.Record.ePlayer == classEnumeratedTypes.enuPlayer.Ex ? +10 : -10));
                            lstOrderedMoveScores[(int)ePlayerCurrent].Add(new classPointListElement(new Point(-1, -1), (ePlayerCurrent == classEnumeratedTypes.enuPlayer.Ex) ? +10 : -10));
                            break;
                        case classEnumeratedTypes.enuEndGame.OhWin:
                            lstOrderedMoveScores[(int)bRec.Record.ePlayer].Add(new classPointListElement(new Point(-1, -1), bRec.Record.ePlayer == classEnumeratedTypes.enuPlayer.Oh ? +10 : -10));
                            lstOrderedMoveScores[(int)ePlayerCurrent].Add(new classPointListElement(new Point(-1, -1), (ePlayerCurrent == classEnumeratedTypes.enuPlayer.Oh) ? +10 : -10));
                            break;
                    }

                classBinTree.instance.BinRec_Save(ref bRec);

                if (bRec.Record.cTypeEndGame.eWinner == classEnumeratedTypes.enuEndGame.NotFinished ||
                    bRec.Record.cTypeEndGame.eWinner == classEnumeratedTypes.enuEndGame.Draw)
                {
                    for (int col = 0; col < 3; col++)
                        for (int row = 0; row < 3; row++)
                            if (bRec.Record.State[row][col] == chrPlayerAncestor) {
                                processAncestor(ref bRec, col, row, bRec.Record.cTypeEndGame.eWinner,lstOrderedMoveScores);
                            }
                }
                else
                {//Only gets the last Player, which means that the current Player needs to be reviewed after since the win may not be its only
                    if (bRec.Record.cTypeEndGame.eTypeWin == classEnumeratedTypes.enuTypeWin.Multiple)
                    {
                        processAncestor(ref bRec, bRec.Record.cTypeEndGame.ptUniqueAncestor.X, bRec.Record.cTypeEndGame.ptUniqueAncestor.Y, bRec.Record.cTypeEndGame.eWinner, lstOrderedMoveScores);
                    }
                    else
                    {
                        for (int iPoint = 0; iPoint < 3; iPoint++)
                        {
                            Point ptWin = lstGameEndPoints[(int)bRec.Record.cTypeEndGame.eTypeWin].pt[iPoint];
                            if (bRec.Record.State[ptWin.Y][ptWin.X] == chrPlayerAncestor)
                            {
                                processAncestor(ref bRec, ptWin.X, ptWin.Y, bRec.Record.cTypeEndGame.eWinner, lstOrderedMoveScores);
                            }
                            else
                            {
                                MessageBox.Show("Error:TraceEndGames() winPoints do not match win result");
                            }
                        }
                    }
                }

            }//end if (iIndex<=?? && iFileIndex<=??

            cBinRec_Current = bRec;
        }//end TraceEndGames

        void processAncestor(ref classBinTree.classBinRec_Record cCurrentRecord, int intX, int intY,classEnumeratedTypes.enuEndGame eTypeEndGame,List<classPointListElement>[] lstOrderedMoveScores)
        {
            classTicTacToe_Record Rec_Current;
            classBinTree.classBinRec_Record bRecNew = null;


            if (cCurrentRecord.Record.Ancestors[intX, intY] >= 0)
                bRecNew = classBinTree.instance.BinRec_Load(cCurrentRecord.Record.Ancestors[intX, intY]);
            else
            {//rebuild ancestor from current manually (best if ancestors weren't already saved)
                string[] state = UnsetAndCopy(cCurrentRecord.Record.State, intX, intY);
                int intID = classTicTacToe_Record.getUniqueID(state);
                bRecNew = classBinTree.instance.BinRec_Search(intID);//ParentRec.index and getUniqueID should thus be == 

                if (bRecNew != null)
                {
                    bRecNew.Record.Descendants[intX, intY] = cCurrentRecord.index;//point to new record
                    Rec_Current = cCurrentRecord.Record;//save old record
                    Rec_Current.Ancestors[intX, intY] = bRecNew.index;
                    cCurrentRecord.Record = Rec_Current;
                    classBinTree.instance.BinRec_Save(ref cCurrentRecord);//saved updated record
                }
            }

            if ( bRecNew == null)
                MessageBox.Show("Error in TraceEndGames()-> cannot find ancestor record in Bin-tree", "error");
            else
            {
                //Copy Computed Moves to the new record ordered with max/players first
                bRecNew.Record.Moves[(int)cCurrentRecord.Record.ePlayer, intX, intY] = lstOrderedMoveScores[(int)cCurrentRecord.Record.ePlayer][0].value;
                classEnumeratedTypes.enuPlayer enuPlayerNext = classTicTacToe_Record.NextPlayer(cCurrentRecord.Record.ePlayer);
                bRecNew.Record.Moves[(int)enuPlayerNext, intX, intY] = lstOrderedMoveScores[(int)enuPlayerNext][0].value;

                classBinTree.instance.BinRec_Save(ref bRecNew);
            }
        }// processAncestor

        public string[] CopyState(string[] state)
        {
            string[] nextState = new string[3];
            for (int i = 0; i < 3; i++)
                nextState[i] = state[i];
            return nextState;
        }

        public string[] SetAndCopy(string[] state, char chrPlayer, Point pt)
        {
           string[] nextState = CopyState(state);

            string strNewLine="";

            for (int col = 0; col < 3; col++)
                strNewLine += col == pt.X ? chrPlayer : state[pt.Y][col];

            nextState[pt.Y] = strNewLine;
            return nextState;
        }

        public string[] UnsetAndCopy(string[] state, Point pt)
        {
            return UnsetAndCopy(state, pt.X, pt.Y);
        }

        public string[] UnsetAndCopy(string[] state,int intX, int intY)
        {
            string[] nextState = CopyState(state);
            string strNewLine = "";
            for (int col = 0; col < 3; col++)
                strNewLine += intX == col ? '_':state[intY][col];

            nextState[intY] = strNewLine;
              return nextState;
         }//UnsetAndCopy

        int testContentsBinTree()
        {
            for ( int iQ=0; iQ < lstDebug_ID.Count && iQ < 9; iQ++)
            {
                classBinTree.classBinRec_Record r = classBinTree.instance.BinRec_Search(lstDebug_ID[iQ]);
                if (r == null)
                    return lstDebug_ID[iQ];
            }
            return -1;
        }

        private void InitializeComponent()
        {
        }
            
    }//end class classRebuildData
}
