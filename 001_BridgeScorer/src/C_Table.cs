/*
 * Holds one table of a movement: its number, log-on and upload states, shared-board partner and
 * four move strings. New tables start Not_Logged_On and Not_Uploaded.
 */
namespace Bridge_Scorer
{
    public class C_Table
    {
        /// <summary>
        /// Entries line up with the enum values by position, so GetStatus indexes StatusString by
        /// (int)Status, and reordering either one changes the text returned.
        /// </summary>
        public static string[] LoggedOnStatusString = { "Unknown", "Logged On", "Not Logged On" };
        public static string[] StatusString = { "Not Uploaded", "Uploaded" };

        public enum State
        {
            Unknown,
            Logged_On,
            Not_Logged_On
        }

        public enum UploadState
        {
            Not_Uploaded,
            Uploaded
        }

        /// <summary>
        /// -1 means no partner; ReadMovement sets it together with IsSharedBoard when two round-1
        /// tables use the same board set.
        /// </summary>
        public int ShareTableNbr { get; set; } = -1;
        public int TableNbr { get; set; }
        public System.Collections.Generic.List<string> TableMoves = new System.Collections.Generic.List<string>(4) { string.Empty, string.Empty, string.Empty, string.Empty };
        public bool IsSharedBoard { get; set; }
        public State LogOnOff { get; set; }
        public UploadState Status { get; set; }

        public C_Table(int Number)
        {
            TableNbr = Number;
            LogOnOff = State.Not_Logged_On;
            Status = UploadState.Not_Uploaded;
        }

        public string GetStatus()
        {
            return StatusString[(int)Status];
        }
    }
}
