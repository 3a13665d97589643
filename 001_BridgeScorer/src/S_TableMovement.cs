/*
 * Value type holding a table's movement text for NS and EW, plus S and W for individual events.
 * Because it is a struct, code that edits a list element must copy it out, change it and store it
 * back.
 */
namespace Bridge_Scorer
{
    public struct S_TableMovement
    {
        public int TableNbr { get; set; }
        public string NSMovement { get; set; }
        public string EWMovement { get; set; }
        public string SMovement { get; set; }
        public string WMovement { get; set; }

        public S_TableMovement(int tablenbr, string nsMovement, string ewMovement)
        {
            TableNbr = tablenbr;
            NSMovement = nsMovement;
            EWMovement = ewMovement;
            SMovement = string.Empty;
            WMovement = string.Empty;
        }
    }
}
