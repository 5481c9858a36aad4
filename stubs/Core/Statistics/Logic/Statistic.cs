// Working replacement for the framework's statistic: a base value with flat and percent modifiers (ElleLia.Core).
using System;
using System.Collections.Generic;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Statistics.Data;

namespace ElleLia.Core.Statistics.Logic
{
    public class Statistic : IStatistic
    {
        private readonly List<StatisticModifier> _modifiers = new();

        public Statistic(UintID p_id, float p_baseValue)
        {
            ID = p_id;
            BaseValue = p_baseValue;
        }

        public event Action ValueUpdate;
        public UintID ID { get; }
        public float BaseValue { get; set; }

        // (base + flat modifiers) * (1 + percent modifiers); a plain statistic has no range to clamp to.
        public virtual float GetValue(bool p_withModifiers = true, bool p_clamped = true)
        {
            if (!p_withModifiers) return BaseValue;
            float l_flat = 0f, l_percent = 0f;
            foreach (StatisticModifier l_modifier in _modifiers)
            {
                if (l_modifier.IsPercent) l_percent += l_modifier.Value;
                else l_flat += l_modifier.Value;
            }

            return (BaseValue + l_flat) * (1f + l_percent);
        }

        public void AddModifier(StatisticModifier p_modifier)
        {
            if (p_modifier != null) _modifiers.Add(p_modifier);
        }

        public void RemoveModifier(StatisticModifier p_modifier) => _modifiers.Remove(p_modifier);
        public void PublishValueUpdate() => ValueUpdate?.Invoke();
    }
}
