/*
 * Plain record pairing a board score with NS and EW frequency, MP, IMP and XIMP values; it has no
 * logic of its own.
 */
namespace Bridge_Scorer
{
    public class C_ScoreFrequency
    {
        public int BoardScore { get; set; }
        public double NSFrequency { get; set; }
        public double EWFrequency { get; set; }
        public double NSMPs { get; set; }
        public double EWMPs { get; set; }
        public double NSIMPs { get; set; }
        public double EWIMPs { get; set; }
        public double NSXIMPs { get; set; }
        public double EWXIMPs { get; set; }
    }
}
