using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.Versioning;

namespace Bridge_Scorer
{
    /// <summary>
    /// The wireless results reporting system (RRS): its control programs, the interface database
    /// they share with this program, and the sections using it.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public static class C_ReportingSystem
    {
        /// <summary>
        /// Indexed by S_Globals.ReportingSystem. LaunchTime is how long (ms) a freshly started
        /// control program must stay up for the launch to count as a success.
        /// </summary>
        public static C_RRS[] RRSs =
        [
            new C_RRS("BMPro.exe", "Bridgemate Controller", "BMPro", 3000, "Access 2000"),
            new C_RRS("TabScore2.exe", "TabScore", "TabScore2", 3000, "Access 2000"),
            new C_RRS(string.Empty, "3rd Party Reporting System", string.Empty, 3000, "Access 2000"),
            new C_RRS(string.Empty, "Manual Scoring", string.Empty, 0, string.Empty),
            new C_RRS("Bridgemate Simulator Core.exe", "Bridgemate Simulator", "Bridgemate Simulator Core", 3000, "Access 2000")
        ];

        public static string InterfaceFile { get; set; }                // The event's interface database (.bws)
        public static string OleDbConnectionString { get; set; }
        public static int NbrUsers { get; set; }                        // Sections registered with the RRS

        public static string RRSUserName() => RRSs[(int)C_Settings.ReportingSystem].UserName;

        /// <summary>
        /// Starts the selected control program with the interface file as its argument, unless it
        /// is already running for another section. False if it could not be started or exited
        /// within its launch time.
        /// </summary>
        public static bool LaunchRRS(C_Section ThisSection)
        {
            C_RRS RRS = RRSs[(int)C_Settings.ReportingSystem];
            if (RRS.Process != null && !RRS.Process.HasExited)
            {
                C_HistoryLog.Log($"C_ReportingSystem.LaunchRRS - Event {ThisSection.Event.EventIndex + 1}, Section {ThisSection.Letter}, {RRS.UserName} already running");
                return true;
            }
            string Program = C_Settings.ReportingSystem switch
            {
                S_Globals.ReportingSystem.Bridgemate => C_Settings.BridgemateProgram,
                S_Globals.ReportingSystem.TabScore => C_Settings.TabScoreProgram,
                S_Globals.ReportingSystem.BridgemateSimulator => C_Settings.BridgemateSimulatorProgram,
                _ => C_Settings.OtherRRSProgram
            };
            try
            {
                RRS.Process = Process.Start(Program, "\"" + InterfaceFile + "\"");
                C_HistoryLog.Log($"C_ReportingSystem.LaunchRRS - Event {ThisSection.Event.EventIndex + 1}, Section {ThisSection.Letter}, Started {Program} \"{InterfaceFile}\"", true, true, Color.Blue);
                if (RRS.Process.WaitForExit(RRS.LaunchTime))
                {
                    C_HistoryLog.Log($"C_ReportingSystem.LaunchRRS - {RRS.UserName} exited with code {RRS.Process.ExitCode}", true, false, Color.Red);
                    return false;
                }
                return true;
            }
            catch (Exception Ex)
            {
                C_HistoryLog.Log($"C_ReportingSystem.LaunchRRS - Unable to start {RRS.UserName} '{Program}': {Ex.Message}", true, false, Color.Red);
                return false;
            }
        }

        /// <summary>
        /// Releases one section's use of the RRS. Once no section of the event is reading the
        /// interface any more, polling stops and the control program is closed.
        /// </summary>
        public static void DecrementUsers(C_Event ThisEvent)
        {
            NbrUsers = Math.Max(NbrUsers - 1, 0);
            C_HistoryLog.Log($"C_ReportingSystem.DecrementUsers - Event {ThisEvent.EventIndex + 1}, {NbrUsers} Users left");
            if (ThisEvent.Sections.Any(x => x.AccessReadTimer != null)) return;

            C_Bridgemate.StopTimer();
            foreach (C_RRS RRS in RRSs.Where(x => x.Process != null))
            {
                if (!RRS.Process.HasExited && !RRS.Process.CloseMainWindow()) RRS.Process.Kill();
                C_HistoryLog.Log($"C_ReportingSystem.DecrementUsers - {RRS.UserName} closed", true, true, Color.Blue);
                RRS.Process = null;
            }
        }
    }
}
