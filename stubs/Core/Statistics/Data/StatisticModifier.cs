// Working replacement for the framework's statistic modifier (ElleLia.Core).
using System;

namespace ElleLia.Core.Statistics.Data
{
    [Serializable]
    public class StatisticModifier
    {
        public StatisticModifier(float p_value, bool p_isPercent)
        {
            Value = p_value;
            IsPercent = p_isPercent;
        }

        public float Value { get; set; }
        public bool IsPercent { get; }
    }
}
