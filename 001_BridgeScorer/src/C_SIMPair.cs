/*
 * Plain data holder with a registration flag, date, description and ID, defaulting to MinValue, an
 * empty string and "-1".
 */
using System;

namespace Bridge_Scorer
{
    public class C_SIMPair
    {
        public bool IsRegistered { get; set; }
        public DateTime Date { get; set; } = DateTime.MinValue;
        public string Description { get; set; } = string.Empty;
        public string ID { get; set; } = "-1";
    }
}
