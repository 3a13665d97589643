using Bridge_Scorer;
using System;


namespace Bridge_Scorer
{
    //=====================================

    public static class C_Settings
    {
        #region Bridgemate/TabScore Settings

        /// <summary>
        /// All of these are process-wide statics with public setters. Any code may change them, and
        /// the next LoadPersistentData call overwrites every loaded one from the saved settings.
        /// </summary>
        public static bool BridgewebsUploadDealFiles { get; set; }                          // "Upload deal-files to Bridgewebs"
        public static string? BridgewebsClubName { get; set; }                              // "Bridgewebs Club Name"
        public static string? BridgewebsPword { get; set; }                                 // "Bridgewebs password"
        public static string? BridgewebsURL { get; set; }                                   // Bridgewebs club URL
       
        public static string? ClubName { get; set; }                      // Set-up and Import
        public static string? PlayerIdMethod { get; set; }                // Set-up and Import

        public static int EBU_Timeout { get; set; }                       // Timeout for all EBU remote server calls (download, upload and URL)                   

        public static string? EbuClubName { get; set; }                  // for WHG
        public static string? EbuClubNumber { get; set; }                // for WHG
        public static string? EBU_UMS_Codes { get; set; }                // Version of UMS calculations
        public static string? EbuPassword { get; set; }                  // cf: EBUAPIPword
        public static string? EbuStatus { get; set; }                    // Club status code on EBU website
        public static string? EBU_API_URL { get; set; }                  // "https://www.ebu.co.uk/api";
        public static string? EBU_Parse_URL { get; set; }                // "https://playpen.bridge.co.uk/bridgemate-parse/parse/users";

        public static string? NextEBUSIMId { get; set; }                 // "rq_nextsim"
        public static string? NextEBUSIMDate { get; set; }               // "dd-MM-yyyy"
        public static string? NextEBUSIMDesc { get; set; }               // "Sunday"

        // Event basic parameters
        public static int BoardsPerSet { get; set; }                     // Forces players to rotate tables together.
        public static int NbrRounds { get; set; }                        // For Howell movements only not round-robin
        public static int NbrTeams { get; set; }                         // Teams of four in a RR (round robin) (seldom used)
        public static int NbrWinners { get; set; }                       // For EBU reporting
        public static string? EventName { get; set; }                    // Event (description only NOT unique id)
        /// <summary>
        /// The text is a composite format string, so with "{0} Section" and section name "A",
        /// string.Format gives "A Section". It is loaded from the FirstSectionName setting.
        /// </summary>
        public static string? SectionNameFormat { get; set; }            // Default format for TB1_SectionName and TB2_SectionName - eg "{0} Section"

        //  History Log Level (None=0, FatalError=1, NonFatalError=2, Warning=4, Information=8, All=15)
        public static C_HistoryLog.LogLevel HistoryLogLevel { get; set; }

        #endregion
        #region File System Parameters

        public static string? OneW_Mitchell { get; set; }                    // "Mitchell_One_Section"
        public static string? OneW_Favourites { get; set; }                  // "Favourites_One_Section";
        public static string? ThreeQuarterHowell { get; set; }               // "Howell_Three_Quarter";       
        public static string? Howell { get; set; }                           // "Howell";
        public static string? TwoW_Mitchell { get; set; }                    // "Mitchell_Two_Section"
        public static string? TwoW_ExtdMitchell { get; set; }                // "Extended_Mitchell_Two_Section";
        public static string? TwoW_Bowman { get; set; }                      // "Bowman_Two_Section";
        public static string? TwoW_IncompleteMitchell { get; set; }          // "Incomplete_Mitchell_Two_Section";

        // Folder paths

        public static string? ProgramBaseFolder { get; set; }
        public static string? UserBaseFolder { get; set; }
        public static string? RRSIfSubfolder { get; set; }
        public static string? MovementLibSubFolder { get; set; }                // Movement Library
        public static string? EventsSubFolder { get; set; }                     // Events
        public static string? ResultsSubFolder { get; set; }                    // Results
        public static string? HistoryLogSubFolder { get; set; }                 // For event processing and system performance & errors
        public static string? DealFileSubFolder { get; set; }                   // For backup of deal-files
        public static string? InfoFileSubFolder { get; set; }                   // For any Res-2.ini program parameter files
        public static string? PlayerDbSubFolder { get; set; }                   // Local Player Database

