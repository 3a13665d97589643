/*
 * Tags a result with a problem category, which starts as Undetermined, and turns that category
 * into display text.
 */
using System;

namespace Bridge_Scorer
    {
    public class C_ProblemResult : C_Result
        {
        public enum Type { Undetermined, Missing, WrongWay, UnExpected, Suspicious, Illegal_Bid }

        public Type ProblemType { get; set; }

        /// <summary>
        /// Entries must stay in the same order as the Type enum, since GetProblemType indexes by
        /// the enum's number; UnExpected (3) reads the fourth text.
        /// </summary>
        static string[] ProblemTypeName = new string[] { "Not Determined", "Missing Result", "Played Wrong Way; included in results", "Unexpected Result; not processed", "Suspicious Result", "Illegal Bid" };

        public C_ProblemResult()
            : base()
            {
            ProblemType = Type.Undetermined;
            }

        public string GetProblemType() { return ProblemTypeName[(int)ProblemType]; }
        }
    }
