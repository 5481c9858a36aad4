// Working replacement for the framework's exhaustible statistic: a current value held between min and max (ElleLia.Core).
using System;
using ElleLia.Core.Statistics.Data;

namespace ElleLia.Core.Statistics.Logic
{
    public class ExhaustibleStatistic : Statistic, IExhaustibleStatistic
    {
        private float _value;

        public ExhaustibleStatistic(ExhaustibleStatisticDefinitionSO p_definition, float p_minValue, float p_maxValue, float p_value,
            float p_regenerateCooldown = 0f, float p_regenerationValue = 0f) : base(p_definition.ElementID, p_value)
        {
            Definition = p_definition;
            MinValue = p_minValue;
            MaxValue = p_maxValue;
            RegenerateCooldown = p_regenerateCooldown;
            RegenerationValue = p_regenerationValue;
            _value = Math.Clamp(p_value, p_minValue, p_maxValue);
        }

        public event Action OnValueUpdate;
        public float MaxValue { get; }
        public float MinValue { get; }
        public bool IsFull => _value >= MaxValue;
        public float RegenerateCooldown { get; }
        public float RegenerationValue { get; }
        public RegenerationMode CurrentRegenerationMode { get; private set; }
        public ExhaustibleStatisticDefinitionSO Definition { get; }
        public string StatName => Definition.StatName;

        // The current value; modifiers are kept but do not change an exhaustible's value.
        public override float GetValue(bool p_withModifiers = true, bool p_clamped = true) => _value;

        public void SetValue(float p_value)
        {
            float l_value = Math.Clamp(p_value, MinValue, MaxValue);
            if (l_value == _value) return;
            _value = l_value;
            OnValueUpdate?.Invoke();
        }

        public void AddValue(float p_value) => SetValue(_value + p_value);
        public void RemoveValue(float p_value) => SetValue(_value - p_value);
        public void SetValueToMin() => SetValue(MinValue);
        public void SetRegenerationMode(RegenerationMode p_mode) => CurrentRegenerationMode = p_mode;
        public void ResetRegenerationMode() => CurrentRegenerationMode = RegenerationMode.Normal;
    }
}
