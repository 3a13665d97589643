namespace Bridge_Scorer.Properties {
    using System;
    using System.Configuration;
    using System.Diagnostics;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "18.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default => defaultInstance;

        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("")]
        public string ClubName
        {
            get {
                return ((string)(this["ClubName"]));
            }
            set {
                this["ClubName"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("")]
        public string BridgewebsClubName {
            get {
                return ((string)(this["BridgewebsClubName"]));
            }
            set {
                this["BridgewebsClubName"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("")]
        public string BridgewebsPword {
            get {
                return ((string)(this["BridgewebsPword"]));
            }
            set {
                this["BridgewebsPword"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("%ProgramData%\\Bridge Gem\\")]
        public string ProgramBaseFolderPath {
            get {
                return ((string)(this["ProgramBaseFolderPath"]));
            }
            set {
                this["ProgramBaseFolderPath"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Bridgemate Interface\\")]
        public string BridgemateInterfaceSubFolder {
            get {
                return ((string)(this["BridgemateInterfaceSubFolder"]));
            }
            set {
                this["BridgemateInterfaceSubFolder"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Player Database\\")]
        public string DatabaseSubFolder {
            get {
                return ((string)(this["DatabaseSubFolder"]));
            }
            set {
                this["DatabaseSubFolder"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Deals and Information\\")]
        public string DealFileFolder {
            get {
                return ((string)(this["DealFileFolder"]));
            }
            set {
                this["DealFileFolder"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Logs\\")]
        public string HistoryLogSubFolder {
            get {
                return ((string)(this["HistoryLogSubFolder"]));
            }
            set {
                this["HistoryLogSubFolder"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Events\\")]
        public string EventSubFolder {
            get {
                return ((string)(this["EventSubFolder"]));
            }
            set {
                this["EventSubFolder"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Deals and Information\\")]
        public string InfoFileFolder {
            get {
                return ((string)(this["InfoFileFolder"]));
            }
            set {
                this["InfoFileFolder"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Movement Libraries\\")]
        public string MovementLibraryFolder {
            get {
                return ((string)(this["MovementLibraryFolder"]));
            }
            set {
                this["MovementLibraryFolder"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Bridge Gem 1W Favourites")]
        public string OneW_Favourites_LibName {
            get {
                return ((string)(this["OneW_Favourites_LibName"]));
            }
            set {
                this["OneW_Favourites_LibName"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("7_3 Mitchells - switched")]
        public string OneW_Mitchell_LibName {
            get {
                return ((string)(this["OneW_Mitchell_LibName"]));
            }
            set {
                this["OneW_Mitchell_LibName"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Bridge Gem 2W Bowman")]
        public string TwoW_Bowman_LibName {
            get {
                return ((string)(this["TwoW_Bowman_LibName"]));
            }
            set {
                this["TwoW_Bowman_LibName"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Bridge Gem 2W Extended Mitchell")]
        public string TwoW_Extended_Mitchell_LibName {
            get {
                return ((string)(this["TwoW_Extended_Mitchell_LibName"]));
            }
            set {
                this["TwoW_Extended_Mitchell_LibName"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Bridge Gem 2W Mitchells")]
        public string TwoW_Mitchells_LibName {
            get {
                return ((string)(this["TwoW_Mitchells_LibName"]));
            }
            set {
                this["TwoW_Mitchells_LibName"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Bridge Gem Howell Movements")]
        public string Howell_LibName {
            get {
                return ((string)(this["Howell_LibName"]));
            }
            set {
                this["Howell_LibName"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Bridge Gem Three-Quarter Howell Movements")]
        public string ThreeQuarter_Howell_LibName {
            get {
                return ((string)(this["ThreeQuarter_Howell_LibName"]));
            }
            set {
                this["ThreeQuarter_Howell_LibName"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Players.json")]
        public string DatabaseIn {
            get {
                return ((string)(this["DatabaseIn"]));
            }
            set {
                this["DatabaseIn"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("https://www.bridgewebs.com/cgi-bin/bwx/api.cgi?club=")]
        public string BridgewebsURL {
            get {
                return ((string)(this["BridgewebsURL"]));
            }
            set {
                this["BridgewebsURL"] = value;
            }
        }
       
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("2500")]
        public int AccessDBReadInterval {
            get {
                return ((int)(this["AccessDBReadInterval"]));
            }
            set {
                this["AccessDBReadInterval"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("2")]
        public int BoardsPerSet {
            get {
                return ((int)(this["BoardsPerSet"]));
            }
            set {
                this["BoardsPerSet"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("A")]
        public string FirstSectionName {
            get {
                return ((string)(this["FirstSectionName"]));
            }
            set {
                this["FirstSectionName"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("3")]
        public int NbrRounds {
            get {
                return ((int)(this["NbrRounds"]));
            }
            set {
                this["NbrRounds"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("6")]
        public int NbrTeams {
            get {
                return ((int)(this["NbrTeams"]));
            }
            set {
                this["NbrTeams"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("1")]
        public int NbrWinners {
            get {
                return ((int)(this["NbrWinners"]));
            }
            set {
                this["NbrWinners"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("")]
        public string DatabaseDirectProgramName {
            get {
                return ((string)(this["DatabaseDirectProgramName"]));
            }
            set {
                this["DatabaseDirectProgramName"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Bridgemate")]
        public string ReportingSystem {
            get {
                return ((string)(this["ReportingSystem"]));
            }
            set {
                this["ReportingSystem"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("%SystemDrive%\\Program Files\\Bridge Gem\\Bridgemate Simulator\\Bridgemate Simulator Core.exe")]
        public string BridgemateSimulatorProgramFile {
            get {
                return ((string)(this["BridgemateSimulatorProgramFile"]));
            }
            set {
                this["BridgemateSimulatorProgramFile"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("http://ptsv2.com/t/ValnoRa/post")]
        public string TestURL {
            get {
                return ((string)(this["TestURL"]));
            }
            set {
                this["TestURL"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("%ProgramFiles(x86)%\\BridgeMate Pro\\BMPro.exe")]
        public string BridgemateProgramFile {
            get {
                return ((string)(this["BridgemateProgramFile"]));
            }
            set {
                this["BridgemateProgramFile"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("%ProgramFiles%\\TabScore2\\TabScore2.exe")]
        public string TabScoreProgramFile {
            get {
                return ((string)(this["TabScoreProgramFile"]));
            }
            set {
                this["TabScoreProgramFile"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("2000-01-01")]
        public global::System.DateTime BridgewebsDate {
            get {
                return ((global::System.DateTime)(this["BridgewebsDate"]));
            }
            set {
                this["BridgewebsDate"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("2")]
        public int Decimals {
            get {
                return ((int)(this["Decimals"]));
            }
            set {
                this["Decimals"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("")]
        public string BridgemateSpyProgramFile {
            get {
                return ((string)(this["BridgemateSpyProgramFile"]));
            }
            set {
                this["BridgemateSpyProgramFile"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("")]
        public string AnotherRRSProgramFile {
            get {
                return ((string)(this["AnotherRRSProgramFile"]));
            }
            set {
                this["AnotherRRSProgramFile"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("")]
        public string LastRRSProcessName {
            get {
                return ((string)(this["LastRRSProcessName"]));
            }
            set {
                this["LastRRSProcessName"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("")]
        public string AnotherRRSDbVersion {
            get {
                return ((string)(this["AnotherRRSDbVersion"]));
            }
            set {
                this["AnotherRRSDbVersion"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Results\\")]
        public string ResultsSubFolder {
            get {
                return ((string)(this["ResultsSubFolder"]));
            }
            set {
                this["ResultsSubFolder"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Duplicate")]
        public string EventName {
            get {
                return ((string)(this["EventName"]));
            }
            set {
                this["EventName"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("EBU Number")]
        public string PlayerIdMethod {
            get {
                return ((string)(this["PlayerIdMethod"]));
            }
            set {
                this["PlayerIdMethod"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Bridge Gem Individual Movements")]
        public string Individual_LibName {
            get {
                return ((string)(this["Individual_LibName"]));
            }
            set {
                this["Individual_LibName"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("2020-01-01")]
        public global::System.DateTime BridgewebsEventDate {
            get {
                return ((global::System.DateTime)(this["BridgewebsEventDate"]));
            }
            set {
                this["BridgewebsEventDate"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("https://www.ebu.co.uk/members/api-3.1/")]
        public string EBUAPIURL {
            get {
                return ((string)(this["EBUAPIURL"]));
            }
            set {
                this["EBUAPIURL"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("")]
        public string EBUClubId {
            get {
                return ((string)(this["EBUClubId"]));
            }
            set {
                this["EBUClubId"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("")]
        public string EBUPword {
            get {
                return ((string)(this["EBUPword"]));
            }
            set {
                this["EBUPword"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("")]
        public string EBUClubName {
            get {
                return ((string)(this["EBUClubName"]));
            }
            set {
                this["EBUClubName"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("20000")]
        public int RemoteServerTimeout {
            get {
                return ((int)(this["RemoteServerTimeout"]));
            }
            set {
                this["RemoteServerTimeout"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("smtpout.secureserver.net")]
        public string SmtpHost {
            get {
                return ((string)(this["SmtpHost"]));
            }
            set {
                this["SmtpHost"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("465")]
        public int SmtpPort {
            get {
                return ((int)(this["SmtpPort"]));
            }
            set {
                this["SmtpPort"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("results@scorer.example")]
        public string SmtpUser {
            get {
                return ((string)(this["SmtpUser"]));
            }
            set {
                this["SmtpUser"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("<SMTP_PASSWORD>")]
        public string SmtpPassword {
            get {
                return ((string)(this["SmtpPassword"]));
            }
            set {
                this["SmtpPassword"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("False")]
        public bool HistoryLoggingLevel2 {
            get {
                return ((bool)(this["HistoryLoggingLevel2"]));
            }
            set {
                this["HistoryLoggingLevel2"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Normal_Session")]
        public string EBU_UMS_Scale {
            get {
                return ((string)(this["EBU_UMS_Scale"]));
            }
            set {
                this["EBU_UMS_Scale"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Club")]
        public string EBU_Club_Status {
            get {
                return ((string)(this["EBU_Club_Status"]));
            }
            set {
                this["EBU_Club_Status"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("%LocalAppData%\\Bridge Gem\\")]
        public string UserBaseFolderPath {
            get {
                return ((string)(this["UserBaseFolderPath"]));
            }
            set {
                this["UserBaseFolderPath"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("False")]
        public bool IsDeveloper {
            get {
                return ((bool)(this["IsDeveloper"]));
            }
            set {
                this["IsDeveloper"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("False")]
        public bool BMatePointsDeclarer {
            get {
                return ((bool)(this["BMatePointsDeclarer"]));
            }
            set {
                this["BMatePointsDeclarer"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("False")]
        public bool BMateTricksNbr {
            get {
                return ((bool)(this["BMateTricksNbr"]));
            }
            set {
                this["BMateTricksNbr"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("False")]
        public bool BMateResultsPercent {
            get {
                return ((bool)(this["BMateResultsPercent"]));
            }
            set {
                this["BMateResultsPercent"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("40")]
        public int BMatePowerTimeout {
            get {
                return ((int)(this["BMatePowerTimeout"]));
            }
            set {
                this["BMatePowerTimeout"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("3")]
        public int BMateVerificationTimeout {
            get {
                return ((int)(this["BMateVerificationTimeout"]));
            }
            set {
                this["BMateVerificationTimeout"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("0000")]
        public string BMateTD_PIN {
            get {
                return ((string)(this["BMateTD_PIN"]));
            }
            set {
                this["BMateTD_PIN"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("https://www.ebu.co.uk/members/api/p2p/parse-usebio-1.1.php")]
        public string EBUParseURL {
            get {
                return ((string)(this["EBUParseURL"]));
            }
            set {
                this["EBUParseURL"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("%SystemDrive%\\BridgePal\\BridgePal.exe")]
        public string BridgePalProgramFile {
            get {
                return ((string)(this["BridgePalProgramFile"]));
            }
            set {
                this["BridgePalProgramFile"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("False")]
        public bool BMateLeadEnter {
            get {
                return ((bool)(this["BMateLeadEnter"]));
            }
            set {
                this["BMateLeadEnter"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("False")]
        public bool BMateLeadValidate {
            get {
                return ((bool)(this["BMateLeadValidate"]));
            }
            set {
                this["BMateLeadValidate"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("False")]
        public bool BridgewebsUploadDealFiles {
            get {
                return ((bool)(this["BridgewebsUploadDealFiles"]));
            }
            set {
                this["BridgewebsUploadDealFiles"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("%ProgramFiles%\\Bridge Gem\\Bridge Gem\\Database Creator.exe")]
        public string DatabaseCreatorApp {
            get {
                return ((string)(this["DatabaseCreatorApp"]));
            }
            set {
                this["DatabaseCreatorApp"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("0")]
        public int HistoryLogLevel {
            get {
                return ((int)(this["HistoryLogLevel"]));
            }
            set {
                this["HistoryLogLevel"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Bridge Gem Howell Movements")]
        public string OneW_Howell_LibName {
            get {
                return ((string)(this["OneW_Howell_LibName"]));
            }
            set {
                this["OneW_Howell_LibName"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("")]
        public string ScorerList {
            get {
                return ((string)(this["ScorerList"]));
            }
            set {
                this["ScorerList"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("")]
        public string DirectorList {
            get {
                return ((string)(this["DirectorList"]));
            }
            set {
                this["DirectorList"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("7_1 Incomplete Mitchells")]
        public string TwoW_IncompleteMitchell_LibName {
            get {
                return ((string)(this["TwoW_IncompleteMitchell_LibName"]));
            }
            set {
                this["TwoW_IncompleteMitchell_LibName"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Bridge Gem Three-Quarter Howell Movements")]
        public string OneW_ThreeQuarter_Howell_LibName {
            get {
                return ((string)(this["OneW_ThreeQuarter_Howell_LibName"]));
            }
            set {
                this["OneW_ThreeQuarter_Howell_LibName"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("")]
        public string NextSIMId {
            get {
                return ((string)(this["NextSIMId"]));
            }
            set {
                this["NextSIMId"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("")]
        public string NexrSIMDate {
            get {
                return ((string)(this["NexrSIMDate"]));
            }
            set {
                this["NexrSIMDate"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("https://www.ebu.co.uk/members/api-3.1/sims")]
        public string EBUGetSIMsURL {
            get {
                return ((string)(this["EBUGetSIMsURL"]));
            }
            set {
                this["EBUGetSIMsURL"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("https://www.ebu.co.uk/members/api-3.1/sim")]
        public string EBUAddToSIMEvent {
            get {
                return ((string)(this["EBUAddToSIMEvent"]));
            }
            set {
                this["EBUAddToSIMEvent"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("")]
        public string NextEBUSIMId {
            get {
                return ((string)(this["NextEBUSIMId"]));
            }
            set {
                this["NextEBUSIMId"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("")]
        public string NextEBUSIMDate {
            get {
                return ((string)(this["NextEBUSIMDate"]));
            }
            set {
                this["NextEBUSIMDate"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("")]
        public string NextEBUSIMDesc {
            get {
                return ((string)(this["NextEBUSIMDesc"]));
            }
            set {
                this["NextEBUSIMDesc"] = value;
            }
        }
        
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Players.json")]
        public string PlayerDbFileName {
            get {
                return ((string)(this["PlayerDbFileName"]));
            }
            set {
                this["PlayerDbFileName"] = value;
            }
        }
    }
}
