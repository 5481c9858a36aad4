// Working replacement for the framework's statistic interface (ElleLia.Core).
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Statistics.Data;

namespace ElleLia.Core.Statistics.Logic
{
    public interface IStatistic
    {
        event Action ValueUpdate;
        UintID ID { get; }
        float GetValue(bool p_withModifiers = true, bool p_clamped = true);
        void AddModifier(StatisticModifier p_modifier);
        void RemoveModifier(StatisticModifier p_modifier);
        void PublishValueUpdate();
    }
}