        public static string? LocalPlayerDbFilename { get; set; }               // Access filename

        #endregion
        #region System Performance

        public static bool IsDeveloper { get; set; }

        /// <summary>
        /// Milliseconds, as loaded from the AccessDBReadInterval setting.
        /// </summary>
        public static int DbReadInterval { get; set; }                          // For parent program (database) polling
        /// <summary>
        /// With 2, a score of 53.2679 would come out as 53.27.
        /// </summary>
        public static int ResultAccuracy { get; set; }                          // Matchpoint or IMP result rounding (decimal places)

        /// <summary>
        /// Loaded from the RemoteServerTimeout setting and kept apart from EBU_Timeout.
        /// </summary>
        public static int URLTimeout { get; set; }                              // cf EBU_CONNECTION_TIMEOUT; for URL connections only

        // Server and account that results are emailed through (TLS from the start on the port)
        public static string? SmtpHost { get; set; }
        public static int SmtpPort { get; set; }
        public static string? SmtpUser { get; set; }
        public static string? SmtpPassword { get; set; }

        /// <summary>
        /// Loaded from the setting's text by member name, so the stored text must spell a member
        /// exactly, including case.
        /// </summary>
        public static S_Globals.ReportingSystem ReportingSystem { get; set; }   // Reporting System type - choices are BridgemateRRS, TabScoreRRS, BridgemateSimulator, AnotherRRS, DatabaseDirect

        #endregion
        #region Programs For Event Reporting

        public static string? BridgemateProgram { get; set; }                 // Program to launch event from database
        public static string? TabScoreProgram { get; set; }                   // Program to launch event from database
        public static string? BridgemateSimulatorProgram { get; set; }        // Program to launch BMate RRS simulator
        public static string? BridgePalProgram { get; set; }                  // Program to launch event from database

        // if ReportingSystem = AnotherRRS
        public static string? OtherRRSProgram { get; set; }                   // Program for future support and testing
        public static string? OtherRRSDbVersion { get; set; }                 // To read Result files
        public static string? OtherRRSStartupArg { get; set; }                // Needed by AnotherRRS to start up event manager

        public static string? DatabaseDirectProgram { get; set; }             // How to launch "database direct" input program ("res-3" notation)
        public static string? DatabaseCreatorApp { get; set; }                // Builds the RRS interface database

        #endregion
        #region BM laptop Hardware Settings - "Power2002" commands

        // Program Parms
        public static bool LeadEnter { get; set; }            // BMate program controls for lead entry
        public static bool LeadValidate { get; set; }         // BMate program will attempt to validate opening/defence leads
        public static bool PointsPerspective { get; set; }    // BMate program default is 'N-S'; alternate option is 'Declarer'
        public static bool ResultsEntry { get; set; }         // BMate program default is 'NSEW Score'; alternate option is 'Nbr of Tricks for Contract level'
        public static bool ResultsSummary { get; set; }       // BMate program default is 'Matchpoints'; alternate option is '% Percent'

        public static int PowerTimeOut { get; set; }          // BMP time before hardware shuts down 
        public static int VerificationTime { get; set; }
        public static string? TD_PIN { get; set; }            // Locks out a lot of BMate functions to prevent accidental misuse by players

        #endregion

