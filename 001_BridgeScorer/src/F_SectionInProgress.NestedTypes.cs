/*
 * Private helpers for the section progress form: a check that a section is the one shown (by ID),
 * a comparer that orders team rows, an empty timer subclass, a status enum, and delegate types for
 * the status-update and edit-timeout methods.
 */
using System;
using System.Collections;
using System.Runtime.Versioning;
using System.Threading;
using System.Windows.Forms;
using static Bridge_Scorer.C_Result;

namespace Bridge_Scorer
{
    [SupportedOSPlatform("windows")]
    public partial class F_SectionInProgress : F_Bridge_Scorer
    {
        private bool IsThisSection(C_Section x) => x.ID == ThisSection.ID;

        private class C_EditTimer : System.Timers.Timer { }

        /// <summary>
        /// Compares rows by their header cell text using a culture-aware string comparison. A
        /// header "10" therefore sorts before "2".
        /// </summary>
        private class C_TeamSorter : IComparer
        {
            public int Compare(object? x, object? y)
            {
                DataGridViewRow y1 = x as DataGridViewRow;
                DataGridViewRow y2 = y as DataGridViewRow;
                return string.Compare(y1!.HeaderCell.Value!.ToString(), y2!.HeaderCell.Value!.ToString());
            }
        }

        private delegate void OnEditTimeoutThreadSafeDelegate(object? sender, EventArgs e);

        /// <summary>
        /// UnexpectedSection has no explicit value, so it takes 4.
        /// </summary>
        private enum State { Ok = 0, PlayerReadError = 1, ResultReadError = 2, NbrBoardSetsError = 3, UnexpectedSection };

        private delegate void UpdateBoardStatusThreadSafeDelegate();

        private delegate void UpdateBoardStatusThreadSafeDelegate2( int BoardNbr );

        private delegate void UpdatePlayerStatusThreadSafeDelegate(C_Section ThisSection);

        private delegate void UpdateResultStatusThreadSafeDelegate();

        private delegate void UpdateRoundStatusThreadSafeDelegate(C_Section ThisSection);

        private delegate void UpdateTableStatusThreadSafeDelegate( C_Section ThisSection );
    }
}
