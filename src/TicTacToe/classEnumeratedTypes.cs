/*
 * Groups the game's enums and the three cell characters; _numTypeWin is last in enuTypeWin, so its
 * value, 9, equals the count of members before it.
 */
namespace TicTacToe
{
    public class classEnumeratedTypes
    {
        public enum enuBuildData_Stage {FindEndGames,TraceEndGames,Complete,};
        public enum enuFeedback {Text,Graphic,LabelOnly,};
        public enum enuEndGame {Draw,ExWin,OhWin ,NotFinished, };
        public enum enuTypeWin { H1, H2, H3, V1, V2, V3, RS, BS, Multiple, _numTypeWin, };
        public enum enuPlayer { Empty, Ex, Oh, };

        public const char conEx = 'X';
        public const char conOh = 'O';
        public const char conEmpty = '_';
    }
}
