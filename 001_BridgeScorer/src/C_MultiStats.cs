namespace Bridge_Scorer
   {
   /// <summary>
   /// Plain holder. Nothing here computes the three minimums; callers set every value.
   /// </summary>
   public class C_MultiStats
      {
      public int SectionIndex { get; set; }

      // Record Lowest number of results at the end of each Scoring Round
      public int LowestTableNbr { get; set; }

      // Record Lowest number of N/S results at the end of each Scoring Round
      public int LowestNSNbr { get; set; }

      // Record Lowest number of E/W results at the end of each Scoring Round
      public int LowestEWNbr { get; set; }

      }
   }
