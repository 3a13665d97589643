/*
 * Names a set of results and counts them. NbrResults starts at 0, and ScoreFrequencyList starts
 * empty; its 6 is only an initial capacity.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Bridge_Scorer
   {
   public class C_ResultSet
      {
      public string Name { get; }
      public int NbrResults { get; set; }
      public List<C_ScoreFrequency> ScoreFrequencyList = new List<C_ScoreFrequency>( 6 );

      public C_ResultSet( string name )
         {
         Name = name;
         NbrResults = 0;
         }
      }
   }
