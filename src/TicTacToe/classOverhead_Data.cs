/*
 * Holds the progress of building the board table: the current stage, starting at FindEndGames,
 * counts of completed records and end games, trace positions and a classQ. Each new instance sets
 * itself as the static instance, replacing any earlier one.
 */
namespace TicTacToe
{
    public class classOverhead_Data
    {
        public static classOverhead_Data instance           = null;
        private classEnumeratedTypes.enuBuildData_Stage eBuildData_Stage = classEnumeratedTypes.enuBuildData_Stage.FindEndGames;
        public int[]        intWinDrawCounts                = new int[3];
        public classQ       Q                               = new classQ();
        public int          intTraceEndGames_Index          = 0;
        public int          intTraceEndGames_FileIndex      = 0;
        public int[]        intTraceEndGames_NumRecords     = new int[9];
        public int          intNumRecs_BinTree_Complete     = 0;
        public int          intNumEndGames_Complete         = 0;

        public classOverhead_Data()
        {
            instance = this;
        }

        public classEnumeratedTypes.enuBuildData_Stage BuildData_Stage 
        { 
            get { return eBuildData_Stage; }
            set { eBuildData_Stage = value; }
        }
    }
}
