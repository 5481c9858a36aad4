// Working replacement for the framework's exhaustible statistic interface (ElleLia.Core).
using System;
using ElleLia.Core.Statistics.Data;

namespace ElleLia.Core.Statistics.Logic
{
    public interface IExhaustibleStatistic : IStatistic
    {
        event Action OnValueUpdate;
        float MaxValue { get; }
        float MinValue { get; }
        bool IsFull { get; }
        float RegenerateCooldown { get; }
        float RegenerationValue { get; }
        RegenerationMode CurrentRegenerationMode { get; }
        ExhaustibleStatisticDefinitionSO Definition { get; }
        string StatName { get; }
        void SetValue(float p_value);
        void AddValue(float p_value);
        void RemoveValue(float p_value);
        void SetValueToMin();
        void SetRegenerationMode(RegenerationMode p_mode);
        void ResetRegenerationMode();
    }
}
