/*
 * Stores tic-tac-toe state records in one binary file as fixed-size slots, linked into a binary
 * search tree keyed by each record's ID. A slot's position is its index times a record size. That
 * size is measured at construction by writing a blank record to a temporary file. The record count
 * is the file length divided by that size, so the size must be set before the count. Insert walks
 * from slot 0 through Load and Search, sets the parent's left or right link, and appends the new
 * record at the next free slot. Load and Save handle the fields one by one with BinaryFormatter in
 * a single fixed order.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace TicTacToe
{
    public class classBinTree
    {
        public static classBinTree instance = null;

        public const string strBinTree_Filename = "TicTacToe.bin";
        /// <summary>
        /// Number of whole records in the file, and also the slot the next appended record takes.
        /// </summary>
        int intBinRec_NextAvailableIndex;

        /// <summary>
        /// Bytes per record slot, taken from the end position after writing one blank record at
        /// slot 0.
        /// </summary>
        long lngBinRec_RecordSize;
        public int BinRec_NextAvailableIndex { get => intBinRec_NextAvailableIndex; set => intBinRec_NextAvailableIndex = value; }

        private long LUT_BinTree_Position_Get(Int32 index)
        {
            // int times long is computed as long, so large indexes don't overflow; for example,
            // index 3 with a 400-byte record starts at byte 1200.
            return (index * lngBinRec_RecordSize);
        }

        public string strBinTree_DirAndFilename = "";

        public classBinTree()
        {
            // The static field always points at the most recently constructed tree, which other
            // code reaches as classBinTree.instance.
            instance = this;
            // The data file lives in the current working directory, so changing that directory
            // before construction changes which file is used.
            strBinTree_DirAndFilename = System.IO.Directory.GetCurrentDirectory()  + Path.DirectorySeparatorChar + strBinTree_Filename;
            // This writes the temporary sizing file and reads the data file's length, so
            // construction touches the disk.
            setNumRecordsVariables();
        }

        public void BinTree_Delete()
        {
            // Does nothing when the file is absent, and deletes it only if the user answers Yes.
            // The record count is not reset here, so callers run setNumRecordsVariables
            // afterwards.
            if ( File.Exists(strBinTree_DirAndFilename) ) 
                if (System.Windows.Forms.MessageBox.Show("TicTacToe rebuildData is about to delete existing data file.\r\nIs this what you want?", "Delete Data?", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes  )
                    File.Delete(strBinTree_DirAndFilename);
        }

        public void setNumRecordsVariables()
        {
            // The size must be measured first because BinRec_NumRecords_Get divides by it.
            lngBinRec_RecordSize = BinRec_Size_Get();
            intBinRec_NextAvailableIndex = BinRec_NumRecords_Get();

        }

        public int BinRec_NumRecords_Get()
        {
            if (File.Exists(strBinTree_DirAndFilename))
            {
                System.IO.FileStream file = null;
                int intTemp = 0;
                try
                {
                    file = new System.IO.FileStream(strBinTree_DirAndFilename, FileMode.Open);
                    // Floor drops any trailing partial slot; for example, a 1000-byte file with
                    // 400-byte records gives 2.
                    intTemp = (int)Math.Floor((double)file.Length / lngBinRec_RecordSize);
                }
                catch (Exception e)
                {
                    // On any open or read failure the count falls through as 0.
                    classDebug.instance.Print_Exception(e);
                }
                if (file != null)
                    file.Close();
                return intTemp;
            }
            return 0;
        }

        public classBinRec_Record BinRec_Load(int index)
        {
            // Negative indexes, including the -1 that marks a missing link, return null without
            // touching the file.
            if (index < 0)
                return null;
            
            classBinRec_Record bRec=null;
            FileStream file=null;
            if (File.Exists(strBinTree_DirAndFilename))
            {
                try
                {
                    file = new System.IO.FileStream(strBinTree_DirAndFilename, FileMode.Open);
                    // Seeks straight to the slot; no index table is kept in the file.
                    file.Position = LUT_BinTree_Position_Get(index);

                    // The record is created before reading, so a failure partway through still
                    // returns a partly filled record rather than null.
                    bRec = new classBinRec_Record();
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binFormator = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    // The read order must match the write order in the private BinRec_Save field
                    // for field, or every later field is read into the wrong member.
                    bRec.left = (int)binFormator.Deserialize(file);
                    bRec.right = (int)binFormator.Deserialize(file);
                    bRec.index = (int)binFormator.Deserialize(file);
                    bRec.Record.ID = (int)binFormator.Deserialize(file);
                    bRec.Record.chrPlayer = (char)binFormator.Deserialize(file);
                    for (int ij = 0; ij < 3; ij++)
                    {
                        bRec.Record.State[ij] = (string)binFormator.Deserialize(file);
                    };
                    bRec.Record.cTypeEndGame.eWinner = (classEnumeratedTypes.enuEndGame)(int)binFormator.Deserialize(file);
                    bRec.Record.cTypeEndGame.eTypeWin = (classEnumeratedTypes.enuTypeWin)(int)binFormator.Deserialize(file);
                    for (int ind1 = 0; ind1 < 3; ind1++)
                    {
                        for (int ind0 = 0; ind0 < 3; ind0++)
                        {
                            bRec.Record.Descendants[ind1, ind0] = (int)binFormator.Deserialize(file);
                        }
                    }
                    for (int ind1 = 0; ind1 < 3; ind1++)
                    {
                        for (int ind0 = 0; ind0 < 3; ind0++)
                        {
                            bRec.Record.Ancestors[ind1, ind0] = (int)binFormator.Deserialize(file);
                        }
                    }
                    // Moves is read for each player value from Ex through Oh, the same range the
                    // save loop writes.
                    for (int ind2 = (int)classEnumeratedTypes.enuPlayer.Ex; ind2 <= (int)classEnumeratedTypes.enuPlayer.Oh; ind2++)
                    {
                        for (int ind1 = 0; ind1 < 3; ind1++)
                        {
                            for (int ind0 = 0; ind0 < 3; ind0++)
                            {
                                bRec.Record.Moves[ind2, ind1, ind0] = (int)binFormator.Deserialize(file);
                            }
                        }
                    }

                }
                catch (Exception e)
                {
                    classDebug.instance.Print_Exception(e);
                }
                if (file != null)
                    file.Close();
            }//file found

            // Null only when the index is negative or the file does not exist.
            return bRec;
        }

        public void BinRec_Save(ref classBinRec_Record cBinRec)
        {
            // Wraps the indexed save using the record's own index, and warns if the save changed
            // that index.
            int old_index = cBinRec.index;
            BinRec_Save(cBinRec.index, ref  cBinRec);
            if (cBinRec.index != old_index)
                MessageBox.Show("binRec_Save() changes index of this record");
        }

        public void BinRec_Save(int index, ref classBinRec_Record cBinRec)
        {
            // These hold references to the record's arrays, captured before the save so they can
            // be compared with the arrays held afterwards.
            int[,] intAncestors_Before = cBinRec.Record.Ancestors;
            int[,] intDescendants_Before = cBinRec.Record.Descendants;
            BinRec_Save(index, ref cBinRec, strBinTree_DirAndFilename);
            int[,] intAncestors_After = cBinRec.Record.Ancestors;
            int[,] intDescendants_After = cBinRec.Record.Descendants;
            // A message box appears whenever the comparison result is anything but identical; the
            // save itself has already happened.
            classMath3.eCompareArrays en = classMath3.instance.CompareArrays_Int_Rank2(intAncestors_Before, intAncestors_After);
            if (en != classMath3.eCompareArrays.identical)
                MessageBox.Show("Ancestors " + en.ToString() + " cBinRec:"+ cBinRec.getStateString());
            classMath3.eCompareArrays en2 = classMath3.instance.CompareArrays_Int_Rank2(intDescendants_Before, intDescendants_After);
            if (en2 != classMath3.eCompareArrays.identical)
                MessageBox.Show("Descendants " + en2.ToString() + " cBinRec:" + cBinRec.getStateString());


        }

        /// <summary>
        /// Returns the stream position just past the written record, or 0 if writing failed.
        /// BinRec_Size_Get relies on this value as the record size.
        /// </summary>
        private long BinRec_Save(int index, ref classBinRec_Record cBinRec, string strFilename)
        {
            long position = 0;

            // A record whose index is still negative has never been placed, so only a placed
            // record is checked against the target slot.
            if ( cBinRec.index >= 0)//only check if array index
                if (index != cBinRec.index )
                    MessageBox.Show("trying to save a record at an index that does not match its current index");


            //Proofread Overwrite
            if (index < intBinRec_NextAvailableIndex)//Check this is an Overwrite
            {
                // For a slot that already exists, the stored record is loaded so a write carrying
                // a different ID can be flagged before it happens. The write still goes ahead
                // either way.
                classBinRec_Record bRecA = BinRec_Load(index);
                if (bRecA != null) { 
                    if ( bRecA.Record.ID != cBinRec.Record.ID)
                     MessageBox.Show("Trying to overwrite a record with a different ID");
                }
            }


            FileStream file = null;
            try
            {
                // Opening an existing file keeps every other slot intact; writing past its end
                // extends it, which is how Insert appends.
                if (File.Exists(strFilename))
                {
                    file = new System.IO.FileStream(strFilename, FileMode.Open);
                }
                else
                {
                    file = new System.IO.FileStream(strFilename, FileMode.Create);
                }

                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binFormator = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                file.Position = LUT_BinTree_Position_Get(index);

                //only transfer the stuff that needs to be saved
                //save the data in the object

                binFormator.Serialize(file, cBinRec.left);
                binFormator.Serialize(file, cBinRec.right);
                // The index is assigned before it is written, so the stored index always equals
                // the slot the record sits in.
                cBinRec.index = index;
                binFormator.Serialize(file, cBinRec.index);
                binFormator.Serialize(file, cBinRec.Record.ID);
                binFormator.Serialize(file, cBinRec.Record.chrPlayer);
                for (int ij = 0; ij < 3; ij++)
                {
                    binFormator.Serialize(file, cBinRec.Record.State[ij]);
                }
                binFormator.Serialize(file, (int)cBinRec.Record.cTypeEndGame.eWinner);
                binFormator.Serialize(file, (int)cBinRec.Record.cTypeEndGame.eTypeWin);
                for (int ind1 = 0; ind1 < 3; ind1++)
                {
                    for (int ind0 = 0; ind0 < 3; ind0++)
                    {
                        binFormator.Serialize(file, cBinRec.Record.Descendants[ind1, ind0]);
                    }
                }
                for (int ind1 = 0; ind1 < 3; ind1++)
                {
                    for (int ind0 = 0; ind0 < 3; ind0++)
                    {
                        binFormator.Serialize(file, cBinRec.Record.Ancestors[ind1, ind0]);
                    }
                }
                for (int ind2 = (int)classEnumeratedTypes.enuPlayer.Ex; ind2 <= (int)classEnumeratedTypes.enuPlayer.Oh; ind2++)
                {
                    for (int ind1 = 0; ind1 < 3; ind1++)
                    {
                        for (int ind0 = 0; ind0 < 3; ind0++)
                        {
                            binFormator.Serialize(file, cBinRec.Record.Moves[ind2, ind1, ind0]);
                        }
                    }
                }
                // When the record is written at slot 0, this position is exactly one record's byte
                // length.
                position = file.Position;
            }//end abort
            catch (Exception e)
            {
                classDebug.instance.Print_Exception(e);
            }
            if (file != null)
                file.Close();
            return position;
        }//end BinRec_Save

        public classBinRec_Record BinRec_Search(int intID)
        {
            // args check for invalid ID
            if (intID < 0)
                return null;

            classBinRec_Record bRec;
            // Slot 0 is the root, so child links are only followed when they are greater than 0. A
            // left or right of -1 means no child.
            int index = 0;//Start with root (loc[0])
            while (true)
            {
                // Null here means the file is missing or the index is negative; an empty tree is
                // reported as not found.
                bRec = BinRec_Load(index);
                if (bRec == null)//no data file yet
                    return null;
                if (intID > bRec.Record.ID)
                {
                    if (bRec.right > 0)
                    {
                        index = bRec.right;
                    }
                    else
                    {
                        return null;
                    }
                }
                else if (intID < bRec.Record.ID)
                {
                    if (bRec.left > 0)
                    {
                        index = bRec.left;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return bRec;
                }
            }//end for(;;)
        }//end BinRec_Search()

        public void BinRec_Insert(ref classBinRec_Record cBinRec_New)
        {
            // args check for invalid binRec or ID and for empty record
            if (cBinRec_New == null || cBinRec_New.Record.ID < 0)
                return;

            classBinRec_Record cBinRec_Location;
            int index = 0;//Start with root (loc[0])
            bool bSearching = true;

            // The new record is given the next free slot up front, so the parent can link to it
            // before it is written.
            cBinRec_New.index = BinRec_NextAvailableIndex;

            // Slot 0 means the file is empty, so the record becomes the root with no parent to
            // update.
            if (cBinRec_New.index == 0)
            {
                BinRec_Save(ref cBinRec_New);
            }
            else
            {
                while (bSearching)
                {

                    // The walk starts at the root, moving left for smaller IDs and right for
                    // larger ones until an empty link is reached.
                    cBinRec_Location = BinRec_Load(index);

                    if (cBinRec_New.Record.ID > cBinRec_Location.Record.ID)
                    {
                        if (cBinRec_Location.right > 0)
                        {
                            index = cBinRec_Location.right;
                            continue;
                        }
                        else
                        {
                            // The parent is saved first with its new link, then the new record is
                            // written at the appended slot.
                            cBinRec_Location.right = cBinRec_New.index;
                            BinRec_Save(index, ref cBinRec_Location);
                            BinRec_Save(ref cBinRec_New);
                            bSearching = false;
                        }
                    }
                    else if (cBinRec_New.Record.ID < cBinRec_Location.Record.ID)
                    {
                        if (cBinRec_Location.left > 0)
                        {
                            index = cBinRec_Location.left;
                            continue;
                        }
                        else
                        {
                            cBinRec_Location.left = cBinRec_New.index;

                            BinRec_Save(index, ref cBinRec_Location);//parent gets the latest root update
                            BinRec_Save(ref cBinRec_New);//new binRec gets eats previous root
                            bSearching = false;
                        }
                    }
                    else
                    {
                        // binRec.ID found - change data, keeping its place and links in the tree
                        cBinRec_New.index = index;
                        cBinRec_New.left = cBinRec_Location.left;
                        cBinRec_New.right = cBinRec_Location.right;
                        BinRec_Save(index, ref cBinRec_New);
                        return;//nothing appended, so the record count stays
                    }

                }//end while bSearching

            }//end if (iNextAvailableIndex ==0
            // Reached only after an append, so the count tracks the number of slots in the file.
            BinRec_NextAvailableIndex++;
        }//end BinRec_Insert

        /// <summary>
        /// Measures the record size by serializing a blank record at slot 0 of a separate temporary
        /// file. The record count is still 0 during construction, so the overwrite check is
        /// skipped.
        /// </summary>
        private long BinRec_Size_Get()
        {
            //runtime variable
            string strTempFilename = Directory.GetCurrentDirectory()  + Path.DirectorySeparatorChar + "tempfilename.flx";
            classBinRec_Record cBinRec = new classBinRec_Record();
            return BinRec_Save(0, ref cBinRec, strTempFilename);
        }//BinRec_Size_Get

        public class classBinRec_Record
        {
            /// <summary>
            /// Always refers to the most recently constructed record.
            /// </summary>
            public static classBinRec_Record instance = null;
            /// <summary>
            /// Slot index in the tree file; it defaults to 0 until a save sets it.
            /// </summary>
            public int index;//used by transform_BinTree
            /// <summary>
            /// Left and right default to -1, meaning no child; Search and Insert treat only values
            /// greater than 0 as links.
            /// </summary>
            public int left = -1;
            public int right = -1;
            public classTicTacToe_Record Record = null;

            public classBinRec_Record()
            {
                instance = this;
                Record = new classTicTacToe_Record();
            }

            public classBinRec_Record( ref classTicTacToe_Record cTicTacToe_Rec)
            {
                instance = this;
                // Shares the given record object rather than copying it, so changes through either
                // reference are seen by both.
                Record = cTicTacToe_Rec;
            }

            public string getStateString()
            {
                // Holds the enuEndGame names for values 0 to 2, printed one beside each board row.
                string [] strEndgame = new string[3];
                for (int i = 0; i < 3; i++)
                    strEndgame[i] = ((classEnumeratedTypes.enuEndGame)i).ToString();

                // The ID is zero-padded to six digits; for example, ID 42 prints as 000042.
                string strTemp = "ID:" + Record.ID.ToString("000000")
                               + "\r\nPlayer's turn(" + Record.chrPlayer.ToString()+")" 
                               + "\r\n" + Record.cTypeEndGame.eWinner.ToString() 
                               + ":" + Record.cTypeEndGame.eTypeWin.ToString()
                               +"\r\n";
                for (int row = 0; row < 3; row++)
                {
                    for (int col = 0; col < 3; col++)
                        switch (Record.State[row][col])
                        {
                            case '_'://OPEN_CELL
                                strTemp += "_";
                                break;
                            case 'X'://X_CELL
                                strTemp += "X";
                                break;
                            case 'O'://O_CELL
                                strTemp += "O";
                                break;
                        }//end switch
                    strTemp += " " + strEndgame[row] + "\r\n";
                }
                return strTemp;
            }

        }//end classBinRec_Record

    }//end class classBinTree
}