        /// <summary>
        /// Copies each saved setting into the static properties below, replacing what they hold;
        /// before the first call they read as null, zero or false. The stored history-log level is
        /// cast from its integer unchecked, so a sum of levels such as 7 (1+2+4) is kept as given.
        /// If the stored reporting-system text names no member of S_Globals.ReportingSystem,
        /// Enum.Parse throws and every property assigned after it keeps its earlier value.
        /// </summary>
        public static void LoadPersistentData()
        {
            // Values are read from Properties.Settings.Default at the time of the call, so later
            // edits to the settings are not seen here until this method runs again.
            ClubName =              Properties.Settings.Default.ClubName;
            PlayerIdMethod =        Properties.Settings.Default.PlayerIdMethod;
            BridgewebsUploadDealFiles =
                                    Properties.Settings.Default.BridgewebsUploadDealFiles;
            BridgewebsClubName =    Properties.Settings.Default.BridgewebsClubName;
            BridgewebsPword =       Properties.Settings.Default.BridgewebsPword;
            BridgewebsURL =         Properties.Settings.Default.BridgewebsURL;

            // Folders and paths
            ProgramBaseFolder =     Properties.Settings.Default.ProgramBaseFolderPath;
            UserBaseFolder =        Properties.Settings.Default.UserBaseFolderPath;

            // Many setting keys differ from the properties they fill, for example
            // BridgemateInterfaceSubFolder, EBUClubId, FirstSectionName and BMateTricksNbr, so a
            // renamed setting has to be matched here by its key.
            RRSIfSubfolder =        Properties.Settings.Default.BridgemateInterfaceSubFolder;
            MovementLibSubFolder =  Properties.Settings.Default.MovementLibraryFolder;                      // Movement Library
            EventsSubFolder =       Properties.Settings.Default.EventSubFolder;                             // Events
            HistoryLogSubFolder =   Properties.Settings.Default.HistoryLogSubFolder;                        // Program File & event logs & performance & errors 
            ResultsSubFolder =      Properties.Settings.Default.ResultsSubFolder;                           // Results
            DealFileSubFolder =     Properties.Settings.Default.DealFileFolder;                             // Deal-Files
            InfoFileSubFolder =     Properties.Settings.Default.InfoFileFolder;                             // Ini-Files
            PlayerDbSubFolder =     Properties.Settings.Default.DatabaseSubFolder;                          // Database
            LocalPlayerDbFilename = Properties.Settings.Default.PlayerDbFileName;

            // EBU
            EbuClubName =           Properties.Settings.Default.EBUClubName;
            EbuClubNumber =         Properties.Settings.Default.EBUClubId;
            EbuPassword =           Properties.Settings.Default.EBUPword;
            EbuStatus =             Properties.Settings.Default.EBU_Club_Status;
            EBU_UMS_Codes =         Properties.Settings.Default.EBU_UMS_Scale;
            EBU_API_URL =           Properties.Settings.Default.EBUAPIURL;
            EBU_Parse_URL =         Properties.Settings.Default.EBUParseURL;
            // Kept as text in dd-MM-yyyy form, and nothing here parses or checks it.
            NextEBUSIMDate =        Properties.Settings.Default.NextEBUSIMDate;
            NextEBUSIMId =          Properties.Settings.Default.NextEBUSIMId;
            NextEBUSIMDesc =        Properties.Settings.Default.NextEBUSIMDesc;

            // Event basic parameters
            EventName =             Properties.Settings.Default.EventName;
            BoardsPerSet =          Properties.Settings.Default.BoardsPerSet;               // Forces players to rotate tables together.
            NbrRounds =             Properties.Settings.Default.NbrRounds;                  // For Howell movements only not round-robin
            NbrTeams =              Properties.Settings.Default.NbrTeams;                   // Teams of four in a RR (round robin)
            NbrWinners =            Properties.Settings.Default.NbrWinners;

            SectionNameFormat =     Properties.Settings.Default.FirstSectionName;           // Default format for TB1_SectionName and TB2_SectionName - eg "{0} Section"
            
            //  History Log Level (None=0, FatalError=1, NonFatalError=2, Warning=4, Information=8, All=15)
            HistoryLogLevel = (C_HistoryLog.LogLevel)Properties.Settings.Default.HistoryLogLevel;

            // Movement Library 
            OneW_Favourites =       Properties.Settings.Default.OneW_Favourites_LibName;
            OneW_Mitchell =         Properties.Settings.Default.OneW_Mitchell_LibName;
            Howell =                Properties.Settings.Default.OneW_Howell_LibName;
            ThreeQuarterHowell =    Properties.Settings.Default.OneW_ThreeQuarter_Howell_LibName;
            TwoW_Mitchell =         Properties.Settings.Default.TwoW_Mitchells_LibName;
            TwoW_ExtdMitchell =     Properties.Settings.Default.TwoW_Extended_Mitchell_LibName;
            TwoW_Bowman =           Properties.Settings.Default.TwoW_Bowman_LibName;
            TwoW_IncompleteMitchell = Properties.Settings.Default.TwoW_IncompleteMitchell_LibName;

            // Reporting System choice
            ReportingSystem =       (S_Globals.ReportingSystem)Enum.Parse(typeof(S_Globals.ReportingSystem), Properties.Settings.Default.ReportingSystem);

            // Reporting System Program Launch Paths
            BridgemateProgram =     Environment.ExpandEnvironmentVariables(Properties.Settings.Default.BridgemateProgramFile);
            // Expansion turns stored forms such as %ProgramFiles% into full paths and leaves names
            // with no matching variable unchanged. A null stored path throws ArgumentNullException
            // and stops the loading.
            TabScoreProgram =       Environment.ExpandEnvironmentVariables(Properties.Settings.Default.TabScoreProgramFile);
            BridgemateSimulatorProgram = Environment.ExpandEnvironmentVariables(Properties.Settings.Default.BridgemateSimulatorProgramFile);
            BridgePalProgram =      Environment.ExpandEnvironmentVariables(Properties.Settings.Default.BridgePalProgramFile);

            OtherRRSProgram =       Environment.ExpandEnvironmentVariables(Properties.Settings.Default.AnotherRRSProgramFile);
            // Unlike the program paths above, these two are kept as stored, with no
            // environment-variable expansion.
            OtherRRSDbVersion =     Properties.Settings.Default.AnotherRRSDbVersion;
            DatabaseDirectProgram = Properties.Settings.Default.DatabaseDirectProgramName;
            DatabaseCreatorApp =    Properties.Settings.Default.DatabaseCreatorApp;

            // System performance
            DbReadInterval =        Properties.Settings.Default.AccessDBReadInterval;       // Read interval in ms for checking database
            ResultAccuracy =        Properties.Settings.Default.Decimals;                   // Results rounding to decimal places
            URLTimeout =            Properties.Settings.Default.RemoteServerTimeout;        // URL connection timeout; cf EBU_CONNECTION_TIMEOUT
            SmtpHost =              Properties.Settings.Default.SmtpHost;
            SmtpPort =              Properties.Settings.Default.SmtpPort;
            SmtpUser =              Properties.Settings.Default.SmtpUser;
            SmtpPassword =          Properties.Settings.Default.SmtpPassword;
            IsDeveloper =           Properties.Settings.Default.IsDeveloper;

            LocalPlayerDbFilename = Properties.Settings.Default.PlayerDbFileName;

            // BM laptop Hardware Settings - Power2002 commands
            LeadEnter =             Properties.Settings.Default.BMateLeadEnter;
            LeadValidate =          Properties.Settings.Default.BMateLeadValidate;          // Leads legal about validation 
            // Each of these three flags is false for the BMate program default and true for the
            // alternate option. True here means points are shown from the declarer's side.
            PointsPerspective =     Properties.Settings.Default.BMatePointsDeclarer;        // False = BMate program default: N-S; alternate: Declarer
            ResultsEntry =          Properties.Settings.Default.BMateTricksNbr;             // False = BMate program default: NSEW (Score + or - )
            ResultsSummary =        Properties.Settings.Default.BMateResultsPercent;        // False = BMate program default: Matchpoints

            PowerTimeOut =          Properties.Settings.Default.BMatePowerTimeout;
            VerificationTime =      Properties.Settings.Default.BMateVerificationTimeout;
            TD_PIN =                Properties.Settings.Default.BMateTD_PIN;

        }

