/*
 * Keeps a first-in-first-out queue of binary-tree record indexes in one file, alongside an
 * in-memory list of the same indexes. The file begins with a root record holding head, followed by
 * fixed-size records of one int each, addressed by record number. enQ writes at the next free
 * record and appends to the list. deQ reads the record at head, advances head, drops the list's
 * first entry and returns the matching record loaded through classBinTree. The constructor must
 * run first, since it creates the shared root record and sizes the records, and head only reaches
 * disk when QRoot_Save is called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TicTacToe
{
    //Q is a List of binary Tree Nodes. 
    public class classQ
    {
        /// <summary>
        /// Static handle to the most recently constructed queue.
        /// </summary>
        public static classQ instance;

        public const string strQ_Filename= "TicTacToe.q";

        //STRUCTURE
        //LUT Pointer to head
        //LUT Q -  List of integers that are the Til Bin Indexes

        public string strQ_DirAndFilename = "";

        // Root Record
        public class classRootRec
        {
            public static classRootRec instance;
            /// <summary>
            /// In-memory mirror of the pending bin-tree indexes, oldest at position 0; Count,
            /// Contains and deQ read it instead of the file.
            /// </summary>
            public List<int> lstQ = new List<int>();
            /// <summary>
            /// Record number of the oldest pending entry. deQ reads there and then increments it,
            /// so earlier records stay in the file but count as consumed.
            /// </summary>
            public int head = 0;

            public classRootRec()
            {
                instance = this;
            }
        }

        /// <summary>
        /// Record number where the next enQ writes. At startup it is the count of records already
        /// in the file, so queueing resumes after them.
        /// </summary>
        private int intNextAvailableRec;
        private int NextAvailableRec {
            get { return intNextAvailableRec; }
            set { intNextAvailableRec = value; }
        }  //index of single record (not byte position)
        /// <summary>
        /// Both sizes come from writing one int with BinaryWriter, so each is 4 bytes.
        /// </summary>
        private long lngRec_RecordSize = 0;
        private long lngRootRec_Size = 0;

        public class classQ_Record
        {
            public int BinTree_index;
            public classQ_Record() { ; }
            public classQ_Record(int intBinTree_Index)
            {
                BinTree_index = intBinTree_Index;
            }
        }

        public classQ()
        {
            instance = this;
            // The object is discarded, but its constructor sets classRootRec.instance.
            // QRoot_Size_Get dereferences that without a null check, so this line must come before
            // setNumRecordsVariables.
            new classRootRec();

            strQ_DirAndFilename = System.IO.Directory.GetCurrentDirectory() + System.IO.Path.DirectorySeparatorChar + strQ_Filename;

            //For binary files seek to position in bytes, not records...
            setNumRecordsVariables();
        }
#region Functions
        public int Count { get { return classRootRec.instance.lstQ.Count; } }
        public void Delete()
        {
            //Just delete the file
            System.IO.File.Delete(strQ_DirAndFilename);

            // The fresh root record has head 0 and an empty list, and QRoot_Save then writes that
            // head into a new file; the next enQ writes at record 0 again.
            classQ.classRootRec.instance = new classRootRec();
            NextAvailableRec = 0;
            QRoot_Save();
        }
        
        //In External Filesort bin tree head ref is next empty place. This is 
        // opposite in Q, where head is latest piece of data. Next available rec is
        // Q_head  + 1
        public void enQ(classBinTree.classBinRec_Record cBinRec)
        {
            //Create a Q rec using the BinRec Index.
            classQ_Record QRec = new classQ_Record(cBinRec.index);

            //load binRec into Q
            int index = NextAvailableRec++;
            // index takes the counter's current value before it is incremented. For example, a
            // counter of 5 writes at byte 4 + 5 × 4 = 24 and leaves the counter at 6.
            QRec_Save(index, QRec);
            //Also, add the LUT entry IN THE RIGHT ORDER!!
            classRootRec.instance.lstQ.Add(cBinRec.index);
        }
        //Pops head of Q.
        public classBinTree.classBinRec_Record deQ()
        {
            // Reads the record at head before incrementing head, so the oldest entry leaves first.
            // head changes only in memory until QRoot_Save writes it.
            classQ_Record Q_rec = QRec_Load(classRootRec.instance.head++);// Q head++ which means when user calls deQ Q_head becomes pointing at next node
            // The stored index is looked up through classBinTree.instance. List.Remove then drops
            // the first element equal to lstQ[0], which is always the element at position 0.
            classBinTree.classBinRec_Record bin_rec = classBinTree.instance.BinRec_Load(Q_rec.BinTree_index);

            // Remove first element of our Q as well
            classRootRec.instance.lstQ.Remove(classRootRec.instance.lstQ[0]);

            return bin_rec;
        }
         



        public bool Contains(classBinTree.classBinRec_Record cBinRec)
        {
            // Linear search of the in-memory list, with no file access.
            return classRootRec.instance.lstQ.Contains(cBinRec.index);
        }
        /// <summary>
        /// Checks that the pending record count, NextAvailableRec − head, equals the list count.
        /// For example, after three enQ calls and one deQ from empty, 3 − 1 = 2 matches a two-entry
        /// list. A mismatch only shows a message box, and the result still comes from head and
        /// NextAvailableRec alone.
        /// </summary>
        public bool Empty() //Simple test of head = tail
        {
            //Debug - make sure that the lists are the same size

            if ((NextAvailableRec - classRootRec.instance.head) != classRootRec.instance.lstQ.Count)
            {
                MessageBox.Show("Error in Q size -v- list size", "Error");
            }

            return (classRootRec.instance.head == NextAvailableRec);
        }
        /// <summary>
        /// Order matters here, because numQRec_Get subtracts the root size and divides by the
        /// record size, so both must be set first.
        /// </summary>
        public void setNumRecordsVariables() { lngRec_RecordSize = QRec_Size_Get(); lngRootRec_Size = QRoot_Size_Get(); NextAvailableRec = numQRec_Get(); }
        #endregion Functions

        #region QRec IO
        /// <summary>
        /// The root record comes first, so with 4-byte sizes record 0 is at byte 4 and record 3 at
        /// byte 16.
        /// </summary>
        private long LUT_Q_Position_Get(int index) { return lngRootRec_Size+ index * lngRec_RecordSize; }

        // GET:  This keeps a count of records (like an employee id)
        private int numQRec_Get()
        {
            if (System.IO.File.Exists(strQ_DirAndFilename))
            {
                System.IO.FileStream strm = null;
                int n = 0;
                try
                {
                    strm = new System.IO.FileStream(strQ_DirAndFilename, System.IO.FileMode.Open);
                    // Counts whole records after the root, and the floor drops a partly written
                    // one, so a 14-byte file gives (14 − 4) / 4 = 2.
                    n = (int)Math.Floor((double)(strm.Length - lngRootRec_Size) / lngRec_RecordSize);

                }
                catch (Exception except) { classDebug.instance.Print_Exception(except); }

                if (strm != null)
                    strm.Close();
                return n;
            }
            else
                return 0;
        }

        // "Load" / "Save" Functions all create, save, load with binary serialisation. ints are 4 bytes...
        private classQ_Record QRec_Load(int index)
        {
            // If the file is missing or the read fails, the returned record keeps BinTree_index 0.
            classQ_Record dest = new classQ_Record();
            System.IO.FileStream strm = null;
            if (System.IO.File.Exists(strQ_DirAndFilename))
            {
                try
                {
                    strm = new System.IO.FileStream(strQ_DirAndFilename, System.IO.FileMode.Open);
                    strm.Position = LUT_Q_Position_Get(index);
                    System.IO.BinaryReader dese = new System.IO.BinaryReader(strm);
                    dest.BinTree_index = dese.ReadInt32();
                }
                catch (Exception except) { classDebug.instance.Print_Exception(except); }

                if (strm != null)
                    strm.Close();
            }
            return dest;
        }
        private void QRec_Save(int index, classQ_Record cRec)
        {
            System.IO.FileStream strm = null;
            try
            {
                if (System.IO.File.Exists(strQ_DirAndFilename))
                    strm = new System.IO.FileStream(strQ_DirAndFilename, System.IO.FileMode.Open);
                else
                    strm = new System.IO.FileStream(strQ_DirAndFilename, System.IO.FileMode.Create);
                System.IO.BinaryWriter serial = new System.IO.BinaryWriter(strm);
                // Seeks straight to the record's offset, so saving at an existing index overwrites
                // it and saving past the end extends the file.
                strm.Position = LUT_Q_Position_Get(index);
                serial.Write(cRec.BinTree_index); //As only one class item being save minimal info is written
                serial.Flush();
            }
            catch (Exception except) { classDebug.instance.Print_Exception(except); }

            if (strm != null)
                strm.Close();
        }
        //Hack to get it to work on written file!!
        private long QRec_Size_Get()
        {
            string strTempFilename = System.IO.Directory.GetCurrentDirectory() + System.IO.Path.DirectorySeparatorChar + "tempfilename.flx";

            if (System.IO.File.Exists(strTempFilename))
                System.IO.File.Delete(strTempFilename);

            System.IO.FileStream strm = null;
            long recordsize = 0;
            try
            {
                strm = new System.IO.FileStream(strTempFilename, System.IO.FileMode.Create);

                System.IO.BinaryWriter serial = new System.IO.BinaryWriter(strm);

                strm.Position = 0;  //this is the item we care about

                // Ensures the probe has an int to write; only the number of bytes written matters,
                // not the value.
                if (classRootRec.instance == null)
                    classRootRec.instance = new classRootRec();

                serial.Write(classRootRec.instance.head); // As long as it is an int only it will write just an int
                serial.Flush();
                recordsize = strm.Position;   //Where we ended up
            }
            catch (Exception except) { classDebug.instance.Print_Exception(except); }

            if (strm != null)
                strm.Close();
            return recordsize;
        }
        #endregion QRec IO
        #region Root Rec IO

        /// <summary>
        /// Restores head from the file's first int. NextAvailableRec must already hold the record
        /// count, as setNumRecordsVariables sets it.
        /// </summary>
        public void QRoot_Load()
        {
            System.IO.FileStream strm = null;
            if (System.IO.File.Exists(strQ_DirAndFilename))
            {
                try
                {
                    strm = new System.IO.FileStream(strQ_DirAndFilename, System.IO.FileMode.Open);
                    strm.Position = 0;
                    System.IO.BinaryReader dese = new System.IO.BinaryReader(strm);
                    classRootRec.instance.head = dese.ReadInt32();

                }
                catch (Exception except) { classDebug.instance.Print_Exception(except); }

                // After reading head, the list is padded with NextAvailableRec − head zeros so
                // that Count and the check in Empty agree; the bin-tree indexes themselves are not
                // read back. For example, head 2 with 5 records appends three zeros to whatever
                // the list already holds. If the file is missing, the new classRootRec replaces
                // the static instance through its constructor.
                if (strm != null)
                    strm.Close();

                // The next available item backwards is how many items we need
                classRootRec.instance.lstQ.AddRange(new int[intNextAvailableRec - classRootRec.instance.head]);
            }
            else
                new classRootRec();
        }
        public void QRoot_Save()
        {
            // Nothing is written when no root record exists.
            if (classQ.classRootRec.instance == null) return;

            System.IO.FileStream strm = null;
            try
            {
                if (System.IO.File.Exists(strQ_DirAndFilename))
                    strm = new System.IO.FileStream(strQ_DirAndFilename, System.IO.FileMode.Open);
                else
                    strm = new System.IO.FileStream(strQ_DirAndFilename, System.IO.FileMode.Create);

                System.IO.BinaryWriter serial = new System.IO.BinaryWriter(strm);

                // Overwrites only the first int, leaving the queued records after it untouched.
                strm.Position = 0;
                serial.Write(classRootRec.instance.head);
                serial.Flush();
            }
            catch (Exception except) { classDebug.instance.Print_Exception(except); }

            if (strm != null)
                strm.Close();
        }
        /// <summary>
        /// Same probe as QRec_Size_Get, here giving the size of the root record, which holds only
        /// head.
        /// </summary>
        private long QRoot_Size_Get()
        {
            string strTempFilename = System.IO.Directory.GetCurrentDirectory() + System.IO.Path.DirectorySeparatorChar + "tempfilename.flx";

            if (System.IO.File.Exists(strTempFilename))
                System.IO.File.Delete(strTempFilename);

            System.IO.FileStream strm = null;
            long recordsize = 0;
            try
            {
                strm = new System.IO.FileStream(strTempFilename, System.IO.FileMode.Create);

                System.IO.BinaryWriter serial = new System.IO.BinaryWriter(strm);

                strm.Position = 0;
                serial.Write(classRootRec.instance.head);
                serial.Flush();
                recordsize = strm.Position;   //Where we ended up
            }
            catch (Exception except) { classDebug.instance.Print_Exception(except); }

            if (strm != null)
                strm.Close();
            return recordsize;
        }
        #endregion Root Rec IO
    }
}
