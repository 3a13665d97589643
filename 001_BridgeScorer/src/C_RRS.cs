/*
 * Holds one launched program instance. The constructor sets its file, user and process names, a
 * launch time and an Access database version. Process starts as null and MainWindowHandle as zero
 * until other code assigns them.
 */
using System;
using System.Diagnostics;

namespace Bridge_Scorer
   {
   public class C_RRS
      {
      public Process Process { get; set; }
      public string FileName { get; set; }
      public string ProcessName { get; set; }
      public string UserName { get; set; }
      public int LaunchTime { get; set; }
      public string AccessDBVersion { get; set; }
      public IntPtr MainWindowHandle { get; set; }

      public C_RRS( string fileName, string userName, string processName, int launchTime, string accessVersion )
         {
         FileName = fileName;
         UserName = userName; 
         ProcessName = processName;
         LaunchTime = launchTime;
         AccessDBVersion = accessVersion;
         Process = null;
         }
      }

   }
