using System.Collections.Generic;
using System.Windows.Forms;

namespace Bridge_Scorer
   {
   public class C_HandRecord
      {

      // A list with an entry for each direction 0-North, 1-East, 2-South, 3-West
      public List<string> Hands = new List<string>(4);

      public int BoardsNbr { get; set; }

      /// <summary>
      /// Four empty entries make Hands[0] to Hands[3] usable at once; the capacity of 4 alone
      /// creates none.
      /// </summary>
      public C_HandRecord()
         {
         Hands.Add( string.Empty );
         Hands.Add( string.Empty );
         Hands.Add( string.Empty );
         Hands.Add( string.Empty );
         }
      }
   }
