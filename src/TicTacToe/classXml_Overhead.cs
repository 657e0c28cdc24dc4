/*
 * Saves a few build-progress values from classOverhead_Data.instance to an XML file in the working
 * directory and reads them back. The constructor sets the static instance, fixes the file path,
 * then calls the load method and ignores what it returns. Saving writes one root with four child
 * elements in a fixed order: stage, trace index, trace file index, then win/draw counts. Loading
 * reads those children and their attributes by position, so it relies on that same order, and it
 * also takes record counts from classBinTree.instance and classEndGameFileManager.instance.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace TicTacToe
{
    /// <summary>
    /// The saving and loading of the TicTacToe build data overhead.
    /// </summary>
    public class classXml_Overhead
    {
        /// <summary>
        /// Set by the constructor, so it refers to the most recently constructed object.
        /// </summary>
        public static classXml_Overhead instance;

        /// <summary>
        /// Element names are written on save, but load finds elements by position and never checks
        /// these names.
        /// </summary>
        public const string conExmlField_root = "root";
        public const string conExmlField_BuildData_Stage = "eBuildData_Stage";
        public const string conExmlField_Q = "lstQ";
        public const string conExmlField_TraceEndGames_Index = "intTraceEndGames_Index";
        public const string conExmlField_TraceEndGames_FileIndex = "intTraceEndGames_FileIndex";
        public const string conExmlField_WinDrawCounts = "eWinDrawCounts";

        /// <summary>
        /// The order of the SetAttribute calls fixes the index that load uses: the stage's "value"
        /// is written second and read back as Attributes[1].
        /// </summary>
        public const string conExmlAttribute_BuildData_Stage_name = "name";
        public const string conExmlAttribute_BuildData_Stage_value = "value";
        public const string conExmlAttribute_lstQ = "lstQ";
        public const string conExmlAttribute_TraceEndGames_Index = "TraceEndGame_Index";
        public const string conExmlAttribute_TraceEndGames_FileIndex = "TraceEndGame_FileIndex";
        public const string conExmlAttribute_WinDrawCounts_Draw = "WDC_Draw";
        public const string conExmlAttribute_WinDrawCounts_ExWin = "WDC_ExWin";
        public const string conExmlAttribute_WinDrawCounts_OhWin = "WDC_OhWin";

        const string strOverheadData_Filename = "TicTacToe_BuildData_Overhead.xml";
        /// <summary>
        /// Static, and null until the first constructor runs; Overhead_Data_Save depends on it
        /// being set.
        /// </summary>
        public static string strOverheadData_DirAndFilename;

        /// <summary>
        /// The Xml_Overhead constructor.
        /// </summary>
        public classXml_Overhead()
        {
            instance = this;

            // Built from the working directory at construction time, so a later change of
            // directory does not move the file.
            strOverheadData_DirAndFilename = System.IO.Directory.GetCurrentDirectory() + "\\" + strOverheadData_Filename;

            // Must follow the path assignment above, because load tests and reads that path.
            Overhead_Data_Load();
        }

        /// <summary>
        /// Save the data overhead to file.
        /// </summary>
        public void Overhead_Data_Save()
        {
            XmlDocument xmlDoc = new XmlDocument();

            // create root element
            XmlElement root = xmlDoc.CreateElement(conExmlField_root);
            xmlDoc.AppendChild(root);

            // Build_Data_Stage
            XmlElement nodeBuild_Data_Stage = xmlDoc.CreateElement(conExmlField_BuildData_Stage);
            nodeBuild_Data_Stage.SetAttribute(conExmlAttribute_BuildData_Stage_name, classOverhead_Data.instance.BuildData_Stage.ToString());
            // Only this integer form is read back, so a stage whose value is 2 returns from
            // value="2", while the name attribute is ignored on load.
            nodeBuild_Data_Stage.SetAttribute(conExmlAttribute_BuildData_Stage_value, ((int)classOverhead_Data.instance.BuildData_Stage).ToString());
            root.AppendChild(nodeBuild_Data_Stage);

            // intTraceEndGames_Index
            XmlElement nodeTraceEndGames_Index = xmlDoc.CreateElement(conExmlField_TraceEndGames_Index);
            nodeTraceEndGames_Index.SetAttribute(conExmlAttribute_TraceEndGames_Index, classOverhead_Data.instance.intTraceEndGames_Index.ToString());
            root.AppendChild(nodeTraceEndGames_Index);

            // intTraceEndGames_FileIndex
            XmlElement nodeTraceEndGames_FileIndex = xmlDoc.CreateElement(conExmlField_TraceEndGames_FileIndex);
            nodeTraceEndGames_FileIndex.SetAttribute(conExmlAttribute_TraceEndGames_FileIndex, classOverhead_Data.instance.intTraceEndGames_FileIndex.ToString());
            root.AppendChild(nodeTraceEndGames_FileIndex);

            // intWinDrawCounts[3]
            XmlElement nodeWinDrawCounts = xmlDoc.CreateElement(conExmlField_WinDrawCounts);
            // The counts array is indexed by enuEndGame values, and the order Draw, ExWin, OhWin
            // becomes Attributes[0], [1] and [2] on load.
            nodeWinDrawCounts.SetAttribute(conExmlAttribute_WinDrawCounts_Draw, classOverhead_Data.instance.intWinDrawCounts[(int)classEnumeratedTypes.enuEndGame.Draw].ToString());
            nodeWinDrawCounts.SetAttribute(conExmlAttribute_WinDrawCounts_ExWin, classOverhead_Data.instance.intWinDrawCounts[(int)classEnumeratedTypes.enuEndGame.ExWin].ToString());
            nodeWinDrawCounts.SetAttribute(conExmlAttribute_WinDrawCounts_OhWin, classOverhead_Data.instance.intWinDrawCounts[(int)classEnumeratedTypes.enuEndGame.OhWin].ToString());
            root.AppendChild(nodeWinDrawCounts);

            // Save
            xmlDoc.Save(strOverheadData_DirAndFilename);
        }

        /// <summary>
        /// Load data overhead from file.
        /// </summary>
        /// <returns>Data overhead, or null if data overhead file does not exist</returns>
        public classOverhead_Data Overhead_Data_Load()
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With a null resolver, Load does not fetch external DTDs or entities that the file
            // refers to.
            xmlDoc.XmlResolver = null;
            classOverhead_Data OverheadData = null;

            // if file exists, load it, otherwise return null to indicate no data to load
            if (System.IO.File.Exists(strOverheadData_DirAndFilename))
            {
                OverheadData = new classOverhead_Data();

                xmlDoc.Load(strOverheadData_DirAndFilename);

                XmlElement root = xmlDoc.DocumentElement;

                // Positional reading: the first child must be the stage element, followed by its
                // siblings in the order save wrote them.
                XmlNode nodeChild = root.FirstChild;

                // Attributes[1] is "value" because save sets "name" first; the text is parsed as
                // Int16 and then cast to the enum.
                OverheadData.BuildData_Stage = (classEnumeratedTypes.enuBuildData_Stage)Convert.ToInt16(nodeChild.Attributes[1].Value);

                XmlNode NodeIndex = nodeChild.NextSibling;

                OverheadData.intTraceEndGames_Index = Convert.ToInt32(NodeIndex.Attributes[0].Value);

                XmlNode NodeFileIndex = NodeIndex.NextSibling;

                OverheadData.intTraceEndGames_FileIndex = Convert.ToInt32(NodeFileIndex.Attributes[0].Value);

                XmlNode NodeWinDrawCounts = NodeFileIndex.NextSibling;

                OverheadData.intWinDrawCounts[(int)classEnumeratedTypes.enuEndGame.Draw] = Convert.ToInt32(NodeWinDrawCounts.Attributes[0].Value);
                OverheadData.intWinDrawCounts[(int)classEnumeratedTypes.enuEndGame.ExWin] = Convert.ToInt32(NodeWinDrawCounts.Attributes[1].Value);
                OverheadData.intWinDrawCounts[(int)classEnumeratedTypes.enuEndGame.OhWin] = Convert.ToInt32(NodeWinDrawCounts.Attributes[2].Value);

                // Record counts are not stored in the XML but are queried live, so
                // classBinTree.instance and classEndGameFileManager.instance must already exist
                // when this runs.
                OverheadData.intNumRecs_BinTree_Complete = classBinTree.instance.BinRec_NumRecords_Get();

                // Asks for one count per slot of intTraceEndGames_NumRecords and passes the slot
                // number as the file index, so an array of length 3 queries files 0, 1 and 2.
                for (int intFileIndex = 0; intFileIndex < OverheadData.intTraceEndGames_NumRecords.Length; intFileIndex++)
                    OverheadData.intTraceEndGames_NumRecords[intFileIndex] = classEndGameFileManager.instance.NumRecords_Get(intFileIndex);

                return OverheadData;
            }
            else
                return null;
        }

        /// <summary>
        /// Create file name with path.
        /// </summary>
        /// <param name="strTraceEndGames_IndexName">The file name.</param>
        /// <returns>String containing file name and path.</returns>
        private string getFilenameAndPath(string strTraceEndGames_IndexName)
        {
            string strDirAndFilename = "";

            // get current directory
            // create name and path
            string dir = System.IO.Directory.GetCurrentDirectory();
            // For example, "abc" becomes the current directory followed by "\abc.xml".
            strDirAndFilename = dir + "\\" + strTraceEndGames_IndexName + ".xml";

            return strDirAndFilename;
        }
    }
}
