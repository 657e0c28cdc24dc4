/*
 * Stores lists of int indexes in nine flat binary files, numbered 0 to 8, where each file is a run
 * of 4-byte records with no header. The constructor fills the shared path array and measures the
 * record size, and NumRecords_Get and Load depend on that size, so the constructor must run before
 * them. Append adds one record to the end of a chosen file, Load reads one back by record number,
 * and Delete removes all nine files.
 */
using System;

namespace TicTacToe
{
    class classEndGameFileManager
    {
        /// <summary>
        /// Static handle to the most recently constructed manager, set in the constructor.
        /// </summary>
        public static classEndGameFileManager instance;

        private const string conBaseFilename = "TraceWins";
        /// <summary>
        /// Static, so every instance shares it; entry i holds the path in the current working
        /// directory whose name ends in TraceWins plus i plus .ttt.
        /// </summary>
        public static string[] strTraceFiles_DirAndFilename = new string[9];

        private long lngRecordSize=0;
        private long Position_Get(int index)
        {
            // Converts a record number to a byte offset, so with 4-byte records record 5 starts at
            // 5 × 4 = 20.
            return index * lngRecordSize;
        }

        public classEndGameFileManager()
        {
            instance = this;

            for (int i = 0; i < strTraceFiles_DirAndFilename.Length; i++)
                strTraceFiles_DirAndFilename[i] = System.IO.Directory.GetCurrentDirectory() + "\\" + conBaseFilename + i.ToString() + ".ttt";

            setNumRecordsVariables();
        }

        public void Delete()
        {
            for (int i = 0; i < strTraceFiles_DirAndFilename.Length; i++)
                System.IO.File.Delete(strTraceFiles_DirAndFilename[i]);
        }

        /// <summary>
        /// Must run before NumRecords_Get and Load, because they divide or multiply by this size.
        /// </summary>
        public void setNumRecordsVariables()
        {
            lngRecordSize = Size_Get();
        }

        /// <summary>
        /// intFilenum must be 0 to 8, because it indexes the path array outside the try and other
        /// values throw. A missing file gives 0, and the floor drops a partial trailing record, so
        /// a 10-byte file gives 2.
        /// </summary>
        public int NumRecords_Get(int intFilenum)
        {
            if (System.IO.File.Exists(strTraceFiles_DirAndFilename[intFilenum]))
            {
                System.IO.FileStream strm = null;
                int n = 0;
                try
                {
                    strm = new System.IO.FileStream(strTraceFiles_DirAndFilename[intFilenum], System.IO.FileMode.Open);
                    n = (int)Math.Floor((double)strm.Length / lngRecordSize);

                }
                catch (Exception except) { classDebug.instance.Print_Exception(except); }

                if (strm != null)
                    strm.Close();
                return n;
            }
            else
                return 0;
        }

        /// <summary>
        /// Returns the int at record number index, or -1 if the file is missing or the read fails.
        /// Reading at or past the end also gives -1, because ReadInt32 throws EndOfStreamException
        /// and the catch discards it without a message.
        /// </summary>
        public int Load(int index,int intFilenum)
        {
            int intBinTree_Index = -1;

            System.IO.FileStream strm = null;
            if (System.IO.File.Exists(strTraceFiles_DirAndFilename[intFilenum]))
            {
                try
                {
                    strm = new System.IO.FileStream(strTraceFiles_DirAndFilename[intFilenum], System.IO.FileMode.Open);
                    strm.Position = Position_Get(index);
                    System.IO.BinaryReader dese = new System.IO.BinaryReader(strm);
                    intBinTree_Index = dese.ReadInt32();
                }
                catch(Exception) { ; }

                if (strm != null)
                    strm.Close();
            }
            return intBinTree_Index;
        }


        /// <summary>
        /// Opens or creates the file and writes one int after its last byte, so records stay in the
        /// order they were appended.
        /// </summary>
        public void Append(int intBinRecIndex, int intFilenum)  //appends new record at foot of file.
        {
            System.IO.FileStream strm = null;
            try
            {
                if (System.IO.File.Exists(strTraceFiles_DirAndFilename[intFilenum]))
                    strm = new System.IO.FileStream(strTraceFiles_DirAndFilename[intFilenum], System.IO.FileMode.Open);
                else
                    strm = new System.IO.FileStream(strTraceFiles_DirAndFilename[intFilenum], System.IO.FileMode.Create);
                    
                System.IO.BinaryWriter serial = new System.IO.BinaryWriter(strm);

                strm.Position = strm.Length;
                serial.Write(intBinRecIndex);
                serial.Flush();

            }
            catch (Exception except) { classDebug.instance.Print_Exception(except); }

            if (strm != null)
                strm.Close();
        }

        // Returns how big an individual record is
        private long Size_Get()
        {
            // Writes one int at the start of Tempfile.tem and takes the stream position afterwards
            // as the record size. BinaryWriter writes an int as 4 bytes, so this yields 4, and the
            // temporary file is left on disk.
            string strTempFilename = System.IO.Directory.GetCurrentDirectory() + "\\Tempfile.tem";

            long recordsize = 0;

            System.IO.FileStream strm = null;
            try
            {
                if (System.IO.File.Exists(strTempFilename))
                    strm = new System.IO.FileStream(strTempFilename, System.IO.FileMode.Open);
                else
                    strm = new System.IO.FileStream(strTempFilename, System.IO.FileMode.Create);

                System.IO.BinaryWriter serial = new System.IO.BinaryWriter(strm);


                strm.Position = 0; //Reset position to start of record;
                serial.Write(3);
                serial.Flush();
                recordsize = strm.Position;   //Where we ended up
            }
            catch (Exception except) { classDebug.instance.Print_Exception(except); }

            if (strm != null)
                strm.Close();
            return recordsize;
        }


    }
}