        /// <summary>
        /// The inverse of LoadPersistentData: copies every loaded property back into its saved
        /// setting and saves the settings, so the values are there at the next start.
        /// </summary>
        public static void SavePersistentData()
        {
            Properties.Settings.Default.ClubName = ClubName;
            Properties.Settings.Default.PlayerIdMethod = PlayerIdMethod;
            Properties.Settings.Default.BridgewebsUploadDealFiles = BridgewebsUploadDealFiles;
            Properties.Settings.Default.BridgewebsClubName = BridgewebsClubName;
            Properties.Settings.Default.BridgewebsPword = BridgewebsPword;
            Properties.Settings.Default.BridgewebsURL = BridgewebsURL;

            Properties.Settings.Default.ProgramBaseFolderPath = ProgramBaseFolder;
            Properties.Settings.Default.UserBaseFolderPath = UserBaseFolder;
            Properties.Settings.Default.BridgemateInterfaceSubFolder = RRSIfSubfolder;
            Properties.Settings.Default.MovementLibraryFolder = MovementLibSubFolder;
            Properties.Settings.Default.EventSubFolder = EventsSubFolder;
            Properties.Settings.Default.HistoryLogSubFolder = HistoryLogSubFolder;
            Properties.Settings.Default.ResultsSubFolder = ResultsSubFolder;
            Properties.Settings.Default.DealFileFolder = DealFileSubFolder;
            Properties.Settings.Default.InfoFileFolder = InfoFileSubFolder;
            Properties.Settings.Default.DatabaseSubFolder = PlayerDbSubFolder;
            Properties.Settings.Default.PlayerDbFileName = LocalPlayerDbFilename;

            Properties.Settings.Default.EBUClubName = EbuClubName;
            Properties.Settings.Default.EBUClubId = EbuClubNumber;
            Properties.Settings.Default.EBUPword = EbuPassword;
            Properties.Settings.Default.EBU_Club_Status = EbuStatus;
            Properties.Settings.Default.EBU_UMS_Scale = EBU_UMS_Codes;
            Properties.Settings.Default.EBUAPIURL = EBU_API_URL;
            Properties.Settings.Default.EBUParseURL = EBU_Parse_URL;
            Properties.Settings.Default.NextEBUSIMDate = NextEBUSIMDate;
            Properties.Settings.Default.NextEBUSIMId = NextEBUSIMId;
            Properties.Settings.Default.NextEBUSIMDesc = NextEBUSIMDesc;

            Properties.Settings.Default.EventName = EventName;
            Properties.Settings.Default.BoardsPerSet = BoardsPerSet;
            Properties.Settings.Default.NbrRounds = NbrRounds;
            Properties.Settings.Default.NbrTeams = NbrTeams;
            Properties.Settings.Default.NbrWinners = NbrWinners;
            Properties.Settings.Default.FirstSectionName = SectionNameFormat;
            Properties.Settings.Default.HistoryLogLevel = (int)HistoryLogLevel;

            Properties.Settings.Default.OneW_Favourites_LibName = OneW_Favourites;
            Properties.Settings.Default.OneW_Mitchell_LibName = OneW_Mitchell;
            Properties.Settings.Default.OneW_Howell_LibName = Howell;
            Properties.Settings.Default.OneW_ThreeQuarter_Howell_LibName = ThreeQuarterHowell;
            Properties.Settings.Default.TwoW_Mitchells_LibName = TwoW_Mitchell;
            Properties.Settings.Default.TwoW_Extended_Mitchell_LibName = TwoW_ExtdMitchell;
            Properties.Settings.Default.TwoW_Bowman_LibName = TwoW_Bowman;
            Properties.Settings.Default.TwoW_IncompleteMitchell_LibName = TwoW_IncompleteMitchell;

            // Stored by member name, which is what LoadPersistentData parses back.
            Properties.Settings.Default.ReportingSystem = ReportingSystem.ToString();
            Properties.Settings.Default.BridgemateProgramFile = BridgemateProgram;
            Properties.Settings.Default.TabScoreProgramFile = TabScoreProgram;
            Properties.Settings.Default.BridgemateSimulatorProgramFile = BridgemateSimulatorProgram;
            Properties.Settings.Default.BridgePalProgramFile = BridgePalProgram;
            Properties.Settings.Default.AnotherRRSProgramFile = OtherRRSProgram;
            Properties.Settings.Default.AnotherRRSDbVersion = OtherRRSDbVersion;
            Properties.Settings.Default.DatabaseDirectProgramName = DatabaseDirectProgram;
            Properties.Settings.Default.DatabaseCreatorApp = DatabaseCreatorApp;

            Properties.Settings.Default.AccessDBReadInterval = DbReadInterval;
            Properties.Settings.Default.Decimals = ResultAccuracy;
            Properties.Settings.Default.RemoteServerTimeout = URLTimeout;
            Properties.Settings.Default.SmtpHost = SmtpHost;
            Properties.Settings.Default.SmtpPort = SmtpPort;
            Properties.Settings.Default.SmtpUser = SmtpUser;
            Properties.Settings.Default.SmtpPassword = SmtpPassword;
            Properties.Settings.Default.IsDeveloper = IsDeveloper;

            Properties.Settings.Default.BMateLeadEnter = LeadEnter;
            Properties.Settings.Default.BMateLeadValidate = LeadValidate;
            Properties.Settings.Default.BMatePointsDeclarer = PointsPerspective;
            Properties.Settings.Default.BMateTricksNbr = ResultsEntry;
            Properties.Settings.Default.BMateResultsPercent = ResultsSummary;
            Properties.Settings.Default.BMatePowerTimeout = PowerTimeOut;
            Properties.Settings.Default.BMateVerificationTimeout = VerificationTime;
            Properties.Settings.Default.BMateTD_PIN = TD_PIN;

            Properties.Settings.Default.Save();
        }

    }
}
