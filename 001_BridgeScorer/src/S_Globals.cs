/*
 * Holds the program's shared lookup data as static fields and constants on a struct that carries
 * no instance state: enums paired with display-name arrays, EBU base award rows and the IMP scale.
 * Each name array is read by casting its enum to int, so an enum and its array must keep the same
 * order and length. Adding a value to one without the other shifts every later label or throws
 * IndexOutOfRangeException.
 */
using System.Collections.Generic;
namespace Bridge_Scorer
{
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public struct S_Globals
    {
        /// <summary>
        /// VersionNumber is static and not readonly, so it stays null until something assigns it at
        /// runtime.
        /// </summary>
        public static string VersionNumber;
        /// <summary>
        /// Entries line up with ClubMemberState, so (int)ClubMemberState.Marked is 2 and gives
        /// "Marked"; StateColour uses the same index, so a Marked member is drawn in Red.
        /// </summary>
        public static string[] MemberState = { "Undefined", "Lapsed Member", "Marked", "Member", "Visitor"};
        public static System.Drawing.Color[] StateColour = { System.Drawing.Color.Black, System.Drawing.Color.Purple, System.Drawing.Color.Red, System.Drawing.Color.Blue, System.Drawing.Color.DarkGreen };
        public enum ClubMemberState
        { Undefined, LapsedMember, Marked, Member, Visitor, };
        public const string ProgramName = "Bridge Gem";
        /// <summary>
        /// Holds one row per EBU status from Club to National. In every row Winners2 is five thirds
        /// of Winners1 and Individual is half of it, e.g. County gives 12, 20 and 6.0.
        /// </summary>
        public static List<C_Event.C_BaseAward> EBUBaseAwards = new()
        {
            new C_Event.C_BaseAward() { EBUStatus = "Club",     Winners1 =  6, Winners2 = 10, Individual =  3.0 },
            new C_Event.C_BaseAward() { EBUStatus = "District", Winners1 =  9, Winners2 = 15, Individual =  4.5 },
            new C_Event.C_BaseAward() { EBUStatus = "County",   Winners1 = 12, Winners2 = 20, Individual =  6.0 },
            new C_Event.C_BaseAward() { EBUStatus = "Regional", Winners1 = 18, Winners2 = 30, Individual =  9.0 },
            new C_Event.C_BaseAward() { EBUStatus = "National", Winners1 = 24, Winners2 = 40, Individual = 12.0 }
        };
        public const int WndOffset   = 55;  // Gap between Heading and icons bars
        public const int MainFormX   = 10;
        public const int MainFormY   = 10;
        public enum ReportingSystem
        {
            Bridgemate, TabScore, Another, Manual, BridgemateSimulator
        }
        /// <summary>
        /// Indexed by ReportingSystem, so Another shows as "3rd Party RRS".
        /// </summary>
        public static string[] ReportingSystemName = { "Bridgemate", "TabScore", "3rd Party RRS", "Manual Scoring", "Bridgemate Simulator" };
        public enum MovememtType
        {
            mtAny = 0, mt3QHowell, mt1HalfAMitchell, mtwhist, mtAppHowell,
            mtAppMitchell, mtBlackpool, mtBlockMitchell, mtBowman, mtCrissCrossMitchell,
            mtDispMitchell, mtDoubleHesMitchell, mtDoubleHowell, mtDoubleWeaveMitchell, mtExtraBoardHowell,
            mtExtraBoardMitchell, mtFlowerHowell, mtHesitationBowman, mtHesitationMitchell, mtHowell,
            mtInterwovenHowell, mtMitchell, mtNSRover, mtRelayMitchell, mtRovertableMitchell,
            mtSkipMitchell, mtStaggerMitchell, mtTwinMitchells, mtUndefined, mtWebMitchell,
            mtiHowelltype, mtiMitchelltype, mtiIrregular, mtiCombination, mtiShomate,
            mtPivotMitchell, mt2TAppMitchell, mtiTriples, mtiTriplesQuintuple,
            mtiUser3, mtiUser4, mtiUser5, mtUser1, mtUser2,
            mtUser3, mtUser4, mtUser5, mtUser6, mtUnable
        }
        /// <summary>
        /// Read with (int)MovememtType; both lists hold 49 entries in the same order, so mtUnable
        /// at index 48 gives the last label.
        /// </summary>
        public static string[] MovementTypeName =
        {
            "Any", "Three Quarter Howell", "Half Mitchell", "American Whist League", "Appendix Howell",
            "Appendix Mitchell", "Blackpool", "Block Mitchell", "Bowman-Ewing Mitchell", "Criss Cross Mitchell",
            "DispMitchell", "Double Hesitation Mitchell", "Double Howell", "Double Weave Mitchell", "Extra Board Howell",
            "Extra Board Mitchell", "Flower Howell", "Hesitation Bowman", "Hesitation Mitchell", "Howell",
            "Interwoven Howell", "Mitchell", "NS Rover", "Share & Relay Mitchell", "Rover Table Mitchell",
            "Skip Mitchell", "Stagger Mitchell", "Twin Mitchells", "Undefined", "Web Mitchell",
            "Individual Howell Type", "Individual Mitchell Type", "Individual Irregular", "Individual Combination", "Individual Shomate",
            "Pivot Mitchell", "2T Appendix Mitchell", "Individual Played as Triples", "Individual Triples plus Quintuple",
            "Individual User3", "Individual User4", "Individual User5", "User1", "User2",
            "TriSect Mitchell", "User4", "Self Orthogonal Mitchell", "2 Table Appendix Mitchell", "Unable to Recommend a Movement"
        };
        public enum MovementClass { Pairs, Individual };
        public static string[] MovementClassName = { "Pairs", "Individual" };
        /// <summary>
        /// USEBIOEventType is the export label for each MovementClass, in the same order as
        /// MovementClassName.
        /// </summary>
        public static string[] USEBIOEventType = { "PAIRS", "INDIVIDUAL" };
        public enum Pair { NS, EW };
        public enum PlayerDirection { N, S, E, W };
        public enum ResultType { Bridgewebs, EBU, File };
        public enum ScoringMethod { MatchPoints, XIMP};
        public static string[] ScoringMethodName = { "Match Points", "XIMPs (Cross IMPs)" };
        // Must be alter if type changed in code for MPs and XIMPs
        public static string[,] BoardPointsName = { { "Max MPs", "Match Points", "Score %" }, { "Factor", "Cross IMPs", "Fact'd XIMPs" } };
        /// <summary>
        /// USEBIOMethodName and the BoardPointsName row above are both chosen by ScoringMethod, so
        /// XIMP (1) gives "CROSS_IMPS" and the factored-XIMPs column headings.
        /// </summary>
        public static string[] USEBIOMethodName = { "MATCH_POINTS", "CROSS_IMPS" };
        public enum ProblemType
        {
            MissingResult, PlayedWrongWay, Unexpected
        };
        /// <summary>
        /// Indexed by ProblemType, three entries each.
        /// </summary>
        public static string[] ProblemName = { "Missing Result", "Played Wrong Way", "Unexpected Result" };
        public enum RemoteRequestType
        {
            BridgewebsPlayerDownload, BridgewebsPlayerUpload, BridgewebResultUpload, BridgewebsDealUpload,
            EBULogon, EBUPlayerDownload, EBUParseUSEBIO, EBUCheckPlayers, EBUSubmitResults, EBUGetMemberData,
            EBUGetMemberName, EBUDeleteSession, EBUCheckDate, EBUGetSIMPairs, EBUAddToSIMPairs, EBUSayHello
        };
        /// <summary>
        /// Sixteen labels in RemoteRequestType order, e.g. EBUSayHello (15) gives "EBU Say Hello".
        /// </summary>
        public static string[] RemoteRequestName =
        {
            "Bridgewebs Player Download", "Bridgewebs Player Upload", "Bridgewebs Results Upload",
            "Bridgewebs Deal Upload", "EBU Log-on", "EBU Player Download", "EBU Parse USEBIO File",
            "EBU Check Players", "EBU Submit Results", "EBU Member's Data", "EBU Member's Name",
            "EBU Delete Session", "EBU Check Date", "EBU Get SIM Pairs Events", "EBU Add Event to SIM",
            "EBU Say Hello"
        };
        /// <summary>
        /// Values are explicit and have gaps, so an int cast gives the code number itself, such as
        /// 10 for Normal_Session, not a position. There is no name array here, and these values
        /// cannot index one.
        /// </summary>
        public enum UMSCodes
        {
            Null_Session                        = 2,
            Annual_Free_Session                 = 3,
            Novice_Session                      = 4,
            ChildrenInNeed_SIMs                 = 6,
            EBU_SIMS_NonEbuClubs                = 7,
            Special_Session                     = 8,
            Normal_Session                      = 10,
            Social_Supervised_Session           = 11,
            Mentor_Session                      = 12,
            County_Event                        = 20,
            League_Knock_out_Event              = 21,
            Novice_Session_MagazinePnts         = 22,
            Licenced_Affliliated_Event          = 30,
            Licensed_Affiliated_Charity_Event   = 40,
            Blue_Pointed_Event                  = 50,
            Green_Pointed_Event                 = 60,
            Commercial_Event_England            = 70,
            Commercial_Event_Outside_England    = 71,
            EBU_Single_Session_Event            = 90,
            EBU_Master_Pairs_Heat               = 91,
            EBU_National_Pairs_Heat             = 92,
            EBU_Events                          = 99
        };
        /// <summary>
        /// Each row is {largest score difference, IMPs}, with rows in ascending order. A difference
        /// of 430 is above 420 but not above 490, so it is worth 10 IMPs; the 20000 row caps the
        /// scale at 24.
        /// </summary>
        public static int[,] IMPsTable = {
                    {     10,  0}, {     40,  1 }, {    80,  2}, {   120,  3},
                    {    160,  4}, {    210,  5 }, {   260,  6}, {   310,  7},
                    {    360,  8}, {    420,  9 }, {   490, 10}, {   590, 11},
                    {    740, 12}, {    890, 13 }, {  1090, 14}, {  1290, 15},
                    {   1490, 16}, {   1740, 17 }, {  1990, 18}, {  2240, 19},
                    {   2490, 20}, {   2990, 21 }, {  3490, 22}, {  3990, 23},
                    {  20000, 24} };
    }
}
