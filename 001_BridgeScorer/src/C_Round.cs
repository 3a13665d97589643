/*
 * Tracks one round's progress: a flag-valued status, per-table configurations, arrow-switch
 * tables, counts of good, unexpected, missing, wrong-way and suspicious results, and start and
 * finish times.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Bridge_Scorer
   {
   public class C_Round
      {

      /// <summary>
      /// Indexed by bit position in State, so the order of these strings must match the order of
      /// the enum's bits.
      /// </summary>
      private static string[] StatusString = new string[] { "Not Started", "Started", "Finished", "Incomplete", "Skipped", "Problems" };

      public int RoundNbr { get; set; }

      [Flags]
      public enum State { Not_Started = 1 << 0, Started = 1 << 1, Finished = 1 << 2, Incomplete= 1 << 3, Skipped = 1 << 4, Problems = 1 << 5 }   // Enum ordered according to priority
      public State Status { get; set; }
      public string GetStatus()
         {
         // Clears the Problems bit and takes log base 2 of what is left to pick the string. For
         // example, Started|Problems is 2|32; masking leaves 2, log2 of 2 is 1, giving "Started".
         return StatusString[ (int)Math.Log( (int)Status & ~((int)C_Round.State.Problems), 2 ) ];
         }

      public enum ArrowXState { Not_ArrowX, ArrowX, Partial_ArrowX }
      public ArrowXState ArrowX { get; set; }

      public List<C_TableConfig> TableConfigs = new List<C_TableConfig>( 20 );
      public List<int> ArrowSwitchTables = new List<int>( 20 );

      public int NbrResultsExpected { get; set; }
      public int NbrGoodResults { get; set; }
      public int NbrUnexpectedResults { get; set; }
      public int NbrMissingResults { get; set; }
      public int NbrWrongWayResults { get; set; }
      public int NbrSuspiciousResults { get; set; }
      public bool IsQuintuple { get; set; }

      public List<C_ProblemResult> ProblemResults = new List<C_ProblemResult>( 14 );

      public DateTime TimeStarted { get; set; }
      public DateTime TimeFinished { get; set; }

      /// <summary>
      /// A new round starts as Not_Started and Not_ArrowX, with all of its result counts at zero.
      /// </summary>
      public C_Round()
         {
         Status = C_Round.State.Not_Started;
         ArrowX = C_Round.ArrowXState.Not_ArrowX;
         NbrGoodResults = 0;
         NbrUnexpectedResults = 0;
         NbrWrongWayResults = 0;
         NbrSuspiciousResults = 0;
         }
      }
   }
