/*
 * Holds one table's assignment in one round (table, pairs or players, board set and switch flag)
 * plus the results recorded there.
 */
using System.Collections.Generic;

namespace Bridge_Scorer
{
    public class C_TableConfig
    {
        public int TableNbr { get; set; }
        public int RoundNbr { get; set; }
        public int NSPairNbr { get; set; }
        public int EWPairNbr { get; set; }
        /// <summary>
        /// Start at -1; ReadMovement fills S, W and Q only for individual events, where NSPairNbr
        /// and EWPairNbr hold the N and E players.
        /// </summary>
        public int SPlayerNbr { get; set; }
        public int WPlayerNbr { get; set; }
        public int QPlayerNbr { get; set; }
        public int BoardSetNbr { get; set; }
        public bool Switched { get; set; }
        public List<C_Result> Results = new List<C_Result>();

        public C_TableConfig(int roundNbr, int tableNbr, int nsPairNbr, int ewPairNbr, int boardSetNbr, bool switched)
        {
            TableNbr = tableNbr;
            RoundNbr = roundNbr;
            NSPairNbr = nsPairNbr;
            EWPairNbr = ewPairNbr;
            SPlayerNbr = -1;
            WPlayerNbr = -1;
            BoardSetNbr = boardSetNbr;
            Switched = switched;
            Results.Clear();
        }
    }
}
