using System.Runtime.CompilerServices;
using System.Windows.Forms;

#nullable disable warnings

namespace Bridge_Scorer

{
    public partial class UC_SectionData : UserControl
    {
        /// <summary>
        /// Splitting on both comma and space lets "3, 5" and "3 5" both yield rounds 3 and 5.
        /// </summary>
        private static readonly char[] SepArray = { ',', ' ' };             //  Used in Rtb_ArrowX_Validating and Rtb_ArrowX_Validated to split text into rounds
        private F_Event EventForm;
        private C_Event ThisEvent;
    }
}
