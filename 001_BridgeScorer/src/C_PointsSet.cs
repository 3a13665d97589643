/*
 * Holds one fixed name with paired NS and EW totals for five kinds of points; callers write every
 * total, and each total starts at 0.
 */
namespace Bridge_Scorer
    {
    public class C_PointsSet
        {
        public string Name { get; }

        public double NSMPs { get; set; }
        public double EWMPs { get; set; }

        public double NSAdjustedMPs { get; set; }
        public double EWAdjustedMPs { get; set; }

        public double NSIMPs { get; set; }
        public double EWIMPs { get; set; }

        public double NSXIMPs { get; set; }
        public double EWXIMPs { get; set; }

        public double NSAdjustedXIMPs { get; set; }
        public double EWAdjustedXIMPs { get; set; }

        /// <summary>
        /// Name can be set only here.
        /// </summary>
        public C_PointsSet(string name)
            {
            Name = name;
            }

        }
    }
